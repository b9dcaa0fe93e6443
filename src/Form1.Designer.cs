namespace IEC850_211_Utility
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BTN_AddServer = new System.Windows.Forms.Button();
            this.BTN_Mapping = new System.Windows.Forms.Button();
            this.BTN_GOOSE = new System.Windows.Forms.Button();
            this.BTN_Network = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(870, 500);
            this.tabControl1.TabIndex = 0;
            // 
            // BTN_AddServer
            // 
            this.BTN_AddServer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_AddServer.Location = new System.Drawing.Point(12, 520);
            this.BTN_AddServer.Name = "BTN_AddServer";
            this.BTN_AddServer.Size = new System.Drawing.Size(150, 36);
            this.BTN_AddServer.TabIndex = 1;
            this.BTN_AddServer.Text = "Add Server";
            this.BTN_AddServer.UseVisualStyleBackColor = true;
            this.BTN_AddServer.Click += new System.EventHandler(this.BTN_AddServer_Click);
            // 
            // BTN_Mapping
            // 
            this.BTN_Mapping.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Mapping.Location = new System.Drawing.Point(172, 520);
            this.BTN_Mapping.Name = "BTN_Mapping";
            this.BTN_Mapping.Size = new System.Drawing.Size(150, 36);
            this.BTN_Mapping.TabIndex = 2;
            this.BTN_Mapping.Text = "Modbus Mapping";
            this.BTN_Mapping.UseVisualStyleBackColor = true;
            this.BTN_Mapping.Click += new System.EventHandler(this.BTN_Mapping_Click);
            // 
            // BTN_GOOSE
            // 
            this.BTN_GOOSE.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_GOOSE.Location = new System.Drawing.Point(332, 520);
            this.BTN_GOOSE.Name = "BTN_GOOSE";
            this.BTN_GOOSE.Size = new System.Drawing.Size(150, 36);
            this.BTN_GOOSE.TabIndex = 3;
            this.BTN_GOOSE.Text = "GOOSE Publisher";
            this.BTN_GOOSE.UseVisualStyleBackColor = true;
            this.BTN_GOOSE.Click += new System.EventHandler(this.BTN_GOOSE_Click);
            // 
            // BTN_Network
            // 
            this.BTN_Network.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Network.Location = new System.Drawing.Point(492, 520);
            this.BTN_Network.Name = "BTN_Network";
            this.BTN_Network.Size = new System.Drawing.Size(150, 36);
            this.BTN_Network.TabIndex = 4;
            this.BTN_Network.Text = "Network";
            this.BTN_Network.UseVisualStyleBackColor = true;
            this.BTN_Network.Click += new System.EventHandler(this.BTN_Network_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 568);
            this.Controls.Add(this.BTN_Network);
            this.Controls.Add(this.BTN_GOOSE);
            this.Controls.Add(this.BTN_Mapping);
            this.Controls.Add(this.BTN_AddServer);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "IEC 61850 Gateway Utility";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button BTN_AddServer;
        private System.Windows.Forms.Button BTN_Mapping;
        private System.Windows.Forms.Button BTN_GOOSE;
        private System.Windows.Forms.Button BTN_Network;
    }
}
