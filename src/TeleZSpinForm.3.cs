using System;
using System.Windows.Forms;
using System.Threading;

namespace TeleZPinConfig
{
    public partial class TeleZSpinForm : Form
    {
        /// <summary>
        /// Makes device 3 the target of all move and preset commands. It also adapts the arrow pad
        /// to the device type stored in the settings.
        /// </summary>
        private void buttonSelectDevice3_Click(object? sender, EventArgs e)
        {
            selectedDevice = 3;
            groupBoxControl.Text = "Control- '" + buttonSelectDevice3.Text + "'";
            buttonSelectDevice3.BackColor = System.Drawing.Color.GreenYellow;
            buttonSelectDevice1.BackColor = System.Drawing.Color.White;
            buttonSelectDevice2.BackColor = System.Drawing.Color.White;
            buttonSelectDevice4.BackColor = System.Drawing.Color.White;
            // Clears preset highlights and the "Preset N Set" label, because they belonged to the
            // previously selected device.
            SetAllPresetButtonsWhite();
            // All arrows are re-enabled before the type-specific disabling below. Without this,
            // buttons greyed for the previous device would stay disabled.
            EnableAllMoveButtons();
            // PTZMoverIP keeps only Up and Down enabled, and the title notes a ceiling mount.
            if (TeleZSpinConfig.Properties.Settings.Default.Device3Type == Globals.PTZMOVERIP)
            {
                labelDeviceType.Text = "PTZMoverIP";
                if (GetDeviceCeilingMount(selectedDevice) == true) groupBoxControl.Text += " (Cieling Mount)";
                buttonMoveUpLeft.Enabled = false;
                buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpRight.Enabled = false;
                buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownLeft.Enabled = false;
                buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownRight.Enabled = false;
                buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveRight.Enabled = false;
                buttonMoveRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveLeft.Enabled = false;
                buttonMoveLeft.BackColor = System.Drawing.Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device3Type == Globals.TELESPINIP)
            {
                labelDeviceType.Text = "TeleSpinIP";
                buttonMoveUp.Enabled = false;
                buttonMoveUp.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDown.Enabled = false;
                buttonMoveDown.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpLeft.Enabled = false;
                buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpRight.Enabled = false;
                buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownLeft.Enabled = false;
                buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownRight.Enabled = false;
                buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device3Type == Globals.TELEZSPIN)
            {
                labelDeviceType.Text = "TeleZSpin";
            }
            else
                labelDeviceType.Text = string.Empty;
        }

        /// <summary>
        /// Same as device 3, using Device4Type and device 4.
        /// </summary>
        private void buttonSelectDevice4_Click(object? sender, EventArgs e)
        {
            selectedDevice = 4;
            groupBoxControl.Text = "Control- '" + buttonSelectDevice4.Text + "'";
            buttonSelectDevice4.BackColor = System.Drawing.Color.GreenYellow;
            buttonSelectDevice1.BackColor = System.Drawing.Color.White;
            buttonSelectDevice2.BackColor = System.Drawing.Color.White;
            buttonSelectDevice3.BackColor = System.Drawing.Color.White;
            SetAllPresetButtonsWhite();
            EnableAllMoveButtons();
            if (TeleZSpinConfig.Properties.Settings.Default.Device4Type == Globals.PTZMOVERIP)
            {
                labelDeviceType.Text = "PTZMoverIP";
                if (GetDeviceCeilingMount(selectedDevice) == true) groupBoxControl.Text += " (Cieling Mount)";
                buttonMoveUpLeft.Enabled = false;
                buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpRight.Enabled = false;
                buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownLeft.Enabled = false;
                buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownRight.Enabled = false;
                buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveRight.Enabled = false;
                buttonMoveRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveLeft.Enabled = false;
                buttonMoveLeft.BackColor = System.Drawing.Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device4Type == Globals.TELESPINIP)
            {
                labelDeviceType.Text = "TeleSpinIP";
                buttonMoveUp.Enabled = false;
                buttonMoveUp.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDown.Enabled = false;
                buttonMoveDown.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpLeft.Enabled = false;
                buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveUpRight.Enabled = false;
                buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownLeft.Enabled = false;
                buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                buttonMoveDownRight.Enabled = false;
                buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
            }
            else if (TeleZSpinConfig.Properties.Settings.Default.Device4Type == Globals.TELEZSPIN)
            {
                labelDeviceType.Text = "TeleZSpin";
            }
            else
                labelDeviceType.Text = string.Empty;
        }

