/*
 * Saves edited network and protocol settings to a selected device and handles editing of those
 * fields on the form. Each Enter handler records a text box's value, and the matching Leave
 * handler validates the new text, restores the recorded value on bad input, and sets a Globals
 * change flag and the "unsaved changes" status. backgroundWorkerSaveSettings_DoWork reads those
 * flags, pushes changed values through an IOTfunctions instance, and writes the basic and com
 * setting groups with up to ten attempts each before resetting. It reports through
 * Globals.saveSettingsFail (0 saved, 1 error with message, 2 nothing changed), which
 * RunWorkerCompleted turns into status text and colour. The protocol combo and device-select
 * buttons reorder the protocol list and enable only the move buttons a device type supports.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows.Forms;
using TeleZSpinConfig.Properties;

namespace TeleZPinConfig
{
    public partial class TeleZSpinForm : Form
    {
        /// <summary>
        /// Processes the change flags in a fixed order: gateway, subnet, DNS, device IP, remote
        /// port, local port, then protocol. Any invalid value except the local port returns at once
        /// with saveSettingsFail = 1 and a message, before anything is written to the device. Flags
        /// for fields already processed are cleared, while that field's flag and every later one
        /// stay set for the next save.
        /// </summary>
        private void backgroundWorkerSaveSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // basicSettingsChanged selects WriteBasicSettings and comSettingChanged selects
            // WriteComSettings. anySettingChanged separates a real save from the "nothing changed"
            // result (code 2).
            bool basicSettingsChanged = false;
            bool comSettingChanged = false;
            bool anySettingChanged = false;

            IOTfunctions localIOT = new IOTfunctions();

            // A work-mode or controller IP change needs only the com write; the IP value sent is
            // Globals.controllerIPStr, which ControllerIPLeave sets.
            if (Globals.updateWorkMode || Globals.controllerIPChanged)
            {
                comSettingChanged = true;
                anySettingChanged = true;
            }

            // Cleared as soon as it is folded into comSettingChanged, so an early return below
            // does not keep it for the next save.
            Globals.controllerIPChanged = false;

            if (Globals.gateWayChanged)
            {
                // On invalid text this returns before any device write, leaving gateWayChanged
                // set.
                if (IsIPv4(this.textBoxGateWay.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid Gateway format";
                    return;
                }

                // Gateway belongs to the basic group and is sent by WriteBasicSettings below.
                localIOT.SetGateWay(this.textBoxGateWay.Text);
                basicSettingsChanged = true;
                Globals.gateWayChanged = false;
                anySettingChanged = true;
            }

            if (Globals.subnetMaskChanged)
            {
                if (IsIPv4(this.textBoxSubNetMask.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid Subnet format";
                    return;
                }

                localIOT.SetSubNetMask(this.textBoxSubNetMask.Text);
                // Unlike gateway, DNS and IP, the subnet mask sets comSettingChanged, so a
                // subnet-only edit triggers WriteComSettings and not WriteBasicSettings.
                comSettingChanged = true;   // Resets the IOT for us
                Globals.subnetMaskChanged = false;
                anySettingChanged = true;
            }

            if (Globals.DNSChanged)
            {
                if (IsIPv4(this.textBoxDNS.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid DNS format";
                    return;
                }

                localIOT.SetDNS(this.textBoxDNS.Text);
                basicSettingsChanged = true;
                Globals.DNSChanged = false;
                anySettingChanged = true;
            }

            if (Globals.teleZSpinIPChanged)
            {
                if (IsIPv4(this.textBoxIPAddress.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid IP format";
                    return;
                }

                localIOT.SetStaticIP(this.textBoxIPAddress.Text);
                basicSettingsChanged = true;
                Globals.teleZSpinIPChanged = false;
                anySettingChanged = true;
            }

            if (Globals.remotePortChanged)
            {
                // Port validity here comes from the return value of SetRemotePort instead of
                // IsIPv4.
                if(localIOT.SetRemotePort(this.textBoxControllerPort.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid Remote Port format";
                    return;
                }

                comSettingChanged = true;   // Resets the IOT for us
                anySettingChanged = true;
                Globals.remotePortChanged = false;
            }

            if (Globals.localPortChanged)
            {
                // A rejected local port records code 1 and a message but does not return, so
                // comSettingChanged is still set and the writes and reset below still run.
                if (localIOT.SetLocalPort(this.textBoxTeleZPort.Text) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Invalid Local Port";
                }

                comSettingChanged = true;   // Resets the IOT for us
                Globals.localPortChanged = false;
                anySettingChanged = true;
            }

            //if any outer iot settings are changed, we have to save
            if (basicSettingsChanged || comSettingChanged)
            {
                // A positive return from a write counts as success; zero or negative counts as
                // failure.
                int retVal = -1;

                if (basicSettingsChanged)
                {
                    // Up to 10 attempts with no pause between them, stopping at the first positive
                    // result.
                    for (int i = 0; i < 10; i ++)
                    {
                        retVal = localIOT.WriteBasicSettings();
                        if (retVal > 0)
                            break;
                    }

                    // After ten non-positive results the com write and the reset are skipped.
                    if (retVal <= 0)
                    {
                        Globals.saveSettingsFail = 1;
                        Globals.saveSettingsFailStr = "Error! Unable To write IOT's Basic settings";
                        return;
                    }
                }

                if (comSettingChanged)
                {
                    retVal = -1;

                    for (int i = 0; i < 10; i++)
                    {
                        // The com values come from Globals, not from the text boxes read above.
                        retVal = localIOT.WriteComSettings(Globals.saveWorkMode, Globals.teleZSpinPort, Globals.remotePort, Globals.controllerIPStr);
                        if (retVal > 0)
                            break;
                    }

                    if (retVal <= 0)
                    {
                        Globals.saveSettingsFail = 1;
                        Globals.saveSettingsFailStr = "Error! Unable To Write IOT's Com settings";
                        return;
                    }

                }

                // The reset follows either write. RunWorkerCompleted, which re-enables Search and
                // Save, runs only after this 7-second sleep ends.
                localIOT.ResetIOT();
                System.Threading.Thread.Sleep(7000);
            }

            // Protocol is written after any network reset and independently of it; a failure
            // records code 1 but does not stop the steps below.
            if (Globals.updateRobotProtocol)
            {
                if (localIOT.WriteRobotProtocol(Globals.comboBoxStr) == false)
                {
                    Globals.saveSettingsFail = 1;
                    Globals.saveSettingsFailStr = "Error! Unable To Write Robot Protocol";
                }

                Globals.updateRobotProtocol = false;
                anySettingChanged = true;
            }

            // Code 2 is set only when no flag was set at all. This method never sets code 0, so
            // "saved" relies on the value already being 0 when the worker starts.
            if (!anySettingChanged)
            {
                Globals.saveSettingsFail = 2;
            }
            else if (checkBoxResetUnit.Checked)
            {
                // The robot reset runs only when something changed and the reset box is checked,
                // followed by a 5-second wait.
                localIOT.ResetRobot();
                System.Threading.Thread.Sleep(5000);
            }
        }

		/// <summary>
		/// Maps saveSettingsFail to status text and colour; any other code leaves the status as it
		/// was. Whatever the outcome, it clears updateWorkMode and re-enables Search and Save, so a
		/// pending work-mode change is dropped even after a failed save.
		/// </summary>
		private void backgroundWorkerSaveSettings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            if (Globals.saveSettingsFail == 0)
            {
                this.textBoxStatus.Text = "Settings Saved. Cycle Power on Device--If Reset Device not Checked";
                this.textBoxStatus.BackColor = System.Drawing.Color.GreenYellow;
            }
            else if (Globals.saveSettingsFail == 1)
            {
                this.textBoxStatus.Text = Globals.saveSettingsFailStr;
                this.textBoxStatus.BackColor = System.Drawing.Color.Red;
            }
            else if (Globals.saveSettingsFail == 2)
            {
                // Trim('\0') strips NUL characters from the device name before it is shown.
                this.textBoxStatus.Text = "No changed values, save not initiated [" + Globals.devName.Trim('\0') + "]";
                this.textBoxStatus.BackColor = System.Drawing.Color.Yellow;
            }
            Globals.updateWorkMode = false;
            buttonSearch.Enabled = true;
            buttonSaveSettings.Enabled = true;
            labelClickOnDevice.Visible = true;

        }

		/// <summary>
		/// An empty box is skipped entirely, with no validation, no restore and no flag. Invalid
		/// text is replaced by the value recorded in TeleZSpinIPEnter.
		/// </summary>
		private void TeleZSpinIPLeave(object sender, EventArgs e)
        {
            if (this.textBoxIPAddress.Text != string.Empty)
            {
                if (IsIPv4(this.textBoxIPAddress.Text) == false)
                {
                    MessageBox.Show("Invalid IP Format XXX.XXX.XXX.XXX", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //restore the changed value
                    this.textBoxIPAddress.Text = teleZIpStr;    //restore the changed value
                    return;
                }

                // The flag is set for any valid text, even when it equals the original, so the
                // next save sends it again. The unsaved-changes status is shown only when the text
                // differs.
                Globals.teleZSpinIPChanged = true;

                if (this.textBoxIPAddress.Text != teleZIpStr)
                {
                    this.buttonSaveSettings.Enabled = true;
                    this.labelUnSavedChanges.Visible = true;
                    this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                    this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
					
                }
            }                

		}

		private void TeleZSpinIPEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so Leave can restore it or compare against it.
            teleZIpStr = this.textBoxIPAddress.Text;            //save original value
		}

		private void subNetMaskEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so subNetMaskLeave can restore it or compare against it.
            teleZSubNetStr = this.textBoxSubNetMask.Text;       //save original value
		}

		private void subNetMaskLeave(object sender, EventArgs e)
		{
            // Same pattern as the IP field: empty text is ignored and invalid text is restored.
            if (this.textBoxSubNetMask.Text != string.Empty)
            {
                if (IsIPv4(this.textBoxSubNetMask.Text) == false)
                {
                    MessageBox.Show("Invalid SubNet Format XXX.XXX.XXX.XXX", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //restore the changed value
                    this.textBoxSubNetMask.Text = teleZSubNetStr;
                    return;
                }

                Globals.subnetMaskChanged = true;
                // A valid subnet also makes the IP address box visible. Unlike the IP handler,
                // this branch does not show labelUnSavedChanges.
                this.textBoxIPAddress.Visible = true;

                if (this.textBoxSubNetMask.Text != teleZSubNetStr)
                {
                    this.buttonSaveSettings.Enabled = true;
                    this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                    this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                }
            }                

		}

		private void TeleZGateWayEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so TeleZGateWayLeave can restore it or compare against it.
            teleZGateWayStr = this.textBoxGateWay.Text;     //save original value
		}

		private void TeleZGateWayLeave(object sender, EventArgs e)
		{
            if (this.textBoxGateWay.Text != string.Empty)
            {
                if (IsIPv4(this.textBoxGateWay.Text) == false)
                {
                    MessageBox.Show("Invalid GateWay Format XXX.XXX.XXX.XXX", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //restore the changed value
                    this.textBoxGateWay.Text = teleZGateWayStr;
                    return;
                }

                Globals.gateWayChanged = true;

                // A changed gateway updates the status and Save button but does not show
                // labelUnSavedChanges.
                if (this.textBoxGateWay.Text != teleZGateWayStr)
                {
                    this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                    this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                    this.buttonSaveSettings.Enabled = true;
                }
            }                

		}

		private void TeleZDNSEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so TeleZDNSLeave can restore it or compare against it.
            teleZDNSStr = this.textBoxDNS.Text;     //save original value
		}

		private void TeleZDNSLeave(object sender, EventArgs e)
		{
            if (this.textBoxDNS.Text != string.Empty)
            {                
                if (IsIPv4(this.textBoxDNS.Text) == false)
                {
                    MessageBox.Show("Invalid DNS Format XXX.XXX.XXX.XXX", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //restore the changed value
                    this.textBoxDNS.Text = teleZDNSStr;
                    return;
                }


                Globals.DNSChanged = true;
                if (this.textBoxDNS.Text != teleZDNSStr)
                {
                    this.buttonSaveSettings.Enabled = true;
                    this.labelUnSavedChanges.Visible = true;
                    this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                    this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                }
            }

		}

		private void TeleZSpinPortEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so TeleZSpinPortLeave can restore it or compare against it.
            teleZPortStr = this.textBoxTeleZPort.Text;      //save original value
		}

		private void TeleZSpinPortLeave(object sender, EventArgs e)
		{
            // Unlike the IP fields, empty text fails TryParse, so an empty port box is rejected
            // and restored. The accepted range is 1 to 65535 inclusive; "0" or "70000" is
            // restored.
            bool valid = int.TryParse(this.textBoxTeleZPort.Text, out int portNumber);
            if (valid == false || portNumber < 1 || portNumber > 65535)
            {
                MessageBox.Show("Invalid Port Number  1 < port < 65,535", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //restore the changed value
                this.textBoxTeleZPort.Text = teleZPortStr;    //restore the changed value
                return;
            }

            // The flag is set for any valid port, even an unchanged one.
            Globals.localPortChanged = true;
            if (this.textBoxTeleZPort.Text != teleZPortStr)
            {
				this.labelUnSavedChanges.Visible = true;
				this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                this.buttonSaveSettings.Enabled = true;
            }
		}

		private void ControllerPortEnter(object sender, EventArgs e)
		{
            // Recorded on Enter so ControllerPortLeave can restore it or compare against it.
            controllerPortStr = this.textBoxControllerPort.Text;     //save original value
		}

		private void ControllerPortLeave(object sender, EventArgs e)
		{
			// The same 1 to 65535 inclusive check as the local port; empty or non-numeric text is
			// restored.
			bool valid = int.TryParse(this.textBoxControllerPort.Text, out int portNumber);
			if (valid == false || portNumber < 1 || portNumber > 65535)
			{
				MessageBox.Show("Invalid Port Number  1 < port < 65,535", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

				//restore the changed value
				this.textBoxControllerPort.Text = controllerPortStr;    //restore the changed value
				return;
			}

			Globals.remotePortChanged = true;            
            if (this.textBoxControllerPort.Text != controllerPortStr)
            {
				this.labelUnSavedChanges.Visible = true;
				this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                this.buttonSaveSettings.Enabled = true;
            }
		}

        private void ControllerIPEnter(object sender, EventArgs e)
        {
            // This is the form's own controllerIPStr, used only for restore and compare;
            // Globals.controllerIPStr is the value that gets saved.
            controllerIPStr = this.textBoxControllerIP.Text;     //save original value
        }

        private void ControllerIPLeave(object sender, EventArgs e)
        {
            // Empty text is ignored, so neither the flag nor Globals.controllerIPStr changes.
            if (this.textBoxControllerIP.Text != string.Empty)
            {                
                if (IsIPv4(this.textBoxControllerIP.Text) == false)
                {
                    MessageBox.Show("Invalid IP Format XXX.XXX.XXX.XXX", "",  MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //restore the changed value
                    this.textBoxControllerIP.Text = controllerIPStr;
                    return;
                }

                Globals.controllerIPChanged = true;
                if (this.textBoxControllerIP.Text != controllerIPStr)
                {
					this.labelUnSavedChanges.Visible = true;
					this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
                    this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
                    this.buttonSaveSettings.Enabled = true;
                }

                // Any valid value, changed or not, becomes the controller IP that WriteComSettings
                // sends.
                Globals.controllerIPStr = this.textBoxControllerIP.Text;
            }
        }

		/// <summary>
		/// Blanks every settings field, disables the settings group, and hides the Save button and
		/// unsaved label. The Globals change flags are left untouched.
		/// </summary>
		public void ClearForm()
		{
			this.groupBoxSelectedTeleZSpin.Enabled = false;

			this.textBoxIPAddress.Text = string.Empty;
			this.textBoxSubNetMask.Text = string.Empty;
			this.textBoxGateWay.Text = string.Empty;
			this.textBoxDNS.Text = string.Empty;
			this.textBoxTeleZPort.Text = string.Empty;
			this.textBoxControllerPort.Text = string.Empty;

            this.BackColor = System.Drawing.Color.White;

            this.textBoxFWVer.Text = string.Empty;
            this.textBoxFWVer.BackColor = System.Drawing.Color.White;

            this.comboBoxIPMode.Text = string.Empty;
            this.comboBoxProtocol.Text = string.Empty;
            this.comboBoxProtocol.BackColor = System.Drawing.Color.White;

            this.textBoxControllerIP.Text = string.Empty;

            this.buttonSaveSettings.Visible = false;
            this.labelUnSavedChanges.Visible = false;

            this.groupBoxSelectedTeleZSpin.Text = "Select from Device List to  Display Settings";
            // Refresh repaints the group box right away, so the new caption shows without waiting
            // for the next paint.
            this.groupBoxSelectedTeleZSpin.Refresh();
		}

		/// <summary>
		/// Marks the form unsaved and rebuilds the protocol list so the selected entry comes first
		/// and the rest keep their table order. For example, a match at index 3 gives the order 3,
		/// 0, 1, 2, 4, 5, 6.
		/// </summary>
		private void comboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
		{

            this.labelUnSavedChanges.Visible = true;
            this.textBoxStatus.Text = "Unsaved Changes, Click Save Settings";
            this.textBoxStatus.BackColor = System.Drawing.Color.LightBlue;
            this.buttonSaveSettings.Enabled = true;

			// Indexes 1 to 6 are used directly, so the table needs at least seven rows; any rows
			// past the seventh leave null slots in the new list.
			string[] protocolComboBoxItems = new string[Globals.cameraProtocolTypes.Length];

			// Pre-filled so that when no table entry matches the text, slots 1 to 6 keep table
			// order and slot 0 stays null.
			protocolComboBoxItems[1] = Globals.cameraProtocolTypes[1][0];
			protocolComboBoxItems[2] = Globals.cameraProtocolTypes[2][0];
			protocolComboBoxItems[3] = Globals.cameraProtocolTypes[3][0];
			protocolComboBoxItems[4] = Globals.cameraProtocolTypes[4][0];
			protocolComboBoxItems[5] = Globals.cameraProtocolTypes[5][0];
			protocolComboBoxItems[6] = Globals.cameraProtocolTypes[6][0];
			for (int i = 0; i < Globals.cameraProtocolTypes.Length; i++)
			{
				// Only column 0 of each row, the display string, is compared, and the loop stops
				// at the first match.
				string compareStr = Globals.cameraProtocolTypes[i][0];
				if (this.comboBoxProtocol.Text == compareStr)
				{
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

					if (i == 2)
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

					if (i == 3)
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

					if (i == 4)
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

					if (i == 5)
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

					if (i == 6)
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

			// Assigning DataSource changes the selection, so the handler is detached first to keep
			// this method from re-entering itself, then reattached.
			this.comboBoxProtocol.SelectedIndexChanged -= new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
			this.comboBoxProtocol.DataSource = protocolComboBoxItems;
			this.comboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
			// Tells backgroundWorkerSaveSettings_DoWork to write Globals.comboBoxStr on the next
			// save.
			Globals.updateRobotProtocol = true;

		}

        /// <summary>
        /// Selects device 1, highlights its button, clears preset highlights and enables all moves.
        /// It then disables the moves its type lacks: PTZMoverIP keeps only up and down, TeleSpinIP
        /// keeps only left and right, and TeleZSpin keeps all. An unknown type clears the label and
        /// leaves every move enabled.
        /// </summary>
        private void buttonSelectDevice1_Click(object sender, EventArgs e)
        {  
            selectedDevice = 1;
            this.groupBoxControl.Text = "Control- '" + this.buttonSelectDevice1.Text + "'";
            this.buttonSelectDevice1.BackColor = System.Drawing.Color.GreenYellow;
            this.buttonSelectDevice2.BackColor = System.Drawing.Color.White;
            this.buttonSelectDevice3.BackColor = System.Drawing.Color.White;
            this.buttonSelectDevice4.BackColor = System.Drawing.Color.White;

            SetAllPresetButtonsWhite();
            EnableAllMoveButtons();

            if (Settings.Default.Device1Type == Globals.PTZMOVERIP)
            {
                this.labelDeviceType.Text = "PTZMoverIP";
                // Ceiling mount only adds a suffix to the caption; it does not change which
                // buttons are enabled.
                if (GetDeviceCeilingMount(selectedDevice)) this.groupBoxControl.Text += " (Cieling Mount)";
                //disable diagonals and left/right moves
                this.buttonMoveUpLeft.Enabled = false;
                this.buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpRight.Enabled = false;
                this.buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownLeft.Enabled = false;
                this.buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownRight.Enabled = false;
                this.buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveRight.Enabled = false;
                this.buttonMoveRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveLeft.Enabled = false;
                this.buttonMoveLeft.BackColor = System.Drawing.Color.LightGray;
            }
            else if (Settings.Default.Device1Type == Globals.TELESPINIP)
            {
                this.labelDeviceType.Text = "TeleSpinIP";

                EnableAllMoveButtons();

                //disable up/down and diagonals
                this.buttonMoveUp.Enabled = false;
                this.buttonMoveUp.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDown.Enabled = false;
                this.buttonMoveDown.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpLeft.Enabled = false;
                this.buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpRight.Enabled = false;
                this.buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownLeft.Enabled = false;
                this.buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownRight.Enabled = false;
                this.buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
            }
			else if (Settings.Default.Device1Type == Globals.TELEZSPIN)
			{
				this.labelDeviceType.Text = "TeleZSpin";
			}
			else this.labelDeviceType.Text = string.Empty;

		}

        /// <summary>
        /// Same as the device 1 handler, but uses selectedDevice 2 and
        /// Settings.Default.Device2Type.
        /// </summary>
        private void buttonSelectDevice2_Click(object sender, EventArgs e)
        {
            selectedDevice = 2;
            this.groupBoxControl.Text = "Control- '" + this.buttonSelectDevice2.Text + "'";
            this.buttonSelectDevice2.BackColor = System.Drawing.Color.GreenYellow;
            this.buttonSelectDevice1.BackColor = System.Drawing.Color.White;
            this.buttonSelectDevice3.BackColor = System.Drawing.Color.White;
            this.buttonSelectDevice4.BackColor = System.Drawing.Color.White;

            SetAllPresetButtonsWhite();
            EnableAllMoveButtons();

            if (Settings.Default.Device2Type == Globals.PTZMOVERIP)
            {
                this.labelDeviceType.Text = "PTZMoverIP";
                // GetDeviceCeilingMount receives selectedDevice, which is 2 at this point.
                if (GetDeviceCeilingMount(selectedDevice)) this.groupBoxControl.Text += " (Cieling Mount)";
                EnableAllMoveButtons();
                //disable diagonals and left/right moves
                this.buttonMoveUpLeft.Enabled = false;
                this.buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpRight.Enabled = false;
                this.buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownLeft.Enabled = false;
                this.buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownRight.Enabled = false;
                this.buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveRight.Enabled = false;
                this.buttonMoveRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveLeft.Enabled = false;
                this.buttonMoveLeft.BackColor = System.Drawing.Color.LightGray;
            }
            else if (Settings.Default.Device2Type == Globals.TELESPINIP)
            {
                this.labelDeviceType.Text = "TeleSpinIP";

                //disable up/down and diagonals
                this.buttonMoveUp.Enabled = false;
                this.buttonMoveUp.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDown.Enabled = false;
                this.buttonMoveDown.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpLeft.Enabled = false;
                this.buttonMoveUpLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveUpRight.Enabled = false;
                this.buttonMoveUpRight.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownLeft.Enabled = false;
                this.buttonMoveDownLeft.BackColor = System.Drawing.Color.LightGray;
                this.buttonMoveDownRight.Enabled = false;
                this.buttonMoveDownRight.BackColor = System.Drawing.Color.LightGray;
            }
			else if (Settings.Default.Device2Type == Globals.TELEZSPIN)
			{
				this.labelDeviceType.Text = "TeleZSpin";
			}
			else this.labelDeviceType.Text = string.Empty;
		}
	}
}
