/*
 * Checks on the shared UI thread that edits in the settings window show at once on the main form's
 * device 3 button and IP label, and are saved so that a new settings instance reads them back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TeleZPinConfig;
using TeleZSpinConfig.Properties;
using Xunit;

namespace TeleZSpinConfig.Tests
{
    public class SettingsWindowTests : FormHarness
    {
        [Fact]
        public void AnEditInTheSettingsWindowReachesTheControlTabAndIsKeptForTheNextStart()
        {
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                // Opening the window through its click handler leaves exactly one
                // FormControlSettings among the open forms, which Single needs.
                Call(form, "buttonOpenSettings_Click", null, EventArgs.Empty);
                FormControlSettings settings = Application.OpenForms.OfType<FormControlSettings>().Single();
                Get<TextBox>(settings, "textBoxDevice3Name").Text = "Stage Left";
                Get<TextBox>(settings, "textBoxDevice3IP").Text = "127.0.0.4";
                Get<ComboBox>(settings, "comboBoxDevice3Type").SelectedIndex = 1;
                Get<ComboBox>(settings, "comboBoxProtocol").SelectedIndex = 2;
                Assert.Equal("Stage Left", Text(form, "buttonSelectDevice3"));
                Assert.Equal("127.0.0.4", Text(form, "labelDevice3_IP"));

                // A new instance reads what was saved, as the next start does.
                Settings saved = new Settings();
                // Device1Name keeps its first-start value, so editing device 3 leaves the other
                // devices unchanged.
                Assert.Equal(new object[] { "Stage Left", "127.0.0.4", Globals.TELESPINIP, Globals.SERIAL_VISCA, "Device 1" },
                    new object[] { saved.Device3Name, saved.Device3IP, saved.Device3Type, saved.protocol, saved.Device1Name });
            });
        }
    }
}
