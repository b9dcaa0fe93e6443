/*
 * Checks that each add-server click adds a tab page to the main form: after two clicks there are
 * two, the second titled Server_2 and holding an AddServer_Page.
 */
using System.Windows.Forms;
using Xunit;

namespace IEC850_211_Utility.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void AddServerAddsAServerPage()
        {
            using (var form = new Form1())
            {
                // Showing the form makes its buttons selectable, which PerformClick needs before
                // it raises Click.
                form.Show();
                UI.Click(form, "BTN_AddServer");
                UI.Click(form, "BTN_AddServer");
                var tabs = UI.Find<TabControl>(form, "tabControl1");
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Equal("Server_2", tabs.TabPages[1].Text);
                Assert.IsType<AddServer_Page>(tabs.TabPages[1].Controls[0]);
            }
        }
    }
}
