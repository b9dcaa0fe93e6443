/*
 * Main window: each Add Server press adds a tab holding a new AddServer_Page, and the other
 * buttons open modal dialogs. Before Form2 opens, every point on every page gets a ServerSetting
 * entry keyed by IP and Object. Form2 and Form3 each receive the current list, and through
 * OnCompleted they replace the field with the list they hand back, so settings carry over from one
 * opening to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IEC850_211_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Pages in the order their tabs were added, which is also the order Form2 receives them
        /// in.
        /// </summary>
        private List<AddServer_Page> Server_Pages = new List<AddServer_Page>();

        /// <summary>
        /// The mapping and the publishers that Form2 and Form3 hand back, given to them again the
        /// next time they open.
        /// </summary>
        private List<GridRowData> ServerSetting = new List<GridRowData>();

        private List<GOOSEPub> PublishSetting = new List<GOOSEPub>();

        public Form1()
        {
            InitializeComponent();
        }

        //=================================================================================
        private void BTN_AddServer_Click(object sender, EventArgs e)
        {
            AddServer_Page page = new AddServer_Page();
            page.Dock = DockStyle.Fill;
            Server_Pages.Add(page);
            // The number comes from the tab count, so with two tabs already open the new one is
            // named Server_3.
            TabPage tabPage = new TabPage("Server_" + (tabControl1.TabPages.Count + 1).ToString());
            tabPage.Controls.Add(page);
            tabControl1.TabPages.Add(tabPage);
        }

        //=================================================================================
        private void BTN_Mapping_Click(object sender, EventArgs e)
        {
            // Form2 copies each point's Index from its ServerSetting entry, so every point gets one
            // first, matched as Form2 matches. "X" marks a point with no start address kept.
            foreach (var page in Server_Pages)
            {
                string IP = page.GetTextBoxText("TB_IPAddress");
                // The grid keeps no placeholder row, so this count is exactly the set of row
                // indexes GetCellInfo can read.
                int rows = page.Controls.OfType<DataGridView>().First(x => x.Name == "dataGridView2").Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    string Object = page.GetCellInfo("dataGridView2", i, "Object").Value;
                    // If a page has the same Object twice, or two pages share an IP and an Object,
                    // only one entry is added for that pair. This loop only adds entries, so an
                    // entry stays even after its row's Object is changed.
                    if (!ServerSetting.Any(x => x.IP == IP && x.Object == Object))
                    {
                        ServerSetting.Add(new GridRowData { IP = IP, Object = Object, StartAddress = "X", Index = new List<string>() });
                    }
                }
            }
            Form2 form = new Form2(Server_Pages, ServerSetting);
            form.OnCompleted += Setting => ServerSetting = Setting;
            // ShowDialog blocks until Form2 closes, so any OnCompleted replacement is in place
            // before the next button press.
            form.ShowDialog();
        }

        //=================================================================================
        private void BTN_GOOSE_Click(object sender, EventArgs e)
        {
            Form3 form = new Form3(PublishSetting);
            form.OnCompleted += Setting => PublishSetting = Setting;
            form.ShowDialog();
        }

        //=================================================================================
        private void BTN_Network_Click(object sender, EventArgs e)
        {
            new Network_Form().ShowDialog();
        }
    }
}