        /// <summary>
        /// Resets every arrow to enabled with a transparent background. The device select handlers
        /// depend on this before they grey out the directions a type cannot use.
        /// </summary>
        private void EnableAllMoveButtons()
        {
            buttonMoveUp.Enabled = true;
            buttonMoveUp.BackColor = System.Drawing.Color.Transparent;
            buttonMoveRight.Enabled = true;
            buttonMoveRight.BackColor = System.Drawing.Color.Transparent;
            buttonMoveLeft.Enabled = true;
            buttonMoveLeft.BackColor = System.Drawing.Color.Transparent;
            buttonMoveDown.Enabled = true;
            buttonMoveDown.BackColor = System.Drawing.Color.Transparent;
            buttonMoveUpLeft.Enabled = true;
            buttonMoveUpLeft.BackColor = System.Drawing.Color.Transparent;
            buttonMoveUpRight.Enabled = true;
            buttonMoveUpRight.BackColor = System.Drawing.Color.Transparent;
            buttonMoveDownLeft.Enabled = true;
            buttonMoveDownLeft.BackColor = System.Drawing.Color.Transparent;
            buttonMoveDownRight.Enabled = true;
            buttonMoveDownRight.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Recalls or stores preset slot 0 on the selected device, depending on the Recall/Set
        /// radio buttons. Buttons 1 to 6 map to VISCA preset numbers 0x00 to 0x05.
        /// </summary>
        private void buttonPreset1_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;

            string ipaddress = string.Empty;

            // Any running move is stopped first, so the preset command does not overlap an active
            // pan/tilt move.
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Presets
            {
                // Recall path: clears the highlights, marks this button, then sends the speed for
                // slot 1 before the recall itself.
                SetAllPresetButtonsWhite();
                disableMouseLeave = true;
                buttonPreset1.BackColor = System.Drawing.Color.GreenYellow;
                SetPresetSpeed(1);
                // Sony VISCA header with payload length 0x07. This matches the 7-byte command 81
                // 01 04 3F 02 pp FF.
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                // 81 01 04 3F is CAM_Memory. The next byte 0x02 means recall, 0x00 is the preset
                // number, and 0xFF ends the command.
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x00; myMessage[i++] = 0xff; myMessage[i] = 0x00;

            }
            else //Assign Preset
            {
                // Set path: same framing as recall, but with the store opcode.
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                // 0x01 after 81 01 04 3F means store the current position into preset 0x00.
                myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                // The confirmation label is shown before the send, so it also appears when the
                // send fails. It is hidden again by SetAllPresetButtonsWhite.
                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 1 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                // No IP for the selected device means the command is not sent.
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A new UDP client is built for every command. The same port is used as both local
                // and remote port.
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x01 and speed slot 2.
        /// </summary>
        private void buttonPreset2_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Presets
            {
                disableMouseLeave = true;
                SetAllPresetButtonsWhite();
                buttonPreset2.BackColor = System.Drawing.Color.GreenYellow;
                SetPresetSpeed(2);
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x01; myMessage[i++] = 0xff; myMessage[i] = 0x00;
            }
            else //Assign Preset
            {
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x01; myMessage[i++] = 0x01; myMessage[i++] = 0xff; myMessage[i] = 0x00;
                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 2 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x02 and speed slot 3.
        /// </summary>
        private void buttonPreset3_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Preset
            {
                SetAllPresetButtonsWhite();
                disableMouseLeave = true;
                buttonPreset3.BackColor = System.Drawing.Color.GreenYellow;
                SetPresetSpeed(3);
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x02; myMessage[i++] = 0xff; myMessage[i] = 0x00;

            }
            else //Assign Preset
            {
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x01; myMessage[i++] = 0x02; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 3 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x03 and speed slot 4. Here the speed is sent
        /// before the button colours are reset.
        /// </summary>
        private void buttonPreset4_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Preset
            {
                SetPresetSpeed(4);
                SetAllPresetButtonsWhite();
                disableMouseLeave = true;
                buttonPreset4.BackColor = System.Drawing.Color.GreenYellow;
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x03; myMessage[i++] = 0xff; myMessage[i] = 0x00;

            }
            else //Assign Preset
            {
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x01; myMessage[i++] = 0x03; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 4 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x04 and speed slot 5.
        /// </summary>
        private void buttonPreset5_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Preset
            {
                SetAllPresetButtonsWhite();
                disableMouseLeave = true;
                buttonPreset5.BackColor = System.Drawing.Color.GreenYellow;
                SetPresetSpeed(5);
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x04; myMessage[i++] = 0xff; myMessage[i] = 0x00;

            }
            else //Assign Preset
            {
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 5 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x05 and speed slot 6.
        /// </summary>
        private void buttonPreset6_Click(object? sender, EventArgs e)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Preset
            {
                SetAllPresetButtonsWhite();
                disableMouseLeave = true;
                SetPresetSpeed(6);
                buttonPreset6.BackColor = System.Drawing.Color.GreenYellow;
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x05; myMessage[i++] = 0xff; myMessage[i] = 0x00;
            }
            else //Assign Preset
            {
                if (protocol == Globals.SONY_VISCA)
                    {
                    myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x07; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                    }
                else if (protocol == Globals.VISCA)
                    {
                    i = 0;
                    }
                else if (protocol == Globals.SERIAL_VISCA)
                    {
                    i = 0;
                    }
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x01; myMessage[i++] = 0x05; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 6 Set";
            }
            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Stores a speed for a preset slot on the selected device, using the current speedByte.
        /// Recall calls this just before sending the recall command, so the move to the preset runs
        /// at the current speed. num is the button number 1 to 6 as passed by the caller; it goes
        /// into the command unchanged.
        /// </summary>
        private void SetPresetSpeed(byte num)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            // Over Sony VISCA the command gets an 8-byte header. 0x01 0x00 is the payload type,
            // 0x00 0x08 is the payload length, and four zero bytes form the sequence number. The
            // length 8 counts the command below: 81 01 7E 01 0B num speed FF. If the command
            // changes, this length must change with it.
            if (protocol == Globals.SONY_VISCA)
                {
                myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x08; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                }
            else if (protocol == Globals.VISCA)
                {
                i = 0;
                }
            else if (protocol == Globals.SERIAL_VISCA)
                {
                i = 0;
                }
            myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x7e; myMessage[i++] = 0x01;
            myMessage[i++] = 0x0b; myMessage[i++] = num;
            myMessage[i++] = speedByte;
            // 255 is the 0xFF VISCA terminator. The extra zero is written without moving i, so it
            // only marks the end inside the 20-byte buffer.
            myMessage[i++] = 255; myMessage[i] = 0;
            

            if (myMessage[0] != 0x00)
            {
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                // An unassigned IP, or a selectedDevice outside 1 to 4, leaves ipaddress empty. In
                // that case the user is told to open Settings and nothing is sent.
                if (ipaddress == string.Empty)
                {
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                // A failed send returns at once and skips the pause below.
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                // This blocks the UI thread for 100 ms after each send. When a preset is recalled,
                // it keeps the speed command and the recall command that follows from arriving
                // back to back.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Switching to Set mode clears preset highlights and the confirmation label, and colours
        /// the active mode Cyan.
        /// </summary>
        private void radioButtonSet_CheckedChanged(object? sender, EventArgs e)
        {
            SetAllPresetButtonsWhite();
            radioButtonSetPresets.BackColor = System.Drawing.Color.Cyan;
            radioButtonRecallPresets.BackColor = System.Drawing.Color.Cornsilk;
        }

        /// <summary>
        /// Switching to Recall mode clears highlights the same way and swaps the mode colours.
        /// </summary>
        private void radioButtonRecallPresets_CheckedChanged(object? sender, EventArgs e)
        {
            SetAllPresetButtonsWhite();
            radioButtonRecallPresets.BackColor = System.Drawing.Color.Cyan;
            radioButtonSetPresets.BackColor = System.Drawing.Color.Cornsilk;
        }
        /// <summary>
        /// Also hides labelPresetSet, so a stale "Preset N Set" message disappears on device change
        /// or mode change.
        /// </summary>
        private void SetAllPresetButtonsWhite()
        {
            labelPresetSet.Visible = false;
            buttonPreset1.BackColor = System.Drawing.Color.White;
            buttonPreset2.BackColor = System.Drawing.Color.White;
            buttonPreset3.BackColor = System.Drawing.Color.White;
            buttonPreset4.BackColor = System.Drawing.Color.White;
            buttonPreset5.BackColor = System.Drawing.Color.White;
            buttonPreset6.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// The settings window is created with this form, so it can report edits back through the
        /// Device*Changed methods. Current names and IPs are copied into the panel before it is
        /// shown. The window is non-modal, so this method returns at once.
        /// </summary>
        private void buttonOpenSettings_Click(object? sender, EventArgs e)
        {
            TeleZSpinConfig.FormControlSettings frm = new TeleZSpinConfig.FormControlSettings(this);
            buttonSelectDevice1.Text = frm.GetDevice1Name();
            buttonSelectDevice2.Text = frm.GetDevice2Name();
            buttonSelectDevice3.Text = frm.GetDevice3Name();
            buttonSelectDevice4.Text = frm.GetDevice4Name();

            labelDevice1_IP.Text = frm.GetDevice1IP();
            labelDevice2_IP.Text = frm.GetDevice2IP();
            labelDevice3_IP.Text = frm.GetDevice3IP();
            labelDevice4_IP.Text = frm.GetDevice4IP();
            frm.Show();
        }
        /// <summary>
        /// Called from the settings window to keep the device button caption in step with the
        /// edited name.
        /// </summary>
        public void Device1NameChanged(string txt)
        {
            buttonSelectDevice1.Text = txt;
        }
        public void Device2NameChanged(string txt)
        {
            buttonSelectDevice2.Text = txt;
        }
        public void Device3NameChanged(string txt)
        {
            buttonSelectDevice3.Text = txt;
        }
        public void Device4NameChanged(string txt)
        {
            buttonSelectDevice4.Text = txt;
        }
        /// <summary>
        /// Called from the settings window. The label text is the address that preset and speed
        /// commands are sent to.
        /// </summary>
        public void Device1IPChanged(string txt)
        {
            labelDevice1_IP.Text = txt;
        }
        public void Device2IPChanged(string txt)
        {
            labelDevice2_IP.Text = txt;
        }
    }
}
