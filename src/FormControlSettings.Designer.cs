namespace TeleZSpinConfig
{
    partial class FormControlSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelDevice1 = new System.Windows.Forms.Label();
            this.textBoxDevice1Name = new System.Windows.Forms.TextBox();
            this.textBoxDevice1IP = new System.Windows.Forms.TextBox();
            this.comboBoxDevice1Type = new System.Windows.Forms.ComboBox();
            this.checkBoxDevice1CeilingMount = new System.Windows.Forms.CheckBox();
            this.labelDevice2 = new System.Windows.Forms.Label();
            this.textBoxDevice2Name = new System.Windows.Forms.TextBox();
            this.textBoxDevice2IP = new System.Windows.Forms.TextBox();
            this.comboBoxDevice2Type = new System.Windows.Forms.ComboBox();
            this.checkBoxDevice2CeilingMount = new System.Windows.Forms.CheckBox();
            this.labelDevice3 = new System.Windows.Forms.Label();
            this.textBoxDevice3Name = new System.Windows.Forms.TextBox();
            this.textBoxDevice3IP = new System.Windows.Forms.TextBox();
            this.comboBoxDevice3Type = new System.Windows.Forms.ComboBox();
            this.checkBoxDevice3CeilingMount = new System.Windows.Forms.CheckBox();
            this.labelDevice4 = new System.Windows.Forms.Label();
            this.textBoxDevice4Name = new System.Windows.Forms.TextBox();
            this.textBoxDevice4IP = new System.Windows.Forms.TextBox();
            this.comboBoxDevice4Type = new System.Windows.Forms.ComboBox();
            this.checkBoxDevice4CeilingMount = new System.Windows.Forms.CheckBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.labelNextStart = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(80, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(244, 15);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(58, 13);
            this.labelIP.TabIndex = 1;
            this.labelIP.Text = "IP Address";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(388, 15);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(31, 13);
            this.labelType.TabIndex = 2;
            this.labelType.Text = "Type";
            // 
            // labelDevice1
            // 
            this.labelDevice1.AutoSize = true;
            this.labelDevice1.Location = new System.Drawing.Point(12, 37);
            this.labelDevice1.Name = "labelDevice1";
            this.labelDevice1.Size = new System.Drawing.Size(50, 13);
            this.labelDevice1.TabIndex = 3;
            this.labelDevice1.Text = "Device 1";
            // 
            // textBoxDevice1Name
            // 
            this.textBoxDevice1Name.Location = new System.Drawing.Point(80, 34);
            this.textBoxDevice1Name.Name = "textBoxDevice1Name";
            this.textBoxDevice1Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxDevice1Name.TabIndex = 4;
            this.textBoxDevice1Name.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            // 
            // textBoxDevice1IP
            // 
            this.textBoxDevice1IP.Location = new System.Drawing.Point(244, 34);
            this.textBoxDevice1IP.Name = "textBoxDevice1IP";
            this.textBoxDevice1IP.Size = new System.Drawing.Size(130, 20);
            this.textBoxDevice1IP.TabIndex = 5;
            this.textBoxDevice1IP.TextChanged += new System.EventHandler(this.textBoxDeviceIP_TextChanged);
            // 
            // comboBoxDevice1Type
            // 
            this.comboBoxDevice1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice1Type.FormattingEnabled = true;
            this.comboBoxDevice1Type.Items.AddRange(new object[] {
            "PTZMoverIP",
            "TeleSpinIP",
            "TeleZSpin"});
            this.comboBoxDevice1Type.Location = new System.Drawing.Point(388, 34);
            this.comboBoxDevice1Type.Name = "comboBoxDevice1Type";
            this.comboBoxDevice1Type.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDevice1Type.TabIndex = 6;
            this.comboBoxDevice1Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // checkBoxDevice1CeilingMount
            // 
            this.checkBoxDevice1CeilingMount.AutoSize = true;
            this.checkBoxDevice1CeilingMount.Location = new System.Drawing.Point(512, 36);
            this.checkBoxDevice1CeilingMount.Name = "checkBoxDevice1CeilingMount";
            this.checkBoxDevice1CeilingMount.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDevice1CeilingMount.TabIndex = 7;
            this.checkBoxDevice1CeilingMount.Text = "Ceiling Mount";
            this.checkBoxDevice1CeilingMount.UseVisualStyleBackColor = true;
            this.checkBoxDevice1CeilingMount.CheckedChanged += new System.EventHandler(this.checkBoxDeviceCeilingMount_CheckedChanged);
            // 
            // labelDevice2
            // 
            this.labelDevice2.AutoSize = true;
            this.labelDevice2.Location = new System.Drawing.Point(12, 67);
            this.labelDevice2.Name = "labelDevice2";
            this.labelDevice2.Size = new System.Drawing.Size(50, 13);
            this.labelDevice2.TabIndex = 8;
            this.labelDevice2.Text = "Device 2";
            // 
            // textBoxDevice2Name
            // 
            this.textBoxDevice2Name.Location = new System.Drawing.Point(80, 64);
            this.textBoxDevice2Name.Name = "textBoxDevice2Name";
            this.textBoxDevice2Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxDevice2Name.TabIndex = 9;
            this.textBoxDevice2Name.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            // 
            // textBoxDevice2IP
            // 
            this.textBoxDevice2IP.Location = new System.Drawing.Point(244, 64);
            this.textBoxDevice2IP.Name = "textBoxDevice2IP";
            this.textBoxDevice2IP.Size = new System.Drawing.Size(130, 20);
            this.textBoxDevice2IP.TabIndex = 10;
            this.textBoxDevice2IP.TextChanged += new System.EventHandler(this.textBoxDeviceIP_TextChanged);
            // 
            // comboBoxDevice2Type
            // 
            this.comboBoxDevice2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice2Type.FormattingEnabled = true;
            this.comboBoxDevice2Type.Items.AddRange(new object[] {
            "PTZMoverIP",
            "TeleSpinIP",
            "TeleZSpin"});
            this.comboBoxDevice2Type.Location = new System.Drawing.Point(388, 64);
            this.comboBoxDevice2Type.Name = "comboBoxDevice2Type";
            this.comboBoxDevice2Type.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDevice2Type.TabIndex = 11;
            this.comboBoxDevice2Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // checkBoxDevice2CeilingMount
            // 
            this.checkBoxDevice2CeilingMount.AutoSize = true;
            this.checkBoxDevice2CeilingMount.Location = new System.Drawing.Point(512, 66);
            this.checkBoxDevice2CeilingMount.Name = "checkBoxDevice2CeilingMount";
            this.checkBoxDevice2CeilingMount.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDevice2CeilingMount.TabIndex = 12;
            this.checkBoxDevice2CeilingMount.Text = "Ceiling Mount";
            this.checkBoxDevice2CeilingMount.UseVisualStyleBackColor = true;
            this.checkBoxDevice2CeilingMount.CheckedChanged += new System.EventHandler(this.checkBoxDeviceCeilingMount_CheckedChanged);
            // 
            // labelDevice3
            // 
            this.labelDevice3.AutoSize = true;
            this.labelDevice3.Location = new System.Drawing.Point(12, 97);
            this.labelDevice3.Name = "labelDevice3";
            this.labelDevice3.Size = new System.Drawing.Size(50, 13);
            this.labelDevice3.TabIndex = 13;
            this.labelDevice3.Text = "Device 3";
            // 
            // textBoxDevice3Name
            // 
            this.textBoxDevice3Name.Location = new System.Drawing.Point(80, 94);
            this.textBoxDevice3Name.Name = "textBoxDevice3Name";
            this.textBoxDevice3Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxDevice3Name.TabIndex = 14;
            this.textBoxDevice3Name.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            // 
            // textBoxDevice3IP
            // 
            this.textBoxDevice3IP.Location = new System.Drawing.Point(244, 94);
            this.textBoxDevice3IP.Name = "textBoxDevice3IP";
            this.textBoxDevice3IP.Size = new System.Drawing.Size(130, 20);
            this.textBoxDevice3IP.TabIndex = 15;
            this.textBoxDevice3IP.TextChanged += new System.EventHandler(this.textBoxDeviceIP_TextChanged);
            // 
            // comboBoxDevice3Type
            // 
            this.comboBoxDevice3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice3Type.FormattingEnabled = true;
            this.comboBoxDevice3Type.Items.AddRange(new object[] {
            "PTZMoverIP",
            "TeleSpinIP",
            "TeleZSpin"});
            this.comboBoxDevice3Type.Location = new System.Drawing.Point(388, 94);
            this.comboBoxDevice3Type.Name = "comboBoxDevice3Type";
            this.comboBoxDevice3Type.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDevice3Type.TabIndex = 16;
            this.comboBoxDevice3Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // checkBoxDevice3CeilingMount
            // 
            this.checkBoxDevice3CeilingMount.AutoSize = true;
            this.checkBoxDevice3CeilingMount.Location = new System.Drawing.Point(512, 96);
            this.checkBoxDevice3CeilingMount.Name = "checkBoxDevice3CeilingMount";
            this.checkBoxDevice3CeilingMount.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDevice3CeilingMount.TabIndex = 17;
            this.checkBoxDevice3CeilingMount.Text = "Ceiling Mount";
            this.checkBoxDevice3CeilingMount.UseVisualStyleBackColor = true;
            this.checkBoxDevice3CeilingMount.CheckedChanged += new System.EventHandler(this.checkBoxDeviceCeilingMount_CheckedChanged);
            // 
            // labelDevice4
            // 
            this.labelDevice4.AutoSize = true;
            this.labelDevice4.Location = new System.Drawing.Point(12, 127);
            this.labelDevice4.Name = "labelDevice4";
            this.labelDevice4.Size = new System.Drawing.Size(50, 13);
            this.labelDevice4.TabIndex = 18;
            this.labelDevice4.Text = "Device 4";
            // 
            // textBoxDevice4Name
            // 
            this.textBoxDevice4Name.Location = new System.Drawing.Point(80, 124);
            this.textBoxDevice4Name.Name = "textBoxDevice4Name";
            this.textBoxDevice4Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxDevice4Name.TabIndex = 19;
            this.textBoxDevice4Name.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            // 
            // textBoxDevice4IP
            // 
            this.textBoxDevice4IP.Location = new System.Drawing.Point(244, 124);
            this.textBoxDevice4IP.Name = "textBoxDevice4IP";
            this.textBoxDevice4IP.Size = new System.Drawing.Size(130, 20);
            this.textBoxDevice4IP.TabIndex = 20;
            this.textBoxDevice4IP.TextChanged += new System.EventHandler(this.textBoxDeviceIP_TextChanged);
            // 
            // comboBoxDevice4Type
            // 
            this.comboBoxDevice4Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice4Type.FormattingEnabled = true;
            this.comboBoxDevice4Type.Items.AddRange(new object[] {
            "PTZMoverIP",
            "TeleSpinIP",
            "TeleZSpin"});
            this.comboBoxDevice4Type.Location = new System.Drawing.Point(388, 124);
            this.comboBoxDevice4Type.Name = "comboBoxDevice4Type";
            this.comboBoxDevice4Type.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDevice4Type.TabIndex = 21;
            this.comboBoxDevice4Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // checkBoxDevice4CeilingMount
            // 
            this.checkBoxDevice4CeilingMount.AutoSize = true;
            this.checkBoxDevice4CeilingMount.Location = new System.Drawing.Point(512, 126);
            this.checkBoxDevice4CeilingMount.Name = "checkBoxDevice4CeilingMount";
            this.checkBoxDevice4CeilingMount.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDevice4CeilingMount.TabIndex = 22;
            this.checkBoxDevice4CeilingMount.Text = "Ceiling Mount";
            this.checkBoxDevice4CeilingMount.UseVisualStyleBackColor = true;
            this.checkBoxDevice4CeilingMount.CheckedChanged += new System.EventHandler(this.checkBoxDeviceCeilingMount_CheckedChanged);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 173);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 23;
            this.labelPort.Text = "Port";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(80, 170);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPort.TabIndex = 24;
            this.numericUpDownPort.Value = new decimal(new int[] {
            1259,
            0,
            0,
            0});
            this.numericUpDownPort.ValueChanged += new System.EventHandler(this.numericUpDownPort_ValueChanged);
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(192, 173);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(46, 13);
            this.labelProtocol.TabIndex = 25;
            this.labelProtocol.Text = "Protocol";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.FormattingEnabled = true;
            this.comboBoxProtocol.Items.AddRange(new object[] {
            "VISCA",
            "Sony VISCA",
            "Serial VISCA"});
            this.comboBoxProtocol.Location = new System.Drawing.Point(244, 170);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(130, 21);
            this.comboBoxProtocol.TabIndex = 26;
            this.comboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
            // 
            // labelNextStart
            // 
            this.labelNextStart.AutoSize = true;
            this.labelNextStart.Location = new System.Drawing.Point(80, 203);
            this.labelNextStart.Name = "labelNextStart";
            this.labelNextStart.Size = new System.Drawing.Size(236, 13);
            this.labelNextStart.TabIndex = 27;
            this.labelNextStart.Text = "Port and protocol take effect at the next start";
            // 
            // FormControlSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 240);
            this.Controls.Add(this.labelNextStart);
            this.Controls.Add(this.comboBoxProtocol);
            this.Controls.Add(this.labelProtocol);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.checkBoxDevice4CeilingMount);
            this.Controls.Add(this.comboBoxDevice4Type);
            this.Controls.Add(this.textBoxDevice4IP);
            this.Controls.Add(this.textBoxDevice4Name);
            this.Controls.Add(this.labelDevice4);
            this.Controls.Add(this.checkBoxDevice3CeilingMount);
            this.Controls.Add(this.comboBoxDevice3Type);
            this.Controls.Add(this.textBoxDevice3IP);
            this.Controls.Add(this.textBoxDevice3Name);
            this.Controls.Add(this.labelDevice3);
            this.Controls.Add(this.checkBoxDevice2CeilingMount);
            this.Controls.Add(this.comboBoxDevice2Type);
            this.Controls.Add(this.textBoxDevice2IP);
            this.Controls.Add(this.textBoxDevice2Name);
            this.Controls.Add(this.labelDevice2);
            this.Controls.Add(this.checkBoxDevice1CeilingMount);
            this.Controls.Add(this.comboBoxDevice1Type);
            this.Controls.Add(this.textBoxDevice1IP);
            this.Controls.Add(this.textBoxDevice1Name);
            this.Controls.Add(this.labelDevice1);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormControlSettings";
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelDevice1;
        private System.Windows.Forms.TextBox textBoxDevice1Name;
        private System.Windows.Forms.TextBox textBoxDevice1IP;
        private System.Windows.Forms.ComboBox comboBoxDevice1Type;
        private System.Windows.Forms.CheckBox checkBoxDevice1CeilingMount;
        private System.Windows.Forms.Label labelDevice2;
        private System.Windows.Forms.TextBox textBoxDevice2Name;
        private System.Windows.Forms.TextBox textBoxDevice2IP;
        private System.Windows.Forms.ComboBox comboBoxDevice2Type;
        private System.Windows.Forms.CheckBox checkBoxDevice2CeilingMount;
        private System.Windows.Forms.Label labelDevice3;
        private System.Windows.Forms.TextBox textBoxDevice3Name;
        private System.Windows.Forms.TextBox textBoxDevice3IP;
        private System.Windows.Forms.ComboBox comboBoxDevice3Type;
        private System.Windows.Forms.CheckBox checkBoxDevice3CeilingMount;
        private System.Windows.Forms.Label labelDevice4;
        private System.Windows.Forms.TextBox textBoxDevice4Name;
        private System.Windows.Forms.TextBox textBoxDevice4IP;
        private System.Windows.Forms.ComboBox comboBoxDevice4Type;
        private System.Windows.Forms.CheckBox checkBoxDevice4CeilingMount;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox comboBoxProtocol;
        private System.Windows.Forms.Label labelNextStart;
    }
}
