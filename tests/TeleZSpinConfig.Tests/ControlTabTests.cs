using System.Linq;
using System.Windows.Forms;
using TeleZPinConfig;
using TeleZSpinConfig.Properties;
using TeleZSpinDevice;
using Xunit;

namespace TeleZSpinConfig.Tests
{
    public class ControlTabTests : FormHarness
    {
        /// <summary>
        /// EnabledMoves keeps this order, so expected arrays must list buttons in the same order.
        /// </summary>
        private static readonly string[] moveButtons =
        {
            "buttonMoveUp", "buttonMoveDown", "buttonMoveLeft", "buttonMoveRight",
            "buttonMoveUpLeft", "buttonMoveUpRight", "buttonMoveDownLeft", "buttonMoveDownRight",
        };

        private static string[] EnabledMoves(TeleZSpinForm form)
        {
            return moveButtons.Where(b => Get<Button>(form, b).Enabled).ToArray();
        }

        private static void WaitForLine(DeviceStandIn devices, string line)
        {
            // This matches a whole printed line exactly, so the device number, spacing and hex
            // case must all agree.
            WaitFor(() => devices.Lines.Contains(line));
        }

        [Fact]
        public void StartShowsTheSavedDevicesAndThePadOfDevice1Type()
        {
            Settings.Default.Device1Name = "Left Cam";
            Settings.Default.Device3Name = "Stage";
            Settings.Default.Device1IP = "127.0.0.2";
            Settings.Default.Device4IP = "127.0.0.5";
            Settings.Default.Device1Type = Globals.PTZMOVERIP;
            Settings.Default.protocol = Globals.SONY_VISCA;
            Settings.Default.port = 1300;
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                Assert.Equal(new[] { "Config", "Control" }, Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                // Names not set here are expected as "Device 2" and "Device 4", and IPs not set
                // are expected as empty labels.
                Assert.Equal(new[] { "Left Cam", "Device 2", "Stage", "Device 4" },
                    new[] { 1, 2, 3, 4 }.Select(n => Text(form, "buttonSelectDevice" + n)));
                Assert.Equal(new[] { "127.0.0.2", "", "", "127.0.0.5" },
                    new[] { 1, 2, 3, 4 }.Select(n => Text(form, "labelDevice" + n + "_IP")));
                Assert.Equal("Sony VISCA", Text(form, "labelProtocol"));
                Assert.Equal("1300", Text(form, "labelPort"));
                Assert.Equal("PTZMoverIP", Text(form, "labelDeviceType"));
                // With Device1Type set to PTZMoverIP, only the up and down buttons are expected to
                // be enabled.
                Assert.Equal(new[] { "buttonMoveUp", "buttonMoveDown" }, EnabledMoves(form));
            });
        }

        [Fact]
        public void SelectingADeviceAdaptsThePadToItsSavedType()
        {
            Settings.Default.Device1Type = Globals.PTZMOVERIP;
            Settings.Default.Device1CeilingMount = true;
            Settings.Default.Device2Type = Globals.TELESPINIP;
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                Call(form, "buttonSelectDevice2_Click", null, null);
                Assert.Equal("TeleSpinIP", Text(form, "labelDeviceType"));
                Assert.Equal("Control- 'Device 2'", Text(form, "groupBoxControl"));
                // Selecting a TeleSpinIP device enables only left and right; going back to device
                // 1 enables only up and down.
                Assert.Equal(new[] { "buttonMoveLeft", "buttonMoveRight" }, EnabledMoves(form));

                Call(form, "buttonSelectDevice1_Click", null, null);
                Assert.Equal("Control- 'Device 1' (Cieling Mount)", Text(form, "groupBoxControl"));
                Assert.Equal(new[] { "buttonMoveUp", "buttonMoveDown" }, EnabledMoves(form));
            });
        }

        [Fact]
        public void HoldingAMoveButtonDrivesTheSelectedDeviceAtTheBarSpeedAndReleasingStopsIt()
        {
            Settings.Default.Device1IP = "127.0.0.2";
            using (DeviceStandIn devices = new DeviceStandIn(2))
            {
                devices.Start();
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Get<VScrollBar>(form, "vScrollBarSpeed").Value = 5;
                    // Setting Value does not raise Scroll in WinForms, so the handler is called
                    // directly to update the speed.
                    Call(form, "vScrollBarSpeed_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbPosition, 5));
                    Assert.Equal("5", Text(form, "labelSpeed"));

                    Call(form, "buttonMoveUp_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // In VISCA pan-tilt drive, 05 05 are the pan and tilt speeds taken from the
                    // bar, and 03 01 means up. On release, 03 03 means stop.
                    WaitForLine(devices, "device 1: VISCA 81-01-06-01-05-05-03-01-FF");
                    Call(form, "buttonMove_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    WaitForLine(devices, "device 1: VISCA 81-01-06-01-05-05-03-03-FF");
                });
            }
        }

        [Fact]
        public void RecallingAPresetSendsItsSpeedThenTheRecallOfTheSamePreset()
        {
            Settings.Default.Device2IP = "127.0.0.3";
            using (DeviceStandIn devices = new DeviceStandIn(2))
            {
                devices.Start();
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Call(form, "buttonSelectDevice2_Click", null, null);
                    Call(form, "buttonPreset3_Click", null, null);
                    // This is a VISCA memory recall (04 3F 02) of preset byte 02 for button 3.
                    WaitForLine(devices, "device 2: VISCA 81-01-04-3F-02-02-FF");
                    // Leaving a move button while the recall runs must not stop the robot.
                    Call(form, "buttonMove_MouseLeave", null, null);
                    Get<RadioButton>(form, "radioButtonSetPresets").Checked = true;
                    Call(form, "buttonPreset3_Click", null, null);
                    WaitForLine(devices, "device 2: VISCA 81-01-04-3F-01-02-FF");
                    // Exact equality with the whole printed log shows that the mouse-leave call
                    // sent nothing, in particular no stop. The first line is the speed command the
                    // test name refers to, and it comes before the recall.
                    Assert.Equal(new[]
                    {
                        "device 2: VISCA 81-01-7E-01-0B-02-18-FF",
                        "device 2: VISCA 81-01-04-3F-02-02-FF",
                        "device 2: VISCA 81-01-04-3F-01-02-FF",
                    }, devices.Lines);
                });
            }
        }

        [Fact]
        public void SonyViscaCommandsCarryTheHeaderWithTheirLength()
        {
            Settings.Default.Device1IP = "127.0.0.2";
            Settings.Default.protocol = Globals.SONY_VISCA;
            using (DeviceStandIn devices = new DeviceStandIn(1))
            {
                devices.Start();
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Get<RadioButton>(form, "radioButtonSetPresets").Checked = true;
                    Call(form, "buttonPreset3_Click", null, null);
                    // The Sony VISCA-over-IP header is payload type 01 00, length 00 07 (the seven
                    // bytes 81 through FF) and a four-byte sequence number, which is expected to
                    // be zero here.
                    WaitForLine(devices, "device 1: VISCA 01-00-00-07-00-00-00-00-81-01-04-3F-01-02-FF");
                    Assert.Equal("Preset 3 Set", Text(form, "labelPresetSet"));

                    Call(form, "buttonMoveDown_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // Length 9 covers 81 01 06 01 18 18 03 02 FF, where 03 02 means down and both
                    // speeds are 0x18.
                    WaitForLine(devices, "device 1: VISCA 01-00-00-09-00-00-00-00-81-01-06-01-18-18-03-02-FF");
                });
            }
        }
    }
}
