using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TeleZPinConfig;
using TeleZSpinDevice;
using Xunit;

namespace TeleZSpinConfig.Tests
{
    public class ConfigTabTests : FormHarness
    {
        /// <summary>
        /// The handler is called with a null sender; callers assert right after this returns, so
        /// they expect the search result to be in place by then.
        /// </summary>
        private static void Search(TeleZSpinForm form)
        {
            Call(form, "buttonSearch_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Column 1 of the given row is clicked, then the test waits until the info worker is idle
        /// and the status starts with the expected text; error cases pass "Error!" instead of the
        /// default.
        /// </summary>
        private static void ShowRow(TeleZSpinForm form, int row, string status = "Settings displayed")
        {
            Call(form, "dataGridView1_CellContentClick", null, new DataGridViewCellEventArgs(1, row));
            WaitFor(() => !Get<BackgroundWorker>(form, "backgroundWorkerGetDeviceInfo").IsBusy && Text(form, "textBoxStatus").StartsWith(status));
        }

        /// <summary>Searches two stand-in devices and shows the settings of the second.</summary>
        private static void WithSecondDeviceShown(Action<TeleZSpinForm, DeviceStandIn> test)
        {
            using (DeviceStandIn devices = new DeviceStandIn(2))
            {
                devices.Start();
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Search(form);
                    ShowRow(form, 1);
                    test(form, devices);
                });
            }
        }

        private static string FirstItem(TeleZSpinForm form, string combo)
        {
            // Only the first entry is read, and it is cast to string, so the tests expect the
            // combo boxes to hold strings.
            return (string)Get<ComboBox>(form, combo).Items[0];
        }

