/*
 * Fills the configurator's data grids with fixed rows and labels when the form loads, and copies
 * parsed device replies into those grids. The form load also attaches the shared hover handlers to
 * every grid, loads tooltip data from an embedded resource, and sets up the reply timer. Each
 * show_ method takes one reply string, parses it with a type from Encoders, and writes the fields
 * into the grid row whose index is the parsed Id. replyTimer_Tick passes the reply text in
 * serial_port_result to process_message, empties that buffer and signals ev. switch_off_gsm waits
 * for port_is_free, sends PROG over the selected port, holds for six seconds and closes the port.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Encoders;
using static Encoders.Multizone_HW1;

#endregion

namespace Configurator
{
    public partial class Form1 : Form
    {
        #region Methods

        /// <summary>
        /// Runs once when the form loads. The row counts added here set the index range for every
        /// show_ method below, because those methods address rows by the Id the device sends. An Id
        /// at or above a grid's row count makes the row indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // SerialPort uses NewLine for WriteLine and ReadLine. The order here is line feed
            // first, then carriage return, so a device reply must end with those two characters in
            // that order to be read as one line.
            serialPort1.NewLine = "\n\r";
            var versions = Application.ProductVersion.Split('.');
            txbConfiguratorVersion.Text = $"{versions[0]}.{versions[1]}.{versions[2]}";
            Text = "Страж EVOLUTION: инженерный конфигуратор. Версия " + txbConfiguratorVersion.Text;
            fill_lists();
            GetComPorts();
            // Ten owner rows, indexed 0 to 9 by show_owner_data. show_owner_data writes the same
            // index into dataGridView7, so that grid must be given the same row count.
            dgvOwners.Rows.Add(10);
            dataGridView7.Rows.Add(10);
            // Four rows for the wired zones that show_zone_data fills by Id.
            dataGridView1.Rows.Add(4);
            // Six fixed rows for wired voice prompts. The names give the clip length each slot
            // expects: 2 seconds for the first five, 5 seconds for the last.
            dgvVoiceWired.Rows.Add(6);
            dgvVoiceWired.Rows[0].Cells["voiceWiredName"].Value = "Введите пароль (2sec)";
            dgvVoiceWired.Rows[1].Cells["voiceWiredName"].Value = "Введите команду (2sec)";
            dgvVoiceWired.Rows[2].Cells["voiceWiredName"].Value = "Охрана включена (2sec)";
            dgvVoiceWired.Rows[3].Cells["voiceWiredName"].Value = "Охрана отключена (2sec)";
            dgvVoiceWired.Rows[4].Cells["voiceWiredName"].Value = "Команда выполнена (2sec)";
            dgvVoiceWired.Rows[5].Cells["voiceWiredName"].Value = "Приветственное сообщение (5sec)";
            // Two rows, one for each comparison direction, labelled "less" and "greater".
            // show_adc_data fills them by Id, so only Ids 0 and 1 are valid.
            dataGridView3.Rows.Add(2);
            dataGridView3.Rows[0].Cells["adc_type"].Value = "Меньше";
            dataGridView3.Rows[1].Cells["adc_type"].Value = "Больше";
            // Four rows. show_exit_data labels them by index as siren, relay 1, relay 2 and
            // transistor output.
            dataGridView4.Rows.Add(4);
            dataGridView5.Rows.Add(10);
            dataGridView6.Rows.Add(2);
            dataGridView14.Rows.Add(10);
            // Twelve wireless zone rows, matching the twelve w_zone flags per owner and per exit.
            dgvWirelessZones.Rows.Add(12);
            // Twenty rows for the iButton keys that show_iButton_data fills by Id.
            dgvIButtons.Rows.Add(20);
            dgvPower.Rows.Add(4);
            // Four fixed rows for the key-fob buttons: full arming, partial arming, alarm and
            // guard off. show_brelok_data fills them by fixed row index, not by an Id.
            dgvBrelok.Rows.Add(4);
            dgvBrelok.Rows[0].Cells["brelok_name"].Value = "Общая постановка";
            dgvBrelok.Rows[1].Cells["brelok_name"].Value = "Частичная постановка";
            dgvBrelok.Rows[2].Cells["brelok_name"].Value = "Тревога";
            dgvBrelok.Rows[3].Cells["brelok_name"].Value = "Выкл. охраны";
            // The SMS text and voice message cells are locked and greyed in rows 0, 1 and 3, so
            // only the alarm row (index 2) can be edited. show_brelok_data writes the voice
            // message and SMS text only into that row.
            dgvBrelok.Rows[0].Cells["brelok_sms_text"].ReadOnly = true;
            dgvBrelok.Rows[1].Cells["brelok_sms_text"].ReadOnly = true;
            dgvBrelok.Rows[3].Cells["brelok_sms_text"].ReadOnly = true;
            dgvBrelok.Rows[0].Cells["brelok_sms_text"].Style.BackColor = Color.LightGray;
            dgvBrelok.Rows[1].Cells["brelok_sms_text"].Style.BackColor = Color.LightGray;
            dgvBrelok.Rows[3].Cells["brelok_sms_text"].Style.BackColor = Color.LightGray;
            dgvBrelok.Rows[0].Cells["brelok_voice_message"].ReadOnly = true;
            dgvBrelok.Rows[1].Cells["brelok_voice_message"].ReadOnly = true;
            dgvBrelok.Rows[3].Cells["brelok_voice_message"].ReadOnly = true;
            dgvBrelok.Rows[0].Cells["brelok_voice_message"].Style.BackColor = Color.LightGray;
            dgvBrelok.Rows[1].Cells["brelok_voice_message"].Style.BackColor = Color.LightGray;
            dgvBrelok.Rows[3].Cells["brelok_voice_message"].Style.BackColor = Color.LightGray;
            // Twenty-seven radio voice rows, labelled 1 to 27 by the loop below.
            dgvVoiceRadio.Rows.Add(27);
            for (int i = 0; i < dgvVoiceRadio.Rows.Count; i++)
                dgvVoiceRadio.Rows[i].Cells["voiceRadioName"].Value = (i + 1).ToString();

            // In dataGridView6, only the second row has this column locked; the first row stays
            // editable.
            dataGridView6.Rows[1].Cells["dataGridViewTextBoxColumn10"].ReadOnly = true;

            dataGridView8.Rows.Add(2);

            // Replies are collected for 200 ms after the timer starts before replyTimer_Tick
            // processes them.
            replyTimer.Interval = 200;
            // The handler is attached here, but the timer is not started. Whatever starts
            // replyTimer decides when the 200 ms collection window opens.
            replyTimer.Tick += new EventHandler(replyTimer_Tick);
            timer1.Start();

            // Each grid turns off its built-in cell tooltips and shares the dgvOwners enter and
            // leave handlers. That lets one custom tooltip serve every grid, driven by the data
            // loaded below.
            dgvOwners.ShowCellToolTips = false;
            dgvOwners.ShowCellToolTips = false;
            dgvOwners.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvOwners.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);
            
            dataGridView7.ShowCellToolTips = false;
            dataGridView7.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView7.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvBrelok.ShowCellToolTips = false;
            dgvBrelok.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvBrelok.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvIButtons.ShowCellToolTips = false;
            dgvIButtons.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvIButtons.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView1.ShowCellToolTips = false;
            dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView1.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvWirelessZones.ShowCellToolTips = false;
            dgvWirelessZones.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvWirelessZones.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView3.ShowCellToolTips = false;
            dataGridView3.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView3.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvPower.ShowCellToolTips = false;
            dgvPower.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvPower.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView8.ShowCellToolTips = false;
            dataGridView8.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView8.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView6.ShowCellToolTips = false;
            dataGridView6.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView6.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView4.ShowCellToolTips = false;
            dataGridView4.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView4.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView5.ShowCellToolTips = false;
            dataGridView5.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView5.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dataGridView14.ShowCellToolTips = false;
            dataGridView14.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dataGridView14.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvVoiceWired.ShowCellToolTips = false;
            dgvVoiceWired.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvVoiceWired.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            dgvVoiceRadio.ShowCellToolTips = false;
            dgvVoiceRadio.CellMouseEnter += new DataGridViewCellEventHandler(dgvOwners_CellMouseEnter);
            dgvVoiceRadio.CellMouseLeave += new DataGridViewCellEventHandler(dgvOwners_CellMouseLeave);

            // The manifest name must match the embedded resource exactly. If it does not,
            // GetManifestResourceStream returns null and the StreamReader constructor throws
            // ArgumentNullException.
            Assembly _assembly = Assembly.GetExecutingAssembly();
            var reader=new System.IO.StreamReader(_assembly.GetManifestResourceStream("Configurator.Resources.tooltips_attributes.xml"));
            ToolTips.Load(reader);
            // The reader is closed right after ToolTips.Load returns, so Load must read all it
            // needs before returning.
            reader.Close();
            toolTip.hideTTP();
        }

        /// <summary>
        /// Returns false if no port is selected in comboBox1 or the port cannot be opened;
        /// otherwise returns true once PROG has been sent. The call blocks the calling thread for
        /// at least six seconds.
        /// </summary>
        private bool switch_off_gsm()
        {
            if (comboBox1.Text != "")
            {
                // Spins without sleeping until port_is_free becomes true. Another thread must set
                // the flag, or this loop never ends.
                while (!port_is_free)
                {
                }

                // The port name is taken from the combo box text each time, so changing the
                // selection changes the target of the next call.
                serialPort1.PortName = comboBox1.Text;
                if (!serialPort1.IsOpen)
                    try
                    {
                        serialPort1.Open();
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("Не удалось открыть порт, возможно он занят\r\n" + x.Message,
                            "Подключение по кабелю");
                        return false;
                    }
                // Write, not WriteLine, so only the four characters go out, with no NewLine
                // terminator.
                serialPort1.Write("PROG");
                // Keeps the port open for six seconds after the command before closing it. Closing
                // sooner would cut the connection during that window.
                Thread.Sleep(6000);
                serialPort1.Close();
            }
            else
            {
                MessageBox.Show("Не выбран компорт");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fires once per replyTimer start, 200 ms later, and handles all reply text gathered
        /// during that window as one message.
        /// </summary>
        private void replyTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick a one-shot, so the same buffer is not processed twice
            // on a later interval.
            replyTimer.Stop();
            process_message(serial_port_result);

            // The buffer is cleared before ev is signalled. Whatever waits on ev therefore starts
            // its next exchange with an empty serial_port_result.
            serial_port_result = "";
            ev.Set();
        }

        /// <summary>
        /// Parses one iButton record and fills the row at its Id; for example, Id 4 fills row 4 and
        /// shows number "5".
        /// </summary>
        private void show_iButton_data(string message)
        {
            var IBUTTON = new IButton(message);
            int num = IBUTTON.Id;
            dgvIButtons.Rows[num].Cells["iBtn_Number"].Value = (num + 1).ToString();
            dgvIButtons.Rows[num].Cells["iBtn_Code"].Value = IBUTTON.button;
            int owner = IBUTTON.owner_num;
            // Owner number 0 is displayed as "нет" ("none"); any other value is shown as its
            // number.
            dgvIButtons.Rows[num].Cells["iBtn_owner_num"].Value = (owner == 0 ? "нет" : owner.ToString());
            dgvIButtons.Rows[num].Cells["iBtn_on_off_guard"].Value = IBUTTON.on_off_guard;
            dgvIButtons.Rows[num].Cells["iBtn_exit1"].Value = IBUTTON.exit1;
            dgvIButtons.Rows[num].Cells["iBtn_exit2"].Value = IBUTTON.exit2;
            dgvIButtons.Rows[num].Cells["iBtn_exit3"].Value = IBUTTON.exit3;
            dgvIButtons.Rows[num].Cells["iBtn_exit4"].Value = IBUTTON.exit4;
        }

        /// <summary>
        /// Fills the power row at the parsed Id. Thresholds use the "00.00" format, so 5.5 shows as
        /// "05.50", with the current culture's decimal separator.
        /// </summary>
        private void show_power_data(string message)
        {
            var power = new PowerZone(message);
            int num = power.Id;
            dgvPower.Rows[num].Cells["power_num"].Value = num + 1;
            dgvPower.Rows[num].Cells["power_name"].Value = power.name;
            dgvPower.Rows[num].Cells["power_on_guard"].Value = power.on_guard;
            dgvPower.Rows[num].Cells["power_off_guard_monitor"].Value = power.off_guard_monitor;
            dgvPower.Rows[num].Cells["power_on_guard_monitor"].Value = power.on_guard_monitor;
            dgvPower.Rows[num].Cells["power_sms_text"].Value = power.sms_text;
            dgvPower.Rows[num].Cells["power_trsh_ext"].Value = power.treshold_ext.ToString("00.00");
            dgvPower.Rows[num].Cells["power_trsh_int"].Value = power.treshold_int.ToString("00.00");
            // Group membership and voice message are stored as numeric codes. The Multizone_HW1
            // helpers turn them into the strings the grid cells display.
            dgvPower.Rows[num].Cells["power_groups_no"].Value = Multizone_HW1.GetGroupsStringFromByte(power.groups_no);
            dgvPower.Rows[num].Cells["power_voice_message"].Value = Multizone_HW1.GetVoiceMsgFromByte(power.voice_msg);
            dgvPower.Rows[num].Cells["power_ignore_time_on"].Value = power.ignore_time_is_on;
        }

        /// <summary>
        /// One owner reply fills two grids at the same row index: phone, notification and zone
        /// flags go to dgvOwners, command permissions go to dataGridView7.
        /// </summary>
        private void show_owner_data(string message)
        {
            var owner = new Multizone_HW1.Owner(message);
            int num = owner.Id;
            dgvOwners.Rows[num].Cells["owner_number"].Value = num + 1;
            dataGridView7.Rows[num].Cells["c_num"].Value = num + 1;
            dgvOwners.Rows[num].Cells["maskedTextBoxColumn1"].Value = owner.Phone;
            dgvOwners.Rows[num].Cells["call"].Value = owner.call;
            dgvOwners.Rows[num].Cells["sms"].Value = owner.sms;
            dgvOwners.Rows[num].Cells["owner_z1"].Value = owner.zone_1;
            dgvOwners.Rows[num].Cells["owner_z2"].Value = owner.zone_2;
            dgvOwners.Rows[num].Cells["owner_z3"].Value = owner.zone_3;
            dgvOwners.Rows[num].Cells["owner_z4"].Value = owner.zone_4;
            dgvOwners.Rows[num].Cells["owner_ext_adc"].Value = owner.ext_ADC_1;
            dgvOwners.Rows[num].Cells["owner_w1"].Value = owner.w_zone_1;
            dgvOwners.Rows[num].Cells["owner_w2"].Value = owner.w_zone_2;
            dgvOwners.Rows[num].Cells["owner_w3"].Value = owner.w_zone_3;
            dgvOwners.Rows[num].Cells["owner_w4"].Value = owner.w_zone_4;
            dgvOwners.Rows[num].Cells["owner_w5"].Value = owner.w_zone_5;
            dgvOwners.Rows[num].Cells["owner_w6"].Value = owner.w_zone_6;
            dgvOwners.Rows[num].Cells["owner_w7"].Value = owner.w_zone_7;
            dgvOwners.Rows[num].Cells["owner_w8"].Value = owner.w_zone_8;
            dgvOwners.Rows[num].Cells["owner_w9"].Value = owner.w_zone_9;
            dgvOwners.Rows[num].Cells["owner_w10"].Value = owner.w_zone_10;
            dgvOwners.Rows[num].Cells["owner_w11"].Value = owner.w_zone_11;
            dgvOwners.Rows[num].Cells["owner_w12"].Value = owner.w_zone_12;
            dataGridView7.Rows[num].Cells["c_on_alarm"].Value = owner.turn_alarm_on;
            dataGridView7.Rows[num].Cells["c_off_alarm"].Value = owner.turn_alarm_off;
            dataGridView7.Rows[num].Cells["c_set"].Value = owner.set_system;
            dataGridView7.Rows[num].Cells["c_auto_answer"].Value = owner.auto_answer;
            dataGridView7.Rows[num].Cells["c_on_off_alarm"].Value = owner.on_off_guard;
            dataGridView7.Rows[num].Cells["c_on_1"].Value = owner.exit_1;
            dataGridView7.Rows[num].Cells["c_on_2"].Value = owner.exit_2;
            dataGridView7.Rows[num].Cells["c_on_3"].Value = owner.exit_3;
            dataGridView7.Rows[num].Cells["c_on_4"].Value = owner.exit_4;
            dgvOwners.Rows[num].Cells["action_on_reject"].Value = owner.action_reject;
            dgvOwners.Rows[num].Cells["action_on_answer"].Value = owner.action_answer;
            dgvOwners.Rows[num].Cells["owner_low_sig"].Value = owner.low_sig;
            dgvOwners.Rows[num].Cells["owner_no_sig"].Value = owner.no_sig;
            dgvOwners.Rows[num].Cells["owner_temp"].Value = owner.temp;
            dgvOwners.Rows[num].Cells["OwnerGroup"].Value = Multizone_HW1.GetGroupsStringFromByte(owner.groups_no);
            dgvOwners.Rows[num].Cells["owner_power"].Value = owner.power;
            dgvOwners.Rows[num].Cells["owner_alarm_button"].Value = owner.alarm_button;
        }

        /// <summary>
        /// A single reply carries the settings for all four key-fob buttons, so no Id is read and
        /// rows 0 to 3 are written directly.
        /// </summary>
        private void show_brelok_data(string message)
        {
            var brelok = new Brelok(message);
            dgvBrelok.Rows[0].Cells["brelok_groups"].Value =
                Multizone_HW1.GetGroupsStringFromByte(brelok.main_btn_groups);
            dgvBrelok.Rows[1].Cells["brelok_groups"].Value =
                Multizone_HW1.GetGroupsStringFromByte(brelok.secondary_btn_groups);
            dgvBrelok.Rows[2].Cells["brelok_groups"].Value =
                Multizone_HW1.GetGroupsStringFromByte(brelok.alarm_btn_groups);
            dgvBrelok.Rows[3].Cells["brelok_groups"].Value =
                Multizone_HW1.GetGroupsStringFromByte(brelok.off_btn_groups);
            dgvBrelok.Rows[0].Cells["brelok_on"].Value = brelok.main_btn_on;
            dgvBrelok.Rows[1].Cells["brelok_on"].Value = brelok.secondary_btn_on;
            dgvBrelok.Rows[2].Cells["brelok_on"].Value = brelok.alarm_btn_on;
            dgvBrelok.Rows[3].Cells["brelok_on"].Value = brelok.off_btn_on;
            // Only the alarm button row gets a voice message and SMS text, matching the cells left
            // editable during form load.
            dgvBrelok.Rows[2].Cells["brelok_voice_message"].Value = Multizone_HW1.GetVoiceMsgFromByte(brelok.voice_msg);
            dgvBrelok.Rows[2].Cells["brelok_sms_text"].Value = brelok.sms_text;
        }

        /// <summary>
        /// Fills the wired zone row at the parsed Id from a WiredZone parsed from the same message.
        /// </summary>
        private void show_zone_data(string message)
        {
            var zone = new WiredZone(message);
            int num = zone.Id;
            dataGridView1.Rows[num].Cells["number"].Value = num + 1;
            dataGridView1.Rows[num].Cells["monitor"].Value = zone.on_guard;
            dataGridView1.Rows[num].Cells["type"].Value = zone.ok_value;
            dataGridView1.Rows[num].Cells["call_dur"].Value = zone.call;
            dataGridView1.Rows[num].Cells["sms_send"].Value = zone.sms;
            dataGridView1.Rows[num].Cells["on_gurd_monitor"].Value = zone.on_guard_monitor;
            dataGridView1.Rows[num].Cells["off_guard_monitor"].Value = zone.off_guard_monitor;
            dataGridView1.Rows[num].Cells["should_be_closed"].Value = zone.should_be_closed;
            dataGridView1.Rows[num].Cells["offset"].Value = zone.filter_time;
            dataGridView1.Rows[num].Cells["unit"].Value = zone.filter_units;
            dataGridView1.Rows[num].Cells["zone_guard_delay"].Value = zone.on_guard_delay_is_on;
            dataGridView1.Rows[num].Cells["zone_notification_delay"].Value = zone.alarm_delay_time;
            // The notification-delay checkbox is derived, not read: a delay of 30 ticks it, a
            // delay of 0 clears it.
            if (zone.alarm_delay_time > 0)
            {
                dataGridView1.Rows[num].Cells["zone_notification_delay_on"].Value = true;
            }
            else
            {
                dataGridView1.Rows[num].Cells["zone_notification_delay_on"].Value = false;
            }
            dataGridView1.Rows[num].Cells["z_auto_check_time_on"].Value = zone.ignore_time_is_on;
            dataGridView1.Rows[num].Cells["status"].Value = zone.curr_state;
            dataGridView1.Rows[num].Cells["ZoneGroup"].Value =
                Multizone_HW1.GetGroupsStringFromByte(zone.groups_no);

            // The voice message is read straight from the raw message rather than from the
            // WiredZone object. Characters 25 to 27 are parsed, so "012" there gives 12. The
            // message must be at least 28 characters long and those three characters must parse as
            // a number, or short.Parse or Substring throws.
            short voiceMsg = short.Parse(message.Substring(25, 3));


            dataGridView1.Rows[num].Cells["z_voice_message"].Value = Multizone_HW1.GetVoiceMsgFromByte(voiceMsg);
            dataGridView1.Rows[num].Cells["message"].Value = "";
            dataGridView1.Rows[num].Cells["message"].Value = zone.sms_text;
        }

        /// <summary>
        /// Rebuilds the code table from scratch. Clear must come first, because Dictionary.Add
        /// throws on a duplicate key when the method is called again.
        /// </summary>
        private void fillWirelessCodes()
        {
            WirelessCodes.Clear();
            // Each value is the key's number in four binary digits, lowest bit first: 12 is 1100
            // in binary, stored as "0011". The keys 01, 02, 04 and 08, which have a single bit
            // set, have no entry.
            WirelessCodes.Add("00", "0000");
            WirelessCodes.Add("12", "0011");
            WirelessCodes.Add("10", "0101");
            WirelessCodes.Add("06", "0110");
            WirelessCodes.Add("14", "0111");
            WirelessCodes.Add("09", "1001");
            WirelessCodes.Add("05", "1010");
            WirelessCodes.Add("13", "1011");
            WirelessCodes.Add("03", "1100");
            WirelessCodes.Add("11", "1101");
            WirelessCodes.Add("07", "1110");
            WirelessCodes.Add("15", "1111");
        }

        /// <summary>
        /// Fills the wireless zone row at the parsed Id; the code cell shows whatever
        /// RadioZone.GetCodeString returns.
        /// </summary>
        private void show_wireless_zone_data(string message)
        {
            var zone = new RadioZone(message);
            int num = zone.Id;
            dgvWirelessZones.Rows[num].Cells["wireless_number"].Value = num + 1;
            dgvWirelessZones.Rows[num].Cells["wireless_sms_text"].Value = zone.sms_text;
            dgvWirelessZones.Rows[num].Cells["wireless_on_guard"].Value = zone.on_guard;
            dgvWirelessZones.Rows[num].Cells["wireless_call"].Value = zone.call;
            dgvWirelessZones.Rows[num].Cells["wireless_sms"].Value = zone.sms;
            dgvWirelessZones.Rows[num].Cells["wireless_off_guard_monitor"].Value = zone.off_guard_monitor;
            dgvWirelessZones.Rows[num].Cells["wireless_on_guard_monitor"].Value = zone.on_guard_monitor;
            int delay = zone.alarm_delay_time;
            dgvWirelessZones.Rows[num].Cells["wireless_alarm_delay_time"].Value = delay;
            // As with wired zones, the delay-on checkbox is set from whether the delay is greater
            // than zero.
            if (delay > 0)
            {
                dgvWirelessZones.Rows[num].Cells["wireless_alarm_delay_time_is_on"].Value = true;
            }
            else
            {
                dgvWirelessZones.Rows[num].Cells["wireless_alarm_delay_time_is_on"].Value = false;
            }
            dgvWirelessZones.Rows[num].Cells["wireless_on_guard_delay_time_is_on"].Value = zone.on_guard_delay_is_on;
            dgvWirelessZones.Rows[num].Cells["wireless_ignore_time_is_on"].Value = zone.ignore_time_is_on;
            dgvWirelessZones.Rows[num].Cells["wireless_group_no"].Value =
                Multizone_HW1.GetGroupsStringFromByte(zone.groups_no);
            dgvWirelessZones.Rows[num].Cells["wireless_code"].Value = zone.GetCodeString();
            dgvWirelessZones.Rows[num].Cells["wireless_voice_message"].Value =
                Multizone_HW1.GetVoiceMsgFromByte(zone.voice_msg);
        }

        /// <summary>
        /// Fills the ADC zone row at the parsed Id. Only rows 0 and 1 exist, so other Ids throw.
        /// </summary>
        private void show_adc_data(string message)
        {
            var zone = new ADCZone(message);
            int num = zone.Id;
            dataGridView3.Rows[num].Cells["dataGridViewTextBoxColumn1"].Value = num + 1;
            dataGridView3.Rows[num].Cells["dataGridViewCheckBoxColumn1"].Value = zone.on_guard;
            dataGridView3.Rows[num].Cells["dataGridViewComboBoxColumn2"].Value = zone.call;
            dataGridView3.Rows[num].Cells["dataGridViewCheckBoxColumn2"].Value = zone.sms;
            dataGridView3.Rows[num].Cells["dataGridViewCheckBoxColumn3"].Value = zone.on_guard_monitor;
            dataGridView3.Rows[num].Cells["dataGridViewCheckBoxColumn4"].Value = zone.off_guard_monitor;
            dataGridView3.Rows[num].Cells["dataGridViewCheckBoxColumn5"].Value = zone.should_be_closed;
            dataGridView3.Rows[num].Cells["dataGridViewTextBoxColumn3"].Value = zone.filter_time;
            dataGridView3.Rows[num].Cells["minsec"].Value = zone.filter_units;
            dataGridView3.Rows[num].Cells["adc_guard_offset"].Value = zone.on_guard_delay_is_on;
            int delay = zone.alarm_delay_time;
            dataGridView3.Rows[num].Cells["adc_notification_offset"].Value = delay;
            if (delay > 0)
            {
                dataGridView3.Rows[num].Cells["adc_notification_offset_on"].Value = true;
            }
            else
            {
                dataGridView3.Rows[num].Cells["adc_notification_offset_on"].Value = false;
            }
            dataGridView3.Rows[num].Cells["a_auto_check_time_on"].Value = zone.ignore_time_is_on;
            // The threshold and the current voltage both use the "00.00" format, so 12.3 shows as
            // "12.30".
            dataGridView3.Rows[num].Cells["volt"].Value = zone.treshold.ToString("00.00");
            dataGridView3.Rows[num].Cells["dataGridViewTextBoxColumn4"].Value = zone.curr_voltage.ToString("00.00");
            dataGridView3.Rows[num].Cells["ADCGroup"].Value =
                Multizone_HW1.GetGroupsStringFromByte(zone.groups_no);
            dataGridView3.Rows[num].Cells["a_voice_message"].Value =
                Multizone_HW1.GetVoiceMsgFromByte(zone.voice_msg);
            dataGridView3.Rows[num].Cells["dataGridViewTextBoxColumn5"].Value = zone.sms_text;
        }

        /// <summary>
        /// Fills the output row at the parsed Id and labels it with its number and output name; for
        /// example, Id 1 gives "2 (Реле 1)".
        /// </summary>
        private void show_exit_data(string message)
        {
            var exitZone = new Exit(message);
            int num = exitZone.Id;
            // The "Не определен" ("undefined") label covers Ids outside 0 to 3. Such an Id still
            // fails at the row indexer, because the grid has only four rows.
            string s = "Не определен";
            if (num == 0) s = "Сирена";
            if (num == 1) s = "Реле 1";
            if (num == 2) s = "Реле 2";
            if (num == 3) s = "Транзист.";

            dataGridView4.Rows[num].Cells["dataGridViewTextBoxColumn6"].Value = (num + 1) + " (" + s + ")";
            dataGridView4.Rows[num].Cells["exits_group"].Value =
                Multizone_HW1.GetGroupsStringFromByte(exitZone.groups_no);
            dataGridView4.Rows[num].Cells["exits_invert"].Value = exitZone.invert;
            dataGridView4.Rows[num].Cells["exits_z1"].Value = exitZone.zone_1;
            dataGridView4.Rows[num].Cells["exits_z2"].Value = exitZone.zone_2;
            dataGridView4.Rows[num].Cells["exits_z3"].Value = exitZone.zone_3;
            dataGridView4.Rows[num].Cells["exits_z4"].Value = exitZone.zone_4;
            dataGridView4.Rows[num].Cells["exits_w1"].Value = exitZone.w_zone_1;
            dataGridView4.Rows[num].Cells["exits_w2"].Value = exitZone.w_zone_2;
            dataGridView4.Rows[num].Cells["exits_w3"].Value = exitZone.w_zone_3;
            dataGridView4.Rows[num].Cells["exits_w4"].Value = exitZone.w_zone_4;
            dataGridView4.Rows[num].Cells["exits_w5"].Value = exitZone.w_zone_5;
            dataGridView4.Rows[num].Cells["exits_w6"].Value = exitZone.w_zone_6;
            dataGridView4.Rows[num].Cells["exits_w7"].Value = exitZone.w_zone_7;
            dataGridView4.Rows[num].Cells["exits_w8"].Value = exitZone.w_zone_8;
            dataGridView4.Rows[num].Cells["exits_w9"].Value = exitZone.w_zone_9;
            dataGridView4.Rows[num].Cells["exits_w10"].Value = exitZone.w_zone_10;
            dataGridView4.Rows[num].Cells["exits_w11"].Value = exitZone.w_zone_11;
            dataGridView4.Rows[num].Cells["exits_w12"].Value = exitZone.w_zone_12;
            dataGridView4.Rows[num].Cells["exits_adc_low"].Value = exitZone.ext_ADC_LOW;
            dataGridView4.Rows[num].Cells["exits_adc_high"].Value = exitZone.ext_ADC_HIGH;
            dataGridView4.Rows[num].Cells["exits_low_sig"].Value = exitZone.low_sig;
            dataGridView4.Rows[num].Cells["exits_no_sig"].Value = exitZone.no_sig;
            dataGridView4.Rows[num].Cells["exits_temp_low"].Value = exitZone.low_temp;
            dataGridView4.Rows[num].Cells["exits_temp_high"].Value = exitZone.high_temp;
            dataGridView4.Rows[num].Cells["exits_power_off"].Value = exitZone.power_off;
            dataGridView4.Rows[num].Cells["exits_power_on"].Value = exitZone.power_on;
            dataGridView4.Rows[num].Cells["exits_bat_low"].Value = exitZone.bat_low;
            dataGridView4.Rows[num].Cells["exits_bat_off"].Value = exitZone.bat_off;
            dataGridView4.Rows[num].Cells["exits_on_guard"].Value = exitZone.on_alarm;
            dataGridView4.Rows[num].Cells["exits_off_guard"].Value = exitZone.off_alarm;
            dataGridView4.Rows[num].Cells["exits_alarm_button"].Value = exitZone.alarm_button;
            dataGridView4.Rows[num].Cells["exits_confirm"].Value = exitZone.confirm;
            // Output type and pulse length are copied as parsed values, without any conversion.
            dataGridView4.Rows[num].Cells["exits_type"].Value = exitZone.exit_type;
            dataGridView4.Rows[num].Cells["exits_dlitelnost_impulsa"].Value = exitZone.dlitelnost_impulsa;
            dataGridView4.Rows[num].Cells["exits_state"].Value = exitZone.reley_is_on;
        }

        #endregion
    }
}
