/*
 * Edits the GOOSE publisher settings as a tab control with one page per publisher and a trailing
 * "New" tab. Load builds a page for each setting passed to the constructor, or one blank page if
 * there are none, and then appends the New tab. Selecting the New tab turns it into another
 * publisher page and appends a fresh New tab, up to a cap of ten. The Setting button reads every
 * page's text boxes and grid rows into GOOSEPub objects, hands them to OnCompleted and closes the
 * form.
 */
using IEC850_211_Utility.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IEC850_211_Utility
{
    public class Form3 : Form
    {
        #region Components
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        #endregion
        private System.Windows.Forms.Button BTN_Setting;
        /// <summary>
        /// Raised once by the Setting button with one GOOSEPub per publisher tab, just before the
        /// form closes; with no subscriber the collected settings are dropped.
        /// </summary>
        public event Action<List<GOOSEPub>> OnCompleted;
        List<GOOSEPublish_Page> GOOSE_Publish = new List<GOOSEPublish_Page>();
        List<GOOSEPub> PublishSetting = new List<GOOSEPub>();
        /// <summary>
        /// Never filled in this class; it is passed to pages created from the trailing New tab in
        /// place of the loaded settings.
        /// </summary>
        List<GOOSEPub> SpaceSetting = new List<GOOSEPub>();
        public Form3(List<GOOSEPub> Setting)
        {
            InitializeComponent();
            // The field refers to the caller's list itself, which Load reads to decide how many
            // tabs to build.
            PublishSetting = Setting;
        }
        private void Form3_Load(object sender, EventArgs e)
        {
            // Adding the first tab can raise SelectedIndexChanged, which is not a click on "New".
            tabControl1.SelectedIndexChanged -= tabControl1_SelectedIndexChanged;
            // With no saved publishers, one blank page is built: adding the first tab to the empty
            // control selects it, so SelectedIndex is 0, the tab becomes Publish_1, and the New
            // tab follows.
            if (PublishSetting.Count() == 0)
            {
                tabControl1.TabPages.Add(new TabPage("New"));
                GOOSEPublish_Page tab = new GOOSEPublish_Page(this.tabControl1, PublishSetting, tabControl1.TabPages.Count);
                tab.Name = "Publish_" + tabControl1.TabPages.Count.ToString();
                tab.Dock = DockStyle.Fill;
                GOOSE_Publish.Add(tab);
                tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Add(tab);
                tabControl1.TabPages[tabControl1.SelectedIndex].Text = "Publish_" + tabControl1.TabPages.Count.ToString();
                tabControl1.TabPages[tabControl1.SelectedIndex].BackColor = Color.White;
                tabControl1.TabPages.Add(new TabPage("New"));
            }
            else
            {
                for (int i = 0; i < PublishSetting.Count(); i++)
                {
                    tabControl1.TabPages.Add(new TabPage("New"));
                    GOOSEPublish_Page tab = new GOOSEPublish_Page(this.tabControl1, PublishSetting, i);
                    tab.Name = "Publish_" + (i + 1).ToString();
                    tab.Dock = DockStyle.Fill;
                    GOOSE_Publish.Add(tab);
                    tabControl1.TabPages[i].Controls.Add(tab);
                    tabControl1.TabPages[i].Text = "Publish_" + (i + 1).ToString();
                    tabControl1.TabPages[i].BackColor = Color.White;
                    // The trailing New tab is appended only after the last saved publisher, so 3
                    // settings give Publish_1 to Publish_3 plus New at index 3.
                    if (i == PublishSetting.Count() - 1)
                    {
                        tabControl1.TabPages.Add(new TabPage("New"));
                    }
                }
            }
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the trailing New tab triggers work; the >= 0 check skips the -1 index reported
            // when nothing is selected.
            if (tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1 && tabControl1.SelectedIndex >= 0)
            {
                // Caps publishers at 10: with 10 publishers plus New there are 11 tabs, so picking
                // New shows the message and moves to index 9; that reselection fires this handler
                // again, but index 9 is not the last tab, so nothing more happens.
                if (tabControl1.TabPages.Count > 10)
                {
                    MessageBox.Show("Max. number of GOOSE Publisher are 10!!");
                    tabControl1.SelectedIndex = 9;
                }
                else
                {

                    GOOSEPublish_Page tab = new GOOSEPublish_Page(this.tabControl1, SpaceSetting, tabControl1.TabPages.Count);
                    tab.Name = "Publish_" + tabControl1.TabPages.Count.ToString();
                    tab.Dock = DockStyle.Fill;
                    GOOSE_Publish.Add(tab);
                    tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Add(tab);
                    // The title uses the tab count, which is the 1-based position of the converted
                    // New tab, so with 4 tabs it is named Publish_4.
                    tabControl1.TabPages[tabControl1.SelectedIndex].Text = "Publish_" + tabControl1.TabPages.Count.ToString();
                    tabControl1.TabPages[tabControl1.SelectedIndex].BackColor = Color.White;
                    tabControl1.TabPages.Add(new TabPage("New"));
                }
            }
        }
        private void BTN_Setting_Click(object sender, EventArgs e)
        {
            List<GOOSEPub> GOOSESetting = new List<GOOSEPub>();
            List<string> MFC_Array = new List<string>();
            List<string> Add_Array = new List<string>();
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                // The trailing New tab holds no page and is skipped here, as is any page without a
                // grid named dataGridView1.
                var Goose = tabControl1.TabPages[i].Controls.OfType<GOOSEPublish_Page>().FirstOrDefault();
                if (Goose == null) continue;
                var dgv = Goose.Controls.OfType<DataGridView>().FirstOrDefault(x => x.Name == "dataGridView1");
                if (dgv == null) continue;
                MFC_Array.Clear();
                Add_Array.Clear();
                for (int j = 0; j < dgv.Rows.Count; j++)
                {
                    DataGridViewRow row = dgv.Rows[j];
                    // Skips the grid's blank entry row; empty cells yield null strings in both
                    // lists, which keeps FC and address aligned by row.
                    if (row.IsNewRow) continue;
                    var fc = row.Cells["FC"].Value?.ToString();
                    var address = row.Cells["Address"].Value?.ToString();
                    MFC_Array.Add(fc);
                    Add_Array.Add(address);
                }
                // The scratch lists are cleared for each tab, so copies of them are stored; the
                // destination MAC is the six boxes joined with hyphens.
                GOOSESetting.Add(new GOOSEPub
                {
                    GOCBRef = Goose.GetTextBoxText("TB_GoCB"),
                    AppID = Goose.GetTextBoxText("TB_AppID"),
                    VlanID = Goose.GetTextBoxText("TB_VlanID"),
                    VlanPriority = Goose.GetTextBoxText("TB_Priority"),
                    DstAddress = Goose.GetTextBoxText("TB_MAC1") + "-" + Goose.GetTextBoxText("TB_MAC2") + "-" + Goose.GetTextBoxText("TB_MAC3") + "-" + Goose.GetTextBoxText("TB_MAC4") + "-" + Goose.GetTextBoxText("TB_MAC5") + "-" + Goose.GetTextBoxText("TB_MAC6"),
                    TTL = Goose.GetTextBoxText("TB_TTL"),
                    ConfRev = Goose.GetTextBoxText("TB_ConfRev"),
                    DataSet = Goose.GetTextBoxText("TB_DataSet"),
                    MFC = new List<string>(MFC_Array),
                    Address = new List<string>(Add_Array),
                });
            }
            // The event fires before Close, so subscribers receive the settings while the form is
            // still open.
            OnCompleted?.Invoke(GOOSESetting);
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also attaches the tab handler, which is why Load detaches it while it builds the initial
        /// tabs.
        /// </summary>
        private void InitializeComponent()
        { 
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BTN_Setting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(27, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(502, 530);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // BTN_Setting
            // 
            this.BTN_Setting.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Setting.Location = new System.Drawing.Point(428, 557);
            this.BTN_Setting.Name = "BTN_Setting";
            this.BTN_Setting.Size = new System.Drawing.Size(101, 36);
            this.BTN_Setting.TabIndex = 1;
            this.BTN_Setting.Text = "Setting";
            this.BTN_Setting.UseVisualStyleBackColor = true;
            this.BTN_Setting.Click += new System.EventHandler(this.BTN_Setting_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 596);
            this.Controls.Add(this.BTN_Setting);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form3";
            this.Text = "GOOSE Publisher Setting";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
        }
    }
}