        [Fact]
        public void SearchListsEveryDeviceThatAnswers()
        {
            using (DeviceStandIn devices = new DeviceStandIn(2))
            {
                devices.Start();
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Search(form);
                    Assert.Equal("OK, 2 Device(s) Found", Text(form, "textBoxStatus"));
                    Assert.Equal(new[] { "127.0.0.2 TeleZSpin 1 02-00-00-00-00-01", "127.0.0.3 TeleZSpin 2 02-00-00-00-00-02" },
                        Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
                            .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => ((string)c.Value).TrimEnd('\0')))));
                });
            }
        }

        [Fact]
        public void SearchWithNoDeviceSaysSo()
        {
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                Search(form);
                Assert.Equal("No Device(s) Found", Text(form, "textBoxStatus"));
                Assert.Equal(0, Get<DataGridView>(form, "dataGridView1").Rows.Count);
            });
        }

        [Fact]
        public void ClickingADeviceShowsItsModuleAndRobotSettings()
        {
            WithSecondDeviceShown((form, devices) =>
            {
                Assert.Equal(new[] { "1.0.2", "127.0.0.3", "255.0.0.0", "127.0.0.1", "127.0.0.1", "1259" },
                    new[] { "textBoxFWVer", "textBoxIPAddress", "textBoxSubNetMask", "textBoxGateWay", "textBoxDNS", "textBoxTeleZPort" }.Select(b => Text(form, b)));
                Assert.Equal("UDP Server", FirstItem(form, "comboBoxIPMode"));
                Assert.Equal("VISCA", FirstItem(form, "comboBoxProtocol"));
                Assert.False(Get<TextBox>(form, "textBoxControllerIP").Enabled);
            });
        }

        [Fact]
        public void AClientWorkModeOpensTheControllerFieldsAndAServerModeGreysThem()
        {
            WithSecondDeviceShown((form, devices) =>
            {
                ComboBox mode = Get<ComboBox>(form, "comboBoxIPMode");
                // Setting SelectedIndex raises the selection event, so the form reacts as it would
                // to a user's choice.
                mode.SelectedIndex = mode.Items.IndexOf("UDP Client");
                Assert.Equal(Globals.com_udpClient, Globals.saveWorkMode);
                Assert.True(Get<TextBox>(form, "textBoxControllerIP").Enabled);
                Assert.Equal("127.0.0.1", Text(form, "textBoxControllerIP"));
                Assert.Equal("Unsaved Changes, Click Save Settings", Text(form, "textBoxStatus"));

                mode.SelectedIndex = mode.Items.IndexOf("TCP Server");
                Assert.Equal(Globals.com_tcpServer, Globals.saveWorkMode);
                Assert.False(Get<TextBox>(form, "textBoxControllerPort").Enabled);
            });
        }

        [Fact]
        public void SavingWritesTheChangesToModuleAndRobotAndAReadShowsThem()
        {
            WithSecondDeviceShown((form, devices) =>
            {
                Edit(form, "textBoxGateWay", "TeleZGateWay", "127.0.0.9");
                Edit(form, "textBoxTeleZPort", "TeleZSpinPort", "1300");
                ComboBox protocol = Get<ComboBox>(form, "comboBoxProtocol");
                protocol.SelectedIndex = protocol.Items.IndexOf("Pelco-D");
                Assert.Equal("Unsaved Changes, Click Save Settings", Text(form, "textBoxStatus"));

                Call(form, "buttonSaveSettings_Click", null, EventArgs.Empty);
                WaitFor(() => !Text(form, "textBoxStatus").StartsWith("Busy"), 20);
                Assert.StartsWith("Settings Saved", Text(form, "textBoxStatus"));
                Assert.Equal(new[] { "device 2: write basic settings", "device 2: write basic settings", "device 2: write port settings", "device 2: reset module", "device 2: PROTO=4" },
                    devices.Lines.Where(l => l.Contains("write") || l.Contains("reset") || l.Contains("PROTO=")));

                ShowRow(form, 1);
                Assert.Equal("127.0.0.9", Text(form, "textBoxGateWay"));
                Assert.Equal("1300", Text(form, "textBoxTeleZPort"));
                Assert.Equal("Pelco-D", FirstItem(form, "comboBoxProtocol"));

                // A second save with nothing edited since the read must not write anything.
                Call(form, "buttonSaveSettings_Click", null, EventArgs.Empty);
                WaitFor(() => !Text(form, "textBoxStatus").StartsWith("Busy"));
                Assert.Equal("No changed values, save not initiated [TeleZSpin 2]", Text(form, "textBoxStatus"));
            });
        }

        [Fact]
        public void ADeviceThatStopsAnsweringShowsTheReadError()
        {
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                using (DeviceStandIn devices = new DeviceStandIn(1))
                {
                    devices.Start();
                    Search(form);
                }
                ShowRow(form, 0, "Error!");
                Assert.StartsWith("Error! Unable to read settings for: [ TeleZSpin 1", Text(form, "textBoxStatus"));
                Assert.False(Get<Button>(form, "buttonSaveSettings").Visible);
            });
        }

        [Fact]
        public void AnAnswerThatIsNotASearchRecordIsNeitherListedNorRead()
        {
            // The first record has command byte 2 instead of the search code 1. The second is a
            // search record whose MAC ends in 0x09.
            byte[] other = SearchAnswer(2, 0x20), robot = SearchAnswer(1, 0x09);
            using (ModuleAnswers module = new ModuleAnswers(other))
            {
                OnUiThread(() =>
                {
                    TeleZSpinForm form = ShowForm();
                    Search(form);
                    Assert.Equal("No Device(s) Found", Text(form, "textBoxStatus"));
                    // The search button must be enabled again even though the only reply was
                    // rejected.
                    Assert.True(Get<Button>(form, "buttonSearch").Enabled);

                    module.Answers = new[] { other, robot };
                    Search(form);
                    ShowRow(form, 0, "Error!");
                    // No read is answered here, so the error is expected. The read command, code
                    // 3, must carry at bytes 3 to 8 the MAC taken from bytes 9 to 14 of the
                    // accepted record, which shows that the rejected record was not used.
                    Assert.Equal(robot.Skip(9).Take(6), module.Taken.First(c => c[2] == 3).Skip(3).Take(6));
                });
            }
        }

        /// <summary>
        /// A 36-byte record is built with the FF 24 header and the given command byte. Only the
        /// last MAC byte, at offset 14, is set, and every other byte stays zero.
        /// </summary>
        private static byte[] SearchAnswer(byte command, byte macEnd)
        {
            byte[] answer = new byte[36];
            answer[0] = 0xff;
            answer[1] = 0x24;
            answer[2] = command;
            answer[14] = macEnd;
            return answer;
        }

        /// <summary>
        /// Plays the modules' side of 127.0.0.1:1500 where the stand-in cannot: answers each search
        /// with the given datagrams and keeps every command it takes.
        /// </summary>
        private sealed class ModuleAnswers : IDisposable
        {
            private readonly UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1500));
            /// <summary>
            /// It is volatile because the test thread replaces the array while the receive thread
            /// is reading it.
            /// </summary>
            public volatile byte[][] Answers;
            /// <summary>
            /// Every datagram received is kept, searches included, so tests can inspect later
            /// commands such as reads.
            /// </summary>
            public readonly ConcurrentQueue<byte[]> Taken = new ConcurrentQueue<byte[]>();

            public ModuleAnswers(params byte[][] answers)
            {
                Answers = answers;
                new Thread(() =>
                {
                    try
                    {
                        // The loop ends only when Dispose closes the socket and Receive throws;
                        // either caught exception ends the thread quietly.
                        for (IPEndPoint from = null; ; )
                        {
                            byte[] command = socket.Receive(ref from);
                            Taken.Enqueue(command);
                            // Only searches, code 1, are answered, so any read sent to this
                            // responder gets no reply.
                            if (command[2] == 1)
                                foreach (byte[] answer in Answers) socket.Send(answer, answer.Length, from);
                        }
                    }
                    catch (ObjectDisposedException) { }
                    catch (SocketException) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                socket.Close();
            }
        }

        [Fact]
        public void AddressAndPortRulesRejectWhatTheModuleCannotTake()
        {
            OnUiThread(() =>
            {
                TeleZSpinForm form = ShowForm();
                Assert.True(form.IsIPv4("127.0.0.9"));
                // Rejected forms are an octet over 255, only three octets, a leading zero and a
                // non-digit. Assert.DoesNotContain with a predicate passes only if no item is
                // accepted.
                Assert.DoesNotContain(new[] { "300.1.1.1", "1.2.3", "01.2.3.4", "1.2.3.x" }, form.IsIPv4);
            });
            IOTfunctions iot = new IOTfunctions();
            // Ports 0 and 65536 are rejected on both setters, so the accepted range tested is 1 to
            // 65535. The local setter is also tested with text that is not a number and with an
            // empty string.
            Assert.DoesNotContain(new[] { "0", "65536", "x", "" }, iot.SetLocalPort);
            Assert.DoesNotContain(new[] { "0", "65536" }, iot.SetRemotePort);
            Assert.True(iot.SetLocalPort("65535") && iot.SetRemotePort("1"));
            // The accepted calls are checked by reading the values they stored into Globals.
            Assert.Equal(new[] { 65535, 1 }, new[] { Globals.teleZSpinPort, Globals.remotePort });
        }
    }
}
