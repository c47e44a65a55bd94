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
                Call(form, "buttonOpenSettings_Click", null, EventArgs.Empty);
                FormControlSettings settings = Application.OpenForms.OfType<FormControlSettings>().Single();
                Get<TextBox>(settings, "textBoxDevice3Name").Text = "Stage Left";
                Get<TextBox>(settings, "textBoxDevice3IP").Text = "127.0.0.4";
                Get<ComboBox>(settings, "comboBoxDevice3Type").SelectedIndex = 1;
                Get<ComboBox>(settings, "comboBoxProtocol").SelectedIndex = 2;
                Assert.Equal("Stage Left", Text(form, "buttonSelectDevice3"));
                Assert.Equal("127.0.0.4", Text(form, "labelDevice3_IP"));

                Settings.Default.Reload();
                TeleZSpinForm next = ShowForm();
                Assert.Equal("Stage Left", Text(next, "buttonSelectDevice3"));
                Assert.Equal("127.0.0.4", Text(next, "labelDevice3_IP"));
                Assert.Equal("Serial VISCA", Text(next, "labelProtocol"));
                Call(next, "buttonSelectDevice3_Click", null, null);
                Assert.Equal("TeleSpinIP", Text(next, "labelDeviceType"));
            });
        }
    }
}
