// Stand-in for the IEC 61850 client library's .NET API, which no package registry serves. It holds
// only what the utility names: the MmsType enum, and the Client namespace that it imports.
namespace IEC61850.Common
{
    public enum MmsType
    {
    }
}

namespace IEC61850.Client
{
    // A namespace exists only where a type is declared in it.
    internal static class Placeholder
    {
    }
}
