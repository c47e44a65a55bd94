/*
 * Drives up to four network pan/tilt devices from the form's control panel. The user selects a
 * device, jogs it with the move buttons, and sets or recalls six presets. Each command is a VISCA
 * byte string built in a 20-byte buffer. When protocol is SONY_VISCA, an 8-byte header goes in
 * front. Each command is sent by UDP to the address in the selected device's IP label. The
 * handlers share form state: selectedDevice picks that label, speedByte feeds both moves and
 * preset speeds, moving tells a preset click to stop a drive first, and disableMouseLeave stops
 * MouseLeave from halting the device after a recall.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TeleZPinConfig
{
    public partial class TeleZSpinForm : Form
    {
        /// <summary>
        /// Makes device 3 the target of later move and preset commands. It highlights this button
        /// and sets the other three device buttons to white. It then leaves enabled only the
        /// direction buttons that the saved device type can use.
        /// </summary>
        private void buttonSelectDevice3_Click(object? sender, EventArgs e)
        {
            // Every send reads selectedDevice to choose which IP label supplies the address, so 3
            // makes labelDevice3_IP the destination until another device is selected.
            selectedDevice = 3;
            // The title copies the device button's text, which Device3NameChanged or opening
            // settings may have changed.
            groupBoxControl.Text = "Control- '" + buttonSelectDevice3.Text + "'";
            buttonSelectDevice3.BackColor = System.Drawing.Color.GreenYellow;
            buttonSelectDevice1.BackColor = System.Drawing.Color.White;
            buttonSelectDevice2.BackColor = System.Drawing.Color.White;
            buttonSelectDevice4.BackColor = System.Drawing.Color.White;
            // Clears any preset highlight and hides the 'Preset n Set' label, so neither carries
            // over from the previously selected device.
            SetAllPresetButtonsWhite();
            // The order matters here: the branches below only disable buttons. Without this call,
            // a button greyed for an earlier device of another type would stay disabled.
            EnableAllMoveButtons();
            // The saved Device3Type decides which moves apply. PTZMoverIP keeps up and down only,
            // TeleSpinIP keeps left and right only, and TeleZSpin keeps all eight. Any other value
            // also keeps all eight but leaves the type label empty.
            if (TeleZSpinConfig.Properties.Settings.Default.Device3Type == Globals.PTZMOVERIP)
            {
                labelDeviceType.Text = "PTZMoverIP";
                // The ceiling-mount note is added only in this branch, after the base title set
                // above.
                if (GetDeviceCeilingMount(selectedDevice) == true) groupBoxControl.Text += " (Cieling Mount)";
                // Greys the four diagonals and left/right, leaving up and down as the only usable
                // directions.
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
                // Greys up, down and the four diagonals, leaving left and right as the only usable
                // directions.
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
                // No button is greyed here, so all eight directions stay enabled from the call
                // above.
                labelDeviceType.Text = "TeleZSpin";
            }
            else
                labelDeviceType.Text = string.Empty;
        }

        /// <summary>
        /// Same steps as device 3, except that selectedDevice 4 makes labelDevice4_IP the
        /// destination and Device4Type picks the usable moves.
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
            // Same three-way type check as for device 3, reading Device4Type and the device 4
            // ceiling-mount flag.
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
        /// Sets all eight direction buttons back to enabled with a transparent background. This
        /// undoes the LightGray state that the device handlers apply.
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
        /// Recalls or stores the first preset on the selected device, depending on the Recall radio
        /// button. The command is 81 01 04 3F 0m pp FF. Here m is 02 to recall and 01 to store, and
        /// pp is the zero-based preset number, 00 for this button.
        /// </summary>
        private void buttonPreset1_Click(object? sender, EventArgs e)
        {
            // 20 bytes hold the 8-byte header plus the 7-byte command. Bytes not written stay
            // zero.
            byte[] myMessage = new byte[20];
            int i = 0;

            string ipaddress = string.Empty;

            // A running drive is stopped first, so its stop command goes out before this preset
            // command, and moving is cleared by that call.
            if (moving == true)
            {
                buttonMoveStop_Click(sender, null);
            }
            if (radioButtonRecallPresets.Checked == true) //Recall Presets
            {
                // Recall path: clears the highlights, marks this button, then sends the speed for
                // preset 0x00 before the recall itself.
                SetAllPresetButtonsWhite();
                // Set before any send, so leaving a move button afterwards sends no stop. Only
                // StartMove clears it again.
                disableMouseLeave = true;
                buttonPreset1.BackColor = System.Drawing.Color.GreenYellow;
                // Sends the speed command first, waiting 100 ms after a successful send.
                // SetPresetSpeed returns nothing, so the recall below is still attempted if that
                // send failed or no IP is set. In that case the IP message can appear twice.
                SetPresetSpeed(1);
                // Sony VISCA over IP gets an 8-byte header: 01 00 payload type, 00 07 payload
                // length for the 7-byte command, then a zero sequence number. For VISCA and
                // SERIAL_VISCA, i stays 0 and the command starts at byte 0.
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
                // Under Sony VISCA the header fills bytes 0 to 7 and 81 01 04 3F 02 00 FF fills
                // bytes 8 to 14. i ends at 15, where a zero is written. Under plain VISCA the same
                // command fills bytes 0 to 6.
                myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x04; myMessage[i++] = 0x3f;
                myMessage[i++] = 0x02; myMessage[i++] = 0x00; myMessage[i++] = 0xff; myMessage[i] = 0x00;

            }
            else //Assign Preset
            {
                // Storing uses the same framing and length. Only the fifth command byte changes,
                // from 02 to 01.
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
                // Stores preset 00: 81 01 04 3F 01 00 FF.
                myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0xff; myMessage[i] = 0x00;

                // The confirmation is shown before the send, so it appears even if no IP is set or
                // the send fails. It stays until SetAllPresetButtonsWhite runs.
                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 1 Set";
            }
            // Byte 0 is 01 with the Sony header and 81 without it, so the send is reached for
            // every protocol value.
            if (myMessage[0] != 0x00)
            {
                // The address comes from the selected device's IP label. A selectedDevice outside
                // 1 to 4 leaves it empty and ends in the error below.
                if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
                else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
                else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
                else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
                if (ipaddress == string.Empty)
                {
                    // Without an address, nothing is transmitted and the user is pointed to
                    // Settings.
                    MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A fresh client is built for every command, with port passed for both of its port
                // arguments.
                MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
                // A reported send failure returns at once and skips the pause.
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                // Blocks the UI thread for 100 ms after a successful send. This spaces the command
                // from any command sent right after it.
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x01.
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
                // SetPresetSpeed(2) names preset 01, the same preset the recall below names.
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
                // Recalls preset 01: 81 01 04 3F 02 01 FF, after the 8-byte header under Sony
                // VISCA.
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
                // Stores preset 01: 81 01 04 3F 01 01 FF.
                myMessage[i++] = 0x01; myMessage[i++] = 0x01; myMessage[i++] = 0xff; myMessage[i] = 0x00;
                // Shown before the send, as for preset 1, so it does not prove the device received
                // the command.
                labelPresetSet.Visible = true;
                labelPresetSet.Text = "Preset 2 Set";
            }
            // Always true for the framings above, so the lookup and send below always run.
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
                // Same 100 ms pause after a successful send.
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x02.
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
                // SetPresetSpeed(3) sends speed for preset 02, matching the recall below.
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
                // Recalls preset 02: 81 01 04 3F 02 02 FF.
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
                // Stores preset 02: 81 01 04 3F 01 02 FF.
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
                // Returns on failure without the pause. The preset highlight set above stays
                // green.
                if (mySender.udpSend(myMessage) == false)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same flow as preset 1, for VISCA preset 0x03. Here the speed is sent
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
                // The speed send and its 100 ms pause happen before the highlight moves to this
                // button and before disableMouseLeave is set.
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
                // Recalls preset 03: 81 01 04 3F 02 03 FF.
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
                // Stores preset 03: 81 01 04 3F 01 03 FF.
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
                // An empty label here means the speed command already showed the same message once
                // during a recall.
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
        /// Same flow as preset 1, for VISCA preset 0x04.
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
                // SetPresetSpeed(5) sends speed for preset 04 just before that preset is recalled.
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
                // Recalls preset 04: 81 01 04 3F 02 04 FF.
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
                // Stores preset 04: 81 01 04 3F 01 04 FF.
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
        /// Same flow as preset 1, for VISCA preset 0x05.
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
                // Speed is sent after disableMouseLeave is set but before this button turns green.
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
                // Recalls preset 05, the last of the six: 81 01 04 3F 02 05 FF.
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
                // Stores preset 05: 81 01 04 3F 01 05 FF.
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
                // Last step of the handler: a 100 ms pause after a successful send, as in every
                // other send here.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Stores a speed for a preset slot on the selected device, using the current speedByte.
        /// Recall calls this just before sending the recall command, so the move to the preset runs
        /// at the current speed. num is the button number 1 to 6 as passed by the caller; the
        /// command names preset num - 1, the preset that the recall names.
        /// </summary>
        private void SetPresetSpeed(byte num)
        {
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            // Over Sony VISCA the command gets an 8-byte header. 0x01 0x00 is the payload type,
            // 0x00 0x08 is the payload length, and four zero bytes form the sequence number. The
            // length 8 counts the command below: 81 01 7E 01 0B (num - 1) speed FF. If the command
            // changes, this length must change with it.
            if (protocol == Globals.SONY_VISCA)
                {
                myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x08; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                }
            else if (protocol == Globals.VISCA)
                {
                // Plain VISCA and serial VISCA add no header, so the command starts at byte 0.
                i = 0;
                }
            else if (protocol == Globals.SERIAL_VISCA)
                {
                i = 0;
                }
            // Worked example with speedByte 10 and button 3: the command is 81 01 7E 01 0B 02 0A
            // FF. Under Sony VISCA it occupies bytes 8 to 15 after the header.
            myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x7e; myMessage[i++] = 0x01;
            // num is a byte, so buttons 1 to 6 give 0 to 5. A num of 0 would wrap to 0xFF under
            // C#'s default unchecked cast.
            myMessage[i++] = 0x0b; myMessage[i++] = (byte)(num - 1);
            // Sent as the speed bar last set it, with no range check here.
            myMessage[i++] = speedByte;
            // 255 is 0xFF, the VISCA terminator. The zero after it is already the buffer's
            // default.
            myMessage[i++] = 255; myMessage[i] = 0;
            

            // Byte 0 is 01 or 81 here as well, so this block always runs.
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
                // The 100 ms pause runs before control returns to the recall, giving a gap between
                // the speed and recall commands.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs whenever Set's checked state changes, in either direction. Each time it paints Set
        /// cyan and Recall cornsilk and clears the preset highlights and confirmation label.
        /// </summary>
        private void radioButtonSet_CheckedChanged(object? sender, EventArgs e)
        {
            SetAllPresetButtonsWhite();
            radioButtonSetPresets.BackColor = System.Drawing.Color.Cyan;
            radioButtonRecallPresets.BackColor = System.Drawing.Color.Cornsilk;
        }

        /// <summary>
        /// Mirror of the Set handler: runs on any change of Recall's checked state and paints
        /// Recall cyan and Set cornsilk.
        /// </summary>
        private void radioButtonRecallPresets_CheckedChanged(object? sender, EventArgs e)
        {
            SetAllPresetButtonsWhite();
            radioButtonRecallPresets.BackColor = System.Drawing.Color.Cyan;
            radioButtonSetPresets.BackColor = System.Drawing.Color.Cornsilk;
        }
        /// <summary>
        /// Device selection, both mode handlers and each recall call this. Storing a preset does
        /// not, so a 'Preset n Set' label stays visible until one of those runs.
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
        /// Before showing the settings form, copies its four device names onto the select buttons
        /// and its four IPs onto the IP labels. Sends read their addresses from those labels.
        /// </summary>
        private void buttonOpenSettings_Click(object? sender, EventArgs e)
        {
            // The settings form receives this form, so it holds a reference back to the control
            // panel.
            TeleZSpinConfig.FormControlSettings frm = new TeleZSpinConfig.FormControlSettings(this);
            buttonSelectDevice1.Text = frm.GetDevice1Name();
            buttonSelectDevice2.Text = frm.GetDevice2Name();
            buttonSelectDevice3.Text = frm.GetDevice3Name();
            buttonSelectDevice4.Text = frm.GetDevice4Name();

            labelDevice1_IP.Text = frm.GetDevice1IP();
            labelDevice2_IP.Text = frm.GetDevice2IP();
            labelDevice3_IP.Text = frm.GetDevice3IP();
            labelDevice4_IP.Text = frm.GetDevice4IP();
            // Show returns at once, so the control panel stays usable while settings are open.
            frm.Show();
        }
        /// <summary>
        /// Sets the text of device 1's select button. Like the other name setters, it does not
        /// refresh a group title already built from the old name.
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
        /// Replaces the text that sends read as device 1's address, so the next command to device 1
        /// goes to the new value. The other three IP setters do the same for their devices.
        /// </summary>
        public void Device1IPChanged(string txt)
        {
            labelDevice1_IP.Text = txt;
        }
        public void Device2IPChanged(string txt)
        {
            labelDevice2_IP.Text = txt;
        }
        public void Device3IPChanged(string txt)
        {
            labelDevice3_IP.Text = txt;
        }
        public void Device4IPChanged(string txt)
        {
            labelDevice4_IP.Text = txt;
        }
        /// <summary>
        /// The saved ceiling-mount flag of device 1 to 4. Any other number gives false.
        /// </summary>
        private bool GetDeviceCeilingMount(int device)
        {
            // Each flag comes from the saved application settings, so it holds the value last
            // saved, not one edited in an open form.
            if (device == 1) return TeleZSpinConfig.Properties.Settings.Default.Device1CeilingMount;
            else if (device == 2) return TeleZSpinConfig.Properties.Settings.Default.Device2CeilingMount;
            else if (device == 3) return TeleZSpinConfig.Properties.Settings.Default.Device3CeilingMount;
            else if (device == 4) return TeleZSpinConfig.Properties.Settings.Default.Device4CeilingMount;
            return false;
        }
        /// <summary>
        /// Stops the pan/tilt move of the selected device.
        /// </summary>
        private void buttonMoveStop_Click(object? sender, EventArgs? e)
        {
            // 03 03 is the VISCA pan/tilt stop, sent at the current speedByte. moving is cleared
            // even if no IP is set or the send fails.
            SendPanTiltDrive(0x03, 0x03);
            moving = false;
        }
        /// <summary>
        /// Holding a move button drives the selected device; p is 01 left, 02 right, 03 none and
        /// q is 01 up, 02 down, 03 none.
        /// </summary>
        private void buttonMoveUp_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x03, 0x01); }
        /// <summary>
        /// Down: pan 03 none, tilt 02 down.
        /// </summary>
        private void buttonMoveDown_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x03, 0x02); }
        private void buttonMoveLeft_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x01, 0x03); }
        private void buttonMoveRight_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x02, 0x03); }
        private void buttonMoveUpLeft_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x01, 0x01); }
        private void buttonMoveUpRight_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x02, 0x01); }
        private void buttonMoveDownLeft_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x01, 0x02); }
        private void buttonMoveDownRight_MouseDown(object? sender, MouseEventArgs e) { StartMove(0x02, 0x02); }
        /// <summary>
        /// Releasing the mouse ends the drive that MouseDown started. It shares one handler with
        /// all eight direction buttons.
        /// </summary>
        private void buttonMove_MouseUp(object? sender, MouseEventArgs e)
        {
            // Passes the mouse event through. The stop handler ignores its arguments.
            buttonMoveStop_Click(sender, e);
        }
        /// <summary>
        /// Leaving a move button stops the device, unless a preset recall is running.
        /// </summary>
        private void buttonMove_MouseLeave(object? sender, EventArgs e)
        {
            // A recall sets this flag, so after a recall, leaving a direction button sends nothing
            // until a new move starts.
            if (disableMouseLeave == false)
            {
                buttonMoveStop_Click(sender, e);
            }
        }
        /// <summary>
        /// Sends the drive command, then records the running move.
        /// </summary>
        private void StartMove(byte pan, byte tilt)
        {
            SendPanTiltDrive(pan, tilt);
            // Set even if the send failed or no IP was set, so a later preset click still sends a
            // stop first.
            moving = true;
            // Clearing the flag re-arms MouseLeave, so dragging off the button stops this move.
            disableMouseLeave = false;
        }
        /// <summary>
        /// Sends 81 01 06 01 ss ss 0p 0q FF at the speed bar's speed, framed and addressed like
        /// the preset commands.
        /// </summary>
        private void SendPanTiltDrive(byte pan, byte tilt)
        {
            // Same buffer layout as the preset commands. Sony VISCA needs 17 of the 20 bytes.
            byte[] myMessage = new byte[20];
            int i = 0;
            string ipaddress = string.Empty;
            // Sony VISCA header with payload length 0x09, the length of the command below.
            if (protocol == Globals.SONY_VISCA)
                {
                myMessage[i++] = 0x01; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x09; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00; myMessage[i++] = 0x00;
                }
            // Worked example: Up at speedByte 8 gives 81 01 06 01 08 08 03 01 FF. Pan speed and
            // tilt speed always use the same byte.
            myMessage[i++] = 0x81; myMessage[i++] = 0x01; myMessage[i++] = 0x06; myMessage[i++] = 0x01;
            myMessage[i++] = speedByte; myMessage[i++] = speedByte; myMessage[i++] = pan; myMessage[i++] = tilt;
            myMessage[i++] = 0xff; myMessage[i] = 0x00;

            // There is no byte-0 test here, so every call looks up the address of the selected
            // device.
            if (selectedDevice == 1) ipaddress = labelDevice1_IP.Text;
            else if (selectedDevice == 2) ipaddress = labelDevice2_IP.Text;
            else if (selectedDevice == 3) ipaddress = labelDevice3_IP.Text;
            else if (selectedDevice == 4) ipaddress = labelDevice4_IP.Text;
            if (ipaddress == string.Empty)
            {
                // Reached on each press, release or leave when no IP is set, so one jog with no
                // address can raise the message more than once.
                MessageBox.Show("Open Settings to assign an IP Address", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MyUDPClient mySender = new MyUDPClient(ipaddress, port, port);
            if (mySender.udpSend(myMessage) == false)
            {
                return;
            }
            // Every successful drive or stop blocks the UI for 100 ms, so button presses and
            // releases are spaced by at least that much.
            Thread.Sleep(100);
        }
        /// <summary>
        /// The speed bar sets the speed of the moves and preset recalls that follow.
        /// </summary>
        private void vScrollBarSpeed_Scroll(object? sender, ScrollEventArgs e)
        {
            // The cast keeps only the low 8 bits of the bar value, while the label shows the full
            // value. The two match only while the bar stays within 0 to 255.
            speedByte = (byte)e.NewValue;
            // Shows the value that the next move, stop and preset speed command will carry.
            labelSpeed.Text = e.NewValue.ToString();
        }
    }
}
