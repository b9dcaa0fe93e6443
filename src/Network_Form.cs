/*
 * Configures the two LAN ports of a networked device over a plain-text TCP protocol on port 12345.
 * Connect opens a TcpClient to the address in TB_HostIP and fills the LAN1 and LAN2 boxes from a
 * series of Get queries. After that, each button handler sends ASCII commands through SendData,
 * which writes a request and reads one reply over the shared client field. ControllUI keeps
 * Connect and the command buttons mutually exclusive, starting from the disconnected state set at
 * load. Set all validates every field locally before it sends any Set command.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;


namespace IEC850_211_Utility
{
    public partial class Network_Form : Form
    {
        public Network_Form()
        {
            InitializeComponent();
        }

         /// <summary>
         /// Sends message as ASCII and returns the reply from a single Read of at most 256 bytes,
         /// decoded as ASCII; response stays empty when Read returns 0, as it does once the peer
         /// has closed the connection. Needs client to be connected, since GetStream throws
         /// otherwise, and any socket error propagates to the calling handler's catch block.
         /// </summary>
         void SendData(out string response, string message)
        {
            Byte[] data;
            Byte[] data_receive = new Byte[256];
            int Len = 0;
            response = "";
            NetworkStream stream = client.GetStream();

            data = System.Text.Encoding.ASCII.GetBytes(message);

            // Send the message to the connected TcpServer.
            stream.Write(data, 0, data.Length);
        
            // Waits 10 ms between writing the request and the blocking Read of the reply.
            System.Threading.Thread.Sleep(10);
            // Read the first batch of the TcpServer response bytes.
            Len = stream.Read(data_receive, 0, data_receive.Length);
            if (Len > 0)
            {
                response = System.Text.Encoding.ASCII.GetString(data_receive, 0, Len);
            }
        }

        /// <summary>
        /// TCP port for every connection; the host comes from TB_HostIP.
        /// </summary>
        Int32 port = 12345;
        /// <summary>
        /// Shared by all handlers; it starts unconnected and is replaced by a connected instance in
        /// BTN_Connect_Click, while the command buttons stay disabled until then.
        /// </summary>
        TcpClient client = new TcpClient();

        /// <summary>
        /// Connects and reads the current settings with seven queries in order: LAN1 IP, mask,
        /// gateway and MAC, then LAN2 IP, mask and MAC. Each raw reply goes straight into its box,
        /// and the UI switches to connected only after all seven succeed.
        /// </summary>
        private void BTN_Connect_Click(object sender, EventArgs e)
        {
            string Result = "";

            try
            {
                // Create a TcpClient.
                // Note, for this client to work you need to have a TcpServer 
                // connected to the same address as specified by the server, port
                // combination.
                client = new TcpClient(TB_HostIP.Text, port);

                /// 1 -- LAN1
                SendData(out Result, "GetIP[1]");                 
                TB_IP1.Text = Result;


                SendData(out Result, "GetMK[1]");
                TB_MK1.Text = Result;

                SendData(out Result, "GetGW[1]");                 
                TB_GW1.Text = Result;


                SendData(out Result, "GetMC[1]");                 
                TB_MC1.Text = Result;


                /// 2 -- LAN2
                SendData(out Result, "GetIP[2]");                 
                TB_IP2.Text = Result;


                SendData(out Result, "GetMK[2]");               
                TB_MK2.Text = Result;


                SendData(out Result, "GetMC[2]");                 
                TB_MC2.Text = Result;

                ControllUI(true);

            }
            catch (Exception ex)
            {
                // Any failure in connecting or in a query lands here; the client is closed and the
                // buttons keep their disconnected state.
                MessageBox.Show(ex.ToString());
                client.Close();

            }
        }

        private void BTN_Disconnect_Click(object sender, EventArgs e)
        {
            string Result = "";

            try
            {
                // Sends exit and closes whatever the reply is; the catch path also closes and
                // resets the UI, so the form ends disconnected either way.
                SendData(out Result, "exit");
                client.Close();
                ControllUI(false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                client.Close();
                ControllUI(false);
            }
        }

        /// <summary>
        /// Validates all seven fields in a fixed order and stops at the first bad one with a
        /// message naming the port and field, so no Set command is sent unless every check passes.
        /// </summary>
        private void BTN_SetAll_Click(object sender, EventArgs e)
        {
            string Result = "";

            // 0- Check LAN1 IP
            string[] words = TB_IP1.Text.Split('.');
            // Kept for the same-network check at step 7, because words is reused for the other
            // fields.
            string[] words_IP1 = TB_IP1.Text.Split('.');
            string[] words_IP2 = TB_IP2.Text.Split('.');

            if (words.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(words[i], System.Globalization.NumberStyles.None, null, out _))
                    {
                        MessageBox.Show("LAN1: Wrong IP");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN1: Wrong IP");
                return;
            }

            // 1- Check LAN1 Mask
            words = TB_MK1.Text.Split('.');

            if (words.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(words[i], System.Globalization.NumberStyles.None, null, out _))
                    {
                        MessageBox.Show("LAN1: Wrong Mask");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN1: Wrong Mask");
                return;
            }

            // 2- Check LAN1 Gate Way
            words = TB_GW1.Text.Split('.');

            if (words.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(words[i], System.Globalization.NumberStyles.None, null, out _))
                    {
                        MessageBox.Show("LAN1: Wrong Gateway");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN1: Wrong Gateway");
                return;
            }

            // 3- Check LAN1 MAC
            words = TB_MC1.Text.Split(':');
            // A MAC needs six colon-separated parts; byte.Parse with HexNumber accepts values such
            // as "0a" or "FF" and throws on "1G" or "100", and the catch turns that into the error
            // message.
            if (words.Length == 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    try
                    {
                        byte.Parse(words[i],System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        MessageBox.Show("LAN1: Wrong MAC");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN1: Wrong MAC");
                return;
            }

            // 4- Check LAN2 IP
            words = TB_IP2.Text.Split('.');

            if (words.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(words[i], System.Globalization.NumberStyles.None, null, out _))
                    {
                        MessageBox.Show("LAN2: Wrong IP");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN2: Wrong IP");
                return;
            }
            
            // 5- Check LAN2 Mask
            words = TB_MK2.Text.Split('.');

            if (words.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(words[i], System.Globalization.NumberStyles.None, null, out _))
                    {
                        MessageBox.Show("LAN2: Wrong Mask");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN2: Wrong Mask");
                return;
            }

            // 6- Check LAN2 MAC

            words = TB_MC2.Text.Split(':');
            if (words.Length == 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    try
                    {
                        byte.Parse(words[i], System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        MessageBox.Show("LAN2: Wrong MAC");
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("LAN2: Wrong MAC");
                return;
            }
            // 7- Check LAN1&LAN2 in the different network domain
            if ((words_IP1[0] == words_IP2[0]) &&
                (words_IP1[1] == words_IP2[1]) &&
                (words_IP1[2] == words_IP2[2]))
            {
                MessageBox.Show("Wrong : LAN1&LAN2 is in the same network domain");
                return;
            }

            // all pass, set it
            try
            {
                //// LAN 1 IP

                SendData(out Result, "SetIP[1] " + TB_IP1.Text);

                if (string.Compare(Result,"success")!=0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 1 MASK
                SendData(out Result, "SetMK[1] " + TB_MK1.Text);

                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 1 GateWay
                SendData(out Result, "SetGW[1] " + TB_GW1.Text);
                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 1 MAC
                SendData(out Result, "SetMC[1] " + TB_MC1.Text);
                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 2 IP
                SendData(out Result, "SetIP[2] " + TB_IP2.Text);
                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 2 MASK
                SendData(out Result, "SetMK[2] " + TB_MK2.Text);
                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

                //// LAN 2 MAC
                SendData(out Result, "SetMC[2] " + TB_MC2.Text);
                if (string.Compare(Result, "success") != 0)
                {
                    MessageBox.Show("Setting error");
                    return;
                }

            }
            catch (Exception ex)
            {
                // Socket errors while sending are shown, but the connection stays open and the
                // buttons unchanged.
                MessageBox.Show(ex.ToString());
            }          
        }

        private void BTN_Save_Click(object sender, EventArgs e)
        {
            string Result = "";


            try
            {
                // The reply is read but not checked, so only a socket error produces a message.
                SendData(out Result, "ConfigAll");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }      
        }

        private void BTN_Restart_Click(object sender, EventArgs e)
        {
            string Result = "";

            try
            {
                SendData(out Result, "reset");

                // Closes only when the device answers exactly "reset"; any other reply leaves the
                // form connected.
                if (string.Compare(Result,"reset")==0)
                {
                    client.Close();
                    ControllUI(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Connect is enabled exactly when the other five buttons are disabled, so the form is
        /// either ready to connect or ready to send commands.
        /// </summary>
        private void ControllUI(bool status)
        {
            if (status == true)
            {
                BTN_Connect.Enabled = false;
            }
            else
            {
                BTN_Connect.Enabled = true;
            }

            BTN_Disconnect.Enabled = status;
            BTN_Restart.Enabled = status;
            BTN_Save.Enabled = status;
            BTN_SetAll.Enabled = status;
            BTN_Reboot.Enabled = status;
            
        }

        private void Network_Form_Load(object sender, EventArgs e)
        {
            // Starts disconnected, leaving only Connect usable.
            ControllUI(false);
        }

        private void BTN_Reboot_Click(object sender, EventArgs e)
        {
            string Result = "";

            try
            {
                // Closes without looking at the reply; as in Disconnect, both paths close the
                // client and reset the buttons.
                SendData(out Result, "reboot");
                client.Close();
                ControllUI(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                client.Close();
                ControllUI(false);
            }
        }
    }
}
