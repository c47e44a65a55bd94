namespace TeleZPinConfig
{
    partial class TeleZSpinForm
    {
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.groupBoxTeleZSpinList = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelClickOnDevice = new System.Windows.Forms.Label();
            this.groupBoxSelectedTeleZSpin = new System.Windows.Forms.GroupBox();
            this.labelFwVer = new System.Windows.Forms.Label();
            this.textBoxFWVer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSubNetMask = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxGateWay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxDNS = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTeleZPort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxIPMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labelControllerIP = new System.Windows.Forms.Label();
            this.textBoxControllerIP = new System.Windows.Forms.TextBox();
            this.labelControllerPort = new System.Windows.Forms.Label();
            this.textBoxControllerPort = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.checkBoxResetUnit = new System.Windows.Forms.CheckBox();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.labelUnSavedChanges = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelBusy = new System.Windows.Forms.Label();
            this.tabPageControl = new System.Windows.Forms.TabPage();
            this.groupBoxSelectRobot = new System.Windows.Forms.GroupBox();
            this.buttonSelectDevice1 = new System.Windows.Forms.Button();
            this.labelDevice1_IP = new System.Windows.Forms.Label();
            this.buttonSelectDevice2 = new System.Windows.Forms.Button();
            this.labelDevice2_IP = new System.Windows.Forms.Label();
            this.buttonSelectDevice3 = new System.Windows.Forms.Button();
            this.labelDevice3_IP = new System.Windows.Forms.Label();
            this.buttonSelectDevice4 = new System.Windows.Forms.Button();
            this.labelDevice4_IP = new System.Windows.Forms.Label();
            this.buttonOpenSettings = new System.Windows.Forms.Button();
            this.groupBoxControl = new System.Windows.Forms.GroupBox();
            this.buttonMoveUpLeft = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveUpRight = new System.Windows.Forms.Button();
            this.buttonMoveLeft = new System.Windows.Forms.Button();
            this.buttonMoveRight = new System.Windows.Forms.Button();
            this.buttonMoveDownLeft = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveDownRight = new System.Windows.Forms.Button();
            this.vScrollBarSpeed = new System.Windows.Forms.VScrollBar();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.groupBoxPreset = new System.Windows.Forms.GroupBox();
            this.radioButtonRecallPresets = new System.Windows.Forms.RadioButton();
            this.radioButtonSetPresets = new System.Windows.Forms.RadioButton();
            this.buttonPreset1 = new System.Windows.Forms.Button();
            this.buttonPreset2 = new System.Windows.Forms.Button();
            this.buttonPreset3 = new System.Windows.Forms.Button();
            this.buttonPreset4 = new System.Windows.Forms.Button();
            this.buttonPreset5 = new System.Windows.Forms.Button();
            this.buttonPreset6 = new System.Windows.Forms.Button();
            this.labelPresetSet = new System.Windows.Forms.Label();
            this.backgroundWorkerGetDeviceInfo = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerSaveSettings = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.groupBoxTeleZSpinList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBoxSelectedTeleZSpin.SuspendLayout();
            this.tabPageControl.SuspendLayout();
            this.groupBoxSelectRobot.SuspendLayout();
            this.groupBoxControl.SuspendLayout();
            this.groupBoxPreset.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageConfig);
            this.tabControl1.Controls.Add(this.tabPageControl);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(820, 560);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.labelBusy);
            this.tabPageConfig.Controls.Add(this.textBoxStatus);
            this.tabPageConfig.Controls.Add(this.label11);
            this.tabPageConfig.Controls.Add(this.groupBoxSelectedTeleZSpin);
            this.tabPageConfig.Controls.Add(this.groupBoxTeleZSpinList);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfig.Size = new System.Drawing.Size(812, 534);
            this.tabPageConfig.TabIndex = 0;
            this.tabPageConfig.Text = "Config";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // groupBoxTeleZSpinList
            // 
            this.groupBoxTeleZSpinList.Controls.Add(this.labelClickOnDevice);
            this.groupBoxTeleZSpinList.Controls.Add(this.buttonSearch);
            this.groupBoxTeleZSpinList.Controls.Add(this.dataGridView1);
            this.groupBoxTeleZSpinList.Location = new System.Drawing.Point(6, 6);
            this.groupBoxTeleZSpinList.Name = "groupBoxTeleZSpinList";
            this.groupBoxTeleZSpinList.Size = new System.Drawing.Size(400, 450);
            this.groupBoxTeleZSpinList.TabIndex = 0;
            this.groupBoxTeleZSpinList.TabStop = false;
            this.groupBoxTeleZSpinList.Text = "Device List";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(10, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(380, 380);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "IP";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 140;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MAC";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 117;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(10, 410);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(90, 28);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelClickOnDevice
            // 
            this.labelClickOnDevice.AutoSize = true;
            this.labelClickOnDevice.Location = new System.Drawing.Point(110, 418);
            this.labelClickOnDevice.Name = "labelClickOnDevice";
            this.labelClickOnDevice.Size = new System.Drawing.Size(199, 13);
            this.labelClickOnDevice.TabIndex = 2;
            this.labelClickOnDevice.Text = "Click on a device to display its settings";
            this.labelClickOnDevice.Visible = false;
            // 
            // groupBoxSelectedTeleZSpin
            // 
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.labelUnSavedChanges);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.buttonSaveSettings);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.checkBoxResetUnit);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.comboBoxProtocol);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label8);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxControllerPort);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.labelControllerPort);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxControllerIP);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.labelControllerIP);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label10);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.comboBoxIPMode);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label7);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxTeleZPort);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label5);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxDNS);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label4);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxGateWay);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label3);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxSubNetMask);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label2);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxIPAddress);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.label1);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.textBoxFWVer);
            this.groupBoxSelectedTeleZSpin.Controls.Add(this.labelFwVer);
            this.groupBoxSelectedTeleZSpin.Location = new System.Drawing.Point(412, 6);
            this.groupBoxSelectedTeleZSpin.Name = "groupBoxSelectedTeleZSpin";
            this.groupBoxSelectedTeleZSpin.Size = new System.Drawing.Size(392, 450);
            this.groupBoxSelectedTeleZSpin.TabIndex = 1;
            this.groupBoxSelectedTeleZSpin.TabStop = false;
            this.groupBoxSelectedTeleZSpin.Text = "Select from Device List to  Display Settings";
            // 
            // labelFwVer
            // 
            this.labelFwVer.AutoSize = true;
            this.labelFwVer.Location = new System.Drawing.Point(15, 28);
            this.labelFwVer.Name = "labelFwVer";
            this.labelFwVer.Size = new System.Drawing.Size(61, 13);
            this.labelFwVer.TabIndex = 0;
            this.labelFwVer.Text = "FW Version";
            // 
            // textBoxFWVer
            // 
            this.textBoxFWVer.Location = new System.Drawing.Point(140, 25);
            this.textBoxFWVer.Name = "textBoxFWVer";
            this.textBoxFWVer.ReadOnly = true;
            this.textBoxFWVer.Size = new System.Drawing.Size(235, 20);
            this.textBoxFWVer.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "IP Address";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Location = new System.Drawing.Point(140, 57);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(235, 20);
            this.textBoxIPAddress.TabIndex = 3;
            this.textBoxIPAddress.Enter += new System.EventHandler(this.TeleZSpinIPEnter);
            this.textBoxIPAddress.Leave += new System.EventHandler(this.TeleZSpinIPLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Subnet Mask";
            // 
            // textBoxSubNetMask
            // 
            this.textBoxSubNetMask.Location = new System.Drawing.Point(140, 89);
            this.textBoxSubNetMask.Name = "textBoxSubNetMask";
            this.textBoxSubNetMask.Size = new System.Drawing.Size(235, 20);
            this.textBoxSubNetMask.TabIndex = 5;
            this.textBoxSubNetMask.Enter += new System.EventHandler(this.subNetMaskEnter);
            this.textBoxSubNetMask.Leave += new System.EventHandler(this.subNetMaskLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Gateway";
            // 
            // textBoxGateWay
            // 
            this.textBoxGateWay.Location = new System.Drawing.Point(140, 121);
            this.textBoxGateWay.Name = "textBoxGateWay";
            this.textBoxGateWay.Size = new System.Drawing.Size(235, 20);
            this.textBoxGateWay.TabIndex = 7;
            this.textBoxGateWay.Enter += new System.EventHandler(this.TeleZGateWayEnter);
            this.textBoxGateWay.Leave += new System.EventHandler(this.TeleZGateWayLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "DNS";
            // 
            // textBoxDNS
            // 
            this.textBoxDNS.Location = new System.Drawing.Point(140, 153);
            this.textBoxDNS.Name = "textBoxDNS";
            this.textBoxDNS.Size = new System.Drawing.Size(235, 20);
            this.textBoxDNS.TabIndex = 9;
            this.textBoxDNS.Enter += new System.EventHandler(this.TeleZDNSEnter);
            this.textBoxDNS.Leave += new System.EventHandler(this.TeleZDNSLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Local Port";
            // 
            // textBoxTeleZPort
            // 
            this.textBoxTeleZPort.Location = new System.Drawing.Point(140, 185);
            this.textBoxTeleZPort.Name = "textBoxTeleZPort";
            this.textBoxTeleZPort.Size = new System.Drawing.Size(235, 20);
            this.textBoxTeleZPort.TabIndex = 11;
            this.textBoxTeleZPort.Enter += new System.EventHandler(this.TeleZSpinPortEnter);
            this.textBoxTeleZPort.Leave += new System.EventHandler(this.TeleZSpinPortLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Work Mode";
            // 
            // comboBoxIPMode
            // 
            this.comboBoxIPMode.FormattingEnabled = true;
            this.comboBoxIPMode.Location = new System.Drawing.Point(140, 217);
            this.comboBoxIPMode.Name = "comboBoxIPMode";
            this.comboBoxIPMode.Size = new System.Drawing.Size(235, 21);
            this.comboBoxIPMode.TabIndex = 13;
            this.comboBoxIPMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxIPMode_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(140, 243);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(213, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Controller IP and Port apply to UDP Client only";
            // 
            // labelControllerIP
            // 
            this.labelControllerIP.AutoSize = true;
            this.labelControllerIP.Location = new System.Drawing.Point(15, 268);
            this.labelControllerIP.Name = "labelControllerIP";
            this.labelControllerIP.Size = new System.Drawing.Size(68, 13);
            this.labelControllerIP.TabIndex = 15;
            this.labelControllerIP.Text = "Controller IP";
            // 
            // textBoxControllerIP
            // 
            this.textBoxControllerIP.Location = new System.Drawing.Point(140, 265);
            this.textBoxControllerIP.Name = "textBoxControllerIP";
            this.textBoxControllerIP.Size = new System.Drawing.Size(235, 20);
            this.textBoxControllerIP.TabIndex = 16;
            this.textBoxControllerIP.Enter += new System.EventHandler(this.ControllerIPEnter);
            this.textBoxControllerIP.Leave += new System.EventHandler(this.ControllerIPLeave);
            // 
            // labelControllerPort
            // 
            this.labelControllerPort.AutoSize = true;
            this.labelControllerPort.Location = new System.Drawing.Point(15, 300);
            this.labelControllerPort.Name = "labelControllerPort";
            this.labelControllerPort.Size = new System.Drawing.Size(77, 13);
            this.labelControllerPort.TabIndex = 17;
            this.labelControllerPort.Text = "Controller Port";
            // 
            // textBoxControllerPort
            // 
            this.textBoxControllerPort.Location = new System.Drawing.Point(140, 297);
            this.textBoxControllerPort.Name = "textBoxControllerPort";
            this.textBoxControllerPort.Size = new System.Drawing.Size(235, 20);
            this.textBoxControllerPort.TabIndex = 18;
            this.textBoxControllerPort.Enter += new System.EventHandler(this.ControllerPortEnter);
            this.textBoxControllerPort.Leave += new System.EventHandler(this.ControllerPortLeave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 332);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Robot Protocol";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.FormattingEnabled = true;
            this.comboBoxProtocol.Location = new System.Drawing.Point(140, 329);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(235, 21);
            this.comboBoxProtocol.TabIndex = 20;
            this.comboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
            // 
            // checkBoxResetUnit
            // 
            this.checkBoxResetUnit.AutoSize = true;
            this.checkBoxResetUnit.Location = new System.Drawing.Point(140, 365);
            this.checkBoxResetUnit.Name = "checkBoxResetUnit";
            this.checkBoxResetUnit.Size = new System.Drawing.Size(88, 17);
            this.checkBoxResetUnit.TabIndex = 21;
            this.checkBoxResetUnit.Text = "Reset Device";
            this.checkBoxResetUnit.UseVisualStyleBackColor = true;
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.Location = new System.Drawing.Point(140, 395);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(120, 30);
            this.buttonSaveSettings.TabIndex = 22;
            this.buttonSaveSettings.Text = "Save Settings";
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            // 
            // labelUnSavedChanges
            // 
            this.labelUnSavedChanges.AutoSize = true;
            this.labelUnSavedChanges.ForeColor = System.Drawing.Color.Red;
            this.labelUnSavedChanges.Location = new System.Drawing.Point(270, 404);
            this.labelUnSavedChanges.Name = "labelUnSavedChanges";
            this.labelUnSavedChanges.Size = new System.Drawing.Size(92, 13);
            this.labelUnSavedChanges.TabIndex = 23;
            this.labelUnSavedChanges.Text = "Unsaved Changes";
            this.labelUnSavedChanges.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 469);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Status";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(60, 466);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(744, 20);
            this.textBoxStatus.TabIndex = 3;
            // 
            // labelBusy
            // 
            this.labelBusy.AutoSize = true;
            this.labelBusy.Location = new System.Drawing.Point(60, 496);
            this.labelBusy.Name = "labelBusy";
            this.labelBusy.Size = new System.Drawing.Size(45, 13);
            this.labelBusy.TabIndex = 4;
            this.labelBusy.Text = "Busy...";
            this.labelBusy.Visible = false;
            // 
            // tabPageControl
            // 
            this.tabPageControl.Controls.Add(this.groupBoxPreset);
            this.tabPageControl.Controls.Add(this.groupBoxControl);
            this.tabPageControl.Controls.Add(this.groupBoxSelectRobot);
            this.tabPageControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageControl.Name = "tabPageControl";
            this.tabPageControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageControl.Size = new System.Drawing.Size(812, 534);
            this.tabPageControl.TabIndex = 1;
            this.tabPageControl.Text = "Control";
            this.tabPageControl.UseVisualStyleBackColor = true;
            // 
            // groupBoxSelectRobot
            // 
            this.groupBoxSelectRobot.Controls.Add(this.buttonOpenSettings);
            this.groupBoxSelectRobot.Controls.Add(this.labelDevice4_IP);
            this.groupBoxSelectRobot.Controls.Add(this.buttonSelectDevice4);
            this.groupBoxSelectRobot.Controls.Add(this.labelDevice3_IP);
            this.groupBoxSelectRobot.Controls.Add(this.buttonSelectDevice3);
            this.groupBoxSelectRobot.Controls.Add(this.labelDevice2_IP);
            this.groupBoxSelectRobot.Controls.Add(this.buttonSelectDevice2);
            this.groupBoxSelectRobot.Controls.Add(this.labelDevice1_IP);
            this.groupBoxSelectRobot.Controls.Add(this.buttonSelectDevice1);
            this.groupBoxSelectRobot.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSelectRobot.Name = "groupBoxSelectRobot";
            this.groupBoxSelectRobot.Size = new System.Drawing.Size(798, 100);
            this.groupBoxSelectRobot.TabIndex = 0;
            this.groupBoxSelectRobot.TabStop = false;
            this.groupBoxSelectRobot.Text = "Select Robot";
            // 
            // buttonSelectDevice1
            // 
            this.buttonSelectDevice1.Location = new System.Drawing.Point(15, 22);
            this.buttonSelectDevice1.Name = "buttonSelectDevice1";
            this.buttonSelectDevice1.Size = new System.Drawing.Size(140, 40);
            this.buttonSelectDevice1.TabIndex = 0;
            this.buttonSelectDevice1.Text = "Device 1";
            this.buttonSelectDevice1.UseVisualStyleBackColor = true;
            this.buttonSelectDevice1.Click += new System.EventHandler(this.buttonSelectDevice1_Click);
            // 
            // labelDevice1_IP
            // 
            this.labelDevice1_IP.AutoSize = true;
            this.labelDevice1_IP.Location = new System.Drawing.Point(15, 70);
            this.labelDevice1_IP.Name = "labelDevice1_IP";
            this.labelDevice1_IP.Size = new System.Drawing.Size(0, 13);
            this.labelDevice1_IP.TabIndex = 1;
            // 
            // buttonSelectDevice2
            // 
            this.buttonSelectDevice2.Location = new System.Drawing.Point(165, 22);
            this.buttonSelectDevice2.Name = "buttonSelectDevice2";
            this.buttonSelectDevice2.Size = new System.Drawing.Size(140, 40);
            this.buttonSelectDevice2.TabIndex = 2;
            this.buttonSelectDevice2.Text = "Device 2";
            this.buttonSelectDevice2.UseVisualStyleBackColor = true;
            this.buttonSelectDevice2.Click += new System.EventHandler(this.buttonSelectDevice2_Click);
            // 
            // labelDevice2_IP
            // 
            this.labelDevice2_IP.AutoSize = true;
            this.labelDevice2_IP.Location = new System.Drawing.Point(165, 70);
            this.labelDevice2_IP.Name = "labelDevice2_IP";
            this.labelDevice2_IP.Size = new System.Drawing.Size(0, 13);
            this.labelDevice2_IP.TabIndex = 3;
            // 
            // buttonSelectDevice3
            // 
            this.buttonSelectDevice3.Location = new System.Drawing.Point(315, 22);
            this.buttonSelectDevice3.Name = "buttonSelectDevice3";
            this.buttonSelectDevice3.Size = new System.Drawing.Size(140, 40);
            this.buttonSelectDevice3.TabIndex = 4;
            this.buttonSelectDevice3.Text = "Device 3";
            this.buttonSelectDevice3.UseVisualStyleBackColor = true;
            this.buttonSelectDevice3.Click += new System.EventHandler(this.buttonSelectDevice3_Click);
            // 
            // labelDevice3_IP
            // 
            this.labelDevice3_IP.AutoSize = true;
            this.labelDevice3_IP.Location = new System.Drawing.Point(315, 70);
            this.labelDevice3_IP.Name = "labelDevice3_IP";
            this.labelDevice3_IP.Size = new System.Drawing.Size(0, 13);
            this.labelDevice3_IP.TabIndex = 5;
            // 
            // buttonSelectDevice4
            // 
            this.buttonSelectDevice4.Location = new System.Drawing.Point(465, 22);
            this.buttonSelectDevice4.Name = "buttonSelectDevice4";
            this.buttonSelectDevice4.Size = new System.Drawing.Size(140, 40);
            this.buttonSelectDevice4.TabIndex = 6;
            this.buttonSelectDevice4.Text = "Device 4";
            this.buttonSelectDevice4.UseVisualStyleBackColor = true;
            this.buttonSelectDevice4.Click += new System.EventHandler(this.buttonSelectDevice4_Click);
            // 
            // labelDevice4_IP
            // 
            this.labelDevice4_IP.AutoSize = true;
            this.labelDevice4_IP.Location = new System.Drawing.Point(465, 70);
            this.labelDevice4_IP.Name = "labelDevice4_IP";
            this.labelDevice4_IP.Size = new System.Drawing.Size(0, 13);
            this.labelDevice4_IP.TabIndex = 7;
            // 
            // buttonOpenSettings
            // 
            this.buttonOpenSettings.Location = new System.Drawing.Point(660, 22);
            this.buttonOpenSettings.Name = "buttonOpenSettings";
            this.buttonOpenSettings.Size = new System.Drawing.Size(120, 40);
            this.buttonOpenSettings.TabIndex = 8;
            this.buttonOpenSettings.Text = "Settings";
            this.buttonOpenSettings.UseVisualStyleBackColor = true;
            this.buttonOpenSettings.Click += new System.EventHandler(this.buttonOpenSettings_Click);
            // 
            // groupBoxControl
            // 
            this.groupBoxControl.Controls.Add(this.labelPort);
            this.groupBoxControl.Controls.Add(this.label13);
            this.groupBoxControl.Controls.Add(this.labelProtocol);
            this.groupBoxControl.Controls.Add(this.label12);
            this.groupBoxControl.Controls.Add(this.labelDeviceType);
            this.groupBoxControl.Controls.Add(this.label9);
            this.groupBoxControl.Controls.Add(this.labelSpeed);
            this.groupBoxControl.Controls.Add(this.label6);
            this.groupBoxControl.Controls.Add(this.vScrollBarSpeed);
            this.groupBoxControl.Controls.Add(this.buttonMoveDownRight);
            this.groupBoxControl.Controls.Add(this.buttonMoveDown);
            this.groupBoxControl.Controls.Add(this.buttonMoveDownLeft);
            this.groupBoxControl.Controls.Add(this.buttonMoveRight);
            this.groupBoxControl.Controls.Add(this.buttonMoveLeft);
            this.groupBoxControl.Controls.Add(this.buttonMoveUpRight);
            this.groupBoxControl.Controls.Add(this.buttonMoveUp);
            this.groupBoxControl.Controls.Add(this.buttonMoveUpLeft);
            this.groupBoxControl.Location = new System.Drawing.Point(6, 114);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(480, 410);
            this.groupBoxControl.TabIndex = 1;
            this.groupBoxControl.TabStop = false;
            this.groupBoxControl.Text = "Control";
            // 
            // buttonMoveUpLeft
            // 
            this.buttonMoveUpLeft.Location = new System.Drawing.Point(20, 30);
            this.buttonMoveUpLeft.Name = "buttonMoveUpLeft";
            this.buttonMoveUpLeft.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveUpLeft.TabIndex = 0;
            this.buttonMoveUpLeft.Text = "Up Left";
            this.buttonMoveUpLeft.UseVisualStyleBackColor = true;
            this.buttonMoveUpLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveUpLeft_MouseDown);
            this.buttonMoveUpLeft.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveUpLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Location = new System.Drawing.Point(130, 30);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveUp.TabIndex = 1;
            this.buttonMoveUp.Text = "Up";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveUp_MouseDown);
            this.buttonMoveUp.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveUpRight
            // 
            this.buttonMoveUpRight.Location = new System.Drawing.Point(240, 30);
            this.buttonMoveUpRight.Name = "buttonMoveUpRight";
            this.buttonMoveUpRight.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveUpRight.TabIndex = 2;
            this.buttonMoveUpRight.Text = "Up Right";
            this.buttonMoveUpRight.UseVisualStyleBackColor = true;
            this.buttonMoveUpRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveUpRight_MouseDown);
            this.buttonMoveUpRight.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveUpRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveLeft
            // 
            this.buttonMoveLeft.Location = new System.Drawing.Point(20, 100);
            this.buttonMoveLeft.Name = "buttonMoveLeft";
            this.buttonMoveLeft.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveLeft.TabIndex = 3;
            this.buttonMoveLeft.Text = "Left";
            this.buttonMoveLeft.UseVisualStyleBackColor = true;
            this.buttonMoveLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveLeft_MouseDown);
            this.buttonMoveLeft.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveRight
            // 
            this.buttonMoveRight.Location = new System.Drawing.Point(240, 100);
            this.buttonMoveRight.Name = "buttonMoveRight";
            this.buttonMoveRight.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveRight.TabIndex = 4;
            this.buttonMoveRight.Text = "Right";
            this.buttonMoveRight.UseVisualStyleBackColor = true;
            this.buttonMoveRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveRight_MouseDown);
            this.buttonMoveRight.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveDownLeft
            // 
            this.buttonMoveDownLeft.Location = new System.Drawing.Point(20, 170);
            this.buttonMoveDownLeft.Name = "buttonMoveDownLeft";
            this.buttonMoveDownLeft.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveDownLeft.TabIndex = 5;
            this.buttonMoveDownLeft.Text = "Down Left";
            this.buttonMoveDownLeft.UseVisualStyleBackColor = true;
            this.buttonMoveDownLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveDownLeft_MouseDown);
            this.buttonMoveDownLeft.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveDownLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Location = new System.Drawing.Point(130, 170);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveDown.TabIndex = 6;
            this.buttonMoveDown.Text = "Down";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveDown_MouseDown);
            this.buttonMoveDown.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // buttonMoveDownRight
            // 
            this.buttonMoveDownRight.Location = new System.Drawing.Point(240, 170);
            this.buttonMoveDownRight.Name = "buttonMoveDownRight";
            this.buttonMoveDownRight.Size = new System.Drawing.Size(100, 60);
            this.buttonMoveDownRight.TabIndex = 7;
            this.buttonMoveDownRight.Text = "Down Right";
            this.buttonMoveDownRight.UseVisualStyleBackColor = true;
            this.buttonMoveDownRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveDownRight_MouseDown);
            this.buttonMoveDownRight.MouseLeave += new System.EventHandler(this.buttonMove_MouseLeave);
            this.buttonMoveDownRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMove_MouseUp);
            // 
            // vScrollBarSpeed
            // 
            this.vScrollBarSpeed.LargeChange = 1;
            this.vScrollBarSpeed.Location = new System.Drawing.Point(370, 30);
            this.vScrollBarSpeed.Maximum = 24;
            this.vScrollBarSpeed.Minimum = 1;
            this.vScrollBarSpeed.Name = "vScrollBarSpeed";
            this.vScrollBarSpeed.Size = new System.Drawing.Size(24, 200);
            this.vScrollBarSpeed.TabIndex = 8;
            this.vScrollBarSpeed.Value = 24;
            this.vScrollBarSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarSpeed_Scroll);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(405, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Speed";
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(405, 50);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(19, 13);
            this.labelSpeed.TabIndex = 10;
            this.labelSpeed.Text = "24";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 260);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Type";
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.AutoSize = true;
            this.labelDeviceType.Location = new System.Drawing.Point(100, 260);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(0, 13);
            this.labelDeviceType.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 290);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Protocol";
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(100, 290);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(0, 13);
            this.labelProtocol.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 320);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Port";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(100, 320);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(0, 13);
            this.labelPort.TabIndex = 16;
            // 
            // groupBoxPreset
            // 
            this.groupBoxPreset.Controls.Add(this.labelPresetSet);
            this.groupBoxPreset.Controls.Add(this.buttonPreset6);
            this.groupBoxPreset.Controls.Add(this.buttonPreset5);
            this.groupBoxPreset.Controls.Add(this.buttonPreset4);
            this.groupBoxPreset.Controls.Add(this.buttonPreset3);
            this.groupBoxPreset.Controls.Add(this.buttonPreset2);
            this.groupBoxPreset.Controls.Add(this.buttonPreset1);
            this.groupBoxPreset.Controls.Add(this.radioButtonSetPresets);
            this.groupBoxPreset.Controls.Add(this.radioButtonRecallPresets);
            this.groupBoxPreset.Location = new System.Drawing.Point(494, 114);
            this.groupBoxPreset.Name = "groupBoxPreset";
            this.groupBoxPreset.Size = new System.Drawing.Size(310, 410);
            this.groupBoxPreset.TabIndex = 2;
            this.groupBoxPreset.TabStop = false;
            this.groupBoxPreset.Text = "Presets";
            // 
            // radioButtonRecallPresets
            // 
            this.radioButtonRecallPresets.AutoSize = true;
            this.radioButtonRecallPresets.Checked = true;
            this.radioButtonRecallPresets.Location = new System.Drawing.Point(20, 28);
            this.radioButtonRecallPresets.Name = "radioButtonRecallPresets";
            this.radioButtonRecallPresets.Size = new System.Drawing.Size(55, 17);
            this.radioButtonRecallPresets.TabIndex = 0;
            this.radioButtonRecallPresets.TabStop = true;
            this.radioButtonRecallPresets.Text = "Recall";
            this.radioButtonRecallPresets.UseVisualStyleBackColor = true;
            this.radioButtonRecallPresets.CheckedChanged += new System.EventHandler(this.radioButtonRecallPresets_CheckedChanged);
            // 
            // radioButtonSetPresets
            // 
            this.radioButtonSetPresets.AutoSize = true;
            this.radioButtonSetPresets.Location = new System.Drawing.Point(120, 28);
            this.radioButtonSetPresets.Name = "radioButtonSetPresets";
            this.radioButtonSetPresets.Size = new System.Drawing.Size(41, 17);
            this.radioButtonSetPresets.TabIndex = 1;
            this.radioButtonSetPresets.Text = "Set";
            this.radioButtonSetPresets.UseVisualStyleBackColor = true;
            this.radioButtonSetPresets.CheckedChanged += new System.EventHandler(this.radioButtonSet_CheckedChanged);
            // 
            // buttonPreset1
            // 
            this.buttonPreset1.BackColor = System.Drawing.Color.White;
            this.buttonPreset1.Location = new System.Drawing.Point(15, 70);
            this.buttonPreset1.Name = "buttonPreset1";
            this.buttonPreset1.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset1.TabIndex = 2;
            this.buttonPreset1.Text = "1";
            this.buttonPreset1.UseVisualStyleBackColor = false;
            this.buttonPreset1.Click += new System.EventHandler(this.buttonPreset1_Click);
            // 
            // buttonPreset2
            // 
            this.buttonPreset2.BackColor = System.Drawing.Color.White;
            this.buttonPreset2.Location = new System.Drawing.Point(110, 70);
            this.buttonPreset2.Name = "buttonPreset2";
            this.buttonPreset2.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset2.TabIndex = 3;
            this.buttonPreset2.Text = "2";
            this.buttonPreset2.UseVisualStyleBackColor = false;
            this.buttonPreset2.Click += new System.EventHandler(this.buttonPreset2_Click);
            // 
            // buttonPreset3
            // 
            this.buttonPreset3.BackColor = System.Drawing.Color.White;
            this.buttonPreset3.Location = new System.Drawing.Point(205, 70);
            this.buttonPreset3.Name = "buttonPreset3";
            this.buttonPreset3.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset3.TabIndex = 4;
            this.buttonPreset3.Text = "3";
            this.buttonPreset3.UseVisualStyleBackColor = false;
            this.buttonPreset3.Click += new System.EventHandler(this.buttonPreset3_Click);
            // 
            // buttonPreset4
            // 
            this.buttonPreset4.BackColor = System.Drawing.Color.White;
            this.buttonPreset4.Location = new System.Drawing.Point(15, 135);
            this.buttonPreset4.Name = "buttonPreset4";
            this.buttonPreset4.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset4.TabIndex = 5;
            this.buttonPreset4.Text = "4";
            this.buttonPreset4.UseVisualStyleBackColor = false;
            this.buttonPreset4.Click += new System.EventHandler(this.buttonPreset4_Click);
            // 
            // buttonPreset5
            // 
            this.buttonPreset5.BackColor = System.Drawing.Color.White;
            this.buttonPreset5.Location = new System.Drawing.Point(110, 135);
            this.buttonPreset5.Name = "buttonPreset5";
            this.buttonPreset5.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset5.TabIndex = 6;
            this.buttonPreset5.Text = "5";
            this.buttonPreset5.UseVisualStyleBackColor = false;
            this.buttonPreset5.Click += new System.EventHandler(this.buttonPreset5_Click);
            // 
            // buttonPreset6
            // 
            this.buttonPreset6.BackColor = System.Drawing.Color.White;
            this.buttonPreset6.Location = new System.Drawing.Point(205, 135);
            this.buttonPreset6.Name = "buttonPreset6";
            this.buttonPreset6.Size = new System.Drawing.Size(85, 55);
            this.buttonPreset6.TabIndex = 7;
            this.buttonPreset6.Text = "6";
            this.buttonPreset6.UseVisualStyleBackColor = false;
            this.buttonPreset6.Click += new System.EventHandler(this.buttonPreset6_Click);
            // 
            // labelPresetSet
            // 
            this.labelPresetSet.AutoSize = true;
            this.labelPresetSet.Location = new System.Drawing.Point(15, 205);
            this.labelPresetSet.Name = "labelPresetSet";
            this.labelPresetSet.Size = new System.Drawing.Size(66, 13);
            this.labelPresetSet.TabIndex = 8;
            this.labelPresetSet.Text = "Preset 1 Set";
            this.labelPresetSet.Visible = false;
            // 
            // backgroundWorkerGetDeviceInfo
            // 
            this.backgroundWorkerGetDeviceInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetDeviceInfo_DoWork);
            // 
            // backgroundWorkerSaveSettings
            // 
            this.backgroundWorkerSaveSettings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSaveSettings_DoWork);
            // 
            // TeleZSpinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "TeleZSpinForm";
            this.Text = "TeleZSpin Config";
            this.tabControl1.ResumeLayout(false);
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageConfig.PerformLayout();
            this.groupBoxTeleZSpinList.ResumeLayout(false);
            this.groupBoxTeleZSpinList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBoxSelectedTeleZSpin.ResumeLayout(false);
            this.groupBoxSelectedTeleZSpin.PerformLayout();
            this.tabPageControl.ResumeLayout(false);
            this.groupBoxSelectRobot.ResumeLayout(false);
            this.groupBoxSelectRobot.PerformLayout();
            this.groupBoxControl.ResumeLayout(false);
            this.groupBoxControl.PerformLayout();
            this.groupBoxPreset.ResumeLayout(false);
            this.groupBoxPreset.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
