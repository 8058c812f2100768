/*
 * Most methods here copy one row of a settings grid, or a set of standalone controls, into a
 * record object from Encoders. Each turns that record into text with ToString, passes the text and
 * the open port to sendReadCommand, and returns that call's bool result. The one-based start
 * argument selects grid row start-1 and is also the record index start-1, so grid row order must
 * match the device's record numbering. Cell values are read with Convert, parsed with TryParse and
 * clamped to 0..255 before byte casts, and empty text cells get default values or default SMS
 * messages. unpackGroup and packGroup convert between a group bitmask and a semicolon list, and
 * EncodeSMSText hex-encodes text through win_to_dev.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Encoders;
using static Encoders.Multizone_HW1;
using System.Xml.Serialization;

namespace Configurator
{
	public partial class Form1 : Form
	{
		#region Passwords

		/// <summary>
		/// Builds the Owner record for row start-1 from two grids: dgvOwners holds the phone and
		/// notification flags, and dataGridView7 holds command permissions at the same row index.
		/// Both grids must therefore have at least start rows in the same owner order. A start of 0
		/// gives row index -1, and the Rows indexer throws.
		/// </summary>
		private bool write_owner(int start, SerialPort sp)
		{
			Owner x = new Owner(start - 1);

			string x_text = "";
			string y_text = "";
			string z_text = "";

			// Convert.ToString of a null cell value gives an empty string, so an empty phone cell
			// still reaches Replace. Removing the dashes turns a masked entry such as "123-45-67"
			// into "1234567".
			z_text = Convert.ToString(dgvOwners.Rows[start - 1].Cells["maskedTextBoxColumn1"].Value);
			z_text = z_text.Replace("-", "");
			x.Phone = z_text;

			// Convert.ToBoolean of a null cell value gives false, so an unset checkbox is written
			// as switched off.
			x.call = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["call"].Value);
			x.sms = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["sms"].Value);
			x.zone_1 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_z1"].Value);
			x.zone_2 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_z2"].Value);
			x.zone_3 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_z3"].Value);
			x.zone_4 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_z4"].Value);
			x.ext_ADC_1 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_ext_adc"].Value);
			x.w_zone_1 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w1"].Value);
			x.w_zone_2 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w2"].Value);
			x.w_zone_3 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w3"].Value);
			x.w_zone_4 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w4"].Value);
			x.w_zone_5 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w5"].Value);
			x.w_zone_6 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w6"].Value);
			x.w_zone_7 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w7"].Value);
			x.w_zone_8 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w8"].Value);
			x.w_zone_9 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w9"].Value);
			x.w_zone_10 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w10"].Value);
			x.w_zone_11 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w11"].Value);
			x.w_zone_12 = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_w12"].Value);
			// From here the row is read from dataGridView7, so a sorted or reordered grid would
			// pair one owner's permissions with another owner's phone.
			x.turn_alarm_on = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_alarm"].Value);
			x.turn_alarm_off = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_off_alarm"].Value);
			x.set_system = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_set"].Value);
			x.auto_answer = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_auto_answer"].Value);
			x.on_off_guard = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_off_alarm"].Value);
			x.exit_1 = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_1"].Value);
			x.exit_2 = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_2"].Value);
			x.exit_3 = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_3"].Value);
			x.exit_4 = Convert.ToBoolean(dataGridView7.Rows[start - 1].Cells["c_on_4"].Value);
			x.action_answer = Convert.ToString(dgvOwners.Rows[start - 1].Cells["action_on_answer"].Value);
			x.action_reject = Convert.ToString(dgvOwners.Rows[start - 1].Cells["action_on_reject"].Value);
			x.low_sig = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_low_sig"].Value);
			x.no_sig = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_no_sig"].Value);
			x.temp = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_temp"].Value);

			// The group cell text is handed to GetGroupsFromString as-is; empty cells arrive as an
			// empty string, not null.
			y_text = Convert.ToString(dgvOwners.Rows[start - 1].Cells["OwnerGroup"].Value);
			x.groups_no = GetGroupsFromString(y_text);
			x.power = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_power"].Value);
			x.alarm_button = Convert.ToBoolean(dgvOwners.Rows[start - 1].Cells["owner_alarm_button"].Value);

			// The text built by the record's ToString is exactly what is sent; nothing else in
			// this method formats the data.
			x_text = x.ToString();

			return sendReadCommand(x_text, sp);
		}

		#endregion Passwords

		#region Brelok

		/// <summary>
		/// Turns a group bitmask given as decimal text into a semicolon list of the set bit
		/// positions, checking only bits 0..7. Example: "5" is binary 101, so bits 0 and 2 match
		/// and the result is "0;2". Zero or a negative number gives an empty string, and bits above
		/// 7 are ignored. int.Parse throws on empty or non-numeric text.
		/// </summary>
		private string unpackGroup(string num_txt)
		{
			int num = int.Parse(num_txt);
			string res = "";
			if (num > 0)
			{
				for (int i = 0; i < 8; i++)
				{
					int x = (int)Math.Pow(2, i);
					// Math.Pow gives 1, 2, 4 … 128 for i = 0..7; the AND test keeps a position
					// only when that single bit is set.
					if ((num & x) == x) res += i + ";";
				}

				// Drops the separator after the last position, so "0;2;" becomes "0;2".
				if (res.EndsWith(";")) res = res.Substring(0, res.Length - 1);
			}
			return res;
		}

		/// <summary>
		/// Inverse of unpackGroup: "0;2" gives 1 + 4 = 5. The parts are added, not ORed, so a
		/// repeated position counts twice: "1;1" gives 4, which reads back as group 2. An empty
		/// string splits into one empty part, and double.Parse throws on it.
		/// </summary>
		private int packGroup(string xText)
		{
			int resNum = 0;
			foreach (var s in xText.Split(';'))
			{
				resNum += (int)Math.Pow(2, double.Parse(s));
			}
			return resNum;
		}

		/// <summary>
		/// The key fob grid is read by fixed row: 0 main button, 1 secondary, 2 alarm, 3 off.
		/// dgvBrelok must have at least four rows in that order. Voice message and SMS text come
		/// only from the alarm row.
		/// </summary>
		private bool write_brelok(SerialPort sp)
		{
			Brelok x = new Brelok();

			string x_text = "";

			x_text = Convert.ToString(dgvBrelok.Rows[0].Cells["brelok_groups"].Value);
			x.main_btn_groups = GetGroupsFromString(x_text);

			x_text = Convert.ToString(dgvBrelok.Rows[1].Cells["brelok_groups"].Value);
			x.secondary_btn_groups = GetGroupsFromString(x_text);

			x_text = Convert.ToString(dgvBrelok.Rows[2].Cells["brelok_groups"].Value);
			x.alarm_btn_groups = GetGroupsFromString(x_text);

			x_text = Convert.ToString(dgvBrelok.Rows[3].Cells["brelok_groups"].Value);
			x.off_btn_groups = GetGroupsFromString(x_text);

			x.main_btn_on = Convert.ToBoolean(dgvBrelok.Rows[0].Cells["brelok_on"].Value);
			x.secondary_btn_on = Convert.ToBoolean(dgvBrelok.Rows[1].Cells["brelok_on"].Value);
			x.alarm_btn_on = Convert.ToBoolean(dgvBrelok.Rows[2].Cells["brelok_on"].Value);
			x.off_btn_on = Convert.ToBoolean(dgvBrelok.Rows[3].Cells["brelok_on"].Value);

			x_text = Convert.ToString(dgvBrelok.Rows[2].Cells["brelok_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(x_text);

			x_text = Convert.ToString(dgvBrelok.Rows[2].Cells["brelok_sms_text"].Value);
			// An empty alarm SMS cell is replaced with a fixed default message, so the record
			// never carries empty SMS text.
			if (x_text == "") x_text = "Нажата тревожная кнопка";
			x.sms_text = x_text;

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Brelok

		#region Zone

		/// <summary>
		/// Builds the WiredZone record for row start-1 of dataGridView1. The filter time may be
		/// converted between units before it is stored.
		/// </summary>
		private bool write_zone(int start, SerialPort sp)
		{
			WiredZone x = new WiredZone(start - 1);

			string x_text = "";

			x.on_guard = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["monitor"].Value);
			x.ok_value = Convert.ToString(dataGridView1.Rows[start - 1].Cells["type"].Value);
			x.call = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["call_dur"].Value);
			x.sms = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["sms_send"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["on_gurd_monitor"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["off_guard_monitor"].Value);
			x.should_be_closed = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["should_be_closed"].Value);

			//filter time
			x_text = Convert.ToString(dataGridView1.Rows[start - 1].Cells["offset"].Value);
			// TryParse leaves num at 0 for empty or non-numeric text.
			int num = 0;
			int.TryParse(x_text, out num);

			x_text = Convert.ToString(dataGridView1.Rows[start - 1].Cells["unit"].Value);
			// An empty unit cell is treated as "msec*10", so the unit conversion below can still
			// apply.
			if (x_text == "") x_text = "msec*10";
			// Large values in tens of milliseconds are rewritten in seconds by integer division.
			// Example: 250 "msec*10" becomes 2 "сек", with the remainder dropped. Exactly 100
			// stays 100 "msec*10" here, unlike write_adc, which uses >=.
			if ((num > 100) && (x_text == "msec*10"))
			{
				num = num / 100;
				x_text = "сек";
			}
			// The value is capped at 255 after any unit change, so it fits in one byte.
			if (num > 255) num = 255;

			x.filter_time = num;
			x.filter_units = x_text;

			x.on_guard_delay_is_on = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["zone_guard_delay"].Value);

			//notification delay time
			if (Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["zone_notification_delay_on"].Value))
			{
				int.TryParse(Convert.ToString(dataGridView1.Rows[start - 1].Cells["zone_notification_delay"].Value), out num);
				if (num > 255) num = 255;
				if (num < 0) num = 0;
			}
			else
			{
				num = 0;
			}
			// The earlier clamp to 0..255 keeps this byte cast from wrapping.
			x.alarm_delay_time = (byte)num;

			x.ignore_time_is_on = Convert.ToBoolean(dataGridView1.Rows[start - 1].Cells["z_auto_check_time_on"].Value);

			x_text = Convert.ToString(dataGridView1.Rows[start - 1].Cells["ZoneGroup"].Value);
			x.groups_no = GetGroupsFromString(x_text);
			string xText = Convert.ToString(dataGridView1.Rows[start - 1].Cells["z_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			x_text = Convert.ToString(dataGridView1.Rows[start - 1].Cells["message"].Value);
			// The default SMS ends with the one-based zone number without padding, e.g. start 3
			// appends "3".
			if (x_text == "") x_text = "Сработал датчик " + start.ToString();
			x.sms_text = x_text;

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Zone

		#region Wireless Zone

		/// <summary>
		/// Returns exactly maxLen * 2 characters. Each of the first maxLen characters is looked up
		/// in win_to_dev and written as two uppercase hex digits, and each position past the end of
		/// the text is written as "QQ". Example: maxLen 4 and a two-character text give four hex
		/// digits followed by "QQQQ". Text longer than maxLen is cut off.
		/// </summary>
		private string EncodeSMSText(string x_text, int maxLen)
		{
			string res = "";
			for (int i = 0; i < maxLen; i++)
			{
				if (i < x_text.Length)
				{
					if (win_to_dev.ContainsKey(x_text[i].ToString()))
					{
						int tmpCode = win_to_dev[x_text[i].ToString()];
						res += tmpCode.ToString("X2");
					}
					else
					{
						// A character missing from the map is sent with the code stored for "?",
						// so win_to_dev must contain "?" or this lookup throws
						// KeyNotFoundException.
						int tmpCode = win_to_dev["?"];
						res += tmpCode.ToString("X2");
					}
				}
				else
				{
					res += "QQ";
				}
			}
			return res;
		}

		/// <summary>
		/// Builds the RadioZone record for row start-1 of dgvWirelessZones. The delay is handled
		/// like the wired zone's, but this record has no filter time and no closed-state flag.
		/// </summary>
		private bool write_wireless_zone(int start, SerialPort sp)
		{
			string x_text = "";
			RadioZone x = new RadioZone(start - 1);

			x.on_guard = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_on_guard"].Value);

			x.call = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_call"].Value);
			x.sms = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_sms"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_on_guard_monitor"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_off_guard_monitor"].Value);

			//Alarm notification delay time
			x_text = Convert.ToString(dgvWirelessZones.Rows[start - 1].Cells["wireless_alarm_delay_time"].Value);
			int num = 0;
			int.TryParse(x_text, out num);
			// Clamps the delay to 0..255 so the byte cast cannot wrap. Text that does not parse
			// gives 0, and so does a delay that is switched off.
			if (num > 255) num = 255;
			if (num < 0) num = 0;
			if (!Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_alarm_delay_time_is_on"].Value)) num = 0;
			x.alarm_delay_time = (byte)num;

			x.on_guard_delay_is_on = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_on_guard_delay_time_is_on"].Value);

			x.ignore_time_is_on = Convert.ToBoolean(dgvWirelessZones.Rows[start - 1].Cells["wireless_ignore_time_is_on"].Value);

			x.groups_no = GetGroupsFromString(Convert.ToString(dgvWirelessZones.Rows[start - 1].Cells["wireless_group_no"].Value));

			// SetCode is given the record's own Id, which was set by the constructor from start-1.
			x.SetCode(x.Id);

			string xText = Convert.ToString(dgvWirelessZones.Rows[start - 1].Cells["wireless_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			x_text = Convert.ToString(dgvWirelessZones.Rows[start - 1].Cells["wireless_sms_text"].Value);
			// The default SMS pads the zone number to two digits, e.g. start 5 gives "05".
			if (x_text == "") x_text = "Сработал радиодатчик " + start.ToString("00");
			x.sms_text = x_text;

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Wireless Zone

		#region ADC Zone

		/// <summary>
		/// Builds the ADCZone record for row start-1 of dataGridView3. Most of its cells are read
		/// by generic designer column names, so the column-to-field pairing here is the only map
		/// between them.
		/// </summary>
		private bool write_adc(int start, SerialPort sp)
		{
			ADCZone x = new ADCZone(start - 1);

			string x_text = "";

			x.on_guard = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewCheckBoxColumn1"].Value);

			x.call = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewComboBoxColumn2"].Value);
			x.sms = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewCheckBoxColumn2"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewCheckBoxColumn3"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewCheckBoxColumn4"].Value);
			x.should_be_closed = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["dataGridViewCheckBoxColumn5"].Value);

			//filter time
			int num = 0;
			x_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["dataGridViewTextBoxColumn3"].Value);
			int.TryParse(x_text, out num);

			x_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["minsec"].Value);
			if (x_text == "") x_text = "msec*10";
			// Uses >= 100, so 100 "msec*10" becomes 1 "сек" here, while write_zone keeps it as
			// 100. 350 becomes 3 "сек".
			if ((num >= 100) && (x_text == "msec*10"))
			{
				num = num / 100;
				x_text = "сек";
			}
			if (num > 255) num = 255;

			x.filter_time = (byte)num;
			x.filter_units = x_text;

			x.on_guard_delay_is_on = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["adc_guard_offset"].Value);

			//notification delay time
			x_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["adc_notification_offset"].Value);
			// num still holds the filter value, but TryParse always assigns its out argument, so
			// unparsable text gives 0 rather than the filter value.
			int.TryParse(x_text, out num);
			if (num > 255) num = 255;
			if (num < 0) num = 0;

			// The delay is clamped first and then sent only when its switch is on; otherwise 0 is
			// written.
			if (Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["adc_notification_offset_on"].Value))
			{
				x.alarm_delay_time = (byte)num;
			}
			else
			{
				x.alarm_delay_time = 0;
			}

			x.ignore_time_is_on = Convert.ToBoolean(dataGridView3.Rows[start - 1].Cells["a_auto_check_time_on"].Value);

			//treshold
			x_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["volt"].Value);
			float temp = 0f;
			// float.TryParse follows the current culture, so whether "1.5" or "1,5" parses depends
			// on system settings. Text that fails to parse sends a threshold of 0.
			float.TryParse(x_text, out temp);
			x.treshold = temp;

			x_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["ADCGroup"].Value);
			x.groups_no = GetGroupsFromString(x_text);

			string xText = Convert.ToString(dataGridView3.Rows[start - 1].Cells["a_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			string y_text = "";
			y_text = Convert.ToString(dataGridView3.Rows[start - 1].Cells["dataGridViewTextBoxColumn5"].Value);
			// The default SMS ends with the unpadded row number.
			if (y_text == "") y_text = "Сработал вольтметр " + start.ToString();
			x.sms_text = y_text;

			string z_text = x.ToString();

			return sendReadCommand(z_text, sp);
		}

		#endregion ADC Zone

		#region Exit

		/// <summary>
		/// Builds the Exit record for row start-1 of dataGridView4. Most flags choose which events
		/// drive the output: zones, ADC high/low, signal, temperature, power, battery, guard
		/// changes and the alarm button. The remaining cells set its type, pulse length and relay
		/// state.
		/// </summary>
		private bool write_exit(int start, SerialPort sp)
		{
			Exit x = new Exit(start - 1);

			string x_text = "";

			//groups
			x_text = Convert.ToString(dataGridView4.Rows[start - 1].Cells["exits_group"].Value);
			x.groups_no = GetGroupsFromString(x_text);

			//guard zones
			x.w_zone_1 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w1"].Value);
			x.w_zone_2 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w2"].Value);
			x.w_zone_3 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w3"].Value);
			x.w_zone_4 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w4"].Value);

			x.w_zone_5 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w5"].Value);
			x.w_zone_6 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w6"].Value);
			x.w_zone_7 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w7"].Value);
			x.w_zone_8 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w8"].Value);

			x.w_zone_9 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w9"].Value);
			x.w_zone_10 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w10"].Value);
			x.w_zone_11 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w11"].Value);
			x.w_zone_12 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_w12"].Value);

			x.zone_1 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_z1"].Value);
			x.zone_2 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_z2"].Value);
			x.zone_3 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_z3"].Value);
			x.zone_4 = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_z4"].Value);

			x.ext_ADC_LOW = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_adc_low"].Value);
			x.ext_ADC_HIGH = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_adc_high"].Value);

			x.low_sig = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_low_sig"].Value);
			x.no_sig = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_no_sig"].Value);

			x.low_temp = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_temp_low"].Value);
			x.high_temp = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_temp_high"].Value);

			x.power_off = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_power_off"].Value);
			x.power_on = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_power_on"].Value);

			x.bat_low = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_bat_low"].Value);
			x.bat_off = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_bat_off"].Value);

			x.on_alarm = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_on_guard"].Value);
			x.off_alarm = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_off_guard"].Value);

			x.alarm_button = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_alarm_button"].Value);

			x.confirm = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_confirm"].Value);

			x.invert = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_invert"].Value);

			x_text = Convert.ToString(dataGridView4.Rows[start - 1].Cells["exits_type"].Value);
			x.exit_type = x_text;

			x_text = Convert.ToString(dataGridView4.Rows[start - 1].Cells["exits_dlitelnost_impulsa"].Value);
			// An empty exits_dlitelnost_impulsa cell becomes 30. Non-numeric text gives 0 through
			// TryParse, and the result is clamped to 0..255 for the byte field.
			if (x_text == "") x_text = "30";
			int num = 0;
			int.TryParse(x_text, out num);
			if (num > 255) num = 255;
			if (num < 0) num = 0;
			x.dlitelnost_impulsa = (byte)num;

			x.reley_is_on = Convert.ToBoolean(dataGridView4.Rows[start - 1].Cells["exits_state"].Value);

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Exit

		#region TempData

		/// <summary>
		/// Builds the TempZone record for row start-1 of dataGridView8. It holds two Int16
		/// thresholds, a byte filter time and the usual notification flags.
		/// </summary>
		private bool write_temp_data(int start, SerialPort sp)
		{
			TempZone x = new TempZone(start - 1);

			string x_text = "";

			x.on_guard = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_state"].Value);

			x_text = Convert.ToString(dataGridView8.Rows[start - 1].Cells["temp_treshold"].Value);
			Int16 treshold = 0;
			// Int16.TryParse gives 0 both for non-numeric text and for values outside
			// -32768..32767, e.g. "40000".
			Int16.TryParse(x_text, out treshold);
			x.treshold = treshold;

			x.call = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_call_time"].Value);
			x.sms = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_sms"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_on_guard"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_off_guard"].Value);
			x.should_be_closed = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_should_be_closed"].Value);

			//filter time
			x_text = Convert.ToString(dataGridView8.Rows[start - 1].Cells["temp_filter_time"].Value);
			long num = 0;
			long.TryParse(x_text, out num);
			// Parsing into long lets very large entries fail or clamp instead of overflowing int.
			// A negative value becomes 30 and anything above 255 becomes 255, e.g. -5 gives 30 and
			// 999 gives 255.
			if (num < 0) num = 30;
			if (num > 255) num = 255;

			x.filter_time = (byte)num;

			// The filter units are sent as written in the cell, with no default when empty.
			x.filter_units = Convert.ToString(dataGridView8.Rows[start - 1].Cells["temp_filter_units"].Value);

			x.ignore_time_is_on = Convert.ToBoolean(dataGridView8.Rows[start - 1].Cells["temp_ignore_on"].Value);

			x_text = Convert.ToString(dataGridView8.Rows[start - 1].Cells["TempGroup"].Value);
			x.groups_no = GetGroupsFromString(x_text);

			string xText = Convert.ToString(dataGridView8.Rows[start - 1].Cells["temp_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			//treshold activation
			x_text = Convert.ToString(dataGridView8.Rows[start - 1].Cells["temp_activation"].Value);
			treshold = 0;
			// An empty activation cell defaults by row: row 1 to 5, row 2 to 95. Other rows stay
			// empty and parse to 0.
			if ((x_text == "") && (start == 1)) x_text = "5";
			if ((x_text == "") && (start == 2)) x_text = "95";
			Int16.TryParse(x_text, out treshold);
			x.treshold_act = treshold;

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion TempData

		#region Others

		/// <summary>
		/// Builds the single Others record, index 0, from standalone controls and form-level values
		/// rather than from a grid row.
		/// </summary>
		private bool write_others(SerialPort sp)
		{
			Others x = new Others(0);

			x.money_phone = txbMoneyPhone.Text;
			x.pin_code = mtbPinCode.Text;

			x.moneyCheckIsOn = chbMoneyCheckIsOn.Checked;

			int tmpMoneyTreshold = 0;
			// Underscores are removed from the masked text before parsing, so "5_" reads as 5.
			// Empty, zero or negative input becomes 10, and anything above 255 becomes 255.
			int.TryParse(mtbMoneyTreshold.Text.Replace("_", ""), out tmpMoneyTreshold);
			if (tmpMoneyTreshold <= 0) tmpMoneyTreshold = 10;
			if (tmpMoneyTreshold > 255) tmpMoneyTreshold = 255;
			x.moneyTreshold = (byte)tmpMoneyTreshold;

			// Plain (byte) casts keep only the low eight bits in an unchecked context, so these
			// form values must already fit 0..255. Convert.ToByte on CALLS_TO_BE_MADE instead
			// throws OverflowException when out of range.
			x.ignore_time = (byte)IgnoreTime;
			x.on_guard_delay = (byte)OnGuardDelayTime;
			x.AP_name = txtAP_name.Text;

			x.sms_to_be_send = (byte)SMS_TO_BE_SEND;
			x.calls_to_be_made = Convert.ToByte(CALLS_TO_BE_MADE);
			x.call_time = (byte)CALL_TIME;
			// The watchdog counter is always written as 0.
			x.WATCHDOG_COUNTER = 0;

			string x_text = x.ToString();

			return sendReadCommand(x_text, sp);
		}

		#endregion Others

		#region Power

		/// <summary>
		/// Builds the PowerZone record for row start-1 of dgvPower. Unlike the other zones, its
		/// name cell is sent and an empty SMS cell stays empty.
		/// </summary>
		private bool write_power(int start, SerialPort sp)
		{
			PowerZone x = new PowerZone(start - 1);

			string x_text = "";

			x_text = Convert.ToString(dgvPower.Rows[start - 1].Cells["power_name"].Value);
			x.name = x_text;
			x.on_guard = Convert.ToBoolean(dgvPower.Rows[start - 1].Cells["power_on_guard"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dgvPower.Rows[start - 1].Cells["power_off_guard_monitor"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dgvPower.Rows[start - 1].Cells["power_on_guard_monitor"].Value);

			x_text = Convert.ToString(dgvPower.Rows[start - 1].Cells["power_sms_text"].Value);
			x.sms_text = x_text;

			x_text = Convert.ToString(dgvPower.Rows[start - 1].Cells["power_groups_no"].Value);
			x.groups_no = GetGroupsFromString(x_text);

			string xText = Convert.ToString(dgvPower.Rows[start - 1].Cells["power_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			x.ignore_time_is_on = Convert.ToBoolean(dgvPower.Rows[start - 1].Cells["power_ignore_time_on"].Value);

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Power

		#region Signal

		/// <summary>
		/// Builds the SignalZone record for row start-1 of dataGridView6. Its byte threshold
		/// defaults by row, and its filter time is clamped like the temperature zone's.
		/// </summary>
		private bool write_signal(int start, SerialPort sp)
		{
			SignalZone x = new SignalZone(start - 1);

			string x_text = "";

			x.on_guard = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewCheckBoxColumn7"].Value);

			x_text = Convert.ToString(dataGridView6.Rows[start - 1].Cells["dataGridViewTextBoxColumn10"].Value);
			int tmp = 0;
			int.TryParse(x_text, out tmp);
			// A value of 0 means empty, unparsable or a literal 0, and is replaced by the row
			// default: 95 for row 1, 100 for row 2. Other rows keep 0.
			if ((tmp == 0) && (start == 1)) tmp = 95;
			if ((tmp == 0) && (start == 2)) tmp = 100;
			// Capped to a byte first, so 300 reaches the record's own 50..113 clamp as 255, not as 44.
			if (tmp > 255) tmp = 255;
			if (tmp < 0) tmp = 0;
			x.treshold = (byte)tmp;

			x.call = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewComboBoxColumn3"].Value);
			x.sms = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewCheckBoxColumn8"].Value);
			x.on_guard_monitor = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewCheckBoxColumn9"].Value);
			x.off_guard_monitor = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewCheckBoxColumn10"].Value);
			x.should_be_closed = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["dataGridViewCheckBoxColumn11"].Value);

			//filter time
			x_text = Convert.ToString(dataGridView6.Rows[start - 1].Cells["dataGridViewTextBoxColumn11"].Value);
			long num = 0;
			long.TryParse(x_text, out num);
			// The same rule as the temperature filter applies: negative becomes 30, above 255
			// becomes 255, and unparsable text gives 0.
			if (num < 0) num = 30;
			if (num > 255) num = 255;

			x.filter_time = (byte)num;

			x.filter_units = Convert.ToString(dataGridView6.Rows[start - 1].Cells["dataGridViewComboBoxColumn4"].Value);

			x.ignore_time_is_on = Convert.ToBoolean(dataGridView6.Rows[start - 1].Cells["sig_ignore_on"].Value);

			x.groups_no = GetGroupsFromString(Convert.ToString(dataGridView6.Rows[start - 1].Cells["SigGroup"].Value));

			string xText = Convert.ToString(dataGridView6.Rows[start - 1].Cells["sig_voice_message"].Value);
			x.voice_msg = GetVoiceMsgFromString(xText);

			string y_text = x.ToString();

			return sendReadCommand(y_text, sp);
		}

		#endregion Signal

		/// <summary>
		/// Sends an HWInfo record whose ConfigType is set to Advanced; no grid or control is read.
		/// </summary>
		private bool WriteHWInformation(SerialPort sp)
		{
			HWInfo x = new HWInfo();

			x.ConfigType = ConfiguratorTypes.Advanced;

			string x_text = x.ToString();

			return sendReadCommand(x_text, sp);
		}

		/// <summary>
		/// Resets the progress bar to 0 and sets its Maximum to num. Value is zeroed before Maximum
		/// changes, so it stays inside the new range 0..num. Called from a non-UI thread, it
		/// re-invokes itself through the ProgressBarMaximum delegate and waits on the UI thread,
		/// because WinForms controls may only be changed there.
		/// </summary>
		private void set_progress_bar_value(int num)
		{
			if (this.InvokeRequired)
			{
				ProgressBarMaximum p = new ProgressBarMaximum(set_progress_bar_value);
				this.Invoke(p, new object[] { num });
			}
			else
			{
				progressBar1.Value = 0;
				progressBar1.Maximum = num;
			}
		}
	}
}
