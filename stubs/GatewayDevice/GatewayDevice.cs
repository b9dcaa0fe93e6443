// Stand-in for the gateway device: not its firmware, only the network settings that Network_Form
// reads and writes. It listens on 127.0.0.1, TCP port 12345, and answers each command with one
// reply: GetIP[n], GetMK[n], GetGW[n], GetMC[n] give the value held for LAN n; SetIP[n] v and the
// like store v and reply "success"; ConfigAll saves the current values; reset replies "reset" and
// ends the session; reboot ends it and goes back to the saved values; exit ends it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GatewayDevice
{
    public class Device
    {
        public const int Port = 12345;

        private Dictionary<string, string> values = new Dictionary<string, string>
        {
            { "IP[1]", "192.168.1.10" }, { "MK[1]", "255.255.255.0" }, { "GW[1]", "192.168.1.1" }, { "MC[1]", "00:1A:2B:3C:4D:01" },
            { "IP[2]", "192.168.2.10" }, { "MK[2]", "255.255.255.0" }, { "MC[2]", "00:1A:2B:3C:4D:02" },
        };

        private Dictionary<string, string> saved;

        public static void Main()
        {
            Device device = new Device();
            Console.WriteLine("Gateway device stand-in on 127.0.0.1:" + Port);
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            device.Listen(listener);
        }

        public Device()
        {
            saved = new Dictionary<string, string>(values);
        }

        /// <summary>
        /// Serves every connection of the started listener, each on its own thread, until the
        /// process ends.
        /// </summary>
        public void Listen(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[256];
                int length;
                bool end = false;
                while (!end && (length = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    string reply = Answer(Encoding.ASCII.GetString(buffer, 0, length).Trim(), ref end);
                    if (reply != null)
                    {
                        byte[] data = Encoding.ASCII.GetBytes(reply);
                        stream.Write(data, 0, data.Length);
                    }
                }
            }
        }

        private string Answer(string command, ref bool end)
        {
            string[] parts = command.Split(new[] { ' ' }, 2);
            string name = parts[0].Length > 3 ? parts[0].Substring(3) : "";
            lock (this)
            {
                if (parts[0].StartsWith("Get") && values.ContainsKey(name))
                    return values[name];
                if (parts[0].StartsWith("Set") && values.ContainsKey(name) && parts.Length == 2)
                {
                    values[name] = parts[1];
                    return "success";
                }
                switch (command)
                {
                    case "ConfigAll":
                        saved = new Dictionary<string, string>(values);
                        return "success";
                    case "reset":
                        end = true;
                        return "reset";
                    case "reboot":
                        values = new Dictionary<string, string>(saved);
                        end = true;
                        return null;
                    case "exit":
                        end = true;
                        return null;
                }
                return "unknown command";
            }
        }
    }
}
