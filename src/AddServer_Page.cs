/*
 * Holds one server's entry form: text boxes for address and port, an Add button that appends blank
 * rows, and a five-column grid of data points. Callers read values back by control name through
 * GetTextBoxText and GetCellInfo. Both look up direct children of this control, so the Name
 * strings set in InitializeComponent are the keys callers must pass.
 */
using System;
using System.Windows.Forms;

namespace IEC850_211_Utility
{
    /// <summary>
    /// One IEC 61850 server: its address and its data points, one grid row a point, read by Form2.
    /// </summary>
    public class AddServer_Page : UserControl
    {
        #region Components
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_IPAddress;
        private System.Windows.Forms.TextBox TB_IPPort;
        private System.Windows.Forms.Button BTN_Add;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Object;
        private System.Windows.Forms.DataGridViewTextBoxColumn FC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Format;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Output;
        #endregion
        public AddServer_Page()
        {
            InitializeComponent();
        }
        public string GetTextBoxText(string name)
        {
            // name must be the Name of a direct child, such as TB_IPAddress or TB_IPPort; the
            // indexer finds no control for any other string.
            return Controls[name].Text;
        }
        /// <summary>
        /// Value is the cell's text, "" when empty; RowTag is the row's Output check, True or False.
        /// </summary>
        public CellInfo GetCellInfo(string gridName, int rowIndex, string columnName)
        {
            DataGridViewRow row = ((DataGridView)Controls[gridName]).Rows[rowIndex];
            // A row added by Add and never edited has null cells, so it reads back as "" and,
            // because Convert.ToBoolean of null gives false, as False.
            return new CellInfo
            {
                Value = row.Cells[columnName].Value?.ToString() ?? "",
                RowTag = Convert.ToBoolean(row.Cells["Output"].Value),
            };
        }
        private void BTN_Add_Click(object sender, EventArgs e)
        {
            // The grid has no blank entry row, since Form2 reads every row as a data point.
            dataGridView2.Rows.Add();
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_IPAddress = new System.Windows.Forms.TextBox();
            this.TB_IPPort = new System.Windows.Forms.TextBox();
            this.BTN_Add = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "IP Address";
            // 
            // TB_IPAddress
            // 
            this.TB_IPAddress.Location = new System.Drawing.Point(100, 12);
            this.TB_IPAddress.Name = "TB_IPAddress";
            this.TB_IPAddress.Size = new System.Drawing.Size(150, 26);
            this.TB_IPAddress.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Port";
            // 
            // TB_IPPort
            // 
            this.TB_IPPort.Location = new System.Drawing.Point(320, 12);
            this.TB_IPPort.Name = "TB_IPPort";
            this.TB_IPPort.Size = new System.Drawing.Size(80, 26);
            this.TB_IPPort.TabIndex = 1;
            // 
            // BTN_Add
            // 
            this.BTN_Add.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Add.Location = new System.Drawing.Point(420, 8);
            this.BTN_Add.Name = "BTN_Add";
            this.BTN_Add.Size = new System.Drawing.Size(80, 32);
            this.BTN_Add.TabIndex = 2;
            this.BTN_Add.Text = "Add";
            this.BTN_Add.UseVisualStyleBackColor = true;
            this.BTN_Add.Click += new System.EventHandler(this.BTN_Add_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Object,
            this.FC,
            this.Unit,
            this.Format,
            this.Output});
            this.dataGridView2.Location = new System.Drawing.Point(12, 50);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(830, 400);
            this.dataGridView2.TabIndex = 3;
            // 
            // Object
            // 
            this.Object.HeaderText = "Object";
            this.Object.Name = "Object";
            this.Object.Width = 400;
            // 
            // FC
            // 
            this.FC.HeaderText = "FC";
            this.FC.Name = "FC";
            this.FC.Width = 60;
            // 
            // Unit
            // 
            this.Unit.HeaderText = "Unit";
            this.Unit.Name = "Unit";
            this.Unit.Width = 80;
            // 
            // Format
            // 
            this.Format.HeaderText = "Format";
            this.Format.Name = "Format";
            this.Format.Width = 120;
            // 
            // Output
            // 
            this.Output.HeaderText = "Output";
            this.Output.Name = "Output";
            this.Output.Width = 60;
            // 
            // AddServer_Page
            // 
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.BTN_Add);
            this.Controls.Add(this.TB_IPPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_IPAddress);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddServer_Page";
            this.Size = new System.Drawing.Size(854, 462);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
