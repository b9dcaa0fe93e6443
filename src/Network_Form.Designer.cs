namespace IEC850_211_Utility
{
    partial class Network_Form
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_HostIP = new System.Windows.Forms.TextBox();
            this.BTN_Connect = new System.Windows.Forms.Button();
            this.BTN_Disconnect = new System.Windows.Forms.Button();
            this.GB_LAN1 = new System.Windows.Forms.GroupBox();
            this.TB_MK1 = new System.Windows.Forms.TextBox();
            this.TB_IP1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_GW1 = new System.Windows.Forms.TextBox();
            this.TB_MC1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.GB_LAN2 = new System.Windows.Forms.GroupBox();
            this.TB_MK2 = new System.Windows.Forms.TextBox();
            this.TB_IP2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TB_MC2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BTN_SetAll = new System.Windows.Forms.Button();
            this.BTN_Save = new System.Windows.Forms.Button();
            this.BTN_Restart = new System.Windows.Forms.Button();
            this.BTN_Reboot = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.GB_LAN1.SuspendLayout();
            this.GB_LAN2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TB_HostIP);
            this.groupBox1.Controls.Add(this.BTN_Connect);
            this.groupBox1.Controls.Add(this.BTN_Disconnect);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 66);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 18);
            this.label9.TabIndex = 8;
            this.label9.Text = "IP: ";
            // 
            // TB_HostIP
            // 
            this.TB_HostIP.Location = new System.Drawing.Point(49, 26);
            this.TB_HostIP.Name = "TB_HostIP";
            this.TB_HostIP.Size = new System.Drawing.Size(122, 26);
            this.TB_HostIP.TabIndex = 0;
            this.TB_HostIP.Text = "192.168.0.1";
            // 
            // BTN_Connect
            // 
            this.BTN_Connect.Location = new System.Drawing.Point(187, 25);
            this.BTN_Connect.Name = "BTN_Connect";
            this.BTN_Connect.Size = new System.Drawing.Size(75, 27);
            this.BTN_Connect.TabIndex = 1;
            this.BTN_Connect.Text = "Connect";
            this.BTN_Connect.UseVisualStyleBackColor = true;
            this.BTN_Connect.Click += new System.EventHandler(this.BTN_Connect_Click);
            // 
            // BTN_Disconnect
            // 
            this.BTN_Disconnect.Location = new System.Drawing.Point(268, 25);
            this.BTN_Disconnect.Name = "BTN_Disconnect";
            this.BTN_Disconnect.Size = new System.Drawing.Size(75, 27);
            this.BTN_Disconnect.TabIndex = 4;
            this.BTN_Disconnect.Text = "Disconnect";
            this.BTN_Disconnect.UseVisualStyleBackColor = true;
            this.BTN_Disconnect.Click += new System.EventHandler(this.BTN_Disconnect_Click);
            // 
            // GB_LAN1
            // 
            this.GB_LAN1.Controls.Add(this.TB_MK1);
            this.GB_LAN1.Controls.Add(this.TB_IP1);
            this.GB_LAN1.Controls.Add(this.label7);
            this.GB_LAN1.Controls.Add(this.TB_GW1);
            this.GB_LAN1.Controls.Add(this.TB_MC1);
            this.GB_LAN1.Controls.Add(this.label5);
            this.GB_LAN1.Controls.Add(this.label1);
            this.GB_LAN1.Controls.Add(this.label3);
            this.GB_LAN1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_LAN1.Location = new System.Drawing.Point(12, 84);
            this.GB_LAN1.Name = "GB_LAN1";
            this.GB_LAN1.Size = new System.Drawing.Size(298, 161);
            this.GB_LAN1.TabIndex = 20;
            this.GB_LAN1.TabStop = false;
            this.GB_LAN1.Text = "LAN1";
            // 
            // TB_MK1
            // 
            this.TB_MK1.Location = new System.Drawing.Point(92, 57);
            this.TB_MK1.Name = "TB_MK1";
            this.TB_MK1.Size = new System.Drawing.Size(180, 26);
            this.TB_MK1.TabIndex = 1;
            // 
            // TB_IP1
            // 
            this.TB_IP1.Location = new System.Drawing.Point(92, 29);
            this.TB_IP1.Name = "TB_IP1";
            this.TB_IP1.Size = new System.Drawing.Size(180, 26);
            this.TB_IP1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 18);
            this.label7.TabIndex = 14;
            this.label7.Text = "MAC";
            // 
            // TB_GW1
            // 
            this.TB_GW1.Location = new System.Drawing.Point(92, 85);
            this.TB_GW1.Name = "TB_GW1";
            this.TB_GW1.Size = new System.Drawing.Size(180, 26);
            this.TB_GW1.TabIndex = 2;
            // 
            // TB_MC1
            // 
            this.TB_MC1.Location = new System.Drawing.Point(92, 113);
            this.TB_MC1.Name = "TB_MC1";
            this.TB_MC1.Size = new System.Drawing.Size(180, 26);
            this.TB_MC1.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 18);
            this.label5.TabIndex = 12;
            this.label5.Text = "Gateway";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "IP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Mask";
            // 
            // GB_LAN2
            // 
            this.GB_LAN2.Controls.Add(this.TB_MK2);
            this.GB_LAN2.Controls.Add(this.TB_IP2);
            this.GB_LAN2.Controls.Add(this.label8);
            this.GB_LAN2.Controls.Add(this.TB_MC2);
            this.GB_LAN2.Controls.Add(this.label4);
            this.GB_LAN2.Controls.Add(this.label2);
            this.GB_LAN2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_LAN2.Location = new System.Drawing.Point(12, 254);
            this.GB_LAN2.Name = "GB_LAN2";
            this.GB_LAN2.Size = new System.Drawing.Size(298, 137);
            this.GB_LAN2.TabIndex = 21;
            this.GB_LAN2.TabStop = false;
            this.GB_LAN2.Text = "LAN2";
            // 
            // TB_MK2
            // 
            this.TB_MK2.Location = new System.Drawing.Point(92, 58);
            this.TB_MK2.Name = "TB_MK2";
            this.TB_MK2.Size = new System.Drawing.Size(180, 26);
            this.TB_MK2.TabIndex = 5;
            // 
            // TB_IP2
            // 
            this.TB_IP2.Location = new System.Drawing.Point(92, 30);
            this.TB_IP2.Name = "TB_IP2";
            this.TB_IP2.Size = new System.Drawing.Size(180, 26);
            this.TB_IP2.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 18);
            this.label8.TabIndex = 15;
            this.label8.Text = "MAC";
            // 
            // TB_MC2
            // 
            this.TB_MC2.Location = new System.Drawing.Point(92, 86);
            this.TB_MC2.Name = "TB_MC2";
            this.TB_MC2.Size = new System.Drawing.Size(180, 26);
            this.TB_MC2.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Mask";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 18);
            this.label2.TabIndex = 9;
            this.label2.Text = "IP";
            // 
            // BTN_SetAll
            // 
            this.BTN_SetAll.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_SetAll.Location = new System.Drawing.Point(325, 104);
            this.BTN_SetAll.Name = "BTN_SetAll";
            this.BTN_SetAll.Size = new System.Drawing.Size(75, 27);
            this.BTN_SetAll.TabIndex = 22;
            this.BTN_SetAll.Text = "Set all";
            this.BTN_SetAll.UseVisualStyleBackColor = true;
            this.BTN_SetAll.Click += new System.EventHandler(this.BTN_SetAll_Click);
            // 
            // BTN_Save
            // 
            this.BTN_Save.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Save.Location = new System.Drawing.Point(325, 139);
            this.BTN_Save.Name = "BTN_Save";
            this.BTN_Save.Size = new System.Drawing.Size(75, 23);
            this.BTN_Save.TabIndex = 23;
            this.BTN_Save.Text = "Save";
            this.BTN_Save.UseVisualStyleBackColor = true;
            this.BTN_Save.Click += new System.EventHandler(this.BTN_Save_Click);
            // 
            // BTN_Restart
            // 
            this.BTN_Restart.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Restart.Location = new System.Drawing.Point(325, 170);
            this.BTN_Restart.Name = "BTN_Restart";
            this.BTN_Restart.Size = new System.Drawing.Size(75, 23);
            this.BTN_Restart.TabIndex = 24;
            this.BTN_Restart.Text = "Restart";
            this.BTN_Restart.UseVisualStyleBackColor = true;
            this.BTN_Restart.Visible = false;
            this.BTN_Restart.Click += new System.EventHandler(this.BTN_Restart_Click);
            // 
            // BTN_Reboot
            // 
            this.BTN_Reboot.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Reboot.Location = new System.Drawing.Point(325, 368);
            this.BTN_Reboot.Name = "BTN_Reboot";
            this.BTN_Reboot.Size = new System.Drawing.Size(75, 23);
            this.BTN_Reboot.TabIndex = 25;
            this.BTN_Reboot.Text = "Reboot";
            this.BTN_Reboot.UseVisualStyleBackColor = true;
            this.BTN_Reboot.Click += new System.EventHandler(this.BTN_Reboot_Click);
            // 
            // Network_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(417, 403);
            this.Controls.Add(this.BTN_Reboot);
            this.Controls.Add(this.BTN_Restart);
            this.Controls.Add(this.BTN_Save);
            this.Controls.Add(this.BTN_SetAll);
            this.Controls.Add(this.GB_LAN2);
            this.Controls.Add(this.GB_LAN1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Network_Form";
            this.Text = "Network_Form";
            this.Load += new System.EventHandler(this.Network_Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GB_LAN1.ResumeLayout(false);
            this.GB_LAN1.PerformLayout();
            this.GB_LAN2.ResumeLayout(false);
            this.GB_LAN2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TB_HostIP;
        private System.Windows.Forms.Button BTN_Connect;
        private System.Windows.Forms.Button BTN_Disconnect;
        private System.Windows.Forms.GroupBox GB_LAN1;
        private System.Windows.Forms.TextBox TB_MK1;
        private System.Windows.Forms.TextBox TB_IP1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TB_GW1;
        private System.Windows.Forms.TextBox TB_MC1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GB_LAN2;
        private System.Windows.Forms.TextBox TB_MK2;
        private System.Windows.Forms.TextBox TB_IP2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TB_MC2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTN_SetAll;
        private System.Windows.Forms.Button BTN_Save;
        private System.Windows.Forms.Button BTN_Restart;
        private System.Windows.Forms.Button BTN_Reboot;
    }
}
