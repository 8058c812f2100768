using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Encoders;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// Jobs over the GPRS link: the form listens on port 80 and the controller stand-in connects.
    /// </summary>
    public class GprsTests
    {
        /// <summary>
        /// Returns a connected DeviceStandIn for the caller to dispose. If any step fails, the
        /// process is killed here, because the caller's using never receives it.
        /// </summary>
        static DeviceStandIn Connect(FormUnderTest f)
        {
            f.Click("button17_Click");
            // The waiting text is checked before the process is started, so a form that did not
            // start listening fails here rather than in a later timeout.
            Assert.Equal("ожидание подключения...", f.Text("label16"));
            DeviceStandIn device = new DeviceStandIn("--tcp 127.0.0.1:80 --memory " + DeviceStandIn.Memory("multizone_hw1.txt"));
            try
            {
                // The form reports the connection in a message box. It is closed as a user would
                // close it, before the label is checked.
                Ui.CloseMessageBox("Connected!");
                Assert.True(Ui.WaitFor(() => f.Text("label16") == "Подключено"));
                // Both job buttons must be enabled after connecting, because the tests below click
                // them.
                Assert.True(Ui.Get(() => f.Control<Button>("button1").Enabled && f.Control<Button>("button2").Enabled));
                return device;
            }
            catch
            {
                device.Dispose();
                throw;
            }
        }

        [Fact]
        public void GPRS_link_reads_the_whole_configuration()
        {
            using (FormUnderTest f = new FormUnderTest())
            using (DeviceStandIn device = Connect(f))
            {
                // button1_Click runs the whole read. The progress bar reaching 72 marks the end,
                // with up to a minute allowed.
                f.Click("button1_Click");
                Assert.True(Ui.WaitFor(() => Ui.Get(() => f.Control<ProgressBar>("progressBar1").Value) == 72, 60000));
                // The log is polled as well, since it may trail the form. The 72 commands, from
                // GET001 to GETb, match the 72 progress steps.
                Assert.True(Ui.WaitFor(() => device.Commands().Length == 72));
                Assert.Equal("GET001", device.Commands()[0]);
                Assert.Equal("GETb", device.Commands()[71]);
                // The read must end with no message box left open.
                Assert.False(Ui.HasMessageBox());

                // The values expected below are the ones in stubs/Device/multizone_hw1.txt, as the
                // form shows them in its cells.
                Assert.Equal("+380501234567", f.Cell("dgvOwners", 0, "maskedTextBoxColumn1"));
                Assert.Equal(true, f.Cell("dgvOwners", 0, "call"));
                Assert.Equal(false, f.Cell("dgvOwners", 0, "sms"));
                Assert.Equal("Стоп этот номер", f.Cell("dgvOwners", 0, "action_on_answer"));
                Assert.Equal("Игнорировать", f.Cell("dgvOwners", 0, "action_on_reject"));
                Assert.Equal("", f.Cell("dgvOwners", 3, "maskedTextBoxColumn1"));
                Assert.Equal("1;2", f.Cell("dgvOwners", 2, "OwnerGroup"));
                Assert.Equal(true, f.Cell("dataGridView7", 1, "c_on_2"));
                Assert.Equal(true, f.Cell("dataGridView14", 1, "dataGridViewCheckBoxColumn89"));
                Assert.Equal(false, f.Cell("dataGridView14", 1, "dataGridViewCheckBoxColumn88"));
                Assert.Equal(false, f.Cell("dataGridView5", 1, "dtmf_11"));
                Assert.Equal("Размыкание", f.Cell("dataGridView1", 1, "type"));
                Assert.Equal("сек", f.Cell("dataGridView1", 1, "unit"));
                Assert.Equal("Окно на кухне", f.Cell("dataGridView1", 1, "message"));
                Assert.Equal("Открыт", f.Cell("dataGridView1", 1, "status"));
                Assert.Equal("12", f.Cell("dataGridView1", 3, "z_voice_message"));
                Assert.Equal("0011", f.Cell("dgvWirelessZones", 1, "wireless_code"));
                Assert.Equal("Дым в коридоре", f.Cell("dgvWirelessZones", 1, "wireless_sms_text"));
                Assert.Equal("12.03", f.Cell("dataGridView3", 1, "volt"));
                Assert.Equal("10.63", f.Cell("dataGridView3", 1, "dataGridViewTextBoxColumn4"));
                Assert.Equal("12.03", f.Cell("dgvPower", 0, "power_trsh_ext"));
                Assert.Equal("Сеть выкл.", f.Cell("dgvPower", 0, "power_name"));
                // Temperatures are held as short, so the expected value is cast to match the boxed
                // cell. dataGridView6's value below is a byte.
                Assert.Equal((short)-5, f.Cell("dataGridView8", 0, "temp_treshold"));
                Assert.Equal((short)22, f.Cell("dataGridView8", 0, "temp_curr"));
                Assert.Equal((byte)97, f.Cell("dataGridView6", 0, "dataGridViewTextBoxColumn10"));
                Assert.Equal("Триггер", f.Cell("dataGridView4", 1, "exits_type"));
                Assert.Equal("Включен", f.Cell("dataGridView4", 2, "exits_type"));
                Assert.Equal("A1B2C3D4E5F60718", f.Cell("dgvIButtons", 1, "iBtn_Code"));
                Assert.Equal("нет", f.Cell("dgvIButtons", 0, "iBtn_owner_num"));
                Assert.Equal("Тревога с брелока", f.Cell("dgvBrelok", 2, "brelok_sms_text"));
                Assert.Equal("0;1", f.Cell("dgvBrelok", 0, "brelok_groups"));
                Assert.Equal("*101#", f.Text("txbMoneyPhone"));
                Assert.Equal("12345", f.Text("mtbPinCode"));
                Assert.True(Ui.Get(() => f.Control<CheckBox>("chbMoneyCheckIsOn").Checked));
                Assert.Equal("internet.mts.ru", f.Text("txtAP_name"));
                Assert.Equal("2.5.17_Advanced", f.Text("txbProgramVersion"));
                Assert.Equal("00000", f.Text("txtWDTCounter"));
                // The general record's ignore and arming delay times reach every table.
                Assert.Equal(30, f.Cell("dgvPower", 3, "power_ignore_time"));
                Assert.Equal(45, f.Cell("dgvWirelessZones", 11, "wireless_on_guard_delay_time"));
                // The owner call count from the same read is also spread to every owner row, and
                // is read here from row 9.
                Assert.Equal((byte)4, f.Cell("dgvOwners", 9, "owner_num_of_messages"));
            }
        }

        [Fact]
        public void GPRS_link_writes_the_typed_settings()
        {
            using (FormUnderTest f = new FormUnderTest())
            using (DeviceStandIn device = Connect(f))
            {
                // These settings are typed before the write, and each is checked below against the
                // command the form sent.
                f.SetCell("dgvOwners", 0, "maskedTextBoxColumn1", "+380-50-123-45-67");
                f.SetCell("dgvOwners", 0, "call", true);
                f.SetCell("dataGridView1", 0, "offset", "500");
                f.SetCell("dataGridView1", 0, "unit", "msec*10");
                f.SetCell("dataGridView1", 0, "ZoneGroup", "0;2");
                f.SetCell("dataGridView1", 0, "message", "Дверь");
                f.SetCell("dgvWirelessZones", 1, "wireless_alarm_delay_time", "5");
                f.SetCell("dgvWirelessZones", 1, "wireless_alarm_delay_time_is_on", false);
                f.SetCell("dgvIButtons", 2, "iBtn_Code", "00AA11BB22CC33DD");
                f.SetCell("dgvIButtons", 2, "iBtn_owner_num", "3");
                Ui.Do(() => f.Control<TextBox>("txtAP_name").Text = "gprs.example");
                // button2_Click writes everything. The success box may take up to a minute, and by
                // the time it shows every command is in the log.
                f.Click("button2_Click");
                Ui.CloseMessageBox("Настройки записаны успешно", 60000);
                string[] log = device.Commands();
                // The write sends 73 commands, and the first is SEThA.
                Assert.Equal(73, log.Length);
                Assert.Equal("SEThA", log[0]);

                // The expected line is built with Multizone_HW1.Owner from Encoders, so the test
                // compares the values sent rather than spelling out the format. Only the phone,
                // with its dashes gone, and the cleared flags are set; other fields keep the
                // values Owner(0) gives them.
                Multizone_HW1.Owner owner = new Multizone_HW1.Owner(0);
                owner.Phone = "+380501234567";
                owner.sms = owner.zone_1 = owner.zone_2 = owner.zone_3 = owner.zone_4 = false;
                owner.w_zone_1 = owner.w_zone_2 = owner.w_zone_3 = owner.w_zone_4 = owner.w_zone_5 = owner.w_zone_6 = false;
                owner.w_zone_7 = owner.w_zone_8 = owner.w_zone_9 = owner.w_zone_10 = owner.w_zone_11 = owner.w_zone_12 = false;
                owner.turn_alarm_on = owner.turn_alarm_off = owner.set_system = owner.auto_answer = false;
                Assert.Equal(owner.ToString(), log[1]);
                // The literal prefix pins the encoded phone as well, so the check does not rest
                // only on Owner.ToString.
                Assert.StartsWith("SET001113380501234567", log[1]);

                Multizone_HW1.IButton key = new Multizone_HW1.IButton(2);
                key.button = "00AA11BB22CC33DD";
                key.owner_num = 3;
                // Key row 2 goes out as the only command starting SETi03. Single fails if none or
                // more than one match.
                Assert.Equal(key.ToString(), log.Single(c => c.StartsWith("SETi03")));

                // Zone 1: 500 in msec*10 becomes 5 seconds, groups 0;2; zone 2 gets its default text.
                Multizone_HW1.WiredZone zone = new Multizone_HW1.WiredZone(0);
                zone.call = zone.sms = zone.on_guard_monitor = zone.should_be_closed = zone.ignore_time_is_on = false;
                zone.filter_time = 5;
                zone.filter_units = "сек";
                // Groups 0;2 become 5, one bit per group: 1 + 4.
                zone.groups_no = 5;
                zone.sms_text = "Дверь";
                Assert.Equal(zone.ToString(), log.Single(c => c.StartsWith("SET11")));
                zone = new Multizone_HW1.WiredZone(1);
                // Zone 2 was not edited, so its SMS text is the default, encoded with a
                // 30-character limit.
                Assert.EndsWith(TextProcessing.EncodeSMSText("Сработал датчик 2", 30).ConvertedText, log.Single(c => c.StartsWith("SET12")));
                // Radio zone 2's delay is switched off, so 000 goes out whatever the cell holds.
                Assert.Equal("000", log.Single(c => c.StartsWith("SETw02")).Substring(11, 3));
                // The access point name goes out inside the SET5 command, encoded with a
                // 50-character limit.
                Assert.Contains(TextProcessing.EncodeSMSText("gprs.example", 50).ConvertedText, log.Single(c => c.StartsWith("SET5")));
                // The last command, at index 72, begins with SETb.
                Assert.Equal("SETb", log[72].Substring(0, 4));
            }
        }

        [Fact]
        public void GPRS_reply_that_comes_in_two_packets_is_read_whole()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // Only the listener is started; no DeviceStandIn runs, and the test's own
                // TcpClient plays the device.
                f.Click("button17_Click");
                TcpClient link = null;
                // Connecting is retried every 100 ms, for up to 20 seconds, until the form's
                // listener accepts.
                Assert.True(Ui.WaitFor(() => { try { link = new TcpClient("127.0.0.1", 80); return true; } catch (SocketException) { return false; } }));
                using (link)
                {
                    Ui.CloseMessageBox("Connected!");
                    Assert.True(Ui.WaitFor(() => f.Text("label16") == "Подключено"));
                    NetworkStream stream = link.GetStream();
                    // read_owner runs on the UI thread through Call, which blocks until it
                    // returns. So it is started on a task, and the test thread stays free to
                    // answer on the socket.
                    Task<object> read = Task.Run(() => f.Call("read_owner", 1, null));
                    byte[] request = new byte[64];
                    // The first read must hold the owner request. 64 bytes are enough to see its
                    // GET001| start.
                    Assert.StartsWith("GET001|", Encoding.ASCII.GetString(request, 0, stream.Read(request, 0, request.Length)));
                    // The reply is the stored answer for GET001, the text after the tab in the
                    // memory file, followed by CR LF.
                    string stored = File.ReadAllLines(DeviceStandIn.Memory("multizone_hw1.txt")).Single(l => l.StartsWith("GET001\t")).Split('\t')[1];
                    byte[] reply = Encoding.ASCII.GetBytes(stored + "\r\n");
                    // The first 20 bytes go out, then the rest after 500 ms. The stored reply must
                    // be longer than 20 bytes, or the second Write gets a negative count and
                    // throws.
                    stream.Write(reply, 0, 20);
                    Thread.Sleep(500);
                    stream.Write(reply, 20, reply.Length - 20);
                    Assert.True(read.Wait(30000));
                    // A true result and the phone in owner row 0 show that the reply was read
                    // across both packets.
                    Assert.Equal(true, read.Result);
                    Assert.Equal("+380501234567", f.Cell("dgvOwners", 0, "maskedTextBoxColumn1"));
                }
            }
        }

        [Fact]
        public void Voice_slots_are_recorded_and_played()
        {
            using (FormUnderTest f = new FormUnderTest())
            using (DeviceStandIn device = Connect(f))
            {
                // A user clicks the next slot once the last command is done.
                Func<int, bool> done = n => Ui.WaitFor(() => device.Commands().Length == n
                    && f.Control<System.Threading.Thread>("writerThread").ThreadState == System.Threading.ThreadState.Stopped);
                // writerThread is read by reflection from the test thread. Both the log length and
                // its Stopped state must match before the next click.
                f.ClickCell("dgvVoiceWired", 0, "voiceWiredWrite");
                Assert.True(done(1));
                f.ClickCell("dgvVoiceRadio", 4, "voiceRadioPlay");
                Assert.True(done(2));
                // A click on the name cell comes before play and must add no command, since
                // done(3) expects exactly three.
                f.ClickCell("dgvVoiceWired", 5, "voiceWiredName");
                f.ClickCell("dgvVoiceWired", 5, "voiceWiredPlay");
                Assert.True(done(3));
                f.ClickCell("dgvVoiceRadio", 26, "voiceRadioWrite");
                Assert.True(done(4));
                // The log pairs SET with record and GET with play, C with the wired table and A
                // with the radio table. Slots are numbered as row index plus one, so radio row 26
                // is slot 27.
                Assert.Equal(new[] { "SETvC01", "GETvA05", "GETvC06", "SETvA27" }, device.Commands());
                // All four voice commands must finish without any message box left open.
                Assert.False(Ui.HasMessageBox());
            }
        }
    }
}
