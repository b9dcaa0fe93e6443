/*
 * Tests the network settings form against a device run in-process on the loopback address. One
 * Device instance, started once for the class, serves every connection, so settings set earlier
 * carry into later connections. Connecting fills the text boxes from the device and swaps which
 * buttons are enabled. Set-all changes the device's values, save keeps them across a reboot, and
 * reboot leaves the form disconnected. Invalid fields are refused with one message box each and,
 * as the reconnect check shows, leave the device unchanged.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GatewayDevice;
using Xunit;

namespace IEC850_211_Utility.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// The listener is started before the thread runs, so early connections are queued rather
        /// than refused; the background thread does not keep the test process alive.
        /// </summary>
        static NetworkTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, Device.Port);
            listener.Start();
            new Thread(() => new Device().Listen(listener)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Opens a form and connects it to the local device. Drive returns the message boxes it
        /// closed, so an empty list means connecting raised none.
        /// </summary>
        static Network_Form Connected()
        {
            var form = new Network_Form();
            form.Show();
            UI.Find<TextBox>(form, "TB_HostIP").Text = "127.0.0.1";
            Assert.Empty(UI.Drive(() => UI.Click(form, "BTN_Connect")));
            return form;
        }

        static string Text(Form form, string name)
        {
            return UI.Find<TextBox>(form, name).Text;
        }

        [Fact]
        public void SettingsAreSetSavedAndBackAfterReboot()
        {
            using (var form = new Network_Form())
            {
                form.Show();
                Assert.True(UI.Find<Button>(form, "BTN_Connect").Enabled);
                Assert.False(UI.Find<Button>(form, "BTN_SetAll").Enabled);
            }
            using (var form = Connected())
            {
                Assert.Equal("255.255.255.0", Text(form, "TB_MK1"));
                Assert.Equal("00:1A:2B:3C:4D:02", Text(form, "TB_MC2"));
                Assert.True(UI.Find<Button>(form, "BTN_SetAll").Enabled);
                Assert.False(UI.Find<Button>(form, "BTN_Connect").Enabled);
                // IP1 is saved as .20, then set but not saved as .30, before disconnecting.
                Assert.Empty(UI.Drive(() =>
                {
                    UI.Find<TextBox>(form, "TB_IP1").Text = "192.168.1.20";
                    UI.Click(form, "BTN_SetAll");
                    UI.Click(form, "BTN_Save");
                    UI.Find<TextBox>(form, "TB_IP1").Text = "192.168.1.30";
                    UI.Click(form, "BTN_SetAll");
                    UI.Click(form, "BTN_Disconnect");
                }));
            }
            using (var form = Connected())
            {
                // The set but unsaved .30 is what the device reports until it reboots.
                Assert.Equal("192.168.1.30", Text(form, "TB_IP1"));
                Assert.Empty(UI.Drive(() => UI.Click(form, "BTN_Reboot")));
                // After a reboot the form is back in its disconnected state.
                Assert.True(UI.Find<Button>(form, "BTN_Connect").Enabled);
                Assert.False(UI.Find<Button>(form, "BTN_Reboot").Enabled);
            }
            using (var form = Connected())
            {
                // The reboot brings back the saved .20.
                Assert.Equal("192.168.1.20", Text(form, "TB_IP1"));
                UI.Drive(() => UI.Click(form, "BTN_Disconnect"));
            }
        }

        [Fact]
        public void WrongSettingsAreRefusedAndNothingIsSent()
        {
            // Captured first so the reconnect can show that nothing was changed.
            string ip1, ip2, mac1;
            using (var form = Connected())
            {
                ip1 = Text(form, "TB_IP1");
                ip2 = Text(form, "TB_IP2");
                mac1 = Text(form, "TB_MC1");
                var messages = UI.Drive(() =>
                {
                    // IP2 takes IP1's first three octets with .99 as the last, which the form
                    // refuses as the same network domain.
                    UI.Find<TextBox>(form, "TB_IP2").Text = ip1.Substring(0, ip1.LastIndexOf('.')) + ".99";
                    UI.Click(form, "BTN_SetAll");
                    // The last MAC group has three hex digits.
                    UI.Find<TextBox>(form, "TB_MC1").Text = "00:1A:2B:3C:4D:1FF";
                    UI.Click(form, "BTN_SetAll");
                    // Three malformed IPs follow, each refused with the same message: three
                    // octets, a negative octet and an empty fourth octet.
                    UI.Find<TextBox>(form, "TB_IP1").Text = "192.168.1";
                    UI.Click(form, "BTN_SetAll");
                    UI.Find<TextBox>(form, "TB_IP1").Text = "192.168.-1.20";
                    UI.Click(form, "BTN_SetAll");
                    UI.Find<TextBox>(form, "TB_IP1").Text = "192.168.1.";
                    UI.Click(form, "BTN_SetAll");
                    UI.Click(form, "BTN_Disconnect");
                });
                Assert.Equal(new[] { "Wrong : LAN1&LAN2 is in the same network domain", "LAN1: Wrong MAC", "LAN1: Wrong IP", "LAN1: Wrong IP", "LAN1: Wrong IP" }, messages);
            }
            using (var form = Connected())
            {
                // Every refused set-all left the device's values as they were before.
                Assert.Equal(new[] { ip1, ip2, mac1 }, new[] { Text(form, "TB_IP1"), Text(form, "TB_IP2"), Text(form, "TB_MC1") });
                UI.Drive(() => UI.Click(form, "BTN_Disconnect"));
            }
        }
    }
}
