/*
 * Windows Forms window that searches the network for devices, lists them, shows one device's
 * network and protocol settings for editing, and sets up a control tab from stored user settings.
 * Search fills the grid from the records in Globals.multIOTList and tags each row with its record
 * index. A row click starts backgroundWorkerGetDeviceInfo, and its completion handler copies the
 * values left in Globals into the text boxes and combo boxes. Each combo box list is rebuilt with
 * the chosen entry first, and its change handler is detached while rebinding, so only a user's
 * pick marks changes unsaved. Save copies the protocol text into Globals and starts
 * backgroundWorkerSaveSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;

namespace TeleZPinConfig
{
    public partial class TeleZSpinForm : Form
    {
        private string teleZIpStr;
        private string teleZSubNetStr;
        private string teleZGateWayStr;
        private string teleZDNSStr;
        private string teleZPortStr;
        private string controllerPortStr;
        private string controllerIPStr;
        /// <summary>
        /// Index into Globals.multIOTList of the device whose settings are shown, taken from the
        /// clicked row's Tag rather than the row position; the device-info worker reads it off the
        /// UI thread.
        /// </summary>
        private int rowClicked;
        private byte speedByte; //default to max
        private bool disableMouseLeave;
        /// <summary>
        /// Protocol code loaded from user settings in the constructor; it only selects which text
        /// labelProtocol shows.
        /// </summary>
        private int protocol;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxIPAddress;
        private TextBox textBoxSubNetMask;
        private TextBox textBoxGateWay;
        private TextBox textBoxDNS;
        private Label label5;
        private TextBox textBoxTeleZPort;
        private Label labelControllerPort;
        private TextBox textBoxControllerPort;
        public ComboBox comboBoxIPMode;
        private Label label7;
        public ComboBox comboBox2;
        private Label label8;
        private TextBox textBoxStatus;
        private DataGridView dataGridView1;
        private Label label10;
        public ComboBox comboBox3;
        private ComboBox comboBoxProtocol;
        private Button buttonSearch;
        private Label label11;
        private GroupBox groupBoxTeleZSpinList;
        private GroupBox groupBoxSelectedTeleZSpin;
        private Button buttonSaveSettings;
        private Label labelFwVer;
        private Label labelClickOnDevice;
        public TextBox textBoxFWVer;
        private Label labelControllerIP;
        private TextBox textBoxControllerIP;
        private Label labelUnSavedChanges;
        private BackgroundWorker backgroundWorkerGetDeviceInfo;
        private Label labelBusy;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private BackgroundWorker backgroundWorkerSaveSettings;
        private CheckBox checkBoxResetUnit;
        private TabControl tabControl1;
        private TabPage tabPageConfig;
        private TabPage tabPageControl;
        private Button buttonMoveUp;
        private Button buttonMoveDown;
        private Button buttonMoveRight;
        private Button buttonMoveLeft;
        private Button buttonMoveDownLeft;
        private Button buttonMoveUpLeft;
        private Button buttonMoveDownRight;
        private Button buttonMoveUpRight;
        private GroupBox groupBoxControl;
        private VScrollBar vScrollBarSpeed;
        private GroupBox groupBoxSelectRobot;
        private Button buttonOpenSettings;
        private Button buttonSelectDevice4;
        private Button buttonSelectDevice3;
        private Button buttonSelectDevice2;
        private Button buttonSelectDevice1;
        private GroupBox groupBoxPreset;
        private RadioButton radioButtonRecallPresets;
        private RadioButton radioButtonSetPresets;
        private Button buttonPreset4;
        private Button buttonPreset3;
        private Button buttonPreset2;
        private Button buttonPreset1;
        private Button buttonPreset6;
        private Button buttonPreset5;
        private Label label6;
        private Label labelSpeed;
        private Label label9;
        private Label labelDevice1_IP;
        private Label labelDevice4_IP;
        private Label labelDevice3_IP;
        private Label labelDevice2_IP;
        private Label labelDeviceType;
        private Button buttonBurnInMode;
        private Label labelPresetSet;
        private Label label12;
        private Label label13;
        private Label labelProtocol;
        private Label labelPort;
        bool moving = false;
        /// <summary>
        /// Form-level device helper used by search and by work-mode changes; the device-info worker
        /// builds its own instance, so the command buffer set there never touches this one.
        /// </summary>
        IOTfunctions IOT = new IOTfunctions();
        /// <summary>
        /// Device slot the control tab describes; it starts at 1, so the constructor labels the
        /// control group with slot 1's name and mount type.
        /// </summary>
        int selectedDevice=1;
        /// <summary>
        /// Port loaded from user settings and shown in labelPort.
        /// </summary>
        int port=0;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, clears the settings panel, then fills the control tab from user
        /// settings: four slot names and addresses, the protocol and port labels, and which move
        /// buttons are usable for the slot 1 device type.
        /// </summary>
        public TeleZSpinForm()
        {
            InitializeComponent();
            ClearForm();
            // -1 marks that no grid row has been chosen yet; a row click replaces it with that
            // row's record index.
            Globals.prevDataGridRow = -1;
            // BackgroundWorker raises RunWorkerCompleted on the thread that started it, so these
            // handlers can update controls directly once each worker ends.
            this.backgroundWorkerGetDeviceInfo.RunWorkerCompleted += backgroundWorkerGetDeviceInfo_RunWorkerCompleted;
            this.backgroundWorkerSaveSettings.RunWorkerCompleted += backgroundWorkerSaveSettings_RunWorkerCompleted;
            // Each of the four slot buttons and address labels takes its text from its own stored
            // setting, so renaming a slot only needs the settings changed.
            buttonSelectDevice1.Text = TeleZSpinConfig.Properties.Settings.Default.Device1Name;
            buttonSelectDevice2.Text = TeleZSpinConfig.Properties.Settings.Default.Device2Name;
            buttonSelectDevice3.Text = TeleZSpinConfig.Properties.Settings.Default.Device3Name;
            buttonSelectDevice4.Text = TeleZSpinConfig.Properties.Settings.Default.Device4Name;
            labelDevice1_IP.Text = TeleZSpinConfig.Properties.Settings.Default.Device1IP;
            labelDevice2_IP.Text = TeleZSpinConfig.Properties.Settings.Default.Device2IP;
            labelDevice3_IP.Text = TeleZSpinConfig.Properties.Settings.Default.Device3IP;
            labelDevice4_IP.Text = TeleZSpinConfig.Properties.Settings.Default.Device4IP;
            // The caption is built from slot 1 because selectedDevice is 1 here;
            // GetDeviceCeilingMount adds the mount note to it.
            groupBoxControl.Text = "Control- '" + buttonSelectDevice1.Text +"'";        
            if(GetDeviceCeilingMount(selectedDevice))
                groupBoxControl.Text += " (Cieling Mount)";

            // Speed starts at the scroll bar's maximum, so the first move runs at full speed until
            // the bar is changed.
            speedByte = (byte)vScrollBarSpeed.Maximum;
            port = TeleZSpinConfig.Properties.Settings.Default.port;
            protocol = TeleZSpinConfig.Properties.Settings.Default.protocol;
            // A protocol code matching none of the three constants leaves labelProtocol with its
            // designer text.
            if(protocol == Globals.VISCA) labelProtocol.Text = "VISCA";
              else  if (protocol == Globals.SONY_VISCA) labelProtocol.Text = "Sony VISCA";
              else  if (protocol == Globals.SERIAL_VISCA) labelProtocol.Text = "Serial VISCA";
            labelPort.Text = port.ToString();
            disableMouseLeave = false;
            
            // Each branch calls EnableAllMoveButtons and then grays out buttons by type: this one
            // leaves only Up and Down of the eight direction buttons. If Device1Type matches none
            // of the three types, no button is changed.
            if (TeleZSpinConfig.Properties.Settings.Default.Device1Type == Globals.PTZMOVERIP)
            {                
                labelDeviceType.Text = "PTZMoverIP";
                EnableAllMoveButtons();
                buttonMoveUpLeft.Enabled = false;buttonMoveUpLeft.BackColor = Color.LightGray;
                buttonMoveUpRight.Enabled = false; buttonMoveUpRight.BackColor = Color.LightGray;
                buttonMoveDownLeft.Enabled = false; buttonMoveDownLeft.BackColor = Color.LightGray;
                buttonMoveDownRight.Enabled = false; buttonMoveDownRight.BackColor = Color.LightGray;
                buttonMoveRight.Enabled = false; buttonMoveRight.BackColor = Color.LightGray;
                buttonMoveLeft.Enabled = false; buttonMoveLeft.BackColor = Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device1Type == Globals.TELESPINIP)
            {
                // Disables Up, Down and the four diagonals, so only Left and Right stay usable.
                labelDeviceType.Text = "TeleSpinIP";
                EnableAllMoveButtons();
                buttonMoveUp.Enabled = false; buttonMoveUp.BackColor = Color.LightGray;
                buttonMoveDown.Enabled = false; buttonMoveDown.BackColor = Color.LightGray;
                buttonMoveUpLeft.Enabled = false; buttonMoveUpLeft.BackColor = Color.LightGray;
                buttonMoveUpRight.Enabled = false; buttonMoveUpRight.BackColor = Color.LightGray;
                buttonMoveDownLeft.Enabled = false; buttonMoveDownLeft.BackColor = Color.LightGray;
                buttonMoveDownRight.Enabled = false; buttonMoveDownRight.BackColor = Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device1Type == Globals.TELEZSPIN)
            {
                // All eight direction buttons stay as EnableAllMoveButtons leaves them.
                labelDeviceType.Text = "TeleZSpin";
                EnableAllMoveButtons();
            }
        }


        /// <summary>
        /// Handles a click on a listed device: records which search record it is, decodes its name,
        /// clears the panel and starts the background read of that device's settings.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            textBoxStatus.Text = "Please Wait: Retriving Device Info, Can Take up to 10 Seconds";
            textBoxStatus.BackColor = Color.Yellow;
            groupBoxSelectedTeleZSpin.Enabled = true;
            // A row keeps the index of its search record, which the grid's order need not follow.
            rowClicked = (int)dataGridView1.Rows[e.RowIndex].Tag;
            // Search stays hidden until the completion handler shows it again, so the list is not
            // rebuilt while the read uses rowClicked.
            buttonSearch.Visible = false;
            // Bytes 19 to 34 of a search record hold the 16-byte name; UTF-8 decoding keeps any
            // trailing zero bytes as NUL characters.
            byte[] tmpByteArrayDevName = new byte[16];
            Buffer.BlockCopy(Globals.multIOTList[rowClicked], 19, tmpByteArrayDevName, 0, tmpByteArrayDevName.Length);
            Globals.devName = Encoding.UTF8.GetString(tmpByteArrayDevName);

            // ClearForm runs before the read so values of the previously shown device do not stay
            // on screen.
            ClearForm();
            Globals.prevDataGridRow = rowClicked;    
            // Read FW from Device in the background

            if (!backgroundWorkerGetDeviceInfo.IsBusy)
            {
                backgroundWorkerGetDeviceInfo.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Runs on a worker thread: sends the chosen record's command buffer to a fresh helper and
        /// asks it for the device's basic settings, which the completion handler then reads back
        /// from Globals.
        /// </summary>
        private void backgroundWorkerGetDeviceInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            Globals.prevDataGridRow = rowClicked;
            // A local helper keeps this thread's command buffer separate from the form's IOT
            // instance, which search and work-mode changes also use.
            IOTfunctions  localIOT = new IOTfunctions();
            localIOT.SetCommandBuff(Globals.multIOTList[rowClicked]);
            // Result is set only on failure; a successful read leaves e.Result null, which the
            // completion handler's "is false" test does not match, so it counts as success.
            if (!localIOT.DisplayBasicSettings(Globals.multIOTList[rowClicked]))
            {
                e.Result = false;
            }
            // The name is decoded again even when the read fails, so the error message can still
            // name the device.
            byte[] tmpByteArrayDevName = new byte[16];
            Buffer.BlockCopy(Globals.multIOTList[rowClicked], 19, tmpByteArrayDevName, 0, tmpByteArrayDevName.Length);
            Globals.devName = Encoding.UTF8.GetString(tmpByteArrayDevName);
        }

        /// <summary>
        /// Back on the UI thread, shows either an error for the chosen device or every value the
        /// read left in Globals, then rebuilds both combo boxes and brings back Search and Save.
        /// </summary>
        private void backgroundWorkerGetDeviceInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed read leaves the earlier device's values in Globals: none are shown, and
            // Save stays hidden.
            if (e.Error != null || e.Result is false)
            {
                textBoxStatus.Text = "Error! Unable to read settings for: [ " + Globals.devName;
                textBoxStatus.Text += " ]";
                textBoxStatus.BackColor = Color.OrangeRed;
                buttonSearch.Visible = true;
                labelBusy.Visible = false;
                return;
            }
            // Copy Readings to form display
            if(Globals.teleZSpinIP !=null)textBoxIPAddress.Text = Globals.teleZSpinIP.ToString();
            // An empty firmware string counts as a failed read; ReadFWVer returns string.Empty for
            // any version text containing "Error", and that case lands here as the yellow warning.
            if(Globals.fwVer != string.Empty)
            {
                textBoxFWVer.BackColor = System.Drawing.Color.White;
                textBoxFWVer.Text= Globals.fwVer;
            }
            else
            {
                textBoxFWVer.BackColor = System.Drawing.Color.Yellow;
                textBoxFWVer.Text = "Error,Check PC's IP Config";
            }
            textBoxSubNetMask.Text = Globals.subnetMaskStr;
            textBoxTeleZPort.Text = Globals.teleZSpinPort.ToString();
            textBoxGateWay.Text = Globals.gateWayStr;
            textBoxDNS.Text = Globals.dnsStr;
            textBoxControllerPort.Text = Globals.remotePort.ToString();
            textBoxControllerIP.Text = Globals.controllerIPStr;

            // initComboBoxIPMode may swap a tcpClient mode for tcpServer, but the test below uses
            // the saved value unchanged; only udpClient enables the controller address and port
            // boxes.
            initComboBoxIPMode(Globals.saveWorkMode);
            if (Globals.saveWorkMode ==Globals.com_udpClient)
                TextBoxRemotePortIP_Enable(true);
            else
                TextBoxRemotePortIP_Enable(false);
            
           // A protocol value of "Error" shows a warning in the combo box instead of a list.
           InitComboBoxRobotProtocol(Globals.robotPortocol);
  
                // Put Settings in form
             textBoxStatus.Text = "Settings displayed for: [ " + Globals.devName;
             textBoxStatus.Text += " ]";
             textBoxStatus.BackColor = Color.GreenYellow;
             groupBoxSelectedTeleZSpin.Text = "Settings displayed for: [ " + Globals.devName;
             groupBoxSelectedTeleZSpin.Text += " ]";
             // Save is shown only after a successful read, so settings cannot be saved for a
             // device whose values were never loaded.
             buttonSaveSettings.Visible = true;
             buttonSaveSettings.Enabled = true;
             groupBoxSelectedTeleZSpin.Enabled = true;

             buttonSearch.Visible = true;
             labelBusy.Visible = false;
        }


        /// <summary>
        /// Enabling refills both controller boxes from Globals.remotePort and
        /// Globals.controllerIPStr, replacing anything typed before; disabling puts placeholder
        /// text in them, so their text is not an address while disabled.
        /// </summary>
        public void  TextBoxRemotePortIP_Enable(bool en)
        {
            if (en)
            {
                textBoxControllerPort.Enabled = true;
                textBoxControllerIP.Enabled = true;
                labelControllerIP.Enabled = true;
                labelControllerPort.Enabled = true;
                textBoxControllerPort.Text =Globals.remotePort.ToString();
                textBoxControllerIP.Text = Globals.controllerIPStr;
            }
            else
            {
                textBoxControllerPort.Enabled = false;
                textBoxControllerPort.Text ="Not Applicable, Client Only";
                textBoxControllerIP.Text ="Not Applicable, Client Only";
                textBoxControllerIP.Enabled = false;
                labelControllerIP.Enabled = false;
                labelControllerPort.Enabled = false;
            }
        }
        public bool IsIPv4(string value)
        {
            var units = value.Split('.');
            if (units.Length != 4) return false;
            foreach (var unit in units)
            {
                int tmp;
                // The length check rejects what int.TryParse would accept but the dotted form
                // should not: leading zeros, a "+" sign, surrounding spaces or "-0" all parse to a
                // number whose text is shorter than the part.
                if (!int.TryParse(unit, out tmp)
                     || !tmp.ToString().Length.Equals(unit.Length)
                     || tmp < 0 || tmp > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs when the user picks a work mode: marks changes unsaved, rebuilds the list with the
        /// pick first, turns the display text back into a mode byte, passes it to the IOT helper
        /// and sets the controller boxes for that mode.
        /// </summary>
        private void comboBoxIPMode_SelectedIndexChanged(object sender, EventArgs e)
        { 
            byte workModeVal = 0;
            int i;
            string selectStr = comboBoxIPMode.Text;
            string[] workModeItems = new string[Globals.workModeTypes.Length];
            buttonSaveSettings.Enabled = true;
            labelUnSavedChanges.Visible = true;
            textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
            textBoxStatus.BackColor = System.Drawing.Color.LightBlue;

            // The current mode is reset to the saved one here; the newly picked mode goes to
            // IOT.SetWorkModeValueUpdate below instead.
            Globals.currentWorkMode = Globals.saveWorkMode;
            // Set Combo box to top most selection
            workModeItems[0] = Globals.workModeTypes[0][0];
            workModeItems[1] = Globals.workModeTypes[1][0];
            workModeItems[2] = Globals.workModeTypes[2][0];

            // Rotates the list so the picked entry comes first: entry 1 gives order 1, 2, 0 and
            // entry 2 gives 2, 0, 1; entry 0 keeps the original order.
            for (i = 0; i < Globals.workModeTypes.Length; i++)
            {
                if (selectStr == workModeItems[i])
                {
                    if (i == 0)
                    {
                        workModeItems[0] = Globals.workModeTypes[0][0];
                        workModeItems[1] = Globals.workModeTypes[1][0];
                        workModeItems[2] = Globals.workModeTypes[2][0];
                        break;
                    }
                    if (i == 1)
                    {
                        workModeItems[0] = Globals.workModeTypes[1][0];
                        workModeItems[1] = Globals.workModeTypes[2][0];
                        workModeItems[2] = Globals.workModeTypes[0][0];
                        break;
                    }
                    if (i == 2)
                    {
                        workModeItems[0] = Globals.workModeTypes[2][0];
                        workModeItems[1] = Globals.workModeTypes[0][0];
                        workModeItems[2] = Globals.workModeTypes[1][0];
                        break;
                    }
                }

            }
            // Rebinding moves the selection to the first item, which would raise this event again;
            // detaching the handler first stops it from re-entering itself.
            comboBoxIPMode.SelectedIndexChanged -= comboBoxIPMode_SelectedIndexChanged;
            comboBoxIPMode.DataSource = workModeItems;
            comboBoxIPMode.SelectedIndexChanged += comboBoxIPMode_SelectedIndexChanged;



            // Maps the display text back to its value column; if no entry matches, workModeVal
            // stays 0. Convert.ToByte throws on a value text that is not a number from 0 to 255.
            for (i = 0; i < Globals.workModeTypes.Length; i++)
            {
 
                string compareStr = Globals.workModeTypes[i][0];
                if (compareStr.Equals(selectStr))
                {
                    workModeVal = Convert.ToByte(Globals.workModeTypes[i][1]);

                }
            }
            // The new mode goes to the form-level helper, not to the local one used by the
            // device-info worker.
            IOT.SetWorkModeValueUpdate(workModeVal);
            // Both server modes grey out the controller address and port; any other value,
            // including the 0 left when nothing matched, enables them.
            if (workModeVal == Globals.com_udpServer || workModeVal == Globals.com_tcpServer)
                TextBoxRemotePortIP_Enable(false);
            else
                TextBoxRemotePortIP_Enable(true);

            // Sets Globals.updateWorkMode so later code can tell the mode was changed here rather
            // than loaded from the device.
            Globals.updateWorkMode = true;
        }


        /// <summary>
        /// Builds the work-mode list for a mode read from a device, with that mode's entry first,
        /// without marking anything unsaved.
        /// </summary>
        public void initComboBoxIPMode(byte  workMode)
        {
            // A tcpClient value shows an error box and is shown as tcpServer; any other value
            // outside the three listed modes passes through and, if no entry matches it, leaves
            // the list in its original order.
            if (workMode != Globals.com_udpServer &&
                workMode != Globals.com_udpClient &&
                    workMode != Globals.com_tcpServer)
            {
                if (workMode == Globals.com_tcpClient)
                {
                    MessageBox.Show("Protocl Mode Error, Select correct Protocol Mode and Save", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    workMode = Globals.com_tcpServer;
                }
            }

            string[] workModeItems = new string[Globals.workModeTypes.Length];
            // Entries are matched by text, so the value column must hold the mode byte in plain
            // decimal: a mode of 2 matches the value text "2".
            string indexStr= workMode.ToString();
            Globals.currentWorkMode = workMode;
      
            // Set Combo box to top most selection
            workModeItems[0] = Globals.workModeTypes[0][0];
            workModeItems[1] = Globals.workModeTypes[1][0];
            workModeItems[2] = Globals.workModeTypes[2][0];
            // Entry 1 gives order 1, 0, 2 and entry 2 gives 2, 0, 1. Only entry 0 breaks out of
            // the loop; the others keep scanning, so with repeated value texts the last match sets
            // the order.
            for (int i=0; i<Globals.workModeTypes.Length;i++)
            {
                
                string compareStr = Globals.workModeTypes[i][1];
                if (compareStr.Equals(indexStr))
                {
                    if(i==0)
                    {
                        workModeItems[0] = Globals.workModeTypes[0][0];
                        workModeItems[1] = Globals.workModeTypes[1][0];
                        workModeItems[2] = Globals.workModeTypes[2][0];
                        break;
                    }
                    if (i == 1)
                    {
                        workModeItems[0] = Globals.workModeTypes[1][0];
                        workModeItems[1] = Globals.workModeTypes[0][0];
                        workModeItems[2] = Globals.workModeTypes[2][0];
                    }
                    else if (i == 2)
                    {
                        workModeItems[0] = Globals.workModeTypes[2][0];
                        workModeItems[1] = Globals.workModeTypes[0][0];
                        workModeItems[2] = Globals.workModeTypes[1][0];
                    }
                 }
                
            }
            // The handler is detached while rebinding so that loading a device's settings does not
            // show the unsaved-changes marker or call IOT.SetWorkModeValueUpdate.
            comboBoxIPMode.SelectedIndexChanged -= comboBoxIPMode_SelectedIndexChanged;
            comboBoxIPMode.DataSource = workModeItems;
            comboBoxIPMode.SelectedIndexChanged += comboBoxIPMode_SelectedIndexChanged;
        }

        /// <summary>
        /// Returns the firmware version from the form-level helper, or string.Empty when its text
        /// contains "Error".
        /// </summary>
        public string ReadFWVer()
        {
            string fwStr = IOT.GetVersionNumber();
            if (fwStr.Contains("Error"))
            {
                return (string.Empty);
            }
            return fwStr;
        }
        /// <summary>
        /// Rebuilds the protocol list with the device's protocol first, or shows a warning in the
        /// box when the value is "Error".
        /// </summary>
        public void InitComboBoxRobotProtocol(string protoMode)
        {
            // In the error case the list is left as it was and Save is not enabled by this method.
            if (protoMode == "Error")
            {
                comboBoxProtocol.Text = "Error,Check PC's IP Config";
                comboBoxProtocol.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                comboBoxProtocol.BackColor = System.Drawing.Color.White;
                // Seven slots are filled by hand, so Globals.cameraProtocolTypes is expected to
                // hold seven entries.
                string[] protocolComboBoxItems = new string[Globals.cameraProtocolTypes.Length];
                protocolComboBoxItems[0] = Globals.cameraProtocolTypes[0][0];
                protocolComboBoxItems[1] = Globals.cameraProtocolTypes[1][0];
                protocolComboBoxItems[2] = Globals.cameraProtocolTypes[2][0];
                protocolComboBoxItems[3] = Globals.cameraProtocolTypes[3][0];
                protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
                protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];

                for (int i = 0; i < Globals.cameraProtocolTypes.Length; i++)
                {
                    string compareStr = Globals.cameraProtocolTypes[i][1];
                    // Only the first character of each value text is compared, so protoMode must
                    // be a single character; each value text must be non-empty, or indexing it
                    // throws.
                    if (protoMode == compareStr[0].ToString())
                    {
                        // The matched entry moves to the front and the rest keep their original
                        // order: entry 4 gives 4, 0, 1, 2, 3, 5, 6. With no match the original
                        // order stays and its first entry is selected.
                        if (i == 0)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        if (i == 1)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        else if (i == 2)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        else if (i == 3)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        else if (i == 4)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        else if (i == 5)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[5][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
                            break;
                        }
                        else if (i == 6)
                        {
                            protocolComboBoxItems[0] = Globals.cameraProtocolTypes[6][0];
                            protocolComboBoxItems[1] = Globals.cameraProtocolTypes[0][0];
                            protocolComboBoxItems[2] = Globals.cameraProtocolTypes[1][0];
                            protocolComboBoxItems[3] = Globals.cameraProtocolTypes[2][0];
                            protocolComboBoxItems[4] = Globals.cameraProtocolTypes[3][0];
                            protocolComboBoxItems[5] = Globals.cameraProtocolTypes[4][0];
                            protocolComboBoxItems[6] = Globals.cameraProtocolTypes[5][0];
                            break;
                        }
                    }
                }

                // Detaching during rebinding keeps the automatic selection of the first item from
                // running the protocol change handler.
                comboBoxProtocol.SelectedIndexChanged -= comboBoxProtocol_SelectedIndexChanged;
                comboBoxProtocol.DataSource = protocolComboBoxItems;
                comboBoxProtocol.SelectedIndexChanged += comboBoxProtocol_SelectedIndexChanged;
                // Save is enabled after a successful rebuild so the shown protocol can be written
                // back.
                buttonSaveSettings.Enabled = true;
            }
        }

        /// <summary>
        /// Searches for devices on the UI thread and lists every record whose marker bytes match,
        /// showing its address, name and MAC and tagging the row with its record index.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            byte[] scanIPByteArray = new byte[4];
            string ipStr;

            byte[] tmpByteArrayDevName = new byte[16];
            string devNameStr;

            byte[] macByteArray = new byte[6];
            string macStr;

            // Rows are cleared first, so the grid only ever shows the result of the latest search.
            dataGridView1.Rows.Clear();
            labelClickOnDevice.Visible = false;

            buttonSearch.Enabled = false;
            // The search blocks the UI thread; Refresh repaints at once so the disabled button and
            // the "Busy" status appear before it starts.
            groupBoxTeleZSpinList.Refresh();        
            ClearForm();
            textBoxStatus.Text = "Busy! Searching for Devices";
            textBoxStatus.BackColor = System.Drawing.Color.Yellow;
            textBoxStatus.Refresh();           
            // A failed search is tried once more; only a second failure reports no devices and
            // returns.
            if(!IOT.SearchIOTs())
            {
                if (!IOT.SearchIOTs())
                {
                    textBoxStatus.Text = "No Device(s) Found";
                    textBoxStatus.BackColor = System.Drawing.Color.OrangeRed;
                    buttonSearch.Enabled = true;
                    return;
                }
            }
            // Globals.multIOTCount and Globals.multIOTList are filled by SearchIOTs; only the
            // first multIOTCount records are read.
            int numRows= Globals.multIOTCount;
            for (int i = 0; i < numRows; i++)
            {
                // Records are kept only when byte 0 is 0xff and byte 2 is 1; skipped records still
                // use up their index, so a row's Tag can differ from its position.
                if (Globals.multIOTList[i][0] == 0xff && Globals.multIOTList[i][2] == 1)
                {
                    // Both the index and the helper's command buffer are overwritten for each kept
                    // record, so after the loop they refer to the last one listed.
                    Globals.iotIndex = i;
                    IOT.SetCommandBuff(Globals.multIOTList[i]);

                    // Bytes 5 to 8 form the IPv4 address in network order; the 4-byte IPAddress
                    // constructor turns them into dotted text.
                    Buffer.BlockCopy(Globals.multIOTList[i], 5, scanIPByteArray, 0, scanIPByteArray.Length);
                    IPAddress ipAddress = new IPAddress(scanIPByteArray);
                    ipStr = ipAddress.ToString();
                    Buffer.BlockCopy(Globals.multIOTList[i], 19, tmpByteArrayDevName, 0, tmpByteArrayDevName.Length);
                    devNameStr = Encoding.UTF8.GetString(tmpByteArrayDevName);

                    // Bytes 9 to 14 are the MAC; BitConverter.ToString writes them as
                    // hyphen-separated hex pairs such as "00-1A-2B-3C-4D-5E".
                    Buffer.BlockCopy(Globals.multIOTList[i], 9, macByteArray, 0, macByteArray.Length);
                    macStr = BitConverter.ToString(macByteArray);
                    // Rows.Add returns the new row's index, so its Tag can be set in one step. If
                    // records 0 and 2 are kept and 1 is not, rows 0 and 1 get Tags 0 and 2.
                    dataGridView1.Rows[dataGridView1.Rows.Add(ipStr, devNameStr, macStr)].Tag = i;
                    labelClickOnDevice.Visible = true;
                    textBoxStatus.Text = "OK, " + dataGridView1.Rows.Count.ToString() + " Device(s) Found";
                    textBoxStatus.BackColor = System.Drawing.Color.GreenYellow;
                    buttonSearch.Enabled = true;
                }
            }
            // Search is re-enabled here as well, because the loop only does so when at least one
            // record is kept.
            buttonSearch.Enabled = true;
            // A search that succeeds but keeps no record also ends as "No Device(s) Found".
            if (dataGridView1.Rows.Count == 0)
            {
                textBoxStatus.Text = "No Device(s) Found";
                textBoxStatus.BackColor = System.Drawing.Color.OrangeRed;
            }
        }


        /// <summary>
        /// Starts saving the edited settings in the background after resetting the failure state
        /// and locking the buttons that could change what is being saved.
        /// </summary>
        private void buttonSaveSettings_Click(object sender, EventArgs e)
        {
            labelUnSavedChanges.Visible =false;
            if(checkBoxResetUnit.Checked)
                textBoxStatus.Text = "Busy! Updating Settings, Can Take up to 10 Seconds to Reset Device";
            else
                textBoxStatus.Text = "Busy! Updating Settings";
            textBoxStatus.BackColor = Color.Yellow;

            // The failure count and message are cleared before the worker starts, so results from
            // an earlier save do not carry into this one.
            Globals.saveSettingsFail = 0;
            Globals.saveSettingsFailStr = String.Empty;

            // The protocol text is read here on the UI thread and passed through Globals, because
            // WinForms controls must only be accessed from the thread that created them.
            Globals.comboBoxStr =comboBoxProtocol.Text;
            // Save and Search stay disabled while the save runs, so the list and the shown
            // settings cannot change under the worker.
            buttonSaveSettings.Enabled = false;
            buttonSearch.Enabled = false;
            labelClickOnDevice.Visible = false;
  
            

            // If a save is already running, no second one starts.
            if (!backgroundWorkerSaveSettings.IsBusy)
            {
                backgroundWorkerSaveSettings.RunWorkerAsync();
            }
        }
    }
}
