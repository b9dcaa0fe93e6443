/*
 * Shows one GOOSE publisher's settings: text boxes for the control block reference, AppID, VLAN ID
 * and priority, TTL, ConfRev and dataset, six boxes for the destination MAC, and a two-column grid
 * of dataset members. The constructor fills these controls from one entry of a GOOSEPub list.
 * GetTextBoxText reads any box back by its Name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IEC850_211_Utility
{
    /// <summary>
    /// One GOOSE publisher in a tab of Form3: the control block's fields and its dataset's members,
    /// read back by Form3's "Setting".
    /// </summary>
    public class GOOSEPublish_Page : UserControl
    {
        #region Components
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_GoCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_AppID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_VlanID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_Priority;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The six parts of the destination MAC, one box each, in address order starting from
        /// TB_MAC1.
        /// </summary>
        private System.Windows.Forms.TextBox TB_MAC1;
        private System.Windows.Forms.TextBox TB_MAC2;
        private System.Windows.Forms.TextBox TB_MAC3;
        private System.Windows.Forms.TextBox TB_MAC4;
        private System.Windows.Forms.TextBox TB_MAC5;
        private System.Windows.Forms.TextBox TB_MAC6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_TTL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TB_ConfRev;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TB_DataSet;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        #endregion
        /// <summary>
        /// Shows Setting[index] where index is within the list; otherwise the page starts blank.
        /// </summary>
        public GOOSEPublish_Page(TabControl tabControl, List<GOOSEPub> Setting, int index)
        {
            InitializeComponent();
            // With two saved publishers, indexes 0 and 1 load an entry and index 2 gives a blank
            // page.
            if (index < Setting.Count)
            {
                GOOSEPub pub = Setting[index];
                TB_GoCB.Text = pub.GOCBRef;
                TB_AppID.Text = pub.AppID;
                TB_VlanID.Text = pub.VlanID;
                TB_Priority.Text = pub.VlanPriority;
                TB_TTL.Text = pub.TTL;
                TB_ConfRev.Text = pub.ConfRev;
                TB_DataSet.Text = pub.DataSet;
                // DstAddress is the six MAC boxes joined with "-".
                string[] mac = pub.DstAddress.Split('-');
                // Part i of the split goes to box i, so "a-b-c-d-e-f" puts "a" in TB_MAC1 and "f"
                // in TB_MAC6. DstAddress needs at least six parts, and any parts after the sixth
                // are ignored.
                TextBox[] macBoxes = { TB_MAC1, TB_MAC2, TB_MAC3, TB_MAC4, TB_MAC5, TB_MAC6 };
                for (int i = 0; i < macBoxes.Length; i++)
                {
                    macBoxes[i].Text = mac[i];
                }
                // MFC and Address are parallel lists: entry i of each forms one row, FC first and
                // then Address. Address must therefore be at least as long as MFC.
                for (int i = 0; i < pub.MFC.Count; i++)
                {
                    dataGridView1.Rows.Add(pub.MFC[i], pub.Address[i]);
                }
            }
        }
        public string GetTextBoxText(string name)
        {
            // name must be the Name of a direct child, such as TB_GoCB or TB_MAC3.
            return Controls[name].Text;
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TB_GoCB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_AppID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_VlanID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_Priority = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_MAC1 = new System.Windows.Forms.TextBox();
            this.TB_MAC2 = new System.Windows.Forms.TextBox();
            this.TB_MAC3 = new System.Windows.Forms.TextBox();
            this.TB_MAC4 = new System.Windows.Forms.TextBox();
            this.TB_MAC5 = new System.Windows.Forms.TextBox();
            this.TB_MAC6 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_TTL = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_ConfRev = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TB_DataSet = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Text = "GoCB Ref";
            // 
            // TB_GoCB
            // 
            this.TB_GoCB.Location = new System.Drawing.Point(140, 15);
            this.TB_GoCB.Name = "TB_GoCB";
            this.TB_GoCB.Size = new System.Drawing.Size(330, 26);
            this.TB_GoCB.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 52);
            this.label2.Name = "label2";
            this.label2.Text = "AppID";
            // 
            // TB_AppID
            // 
            this.TB_AppID.Location = new System.Drawing.Point(140, 49);
            this.TB_AppID.Name = "TB_AppID";
            this.TB_AppID.Size = new System.Drawing.Size(330, 26);
            this.TB_AppID.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 86);
            this.label3.Name = "label3";
            this.label3.Text = "VLAN ID";
            // 
            // TB_VlanID
            // 
            this.TB_VlanID.Location = new System.Drawing.Point(140, 83);
            this.TB_VlanID.Name = "TB_VlanID";
            this.TB_VlanID.Size = new System.Drawing.Size(330, 26);
            this.TB_VlanID.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 120);
            this.label4.Name = "label4";
            this.label4.Text = "VLAN Priority";
            // 
            // TB_Priority
            // 
            this.TB_Priority.Location = new System.Drawing.Point(140, 117);
            this.TB_Priority.Name = "TB_Priority";
            this.TB_Priority.Size = new System.Drawing.Size(330, 26);
            this.TB_Priority.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 154);
            this.label5.Name = "label5";
            this.label5.Text = "MAC Address";
            // 
            // TB_MAC1
            // 
            this.TB_MAC1.Location = new System.Drawing.Point(140, 151);
            this.TB_MAC1.Name = "TB_MAC1";
            this.TB_MAC1.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC1.TabIndex = 4;
            // 
            // TB_MAC2
            // 
            this.TB_MAC2.Location = new System.Drawing.Point(190, 151);
            this.TB_MAC2.Name = "TB_MAC2";
            this.TB_MAC2.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC2.TabIndex = 5;
            // 
            // TB_MAC3
            // 
            this.TB_MAC3.Location = new System.Drawing.Point(240, 151);
            this.TB_MAC3.Name = "TB_MAC3";
            this.TB_MAC3.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC3.TabIndex = 6;
            // 
            // TB_MAC4
            // 
            this.TB_MAC4.Location = new System.Drawing.Point(290, 151);
            this.TB_MAC4.Name = "TB_MAC4";
            this.TB_MAC4.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC4.TabIndex = 7;
            // 
            // TB_MAC5
            // 
            this.TB_MAC5.Location = new System.Drawing.Point(340, 151);
            this.TB_MAC5.Name = "TB_MAC5";
            this.TB_MAC5.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC5.TabIndex = 8;
            // 
            // TB_MAC6
            // 
            this.TB_MAC6.Location = new System.Drawing.Point(390, 151);
            this.TB_MAC6.Name = "TB_MAC6";
            this.TB_MAC6.Size = new System.Drawing.Size(40, 26);
            this.TB_MAC6.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 188);
            this.label6.Name = "label6";
            this.label6.Text = "TTL (minTime)";
            // 
            // TB_TTL
            // 
            this.TB_TTL.Location = new System.Drawing.Point(140, 185);
            this.TB_TTL.Name = "TB_TTL";
            this.TB_TTL.Size = new System.Drawing.Size(330, 26);
            this.TB_TTL.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 222);
            this.label7.Name = "label7";
            this.label7.Text = "ConfRev";
            // 
            // TB_ConfRev
            // 
            this.TB_ConfRev.Location = new System.Drawing.Point(140, 219);
            this.TB_ConfRev.Name = "TB_ConfRev";
            this.TB_ConfRev.Size = new System.Drawing.Size(330, 26);
            this.TB_ConfRev.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 256);
            this.label8.Name = "label8";
            this.label8.Text = "DataSet";
            // 
            // TB_DataSet
            // 
            this.TB_DataSet.Location = new System.Drawing.Point(140, 253);
            this.TB_DataSet.Name = "TB_DataSet";
            this.TB_DataSet.Size = new System.Drawing.Size(330, 26);
            this.TB_DataSet.TabIndex = 12;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FC,
            this.Address});
            this.dataGridView1.Location = new System.Drawing.Point(15, 290);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(455, 190);
            this.dataGridView1.TabIndex = 13;
            // 
            // FC
            // 
            this.FC.HeaderText = "FC";
            this.FC.Name = "FC";
            this.FC.Width = 60;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.Width = 350;
            // 
            // GOOSEPublish_Page
            // 
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.TB_DataSet);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TB_ConfRev);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TB_TTL);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_MAC6);
            this.Controls.Add(this.TB_MAC5);
            this.Controls.Add(this.TB_MAC4);
            this.Controls.Add(this.TB_MAC3);
            this.Controls.Add(this.TB_MAC2);
            this.Controls.Add(this.TB_MAC1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_Priority);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TB_VlanID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_AppID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_GoCB);
            this.Controls.Add(this.label1);
            this.Name = "GOOSEPublish_Page";
            this.Size = new System.Drawing.Size(494, 495);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
