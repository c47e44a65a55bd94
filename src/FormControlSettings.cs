using System;
using System.Windows.Forms;
using TeleZSpinConfig.Properties;

namespace TeleZSpinConfig
{
    /// <summary>
    /// Settings window: each device's name, IP, type and ceiling mount, plus the port and
    /// protocol. Every edit is saved at once. Names and IPs are also passed to the main form, so
    /// its Control tab follows them; port and protocol are read by the main form only at start.
    /// </summary>
    public partial class FormControlSettings : Form
    {
        private TeleZPinConfig.TeleZSpinForm mainForm;
        // True while the controls are filled from the settings, so that the handlers neither
        // save the loaded values back nor report them to the main form.
        private bool loading = true;

        public FormControlSettings(TeleZPinConfig.TeleZSpinForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;

            textBoxDevice1Name.Text = Settings.Default.Device1Name;
            textBoxDevice2Name.Text = Settings.Default.Device2Name;
            textBoxDevice3Name.Text = Settings.Default.Device3Name;
            textBoxDevice4Name.Text = Settings.Default.Device4Name;
            textBoxDevice1IP.Text = Settings.Default.Device1IP;
            textBoxDevice2IP.Text = Settings.Default.Device2IP;
            textBoxDevice3IP.Text = Settings.Default.Device3IP;
            textBoxDevice4IP.Text = Settings.Default.Device4IP;
            SelectCode(comboBoxDevice1Type, Settings.Default.Device1Type);
            SelectCode(comboBoxDevice2Type, Settings.Default.Device2Type);
            SelectCode(comboBoxDevice3Type, Settings.Default.Device3Type);
            SelectCode(comboBoxDevice4Type, Settings.Default.Device4Type);
            checkBoxDevice1CeilingMount.Checked = Settings.Default.Device1CeilingMount;
            checkBoxDevice2CeilingMount.Checked = Settings.Default.Device2CeilingMount;
            checkBoxDevice3CeilingMount.Checked = Settings.Default.Device3CeilingMount;
            checkBoxDevice4CeilingMount.Checked = Settings.Default.Device4CeilingMount;
            numericUpDownPort.Value = Settings.Default.port;
            SelectCode(comboBoxProtocol, Settings.Default.protocol);
            loading = false;
        }

        /// <summary>
        /// Type and protocol codes start at 1 and follow the item order. A code with no item leaves
        /// the box unselected.
        /// </summary>
        private static void SelectCode(ComboBox box, int code)
        {
            if (code >= 1 && code <= box.Items.Count)
                box.SelectedIndex = code - 1;
            else
                box.SelectedIndex = -1;
        }

        public string GetDevice1Name()
        {
            return Settings.Default.Device1Name;
        }
        public string GetDevice2Name()
        {
            return Settings.Default.Device2Name;
        }
        public string GetDevice3Name()
        {
            return Settings.Default.Device3Name;
        }
        public string GetDevice4Name()
        {
            return Settings.Default.Device4Name;
        }
        public string GetDevice1IP()
        {
            return Settings.Default.Device1IP;
        }
        public string GetDevice2IP()
        {
            return Settings.Default.Device2IP;
        }
        public string GetDevice3IP()
        {
            return Settings.Default.Device3IP;
        }
        public string GetDevice4IP()
        {
            return Settings.Default.Device4IP;
        }

        /// <summary>
        /// Shared by the four name boxes: saves the name of the device whose box changed and puts it
        /// on that device's button in the main form.
        /// </summary>
        private void textBoxDeviceName_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            string txt = ((TextBox)sender).Text;
            if (sender == textBoxDevice1Name)
            {
                Settings.Default.Device1Name = txt;
                mainForm.Device1NameChanged(txt);
            }
            else if (sender == textBoxDevice2Name)
            {
                Settings.Default.Device2Name = txt;
                mainForm.Device2NameChanged(txt);
            }
            else if (sender == textBoxDevice3Name)
            {
                Settings.Default.Device3Name = txt;
                mainForm.Device3NameChanged(txt);
            }
            else if (sender == textBoxDevice4Name)
            {
                Settings.Default.Device4Name = txt;
                mainForm.Device4NameChanged(txt);
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Shared by the four IP boxes: saves the address as typed (no check) and shows it in the
        /// main form, which sends that device's commands to it.
        /// </summary>
        private void textBoxDeviceIP_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            string txt = ((TextBox)sender).Text;
            if (sender == textBoxDevice1IP)
            {
                Settings.Default.Device1IP = txt;
                mainForm.Device1IPChanged(txt);
            }
            else if (sender == textBoxDevice2IP)
            {
                Settings.Default.Device2IP = txt;
                mainForm.Device2IPChanged(txt);
            }
            else if (sender == textBoxDevice3IP)
            {
                Settings.Default.Device3IP = txt;
                mainForm.Device3IPChanged(txt);
            }
            else if (sender == textBoxDevice4IP)
            {
                Settings.Default.Device4IP = txt;
                mainForm.Device4IPChanged(txt);
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Shared by the four type boxes. The item order gives the codes PTZMoverIP 1,
        /// TeleSpinIP 2 and TeleZSpin 3.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            int type = ((ComboBox)sender).SelectedIndex + 1;
            if (sender == comboBoxDevice1Type)
                Settings.Default.Device1Type = type;
            else if (sender == comboBoxDevice2Type)
                Settings.Default.Device2Type = type;
            else if (sender == comboBoxDevice3Type)
                Settings.Default.Device3Type = type;
            else if (sender == comboBoxDevice4Type)
                Settings.Default.Device4Type = type;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shared by the four ceiling-mount boxes.
        /// </summary>
        private void checkBoxDeviceCeilingMount_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            bool ceilingMount = ((CheckBox)sender).Checked;
            if (sender == checkBoxDevice1CeilingMount)
                Settings.Default.Device1CeilingMount = ceilingMount;
            else if (sender == checkBoxDevice2CeilingMount)
                Settings.Default.Device2CeilingMount = ceilingMount;
            else if (sender == checkBoxDevice3CeilingMount)
                Settings.Default.Device3CeilingMount = ceilingMount;
            else if (sender == checkBoxDevice4CeilingMount)
                Settings.Default.Device4CeilingMount = ceilingMount;
            Settings.Default.Save();
        }

        private void numericUpDownPort_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            Settings.Default.port = (int)numericUpDownPort.Value;
            Settings.Default.Save();
        }

        /// <summary>
        /// The item order gives the codes VISCA 1, Sony VISCA 2 and Serial VISCA 3.
        /// </summary>
        private void comboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            Settings.Default.protocol = comboBoxProtocol.SelectedIndex + 1;
            Settings.Default.Save();
        }
    }
}
