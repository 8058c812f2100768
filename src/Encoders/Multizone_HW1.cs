/*
 * Converts an alarm controller's configuration between objects and fixed-width text commands. Each
 * nested class holds one kind of record: owners, wired, radio, ADC, signal-level, temperature and
 * power zones, exits, keys, notification limits, a key fob and general settings. Its string
 * constructor reads a device reply by fixed character positions, its ToString writes a SET
 * command, and a static request method writes the matching GET command. Most int constructors
 * build defaults from a zero-based id and ToString writes Id + 1, while request methods and
 * GetAllReadCommands use numbers as passed, starting at 1. Property setters truncate, clamp or
 * default values so each field fits its width.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Encoders
{
    public class Multizone_HW1
    {
        public static string NewLine = "\r\n";
        public static string CheckSumSeparator = "|";
        /// <summary>
        /// Set by Others when it parses a reply: the letter 'S' gives Simple, 'A' gives Advanced
        /// and any other character gives Unknown.
        /// </summary>
        public enum SWTypes { Simple, Advanced, Unknown }

        // Номера групп из строки вида "0;2;5" в битовую маску
        public static byte GetGroupsFromString(string groupString)
        {
            // Builds the mask by adding 2 to the power of each listed number, so "0;2;5" gives 1 +
            // 4 + 32 = 37. A duplicate adds its bit twice, so "1;1" gives 4, the same mask as "2".
            int groups = 0;
            // An empty string skips parsing and returns 0, meaning no groups.
            if (groupString.Length > 0)
            {
                try
                {
                    // A trailing ';' leaves an empty last part, and double.Parse rejects it. The
                    // catch then resets the whole result.
                    string[] parts = groupString.Split(new char[] { ';' });
                    foreach (string part in parts)
                        groups += (int)Math.Pow(2, double.Parse(part));
                }
                catch
                {
                    // One unparsable part discards every group summed so far, so the result is all
                    // or nothing.
                    groups = 0;
                }
            }
            // Only the low 8 bits survive the cast, so group numbers 0–7 are meaningful; "8" adds
            // 256, which becomes 0.
            return (byte)groups;
        }

        // Битовая маска групп в строку вида "0;2;5"
        public static string GetGroupsStringFromByte(byte groupByte)
        {
            // Reverses GetGroupsFromString: a mask of 37 has bits 0, 2 and 5 set and yields
            // "0;2;5".
            int groups = groupByte;
            string result = "";
            if (groups > 0)
            {
                // Bits are tested from 0 upwards, so the numbers in the result are in ascending
                // order whatever order was parsed.
                for (int i = 0; i < 8; i++)
                {
                    int mask = (int)Math.Pow(2, i);
                    if ((groups & mask) == mask)
                        result = result + i.ToString() + ";";
                }
                // Removes the separator left after the last number; a mask of 0 skips the loop and
                // returns "".
                if (result.EndsWith(";"))
                    result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Bit 0x80 is read as an enable flag and the remaining value as a zero-based message
        /// number, shown one-based. For 0x83 (131), clearing bit 7 leaves 3, so the result is "4".
        /// Without the flag the 'none' label is returned.
        /// </summary>
        public static string GetVoiceMsgFromByte(short voiceMessage)
        {
            string result = "нет";
            if ((voiceMessage & 0x80) > 0)
            {
                // Only bit 7 is cleared; any higher bits of the short stay in the number.
                voiceMessage &= ~0x80;
                result = Convert.ToString(voiceMessage + 1);
            }
            else
            {
                result = "нет";
            }
            return result;
        }

        public static byte GetVoiceMsgFromString(string voiceMessage)
        {
            int result = 0;
            // Inverse of GetVoiceMsgFromByte: "4" becomes (4 − 1) | 0x80 = 131, while empty text
            // or the 'none' label gives 0 (disabled). Input "0" gives −1, which the byte cast
            // turns into 255. Text that is not a number makes Convert.ToInt32 throw.
            if ((voiceMessage == "") || (voiceMessage == "нет"))
                result = 0;
            else
                result = (Convert.ToInt32(voiceMessage) - 1) | 0x80;
            return (byte)result;
        }

        // Список команд чтения всей конфигурации
        public static List<string> GetAllReadCommands(ConfiguratorTypes type)
        {
            // Produces GET commands in a fixed order: 10 owners, 4 wired zones, 12 radio zones, 2
            // ADC, 2 temperature, 2 signal and 4 exit records, 4 power zones, 20 keys, 10
            // notification records, then the single general-settings request. That is 71 commands.
            // Numbers start at 1, matching the Id + 1 that each ToString writes for the same
            // record.
            List<string> commands = new List<string>();
            for (int i = 1; i <= 10; i++)
                commands.Add(Owner.RequestOwner(i));
            for (int i = 1; i <= 4; i++)
                commands.Add(WiredZone.RequestZone(i));
            for (int i = 1; i <= 12; i++)
                commands.Add(RadioZone.RequestZone(i));
            for (int i = 1; i <= 2; i++)
                commands.Add(ADCZone.RequestADCZone(i));
            for (int i = 1; i <= 2; i++)
                commands.Add(TempZone.RequestTempZone(i));
            for (int i = 1; i <= 2; i++)
                commands.Add(SignalZone.RequestSignalZone(i));
            for (int i = 1; i <= 4; i++)
                commands.Add(Exit.RequestExit(i));
            for (int i = 1; i <= 4; i++)
                commands.Add(PowerZone.Request(i));
            for (int i = 1; i <= 20; i++)
                commands.Add(IButton.RequestIButton(i));
            for (int i = 1; i <= 10; i++)
                commands.Add(OwnerNotiffs.RequestOwnerNotiffs(i));
            // The general-settings request takes no index and goes last. The list holds no HWInfo
            // or Brelok request.
            commands.Add(Others.RequestOthers());
            return commands;
        }

        /// <summary>
        /// Carries only the configurator type. A reply's fourth character 'S' means Simple and 'A'
        /// means Advanced; ToString writes the same letters after "SETh", with 'U' for anything
        /// else.
        /// </summary>
        public class HWInfo
        {
            public static string Filter = "HWI";
            public ConfiguratorTypes ConfigType = ConfiguratorTypes.Unknown;

            public HWInfo()
            {
            }

            // Разбор сообщения
            public HWInfo(string message)
            {
                ConfigType = ConfiguratorTypes.Unknown;
                // A reply shorter than four characters keeps Unknown instead of indexing past the
                // end.
                if (message.Length >= 4)
                {
                    switch (message[3])
                    {
                        case 'S':
                            ConfigType = ConfiguratorTypes.Simple;
                            break;
                        case 'A':
                            ConfigType = ConfiguratorTypes.Advanced;
                            break;
                        default:
                            ConfigType = ConfiguratorTypes.Unknown;
                            break;
                    }
                }
            }

            public static string RequestHWInfo()
            {
                return "GETh";
            }

            // Формирование сообщения
            public override string ToString()
            {
                // The result is always five characters: the prefix plus one type letter.
                string message = "SETh";
                switch (ConfigType)
                {
                    case ConfiguratorTypes.Advanced:
                        message += 'A';
                        break;
                    case ConfiguratorTypes.Simple:
                        message += 'S';
                        break;
                    case ConfiguratorTypes.Unknown:
                        message += 'U';
                        break;
                    default:
                        message += 'U';
                        break;
                }
                return message;
            }
        }
        /// <summary>
        /// Все параметры объекта владельца, кроме первого/последнего имени
        /// </summary>
        public class Owner
        {
            /// <summary>
            /// Only the two stop labels are stored as given. Any other text, including null,
            /// becomes the ignore label, so ToString can map the property to exactly the digits 0,
            /// 1 or 2.
            /// </summary>
            public string action_answer
            {
                get { return _action_answer; }
                set
                {
                    switch (value)
                    {
                        case "Стоп этот номер":
                        case "Стоп все":
                         _action_answer = value;
                            break;
                        default:
                       _action_answer = "Игнорировать";
                            break;

                    }
                }
            }

            /// <summary>
            /// Same three-value rule as action_answer: anything but the two stop labels is stored
            /// as the ignore label.
            /// </summary>
            public string action_reject
            {
                get { return _action_reject; }
                set
                {
                    switch (value)
                    {
                        case "Стоп этот номер":
                        case "Стоп все":
                            _action_reject = value;
                            break;
                        default:
                            _action_reject = "Игнорировать";
                            break;

                    }
                }
            }
            /// <summary>
            /// Zero-based in objects built with Owner(int); ToString writes Id + 1, so id 0 is sent
            /// as "01".
            /// </summary>
            public int Id;
            private string _Phone = "";
            /// <summary>
            /// The getter hides the number while the owner is disabled, so ToString then writes
            /// length "00" and filler. The setter accepts only 4 to 13 characters starting with
            /// '+'. A valid number also switches owner_on on. Anything else, including "", changes
            /// neither the number nor owner_on.
            /// </summary>
            public string Phone
            {
                get
                {
                    if (owner_on)
                        return _Phone;
                    else
                        return "";
                }
                set
                {
                    if ((value.Length > 3) && (value.Length <= 13) && (value.StartsWith("+")))
                    {
                        _Phone = value;
                        owner_on = true;
                    }
                }
            }

            /// <summary>
            /// Holds the length digits read from a reply; ToString recomputes the length from Phone
            /// instead of using this field.
            /// </summary>
            private byte phone_len;
            public bool call;// Обработка звонков
            public bool sms;// Обработка СМС
            public bool zone_1;// Обработка зоны 1
            public bool zone_2;// Обработка зоны 2
            public bool zone_3;// Обработка зоны 3
            public bool zone_4;// Обработка зоны 4
            public bool ext_ADC_1;// Обработка внешнего ADC 1
            public bool w_zone_1;// Обработка беспроводной зоны 1
            public bool w_zone_2;// Обработка беспроводной зоны 2
            public bool w_zone_3;// Обработка беспроводной зоны 3
            public bool w_zone_4;// Обработка беспроводной зоны 4
            public bool w_zone_5;// Обработка беспроводной зоны 5
            public bool w_zone_6;// Обработка беспроводной зоны 6
            public bool w_zone_7;// Обработка беспроводной зоны 7
            public bool w_zone_8;// Обработка беспроводной зоны 8
            public bool w_zone_9;// Обработка беспроводной зоны 9
            public bool w_zone_10;// Обработка беспроводной зоны 10
            public bool w_zone_11;// Обработка беспроводной зоны 11
            public bool w_zone_12;// Обработка беспроводной зоны 12
            /// <summary>
            /// Only the Phone setter can turn this on implicitly; turning it off is always an
            /// explicit assignment.
            /// </summary>
            public bool owner_on;// вкл/выкл владельца
            public bool turn_alarm_on;// Управление выключением и включением "турбо" режима 
            public bool turn_alarm_off;// Управление выключением и включением "турбо" режима 
            public bool set_system;// Управление постановкой и снятием системы на охрану
            public bool auto_answer;//авто ответ на вопрос "Все хорошо?"
            public bool on_off_guard;// Управление состоянием системы (пост/снят)

            public bool exit_1;
            public bool exit_2;
            public bool exit_3;
            public bool exit_4;


            /// <summary>
            /// The field initializers guarantee a valid label even when a parsed reply carries a
            /// digit other than 0, 1 or 2.
            /// </summary>
            private string _action_answer = "Игнорировать";
            // Игнорировать, Стоп+1 -можно отключать только у себя, Стоп все
            private string _action_reject = "Игнорировать";// Игнорировать, Стоп+1 -можно отключать только у себя, Стоп все
            public int call_notiffs;// Макс количество уведомлений
            public int sms_notiffs;// Макс количество уведомлений
            public bool low_sig;// Контроллер уровня сигнала- чем вы захотите владельцу - уведомлять?
            public bool no_sig;// Контроллер уровня сигнала- чем вы захотите владельцу - уведомлять?
            public bool temp;// Температура- чем вы захотите владельцу - уведомлять?
            public byte groups_no;// Пользователи с разными зонами ответственности
            public bool power; // управление состоянием системы
            public bool alarm_button;// управление состоянием системы

            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SET0", two-digit index, status digit, two-digit phone length, 12 phone
                // characters, 24 permission and zone flags, 4 exit flags, answer and reject
                // digits, 3 notification flags, three-digit group mask, and two more flags. That
                // is 59 characters in all.
                string message = "";
                message = "SET0" + (Id + 1).ToString("00");
                string tmp = "";
                // статус владельца
                message += owner_on ? "1" : "0";
                tmp = Phone;
                // Hyphens are removed before the length is taken, so "+12-34" is counted and
                // written as "+1234", length "05".
                tmp = tmp.Replace("-", "");

                // The length counts the leading '+', although the loop below starts after it.
                message += tmp.Length.ToString("00");
                if (owner_on == false)
                {
                    // A disabled owner sends twelve 'a' filler characters in place of digits.
                    for (int j = 1; j < 13; j++)
                        message += 'a';
                }
                else
                {
                    // Copies characters from index 1, after the '+', and pads with 'a' to 12. For
                    // "+1234" this writes "1234aaaaaaaa". Digits beyond the twelfth are dropped.
                    for (int j = 1; j < 13; j++)
                    {
                        if (j < tmp.Length)
                            message += tmp[j];
                        else
                            message += 'a';
                    }
                }
                // Each flag is one character, '1' or '0', written in the order the following lines
                // give.
                message += call ? "1" : "0";
                message += sms ? "1" : "0";
                message += zone_1 ? "1" : "0";
                message += zone_2 ? "1" : "0";
                message += zone_3 ? "1" : "0";
                message += zone_4 ? "1" : "0";
                message += ext_ADC_1 ? "1" : "0";
                message += w_zone_1 ? "1" : "0";
                message += w_zone_2 ? "1" : "0";
                message += w_zone_3 ? "1" : "0";
                message += w_zone_4 ? "1" : "0";
                message += w_zone_5 ? "1" : "0";
                message += w_zone_6 ? "1" : "0";
                message += w_zone_7 ? "1" : "0";
                message += w_zone_8 ? "1" : "0";
                message += w_zone_9 ? "1" : "0";
                message += w_zone_10 ? "1" : "0";
                message += w_zone_11 ? "1" : "0";
                message += w_zone_12 ? "1" : "0";
                message += turn_alarm_on ? "1" : "0";
                message += turn_alarm_off ? "1" : "0";
                message += set_system ? "1" : "0";
                message += auto_answer ? "1" : "0";
                message += on_off_guard ? "1" : "0";

                message += exit_1 ? "1" : "0";
                message += exit_2 ? "1" : "0";
                message += exit_3 ? "1" : "0";
                message += exit_4 ? "1" : "0";

                // The setter allows only three labels, so one of these three digits is always
                // appended.
                if (action_answer == "Стоп этот номер")
                    message += "1";
                else if (action_answer == "Стоп все")
                    message += "2";
                else
                    message += "0";

                if (action_reject == "Стоп этот номер")
                    message += "1";
                else if (action_reject == "Стоп все")
                    message += "2";
                else
                    message += "0";

                message += low_sig ? "1" : "0";
                message += no_sig ? "1" : "0";
                message += temp ? "1" : "0";
                // The group mask is written as three decimal digits, 000 to 255, as made by
                // GetGroupsFromString.
                message += groups_no.ToString("000");
                message += power ? "1" : "0";
                message += alarm_button ? "1" : "0";

                return message;
            }


            /// <summary>
            /// Defaults: owner disabled with no number; calls, SMS and every wired and radio zone
            /// enabled; exits and signal, temperature and power notifications off.
            /// </summary>
            public Owner(int id)
            {
                Id = id;
               // The Phone setter rejects "", so this leaves _Phone at its initializer and does
               // not touch owner_on; owner_on is then set to false below.
               Phone = "";
                phone_len = 0;
                call = true;
                sms = true;
                zone_1 = true;
                zone_2 = true;
                zone_3 = true;
                zone_4 = true;
                ext_ADC_1 = false;
                w_zone_1 = true;
                w_zone_2 = true;
                w_zone_3 = true;
                w_zone_4 = true;
                w_zone_5 = true;
                w_zone_6 = true;
                w_zone_7 = true;
                w_zone_8 = true;
                w_zone_9 = true;
                w_zone_10 = true;
                w_zone_11 = true;
                w_zone_12 = true;
                owner_on = false;
                turn_alarm_on = true;
                turn_alarm_off = true;
                set_system = true;
                auto_answer = true;
                on_off_guard = false;

                exit_1 = false;
                exit_2 = false;
                exit_3 = false;
                exit_4 = false;

                action_answer = "Игнорировать";
                action_reject = "Игнорировать";
                call_notiffs = 0;
                sms_notiffs = 0;
                low_sig = false;
                no_sig = false;
                temp = false;
                groups_no = 0;
                power = false;
                alarm_button = false;
            }
            // Разбор сообщения
            public Owner(string message)
            {
                // идентификатор владельца
                Id = int.Parse(message[5].ToString() + message[6].ToString(), CultureInfo.InvariantCulture);
                // текст
                string _phone = "";
                // статус владельца
                owner_on = Convert.ToBoolean(message[7] - '0');
                // длина номера
                phone_len = byte.Parse(message.Substring(8, 2));
                // The reply is at least 72 characters. Digits are taken from every second position
                // starting at 11, and phone_len − 1 of them follow a '+'. With phone_len 5,
                // positions 11, 13, 15 and 17 are read. A non-digit there makes int.Parse throw.
                if (phone_len > 0)
                {
                    // "+"
                    _phone = "+";
                    for (int i = 11; i < (phone_len - 1) * 2 + 11; i += 2)
                    {
                        _phone += int.Parse(message[i].ToString(), CultureInfo.InvariantCulture).ToString();
                    }
                }
                else
                {
                    _phone = "";
                }
                // Clears the rebuilt number for a disabled owner. Since the Phone setter ignores
                // "", owner_on stays false and _Phone keeps its earlier value.
                if (owner_on == false) _phone = "";
                // Must follow the owner_on assignment: a valid number here can only confirm
                // owner_on as true, never clear it.
                Phone = _phone;
                // параметры владельца
                call = Convert.ToBoolean(message[34] - '0');
                // Each flag converts its character minus '0' to bool, so '0' is false and any
                // other character, not only '1', is true.
                sms = Convert.ToBoolean(message[35] - '0');
                zone_1 = Convert.ToBoolean(message[36] - '0');
                zone_2 = Convert.ToBoolean(message[37] - '0');
                zone_3 = Convert.ToBoolean(message[38] - '0');
                zone_4 = Convert.ToBoolean(message[39] - '0');
                ext_ADC_1 = Convert.ToBoolean(message[40] - '0');
                w_zone_1 = Convert.ToBoolean(message[41] - '0');
                w_zone_2 = Convert.ToBoolean(message[42] - '0');
                w_zone_3 = Convert.ToBoolean(message[43] - '0');
                w_zone_4 = Convert.ToBoolean(message[44] - '0');
                w_zone_5 = Convert.ToBoolean(message[45] - '0');
                w_zone_6 = Convert.ToBoolean(message[46] - '0');
                w_zone_7 = Convert.ToBoolean(message[47] - '0');
                w_zone_8 = Convert.ToBoolean(message[48] - '0');
                w_zone_9 = Convert.ToBoolean(message[49] - '0');
                w_zone_10 = Convert.ToBoolean(message[50] - '0');
                w_zone_11 = Convert.ToBoolean(message[51] - '0');
                w_zone_12 = Convert.ToBoolean(message[52] - '0');
                turn_alarm_on = Convert.ToBoolean(message[53] - '0');
                turn_alarm_off = Convert.ToBoolean(message[54] - '0');
                set_system = Convert.ToBoolean(message[55] - '0');
                auto_answer = Convert.ToBoolean(message[56] - '0');
                on_off_guard = Convert.ToBoolean(message[57] - '0');

                exit_1 = Convert.ToBoolean(message[58] - '0');
                exit_2 = Convert.ToBoolean(message[59] - '0');
                exit_3 = Convert.ToBoolean(message[60] - '0');
                exit_4 = Convert.ToBoolean(message[61] - '0');

                // Position 62 feeds action_reject and position 63 feeds action_answer. A digit
                // other than 0, 1 or 2 leaves the initializer's ignore label.
                if (message[62].ToString() == "0") action_reject = "Игнорировать";
                if (message[62].ToString() == "1") action_reject = "Стоп этот номер";
                if (message[62].ToString() == "2") action_reject = "Стоп все";

                if (message[63].ToString() == "0") action_answer = "Игнорировать";
                if (message[63].ToString() == "1") action_answer = "Стоп этот номер";
                if (message[63].ToString() == "2") action_answer = "Стоп все";

                low_sig = Convert.ToBoolean(message[64] - '0');
                no_sig = Convert.ToBoolean(message[65] - '0');
                temp = Convert.ToBoolean(message[66] - '0');
                // A three-digit group value above 255 makes byte.Parse throw OverflowException and
                // aborts the whole parse.
                groups_no = byte.Parse(message.Substring(67, 3));
                power = Convert.ToBoolean(message[70] - '0');
                alarm_button = Convert.ToBoolean(message[71] - '0');

            }

            public static string RequestOwner(int Id)
            {
                // Uses the number as passed with two digits, so GetAllReadCommands' 1 becomes
                // "GET001".
                string message = "GET0" + Id.ToString("00");
                return message;
            }

            public static string Filter = "owner";
        }

        /// <summary>
        /// Все параметры собственных проводных зон
        /// </summary>
        public class WiredZone
        {
            /// <summary>
            /// The backing field starts at the closure label, so ok_value is never empty even
            /// before the constructor runs.
            /// </summary>
            private string OK_VALUE = "Замыкание";
            private string _filter_units = "msec*10";
            private string _sms_text = "";
            public int Id;
            public byte prev_value;//возможные значения 0 и 1
            public bool on_guard;// Параметр устанавливает охранный режим для зоны
            /// <summary>
            /// Empty text falls back to the closure label. Choosing the arm/disarm label also sets
            /// alarm_on_change and on_off_guard, and the change label sets alarm_on_change. The
            /// setter never clears either flag, so switching back to another label keeps them true.
            /// </summary>
            public string ok_value { get { return OK_VALUE; } set { if (value == "") OK_VALUE = "Замыкание"; else OK_VALUE = value; if (OK_VALUE == "Пост-снят") { alarm_on_change = true;on_off_guard = true;} if (OK_VALUE=="Изменение") alarm_on_change = true; } }// 0 - размыкание, 1- замыкание, 2- изменение, 3 - пост-взят, пост-снят
            public bool call;
            public bool sms;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;

            public int filter_time;
            /// <summary>
            /// An empty value falls back to "msec*10", so ToString always has a unit to map.
            /// </summary>
            public string filter_units { get { return _filter_units; } set { if (value == "") _filter_units = "msec*10"; else _filter_units = value; } }

            private int curr_filter_value;

            public bool ignore_time_is_on;
            public bool on_guard_delay_is_on;
            public byte alarm_delay_time;// В каком случае, при постановке в охрану, зона 1 не должна активировать тревогу
            public bool alarm_on_change;






            public bool on_off_guard;//Зона используется для взятия и снятия системы с охраны

            /// <summary>
            /// Text is cut to 30 characters, and sms_len always follows the stored length.
            /// </summary>
            public string sms_text { get { return _sms_text; } set { if (value.Length > 30) _sms_text = value.Substring(0, 30); else _sms_text = value; sms_len = (byte)_sms_text.Length; } }
            private byte sms_len;

            /// <summary>
            /// Set from a reply digit: 0 gives the closed label and 1 the open label. It has no
            /// initializer, so other digits leave it null in parsed objects.
            /// </summary>
            public string curr_state; // Открыт / Закрыт
            public byte groups_no;//Номера групп владельцев, к которым привязана данная зона
            public byte voice_msg;






            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SET1", one-digit index, on_guard, mode digit, five flags, three-digit
                // filter time, unit digit, delay flag, three-digit delay, ignore flag, three-digit
                // groups, three-digit voice message, two-digit encoded text length, then the
                // encoded text.
                string message = "SET1";
                int tmp = Id + 1;
                // A single digit holds indexes 1–9; Id 9 would write "10" and shift every later
                // field by one.
                message += tmp.ToString("0");
                message += on_guard ? "1" : "0";
                string splitted = "";
                splitted = ok_value;
                // Closure gives 1, open 0, change 2 and arm/disarm 3. Only these labels, or "",
                // produce a digit.
                if (splitted == "") message += "1";
                if (splitted == "Замыкание") message += "1";
                if (splitted == "Размыкание") message += "0";
                if (splitted == "Изменение") message += "2";
                if (splitted == "Пост-снят") message += "3";

                message += call ? "1" : "0";
                message += sms ? "1" : "0";
                message += on_guard_monitor ? "1" : "0";
                message += off_guard_monitor ? "1" : "0";
                message += should_be_closed ? "1" : "0";
                // filter_time is an int, so the three-digit field relies on values 0–999.
                message += (filter_time).ToString("000");
                splitted = filter_units;
                // Both "" and "msec*10" write 0, seconds writes 1 and minutes writes 2.
                if ((splitted == "") || (splitted == "msec*10"))
                    message += "0";
                if (splitted == "сек") message += "1";
                if (splitted == "мин") message += "2";
                message += on_guard_delay_is_on ? "1" : "0";
                message += alarm_delay_time.ToString("000");
                message += ignore_time_is_on ? "1" : "0";
                message += groups_no.ToString("000");
                message += voice_msg.ToString("000");

                // The length written comes from the encoder's result, not from sms_len. Decoding
                // takes a 60-character field for this 30-character limit.
                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(sms_text, 30);
                message += res.Length.ToString("00");
                message += res.ConvertedText;
                return message;
            }

            /// <summary>
            /// Defaults: closure mode, calls and SMS on, monitored while armed only, filter 30 in
            /// "msec*10" units, closed state.
            /// </summary>
            public WiredZone(int id)
            {
                Id = id;
                // Going through the setter: the closure label sets no extra flags, so
                // alarm_on_change and on_off_guard stay false as assigned below.
                ok_value = "Замыкание";
                prev_value = 0;
                on_guard = false;
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                should_be_closed = true;

                filter_time = 30;
                filter_units = "msec*10";
                curr_filter_value = 0;

                ignore_time_is_on = true;
                on_guard_delay_is_on = false;
                alarm_delay_time = 0;
                alarm_on_change = false;
                on_off_guard = false;
                sms_text = "";
                sms_len = 0;
                curr_state = "Закрыт";
                groups_no = 0;
                voice_msg = 0;
            }


            // Разбор сообщения
            public WiredZone(string message)
            {
                // The reply is at least 90 characters. The index digit at position 4 is stored as
                // it appears, with no one subtracted.
                Id = int.Parse(message[4].ToString());
                on_guard = Convert.ToBoolean(message[5] - '0');
                // An unknown mode digit keeps the initializer's closure label. The arm/disarm
                // digit, through the setter, also sets alarm_on_change and on_off_guard.
                if (message[6].ToString() == "1") ok_value = "Замыкание";
                if (message[6].ToString() == "0") ok_value = "Размыкание";
                if (message[6].ToString() == "2") ok_value = "Изменение";
                if (message[6].ToString() == "3") ok_value = "Пост-снят";
                call = Convert.ToBoolean(message[7] - '0');
                sms = Convert.ToBoolean(message[8] - '0');
                on_guard_monitor = Convert.ToBoolean(message[9] - '0');
                off_guard_monitor = Convert.ToBoolean(message[10] - '0');
                should_be_closed = Convert.ToBoolean(message[11] - '0');
                // The filter time may be 000–999 here, but the alarm delay below must be 0–255 or
                // byte.Parse throws.
                filter_time = int.Parse(message.Substring(12, 3));
                if (message[15].ToString() == "0") filter_units = "msec*10";
                if (message[15].ToString() == "1") filter_units = "сек";
                if (message[15].ToString() == "2") filter_units = "мин";
                on_guard_delay_is_on = Convert.ToBoolean(message[16] - '0');
                alarm_delay_time = byte.Parse(message.Substring(17, 3));
                ignore_time_is_on = Convert.ToBoolean(message[20] - '0');
                // Position 21 carries the current open or closed state, which ToString never
                // writes back.
                if (message[21].ToString() == "0") curr_state = "Закрыт";
                if (message[21].ToString() == "1") curr_state = "Открыт";
                groups_no = byte.Parse(message.Substring(22, 3));
                voice_msg = byte.Parse(message.Substring(25, 3));
                // Resetting the text first updates sms_len. The next line then holds the reply's
                // length only long enough for decoding.
                sms_text = "";
                sms_len = byte.Parse(message.Substring(28, 2));
                // The setter recomputes sms_len from the decoded text, so the final sms_len is the
                // decoded length, at most 30.
                sms_text = TextProcessing.DecodeSMSText(message.Substring(30, 60), sms_len);
            }

            public static string RequestZone(int Id)
            {
                // One digit, so only indexes 1–9 fit; GetAllReadCommands asks for 1–4.
                string message = "GET1" + Id.ToString("0");
                return message;
            }

            public static string Filter = "zone";
        }

        /// <summary>
        /// Все параметры беспроводных зон
        /// </summary>
        public class RadioZone
        {
            public int Id;
            private byte sms_len;
            /// <summary>
            /// Same rule as the other zones: text is cut to 30 characters, and sms_len follows it.
            /// </summary>
            public string sms_text { get { return _sms_text; } set { if (value.Length > 30) _sms_text = value.Substring(0, 30); else _sms_text = value; sms_len = (byte)_sms_text.Length; } }
            public bool on_guard;
            public bool call;
            public bool sms;
            public bool off_guard_monitor;
            public bool on_guard_monitor;
            public byte alarm_delay_time;

            public bool on_guard_delay_is_on;
            public bool ignore_time_is_on;
            public byte groups_no;
            /// <summary>
            /// Private, and assigned only by the constructors and SetCode, so it normally holds one
            /// of the twelve bytes that GetCodeString accepts.
            /// </summary>
            private byte code;
            public byte voice_msg;

            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SETw", two-digit index, five flags, three-digit delay, two flags,
                // three-digit groups, two-digit code, three-digit voice message, two-digit text
                // length, encoded text. The variable message is left empty; tmp carries the
                // result.
                string message = "";
                string tmp = "";
                string result = "SETw";
                int i = Id + 1;
                tmp = result + i.ToString("00");
                tmp += on_guard ? "1" : "0";
                tmp += call ? "1" : "0";
                tmp += sms ? "1" : "0";
                tmp += on_guard_monitor ? "1" : "0";
                tmp += off_guard_monitor ? "1" : "0";
                tmp += alarm_delay_time.ToString("000");
                tmp += on_guard_delay_is_on ? "1" : "0";
                tmp += ignore_time_is_on ? "1" : "0";
                tmp += groups_no.ToString("000");
                // The code byte is written in decimal, so 0x0c becomes "12" and 0x0f becomes "15".
                // The parser reads it back the same way.
                tmp += code.ToString("00");
                tmp += voice_msg.ToString("000");
                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(sms_text, 30);
                tmp += res.Length.ToString("00");
                tmp += res.ConvertedText;


                return tmp;
            }
            private string _sms_text = "";
            /// <summary>
            /// Turns the stored code back into a four-character string of 0s and 1s. Only the
            /// twelve bytes that SetCode assigns are listed; any other value throws.
            /// </summary>
            public string GetCodeString()
            {
                string message = "";
                switch (code)
                {
                    case 0x00:
                        message = "0000";
                        break;
                    case 0x0c:
                        message = "0011";
                        break;
                    case 0x0a:
                        message = "0101";
                        break;
                    case 0x06:
                        message = "0110";
                        break;
                    case 0x0e:
                        message = "0111";
                        break;
                    case 0x09:
                        message = "1001";
                        break;
                    case 0x05:
                        message = "1010";
                        break;
                    case 0x0d:
                        message = "1011";
                        break;
                    case 0x03:
                        message = "1100";
                        break;
                    case 0x0b:
                        message = "1101";
                        break;
                    case 0x07:
                        message = "1110";
                        break;
                    case 0x0f:
                        message = "1111";
                        break;
                    default:
                        throw new Exception("Wrong code");
                }
                return message;
            }
            /// <summary>
            /// Maps zone positions 0–11 to the code bytes; anything else throws. The same table
            /// appears in the constructor, and both must stay identical for GetCodeString to map
            /// the result back.
            /// </summary>
            public void SetCode(int zone_id)
            {
                switch (zone_id)
                {
                    case 0: code = 0x00; break;
                    case 1: code = 0x0c; break;
                    case 2: code = 0x0a; break;
                    case 3: code = 0x06; break;
                    case 4: code = 0x0e; break;
                    case 5: code = 0x09; break;
                    case 6: code = 0x05; break;
                    case 7: code = 0x0d; break;
                    case 8: code = 0x03; break;
                    case 9: code = 0x0b; break;
                    case 10: code = 0x07; break;
                    case 11: code = 0x0f; break;
                    default:
                        throw new Exception("Wrong ID for RadioZone");
                }
            }
            /// <summary>
            /// Defaults: disarmed, calls and SMS on, monitored only while armed, no delay, empty
            /// text.
            /// </summary>
            public RadioZone(int id)
            {
                Id = id;
                on_guard = false;
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;

                ignore_time_is_on = true;
                on_guard_delay_is_on = false;
                alarm_delay_time = 0;
                sms_text = "";
                sms_len = 0;
                groups_no = 0;
                voice_msg = 0;

                // Ids outside 0–11 throw here, after the other fields are set, so no object is
                // returned.
                switch (id)
                {
                    case 0: code = 0x00; break;
                    case 1: code = 0x0c; break;
                    case 2: code = 0x0a; break;
                    case 3: code = 0x06; break;
                    case 4: code = 0x0e; break;
                    case 5: code = 0x09; break;
                    case 6: code = 0x05; break;
                    case 7: code = 0x0d; break;
                    case 8: code = 0x03; break;
                    case 9: code = 0x0b; break;
                    case 10: code = 0x07; break;
                    case 11: code = 0x0f; break;
                    default:
                        throw new Exception("Wrong ID for RadioZone");
                }

            }
            // Разбор сообщения
            public RadioZone(string message)
            {
                // The reply is at least 88 characters and its layout differs from the SET layout:
                // the text comes first, at positions 8–69, and the flags follow from 70.
                Id = int.Parse(message.Substring(6, 2));
                // Same reset-then-decode order as WiredZone: the reply's length is used for
                // decoding, then the setter replaces it with the decoded length.
                sms_text = "";
                sms_len = byte.Parse(message.Substring(8, 2));
                sms_text = TextProcessing.DecodeSMSText(message.Substring(10, 60), sms_len);
                on_guard = Convert.ToBoolean(message[70] - '0');
                call = Convert.ToBoolean(message[71] - '0');
                sms = Convert.ToBoolean(message[72] - '0');
                off_guard_monitor = Convert.ToBoolean(message[73] - '0');
                on_guard_monitor = Convert.ToBoolean(message[74] - '0');
                alarm_delay_time = byte.Parse(message.Substring(75, 3));

                on_guard_delay_is_on = Convert.ToBoolean(message[78] - '0');
                ignore_time_is_on = Convert.ToBoolean(message[79] - '0');
                groups_no = byte.Parse(message.Substring(80, 3));
                // Read in decimal, as ToString wrote it. A value outside the twelve known bytes
                // makes GetCodeString throw later.
                code = byte.Parse(message.Substring(83, 2));
                voice_msg = byte.Parse(message.Substring(85, 3));
            }

            public static string RequestZone(int Id)
            {
                // Two digits, so indexes up to 99; GetAllReadCommands asks for 1–12.
                string message = "GETw" + Id.ToString("00");
                return message;
            }

            public static string Filter = "w_zone";
        }

        /// <summary>
        /// Все параметры аналоговых выходов АЦП
        /// </summary>
        public class ADCZone
        {
            public int Id;
            public bool on_guard;
            public bool sms;
            public bool call;
            public bool off_guard_monitor;
            public bool on_guard_monitor;
            public bool should_be_closed;

            public byte filter_time;
            private string FILTER_UNITS = "msec*10";
            /// <summary>
            /// Empty text falls back to "msec*10". The int constructor overrides this with seconds.
            /// </summary>
            public string filter_units { get { return FILTER_UNITS; } set { if (value == "") FILTER_UNITS = "msec*10"; else FILTER_UNITS = value; } }
            public bool ignore_time_is_on;
            public bool on_guard_delay_is_on;
            public byte alarm_delay_time;
            private float TRESHOLD = 0;
            /// <summary>
            /// Clamped to 0–16, so 20 is stored as 16 and −1 as 0. This bounds the raw value
            /// ToString computes to at most 241.
            /// </summary>
            public float treshold { get { return TRESHOLD; } set { if (value > 16) TRESHOLD = 16; else if (value < 0) TRESHOLD = 0; else TRESHOLD = value; } }

            /// <summary>
            /// Text is cut to 30 characters, and sms_len tracks the stored length.
            /// </summary>
            public string sms_text { get { return _sms_text; } set { if (value.Length > 30) _sms_text = value.Substring(0, 30); else _sms_text = value; sms_len = (byte)_sms_text.Length; } }
            private byte sms_len;
            public byte groups_no;
            public byte voice_msg;

            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SET2", one-digit index, six flags, three-digit filter time, unit digit,
                // delay flag, three-digit delay, ignore flag, three-digit raw threshold, groups,
                // voice message, two-digit text length, encoded text.
                string result = "SET2";
                int i = Id + 1;
                string message = result + i.ToString("0");
                string tmp = "";
                message += on_guard ? "1" : "0";
                message += call ? "1" : "0";
                message += sms ? "1" : "0";
                message += on_guard_monitor ? "1" : "0";
                message += off_guard_monitor ? "1" : "0";
                message += should_be_closed ? "1" : "0";
                message += filter_time.ToString("000");
                tmp = filter_units;
                if ((tmp == "") || (tmp == "msec*10"))
                    message += "0";
                if (tmp == "сек")
                    message += "1";
                if (tmp == "мин")
                    message += "2";
                message += on_guard_delay_is_on ? "1" : "0";
                message += alarm_delay_time.ToString("000");
                message += ignore_time_is_on ? "1" : "0";

                // Divides by VoltageKoefficient and lets the "000" format round. The default 3
                // becomes 45.14 and is sent as "045"; the maximum 16 becomes 240.76 and is sent as
                // "241".
                float tmp2 = (float)(treshold / VoltageKoefficient);
                message += tmp2.ToString("000");
                message += groups_no.ToString("000");
                message += voice_msg.ToString("000");

                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(sms_text, 30);
                message += res.Length.ToString("00");
                message += res.ConvertedText;

                return message;
            }
            private string _sms_text = "";
            /// <summary>
            /// Default thresholds depend on position: 3 for id 0, 4 for id 1, and 11.11 for any
            /// other id.
            /// </summary>
            public ADCZone(int id)
            {
                Id = id;
                on_guard = false;
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                should_be_closed = true;
                filter_time = 30;
                // Unlike WiredZone, the ADC default unit is seconds.
                filter_units = "сек";
                ignore_time_is_on = true;
                on_guard_delay_is_on = false;

                alarm_delay_time = 0;
                switch (id)
                {
                    case 0:
                        treshold = 3;
                        break;
                    case 1:
                        treshold = 4;
                        break;
                    default:
                        treshold = 11.11f;
                        break;
                }

                sms_text = "";
                sms_len = 0;
                groups_no = 0;
                voice_msg = 0;
                curr_voltage = 0;
            }
            // Разбор сообщения
            public ADCZone(string message)
            {
                // The reply is at least 93 characters. The index comes from position 3, and the
                // flags start at position 4.
                Id = int.Parse(message.Substring(3, 1));
                // adc_number is set only for indexes 0 and 1; any other index leaves it null.
                if (Id == 0) adc_number = "1.1";
                if (Id == 1) adc_number = "1.2";

                on_guard = Convert.ToBoolean(message[4] - '0');
                call = Convert.ToBoolean(message[5] - '0');
                sms = Convert.ToBoolean(message[6] - '0');
                on_guard_monitor = Convert.ToBoolean(message[7] - '0');
                off_guard_monitor = Convert.ToBoolean(message[8] - '0');
                should_be_closed = Convert.ToBoolean(message[9] - '0');
                filter_time = byte.Parse(message.Substring(10, 3));
                if (message[13].ToString() == "1") filter_units = "сек";
                if (message[13].ToString() == "2") filter_units = "мин";
                if (message[13].ToString() == "0") filter_units = "msec*10";
                on_guard_delay_is_on = Convert.ToBoolean(message[14] - '0');
                alarm_delay_time = byte.Parse(message.Substring(15, 3));
                ignore_time_is_on = Convert.ToBoolean(message[18] - '0');
                // The raw three-digit value is scaled back: "045" gives 45 × 0.06646 ≈ 2.99, so a
                // threshold of 3 returns slightly smaller. Raw values above 240 scale past 16 and
                // are clamped to 16.
                treshold = (float)(int.Parse(message.Substring(19, 3)) * VoltageKoefficient);
                // Same scaling as the threshold, but curr_voltage is a plain field and is not
                // clamped.
                curr_voltage = (float)(int.Parse(message.Substring(22, 3)) * VoltageKoefficient);
                groups_no = byte.Parse(message.Substring(25, 3));
                voice_msg = byte.Parse(message.Substring(28, 3));
                sms_len = byte.Parse(message.Substring(31, 2));
                // The text field is 60 characters wide, starting at position 33; the setter then
                // resets sms_len to the decoded length.
                sms_text = TextProcessing.DecodeSMSText(message.Substring(33, 60), sms_len);

            }


            /// <summary>
            /// One digit; GetAllReadCommands asks for 1 and 2.
            /// </summary>
            public static string RequestADCZone(int Id)
            {
                string message = "GET2" + Id.ToString("0");
                return message;
            }

            public static string Filter = "ADC";
            /// <summary>
            /// Converts between the float thresholds and the three-digit raw values in both
            /// directions. PowerZone holds the same value, and both copies must stay equal for
            /// round trips to agree.
            /// </summary>
            private static double VoltageKoefficient = 0.06645751633986928;
            public string adc_number;
            public float curr_voltage;

            /// <summary>
            /// Empty text is replaced by a numbered default label for id 0 or 1. For any other id,
            /// empty text leaves sms_text unchanged; non-empty text always replaces it.
            /// </summary>
            public void SetADCText(string newText, int id)
            {
                if (newText=="")
                {
                    if (id == 0)
                        sms_text = "текст 1";
                    if (id == 1)
                        sms_text = "текст 2";
                }
                else
                    sms_text = newText;
            }


        }

        /// <summary>
        /// Все параметры аналоговых выходов контроллера уровня СС
        /// </summary>
        public class SignalZone
        {
            private byte TRESHOLD = 0;
            /// <summary>
            /// Clamped to 50–113, which keeps the raw value (113 − treshold) / 2 between 0 and 31.
            /// </summary>
            public byte treshold { get { return TRESHOLD; } set { if (value < 50) TRESHOLD = 50; else if (value > 113) TRESHOLD = 113; else TRESHOLD = value; } }
            private string _filter_units = "сек";
            /// <summary>
            /// Empty text falls back to seconds.
            /// </summary>
            public string filter_units { get { return _filter_units; } set { if (value == "") _filter_units = "сек"; else _filter_units = value; } }

            public int Id;
            public bool on_guard;
            public bool call;
            public bool sms;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            public byte filter_time;
            public bool ignore_time_is_on;
            public byte groups_no;
            public byte voice_msg;
            public byte curr_signal;



            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SETs", one-digit index, on_guard, three-digit raw threshold, five
                // flags, three-digit filter time, unit digit, ignore flag, groups, voice message.
                // This record has no text field.
                string result = "SETs";
                int i = Id + 1;
                string message = result + i.ToString("0");
                message += on_guard ? "1" : "0";
                // Integer division halves the distance from 113: 97 gives 8 ("008"), and 102 gives
                // 11 / 2 = 5 ("005").
                message += ((113 - treshold) / 2).ToString("000");
                message += call ? "1" : "0";
                message += sms ? "1" : "0";
                message += on_guard_monitor ? "1" : "0";
                message += off_guard_monitor ? "1" : "0";
                message += should_be_closed ? "1" : "0";
                message += filter_time.ToString("000");
                // Only the minutes label writes '2'; every other unit, seconds included, writes
                // '1'.
                message += (filter_units == "мин" ? '2' : '1');
                message += ignore_time_is_on ? "1" : "0";
                message += groups_no.ToString("000");
                message += voice_msg.ToString("000");

                return message;
            }

            public SignalZone(int id)
            {
                Id = id;
                on_guard = false;
                // Position-based defaults: 97 for id 0, 102 for id 1, and 113 for any other id.
                switch (id)
                {
                    case 0:
                        treshold = 97;
                        break;
                    case 1:
                        treshold = 102;
                        break;
                    default:
                        treshold = 113;
                        break;
                }
                call = true;
                sms = true;
                on_guard_monitor = true;
                off_guard_monitor = false;
                should_be_closed = false;

                filter_time = 30;
                filter_units = "сек";

                ignore_time_is_on = true;


                groups_no = 0;
                voice_msg = 0;
            }
            // Разбор сообщения
            public SignalZone(string message)
            {
                // The reply is at least 28 characters; the index digit sits at position 4.
                Id = int.Parse(message.Substring(4, 1));
                on_guard = Convert.ToBoolean(message[5] - '0');
                // Reverses the halving: "008" gives 113 − 16 = 97. Odd distances lose one on a
                // round trip: 102 is sent as "005" and read back as 103. Raw values above 31 give
                // results below 50, which the setter raises to 50. Above 56 the result is
                // negative, the byte cast wraps it, and the setter clamps it to 113.
                treshold = (byte)(113 - byte.Parse(message.Substring(6, 3)) * 2);
                call = Convert.ToBoolean(message[9] - '0');
                sms = Convert.ToBoolean(message[10] - '0');
                on_guard_monitor = Convert.ToBoolean(message[11] - '0');
                off_guard_monitor = Convert.ToBoolean(message[12] - '0');
                should_be_closed = Convert.ToBoolean(message[13] - '0');
                filter_time = byte.Parse(message.Substring(14, 3));

                // Any character other than '2' reads as seconds, mirroring ToString's two-way
                // choice.
                if (message[17] == '2')
                {
                    filter_units = "мин";
                }
                else
                {
                    filter_units = "сек";
                }

                ignore_time_is_on = Convert.ToBoolean(message[18] - '0');
                // Uses the same formula as the threshold, but curr_signal is a plain field, so
                // nothing clamps it.
                curr_signal = (byte)(113 - byte.Parse(message.Substring(19, 3)) * 2);
                groups_no = byte.Parse(message.Substring(22, 3));
                voice_msg = byte.Parse(message.Substring(25, 3));
            }

            public static string RequestSignalZone(int Id)
            {
                // One digit; GetAllReadCommands asks for 1 and 2.
                string message = "GETs" + Id.ToString("0");
                return message;
            }

            public static string Filter = "sigs";
        }

        /// <summary>
        /// Все параметры аналоговых выходов датчиков температуры
        /// </summary>
        public class TempZone
        {
            private short TRESHOLD = 0;
            /// <summary>
            /// The ±127 clamp ensures that packTempValue's seven-bit magnitude holds every stored
            /// value.
            /// </summary>
            public short treshold { get { return TRESHOLD; } set { if (value < -127) TRESHOLD = -127; else if (value > 127) TRESHOLD = 127; else TRESHOLD = value; } }
            private string _filter_units = "сек";
            public string filter_units { get { return _filter_units; } set { if (value == "") _filter_units = "сек"; else _filter_units = value; } }



            public int Id;
            public bool on_guard;
            public bool sms;
            public bool call;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            public byte filter_time;
            public bool ignore_time_is_on;
            public byte groups_no;
            public byte voice_msg;
            public short curr_temp = 0;// Значение не отправляется
            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SETt", one-digit index, on_guard, packed threshold, five flags,
                // three-digit filter time, unit digit, ignore flag, groups, voice message, then
                // the packed treshold_act.
                string result = "SETt";
                int i = Id + 1;
                string message = result + i.ToString("0");
                message += on_guard ? "1" : "0";
                message += packTempValue(treshold).ToString("000");
                message += call ? "1" : "0";
                message += sms ? "1" : "0";
                message += on_guard_monitor ? "1" : "0";
                message += off_guard_monitor ? "1" : "0";
                message += should_be_closed ? "1" : "0";
                message += filter_time.ToString("000");
                // Seconds writes 1 and any other unit writes 0, while the parser reads '1' as
                // seconds and anything else as minutes.
                message += filter_units == "сек" ? "1" : "0";
                message += ignore_time_is_on ? "1" : "0";
                message += groups_no.ToString("000");
                message += voice_msg.ToString("000");
                message += packTempValue(treshold_act).ToString("000");
                return message;
            }

            public TempZone(int id)
            {
                Id = id;
                on_guard = false;
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                filter_time = 10;
                filter_units = "сек";
                should_be_closed = false;
                // Only two temperature zones exist: id 0 defaults to −5 and −3, id 1 to 25 and 23,
                // and any other id throws.
                switch (id)
                {
                    case 0:
                        treshold = -5;
                        treshold_act = -3;
                        break;
                    case 1:
                        treshold = 25;
                        treshold_act = 23;
                        break;
                    default:
                        throw new Exception("Zone ID out of range");
                }

                ignore_time_is_on = true;


                groups_no = 0;
                voice_msg = 0;
            }

            /// <summary>
            /// Sign and magnitude in one byte: bit 0x80 marks a negative value and the low seven
            /// bits hold the magnitude. −5 becomes 0x80 | 5 = 133, written "133"; 25 stays 25.
            /// </summary>
            byte packTempValue(short unpackedValue)
            {
                byte packedValue = 0;

                if (unpackedValue < 0)
                {
                    packedValue = 0x80;
                    unpackedValue *= (-1);
                }
                packedValue |= (byte)(unpackedValue & 0x7F);
            
                return packedValue;
            }

            /// <summary>
            /// Inverse of packTempValue: 133 has bit 0x80 set, so 133 &amp; 0x7F = 5 becomes −5. A
            /// byte of 128 decodes as 0.
            /// </summary>
            short unpackTempValue(byte packedValue)
            {
                short unpackedValue = 0;

                if ((packedValue & 0x80) == 0x80)
                {
                    unpackedValue = (short)(packedValue & 0x7F);
                    unpackedValue *= -1;
                }
                else
                {
                    unpackedValue = (short) (packedValue & 0x7F);
                }

                return unpackedValue;
            }

            // Разбор сообщения
            public TempZone(string message)
            {
                // The reply is at least 32 characters; the index digit sits at position 5 and the
                // flags start at 6.
                Id = int.Parse(message.Substring(5, 1));
                on_guard = Convert.ToBoolean(message[6] - '0');
                // A packed value is at most 255, so a three-digit field above that makes
                // byte.Parse throw.
                byte tmpb = byte.Parse(message.Substring(7, 3));
                treshold = unpackTempValue(tmpb);

                call = Convert.ToBoolean(message[10] - '0');
                sms = Convert.ToBoolean(message[11] - '0');
                on_guard_monitor = Convert.ToBoolean(message[12] - '0');
                off_guard_monitor = Convert.ToBoolean(message[13] - '0');
                should_be_closed = Convert.ToBoolean(message[14] - '0');
                filter_time = byte.Parse(message.Substring(15, 3));
                // Only '1' means seconds; any other character becomes minutes.
                if (message[18] == '1') filter_units = "сек";
                else filter_units = "мин";
                ignore_time_is_on = Convert.ToBoolean(message[19] - '0');
                tmpb = byte.Parse(message.Substring(20, 3));
                // The reply carries the current temperature at positions 20–22, packed the same
                // way. ToString never sends it.
                curr_temp = unpackTempValue(tmpb);

                groups_no = byte.Parse(message.Substring(23, 3));
                voice_msg = byte.Parse(message.Substring(26, 3));
                tmpb = byte.Parse(message.Substring(29, 3));
                // treshold_act is read last, from positions 29–31, and goes through its setter's
                // ±127 clamp.
                treshold_act = unpackTempValue(tmpb);
            }

            public static string RequestTempZone(int Id)
            {
                string message = "GETt" + Id.ToString("0");
                return message;
            }

            public static string Filter = "temps";

            private short TRESHOLD_ACT=0;
            /// <summary>
            /// Same ±127 clamp as treshold, for the same seven-bit packing.
            /// </summary>
            public short treshold_act { get { return TRESHOLD_ACT; } set { if (value < -127) TRESHOLD_ACT = -127; else if (value > 127) TRESHOLD_ACT = 127; else TRESHOLD_ACT = value; } }



        }

        // таблица выходов
        /// <summary>
        /// Все параметры выходных реле на электронных ключах
        /// </summary>
        public class Exit
        {
            public int Id;
            public byte groups_no;
            public bool invert;
            public bool zone_1;
            public bool zone_2;
            public bool zone_3;
            public bool zone_4;
            public bool w_zone_1;
            public bool w_zone_2;
            public bool w_zone_3;
            public bool w_zone_4;
            public bool w_zone_5;
            public bool w_zone_6;
            public bool w_zone_7;
            public bool w_zone_8;
            public bool w_zone_9;
            public bool w_zone_10;
            public bool w_zone_11;
            public bool w_zone_12;
            public bool ext_ADC_LOW;
            public bool ext_ADC_HIGH;
            public bool low_sig;
            public bool no_sig;
            public bool low_temp;
            public bool high_temp;
            public bool power_off;
            public bool power_on;
            public bool bat_low;
            public bool bat_off;
            public bool on_alarm;
            public bool off_alarm;
            public bool alarm_button;
            public bool confirm;
            private string EXIT_TIPE = "Импульс";
            /// <summary>
            /// Accepts only four labels; any other value becomes the pulse label, so ToString
            /// always finds a known label.
            /// </summary>
            public string exit_type { get { return EXIT_TIPE; } set { switch (value) { case "Импульс": EXIT_TIPE = value; break; case "Светодиод": EXIT_TIPE = value; break; case "Триггер": EXIT_TIPE = value; break; case "Включен": EXIT_TIPE = value; break; default: EXIT_TIPE = "Импульс"; break; } } } // импульс, светодиод, триггер, включен
            public byte dlitelnost_impulsa;
            public bool reley_is_on;

            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SET3", one-digit index, three-digit groups, invert flag, 12 radio-zone
                // flags, 4 wired-zone flags, then 16 event flags (ADC, signal, temperature, power,
                // battery, alarm, button, confirm), the type digit, the three-digit
                // dlitelnost_impulsa and the relay flag.
                string result = "SET3";
                int i = Id + 1;
                string message = result + i.ToString("0");
                message += groups_no.ToString("000");
                message += invert ? "1" : "0";
                message += w_zone_1 ? "1" : "0";
                message += w_zone_2 ? "1" : "0";
                message += w_zone_3 ? "1" : "0";
                message += w_zone_4 ? "1" : "0";
                message += w_zone_5 ? "1" : "0";
                message += w_zone_6 ? "1" : "0";
                message += w_zone_7 ? "1" : "0";
                message += w_zone_8 ? "1" : "0";
                message += w_zone_9 ? "1" : "0";
                message += w_zone_10 ? "1" : "0";
                message += w_zone_11 ? "1" : "0";
                message += w_zone_12 ? "1" : "0";
                message += zone_1 ? "1" : "0";
                message += zone_2 ? "1" : "0";
                message += zone_3 ? "1" : "0";
                message += zone_4 ? "1" : "0";
                message += ext_ADC_LOW ? "1" : "0";
                message += ext_ADC_HIGH ? "1" : "0";
                message += low_sig ? "1" : "0";
                message += no_sig ? "1" : "0";
                message += low_temp ? "1" : "0";
                message += high_temp ? "1" : "0";
                message += power_off ? "1" : "0";
                message += power_on ? "1" : "0";
                message += bat_low ? "1" : "0";
                message += bat_off ? "1" : "0";
                message += on_alarm ? "1" : "0";
                message += off_alarm ? "1" : "0";
                message += alarm_button ? "1" : "0";
                message += confirm ? "1" : "0";
                // Pulse writes 0, trigger writes 1, and the remaining labels (LED and on) both
                // write 2. The parser turns 2 into the on label.
                if (exit_type == "Импульс")
                {
                    message += "0";
                }
                else if (exit_type == "Триггер")
                {
                    message += "1";
                }
                else
                {
                    message += "2";
                }
                // Written as three digits, 000–255, since the field is a byte.
                message += dlitelnost_impulsa.ToString("000");
                message += reley_is_on ? "1" : "0";

                return message;
            }

            /// <summary>
            /// Defaults: every wired and radio zone drives the exit, all event triggers are off,
            /// pulse type, dlitelnost_impulsa 30.
            /// </summary>
            public Exit(int id)
            {
                Id = id;
                groups_no = 0;
                invert = false;
                zone_1 = true;
                zone_2 = true;
                zone_3 = true;
                zone_4 = true;
                w_zone_1 = true;
                w_zone_2 = true;
                w_zone_3 = true;
                w_zone_4 = true;
                w_zone_5 = true;
                w_zone_6 = true;
                w_zone_7 = true;
                w_zone_8 = true;
                w_zone_9 = true;
                w_zone_10 = true;
                w_zone_11 = true;
                w_zone_12 = true;
                ext_ADC_LOW = false;
                ext_ADC_HIGH = false;
                low_sig = false;
                no_sig = false;
                low_temp = false;
                high_temp = false;
                power_off = false;
                power_on = false;
                bat_low = false;
                bat_off = false;
                on_alarm = false;
                off_alarm = false;
                alarm_button = false;
                confirm = false;
                exit_type = "Импульс";
                dlitelnost_impulsa = 30;
                reley_is_on = false;
                
            }

            public Exit(string message)
            {
                // The reply is at least 44 characters. In the reply, wired-zone flags come at 9–12
                // and radio-zone flags at 13–24.
                Id = int.Parse(message.Substring(4, 1));
                int idtmp = Id;
                groups_no = byte.Parse(message.Substring(5, 3));
                invert = Convert.ToBoolean(message[8] - '0');
                zone_1 = Convert.ToBoolean(message[9] - '0');
                zone_2 = Convert.ToBoolean(message[10] - '0');
                zone_3 = Convert.ToBoolean(message[11] - '0');
                zone_4 = Convert.ToBoolean(message[12] - '0');
                w_zone_1 = Convert.ToBoolean(message[13] - '0');
                w_zone_2 = Convert.ToBoolean(message[14] - '0');
                w_zone_3 = Convert.ToBoolean(message[15] - '0');
                w_zone_4 = Convert.ToBoolean(message[16] - '0');
                w_zone_5 = Convert.ToBoolean(message[17] - '0');
                w_zone_6 = Convert.ToBoolean(message[18] - '0');
                w_zone_7 = Convert.ToBoolean(message[19] - '0');
                w_zone_8 = Convert.ToBoolean(message[20] - '0');
                w_zone_9 = Convert.ToBoolean(message[21] - '0');
                w_zone_10 = Convert.ToBoolean(message[22] - '0');
                w_zone_11 = Convert.ToBoolean(message[23] - '0');
                w_zone_12 = Convert.ToBoolean(message[24] - '0');
                ext_ADC_LOW = Convert.ToBoolean(message[25] - '0');
                ext_ADC_HIGH = Convert.ToBoolean(message[26] - '0');
                low_sig = Convert.ToBoolean(message[27] - '0');
                no_sig = Convert.ToBoolean(message[28] - '0');
                low_temp = Convert.ToBoolean(message[29] - '0');
                high_temp = Convert.ToBoolean(message[30] - '0');
                power_off = Convert.ToBoolean(message[31] - '0');
                power_on = Convert.ToBoolean(message[32] - '0');
                bat_low = Convert.ToBoolean(message[33] - '0');
                bat_off = Convert.ToBoolean(message[34] - '0');
                on_alarm = Convert.ToBoolean(message[35] - '0');
                off_alarm = Convert.ToBoolean(message[36] - '0');
                alarm_button = Convert.ToBoolean(message[37] - '0');
                confirm = Convert.ToBoolean(message[38] - '0');
                // A type digit other than 0, 1 or 2 leaves the initializer's pulse label.
                if (message[39] == '0') exit_type = "Импульс";
                if (message[39] == '1') exit_type = "Триггер";
                if (message[39] == '2') exit_type = "Включен";

                dlitelnost_impulsa = byte.Parse(message.Substring(40, 3));
                reley_is_on = Convert.ToBoolean(message[43] - '0');
            }
            public static string RequestExit(int Id)
            {
                // One digit; GetAllReadCommands asks for 1–4.
                string message = "GET3" + Id.ToString("0");

                return message;
            }

            public static string Filter="Exit";

        }

        /// <summary>
        /// Все параметры электронных ключей
        /// </summary>
        public class IButton
        {
            public int Id;
            public byte owner_num;
            public bool on_off_guard;
            public bool exit1;
            public bool exit2;
            public bool exit3;
            public bool exit4;
            /// <summary>
            /// Controls whether the button getter returns the stored code; the button setter
            /// changes it on every assignment.
            /// </summary>
            private bool button_on; // выключен

            /// <summary>
            /// A code passes only if it is exactly 16 characters and each pair of characters parses
            /// as a hexadecimal byte. The parsed bytes are discarded, so any parse failure, caught
            /// below, is what makes the check fail.
            /// </summary>
            private bool CheckCode(string code)
            {
                bool result = false;
                if (code.Length == 16)
                {
                    try
                    {
                        for (int i = 0; i < 16; i += 2)
                        {
                            string s = code.Substring(i, 2);
                            byte b = byte.Parse(s,
                            System.Globalization.NumberStyles.HexNumber);
                        }
                        result = true;
                    }
                    catch
                    {
                        result = false;
                    }
                }
                return result;
            }

            private string _button = "";
            /// <summary>
            /// The getter returns "" while the key is disabled. A code that fails CheckCode,
            /// including "", stores a fixed 16-character placeholder and disables the key; a valid
            /// code is stored and enables it.
            /// </summary>
            public string button { get { if (button_on) return _button; else return ""; } set { if (!CheckCode(value)) { _button = "0001020304050607"; button_on = false; } else { _button = value; button_on = true; } } }



            // Формирование сообщения
            public override string ToString()
            {
                // Layout: "SETi", two-digit index, enabled digit, 16 code characters, two-digit
                // owner_num, five flags.
                string result = "SETi";
                int i = Id + 1;
                string message = result + i.ToString("00");

                string tmp = "";
                // For a disabled key the getter returns "", so the loop below writes the same
                // placeholder sequence the setter stores.
                tmp = button;
                {
                    message += button_on ? "1" : "0";
                    if (tmp.Length == 16)
                    {
                        message += tmp;
                    }
                    else
                    {
                        for (int j = 0; j < 8; j++)
                            message += j.ToString("00");
                    }
                }
                // owner_num is written with two digits, so values up to 99 keep the layout fixed.
                message += owner_num.ToString("00");

                message += on_off_guard ? "1" : "0";
                message += exit1 ? "1" : "0";
                message += exit2 ? "1" : "0";
                message += exit3 ? "1" : "0";
                message += exit4 ? "1" : "0";



                return message;
            }

            /// <summary>
            /// Defaults: no key code, no arm or disarm control, no exits.
            /// </summary>
            public IButton(int id)
            {
                Id = id;
                button = "0001020304050607";
                on_off_guard = false;
                exit1 = false;
                exit2 = false;
                exit3 = false;
                exit4 = false;
                // Needed because the placeholder passed to the setter above is valid hex and has
                // just switched the key on.
                button_on = false;
            }
            // Разбор сообщения
            public IButton(string message)
            {
                // The reply is at least 30 characters; the two-digit index sits at positions 4–5.
                Id = int.Parse(message.Substring(4, 2));
                button_on = Convert.ToBoolean(message[6] - '0');
                // The setter has the final say. An enabled key with an invalid code ends up
                // disabled with the placeholder, and a disabled key stays disabled through the ""
                // assignment.
                if (button_on == true)
                {
                    button = message.Substring(7, 16);
                }
                else
                {
                    button = "";
                }
                // Reads two digits; Convert.ToByte throws on non-numeric text or values above 255.
                owner_num = Convert.ToByte(message.Substring(23, 2));
                on_off_guard = Convert.ToBoolean(message[25] - '0');
                exit1 = Convert.ToBoolean(message[26] - '0');
                exit2 = Convert.ToBoolean(message[27] - '0');
                exit3 = Convert.ToBoolean(message[28] - '0');
                exit4 = Convert.ToBoolean(message[29] - '0');

            }

            public static string RequestIButton(int Id)
            {
                string message = "GETi" + Id.ToString("00");

                return message;
            }


            public static string Filter = "butn";
        }

        /// <summary>
        /// Все разные параметры
        /// </summary>
        public class Others
        {
            //Счет на мтс - номер счета
            private byte money_phone_len;
            private string _money_phone;
            /// <summary>
            /// Text longer than 10 characters is cut to 10, and empty text becomes a fixed default.
            /// money_phone_len always follows the stored length.
            /// </summary>
            public string money_phone { get { return _money_phone; } set { if (value.Length > 10) _money_phone = value.Substring(0, 10); else { if (value == "") _money_phone = "*111#"; else _money_phone = value; } money_phone_len = (byte)_money_phone.Length; } }
            // Пин код сим карты!
            private string _pin_code;
            /// <summary>
            /// Underscores are stripped first. The result is cut to 5 characters if longer and
            /// replaced by "11111" if shorter, so a stored PIN is always 5 characters. "12_34"
            /// becomes "1234" and then "11111"; "123456" becomes "12345".
            /// </summary>
            public string pin_code
            {
                get
                {
                    return _pin_code;
                }
                set
                {
                    value = value.Replace("_", "");
                    if (value.Length > 5)
                        _pin_code = value.Substring(0, 5);
                    else
                    {
                        if ((value == "") || (value.Length<5))
                            _pin_code = "11111";
                        else
                            _pin_code = value;

                    }
                }
            }
            public bool moneyCheckIsOn;
            public byte moneyTreshold;
            public byte ignore_time; //x10s
            public byte on_guard_delay; //s
            public byte AP_name_len;
            private string _AP_name = "";

            /// <summary>
            /// Text longer than 50 characters is cut to 50, and empty text becomes a fixed default
            /// name. AP_name_len follows the stored length.
            /// </summary>
            public string AP_name
            {
                get
                {
                    return _AP_name;
                }
                set
                {
                    if (value.Length > 50)
                        _AP_name = value.Substring(0, 50);
                    else
                    {
                        if (value.Length == 0)
                            _AP_name = "www.ab.kyivstar.net";
                        else
                            _AP_name = value;
                    }
                    AP_name_len = (byte)_AP_name.Length;
                }
            }
            public byte sms_to_be_send;
            public byte calls_to_be_made;
            public byte call_time;
            /// <summary>
            /// The version fields, the counters below and SWType are filled only by parsing;
            /// ToString writes the three call/SMS counters but none of these.
            /// </summary>
            public byte VERSION_MAJOR;
            public byte VERSION_MINOR;
            public byte VERSION_BUILD;
            public ushort WATCHDOG_COUNTER = 0;
            public SWTypes SWType = SWTypes.Unknown;

            /// <summary>
            /// Leaves every field at its initializer: the money_phone and pin_code backing fields
            /// stay null and AP_name stays "".
            /// </summary>
            public Others(int id)
            {

            }


            // Разбор сообщения
            public Others(string message)
            {
                // The reply is at least 169 characters. The balance-request number's length is at
                // 6–7, and its 20-character field at 8–27 holds up to 10 characters of text.
                byte b = byte.Parse(message.Substring(6, 2));
                money_phone = TextProcessing.DecodeSMSText(message.Substring(8, 20), b);
                // Passes through the setter, so underscores are removed and a PIN shorter than
                // five characters becomes "11111".
                pin_code = message.Substring(28, 5);
                moneyCheckIsOn = Convert.ToBoolean(message[33] - '0');
                moneyTreshold = byte.Parse(message.Substring(34, 3));
                ignore_time = byte.Parse(message.Substring(37, 3));
                on_guard_delay = byte.Parse(message.Substring(40, 3));
                b = byte.Parse(message.Substring(43, 2));
                // The access point field is 100 characters wide for a name of up to 50, matching
                // the two-to-one width of the other text fields.
                AP_name = TextProcessing.DecodeSMSText(message.Substring(45, 100), b);


                VERSION_MAJOR = byte.Parse(message.Substring(145, 3));
                VERSION_MINOR = byte.Parse(message.Substring(148, 3));
                VERSION_BUILD = byte.Parse(message.Substring(151, 3));

                sms_to_be_send = byte.Parse(message.Substring(154, 3));
                calls_to_be_made = byte.Parse(message.Substring(157, 3));
                call_time = byte.Parse(message.Substring(160, 3));
                // Five digits: a value above 65535 makes ushort.Parse throw.
                WATCHDOG_COUNTER = ushort.Parse(message.Substring(163, 5));

                // The last character picks the SWTypes value with the same letters HWInfo uses.
                switch (message[168])
                {
                    case 'S': SWType = SWTypes.Simple; break;
                    case 'A': SWType = SWTypes.Advanced; break;
                    default: SWType = SWTypes.Unknown; break;
                }
            }

            // Формирование сообщения
            public override string ToString()
            {

                // Layout: "SET5", two-digit length and encoded number text, 5-character PIN, flag,
                // three three-digit values, two-digit length and encoded access point name, three
                // three-digit counters, then five fixed zeros.
                string message = "SET5";
                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(money_phone, 10);
                message += res.Length.ToString("00");
                message += res.ConvertedText;
                // Written without padding, so an instance whose pin_code was never assigned adds
                // nothing here and shifts the fields after it.
                message += pin_code;
                message += moneyCheckIsOn ? "1" : "0";
                message += moneyTreshold.ToString("000");
                message += ignore_time.ToString("000");
                message += on_guard_delay.ToString("000");
                res = TextProcessing.EncodeSMSText(AP_name, 50);
                message += res.Length.ToString("00");
                message += res.ConvertedText;
                message += sms_to_be_send.ToString("000");
                message += calls_to_be_made.ToString("000");
                message += call_time.ToString("000");
                message += "00000";
                return message;
            }
            public static string RequestOthers()
            {
                string message = "GET5";
                return message;
            }

            public static string Filter = "others";
        }

        /// <summary>
        /// Объект брелка сервисного/охранного
        /// </summary>
        public class Brelok
        {
            /// <summary>
            /// Each of the four group fields is a mask of the kind GetGroupsFromString builds, sent
            /// as three digits.
            /// </summary>
            public byte main_btn_groups;
            public byte secondary_btn_groups;
            public byte alarm_btn_groups;
            public byte off_btn_groups;
            private byte sms_len;
            private string _sms_text = "";
            public bool main_btn_on;
            public bool secondary_btn_on;
            public bool alarm_btn_on;
            public bool off_btn_on;
            public byte voice_msg;
            public string sms_text
            {
                get
                {
                    return _sms_text;
                }
                set
                {
                    if (value.Length > 30)
                        _sms_text = value.Substring(0, 30);
                    else
                        _sms_text = value;
                    sms_len = (byte)_sms_text.Length;
                }
            }

            public Brelok()
            {
            }

            /// <summary>
            /// Parses a single record with no index. The reply is at least 85 characters, and the
            /// 60-character text field starts at 25.
            /// </summary>
            public Brelok(string message)
            {
                main_btn_groups = Convert.ToByte(message.Substring(4, 3));
                secondary_btn_groups = Convert.ToByte(message.Substring(7, 3));
                alarm_btn_groups = Convert.ToByte(message.Substring(10, 3));
                off_btn_groups = Convert.ToByte(message.Substring(13,3));
                main_btn_on = Convert.ToBoolean(message[16] - '0');
                secondary_btn_on = Convert.ToBoolean(message[17] - '0');
                alarm_btn_on = Convert.ToBoolean(message[18] - '0');
                off_btn_on = Convert.ToBoolean(message[19] - '0');
                voice_msg = Convert.ToByte(message.Substring(20, 3));
                // Same reset-then-decode order as the zones: the reply's length drives decoding,
                // then the setter stores the decoded length.
                sms_len = byte.Parse(message.Substring(23, 2));
                sms_text = TextProcessing.DecodeSMSText(message.Substring(25, 60), sms_len);
            }

            public override string ToString()
            {

                // Layout: "SETb", four three-digit masks, four flags, three-digit voice message,
                // two-digit text length, encoded text. This is the parser's order after its
                // four-character prefix.
                string tempMessage = "SETb";
                tempMessage += main_btn_groups.ToString("000");
                tempMessage += secondary_btn_groups.ToString("000");
                tempMessage += alarm_btn_groups.ToString("000");
                tempMessage += off_btn_groups.ToString("000");
                tempMessage += main_btn_on ? "1" : "0";
                tempMessage += secondary_btn_on ? "1" : "0";
                tempMessage += alarm_btn_on ? "1" : "0";
                tempMessage += off_btn_on ? "1" : "0";
                tempMessage += voice_msg.ToString("000");
                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(sms_text, 30);
                tempMessage += res.Length.ToString("00");
                tempMessage += res.ConvertedText;
                return tempMessage;
            }

            public static string Request()
            {
                string message = "GETb";
                return message;
            }

            public static string Filter = "brel";
        }

        /// <summary>
        /// Ограничения числа уведомлений владельца
        /// </summary>
        public class OwnerNotiffs
        {
            public ushort call_notiffs; // 0 - не ограничено
            public ushort sms_notiffs; // 0 - не ограничено
            /// <summary>
            /// Zero-based like the other records; ToString writes Id + 1 with two digits.
            /// </summary>
            public int Id = 0;

            public OwnerNotiffs(int id)
            {
                Id = id;
                call_notiffs = 0;
                sms_notiffs = 0;
            }

            public OwnerNotiffs(string message)
            {
                // The SMS limit comes first in the reply, at positions 8–12, then the call limit
                // at 13–17. Values above 65535 make ushort.Parse throw.
                Id = int.Parse(message.Substring(6, 2), CultureInfo.InvariantCulture);
                sms_notiffs = ushort.Parse(message.Substring(8, 5), CultureInfo.InvariantCulture);
                call_notiffs = ushort.Parse(message.Substring(13, 5), CultureInfo.InvariantCulture);
            }

            public override string ToString()
            {
                string tmpString = "SET4";
                int i = Id + 1;
                string message = tmpString + i.ToString("00");
                // Five digits hold the full ushort range 0–65535. ToString writes the call limit
                // before the SMS limit.
                message += call_notiffs.ToString("00000");
                message += sms_notiffs.ToString("00000");

                return message;
            }

            public static string RequestOwnerNotiffs(int Id)
            {
                // Two digits; GetAllReadCommands asks for 1–10.
                string message = "GET4" + Id.ToString("00");
                return message;
            }

            public static string Filter = "notifs";
        }
        /// <summary>
        /// Все параметры зон электропитания
        /// </summary>
        public class PowerZone
        {
            public int Id;
            private byte name_len;
            private string _name = "";
            /// <summary>
            /// Names are cut to 10 characters, and name_len follows the stored length.
            /// </summary>
            public string name { get { return _name; } set { if (value.Length > 10) _name = value.Substring(0, 10); else _name = value; name_len = (byte)_name.Length; } }
            public bool on_guard;
            public bool off_guard_monitor;
            public bool on_guard_monitor;
            private string _sms_text = "";
            public string sms_text { get { return _sms_text; } set { if (value.Length > 30) _sms_text = value.Substring(0, 30); else _sms_text = value; sms_len = (byte)_sms_text.Length; } }
            private byte sms_len;
            private float _treshold_ext;
            private float _treshold_int;
            /// <summary>
            /// Only the upper bound is enforced: 20 becomes 18, and 18 is sent as raw 271. Negative
            /// values are kept as given.
            /// </summary>
            public float treshold_ext { get { return _treshold_ext; } set { if (value > 18) value = 18; _treshold_ext = value; } }
            public float treshold_int { get { return _treshold_int; } set { if (value > 18) value = 18; _treshold_int = value; } }
            public byte groups_no;
            public bool ignore_time_is_on;
            public byte voice_msg;

            public PowerZone(int id)
            {
                Id = id;
                on_guard = false;
                off_guard_monitor = false;
                on_guard_monitor = true;

                ignore_time_is_on = true;

                groups_no = 0;
                voice_msg = 0;

                // Each of the four positions has its own fixed thresholds, name and text, and any
                // other id throws. The thresholds convert to raw values 181, 196, 173/102 and
                // 166/098.
                switch (id)
                {
                    case 0:
                        treshold_ext = 12;
                        treshold_int = 12;
                        name = "Пит.выкл.";
                        sms_text = "Внешнее питание отключено";
                        break;
                    case 1:
                        treshold_ext = 13;
                        treshold_int = 13;
                        name = "Пит.вкл.";
                        sms_text = "Внешнее питание включено";
                        break;
                    case 2:
                        treshold_ext = 11.5f;
                        treshold_int = 6.8f;
                        name = "Бат.низк.";
                        sms_text = "Низкий заряд батареи";
                        break;
                    case 3:
                        treshold_ext = 11f;
                        treshold_int = 6.5f;
                        name = "Бат.разр.";
                        sms_text = "Батарея разряжена,отключение";
                        break;
                    default:
                        throw new Exception("Wrong ID for PowerZone");
                }
            }

            public override string ToString()
            {

                // Layout: "SETp", one-digit index, two-digit name length and encoded name, three
                // flags, two-digit text length and encoded text, three-digit groups, raw external
                // and internal thresholds, three-digit voice message, ignore flag.
                string tempMessage = "SETp";
                int i = Id + 1;
                tempMessage += i.ToString("0");
                TextProcessing.EncodedText res = TextProcessing.EncodeSMSText(name, 10);
                tempMessage += res.Length.ToString("00");
                tempMessage += res.ConvertedText;


                tempMessage += on_guard ? "1" : "0";
                tempMessage += off_guard_monitor ? "1" : "0";
                tempMessage += on_guard_monitor ? "1" : "0";

                res = TextProcessing.EncodeSMSText(sms_text, 30);
                tempMessage += res.Length.ToString("00");
                tempMessage += res.ConvertedText;
                tempMessage += groups_no.ToString("000");
                // Dividing by the shared factor and rounding with "000" turns 12 into 180.57, sent
                // as "181"; 6.8 becomes "102".
                float tmpval = (float)(treshold_ext / VoltageKoefficient);
                tempMessage += tmpval.ToString("000");
                tmpval = (float)(treshold_int / VoltageKoefficient);
                tempMessage += tmpval.ToString("000");
                tempMessage += voice_msg.ToString("000");
                tempMessage += ignore_time_is_on ? "1" : "0";
                return tempMessage;
            }

            public PowerZone(string message)
            {
                // The reply is at least 106 characters. The name field is 20 characters wide at
                // 8–27, the text field 60 wide at 33–92, and the raw thresholds sit at 93–98.
                Id = int.Parse(message.Substring(5, 1));
                // Clearing the name first, then decoding with the reply's length, leaves name_len
                // equal to the decoded name's length once the setter runs.
                name = "";
                name_len = byte.Parse(message.Substring(6, 2));
                name = TextProcessing.DecodeSMSText(message.Substring(8, 20), name_len);
                on_guard = Convert.ToBoolean(message[28] - '0');
                off_guard_monitor = Convert.ToBoolean(message[29] - '0');
                on_guard_monitor = Convert.ToBoolean(message[30] - '0');
                sms_text = "";
                sms_len = byte.Parse(message.Substring(31, 2));
                sms_text = TextProcessing.DecodeSMSText(message.Substring(33, 60), sms_len);
                // Raw values scale back by the same factor: "181" gives 12.03, so 12 returns
                // slightly larger. The setter caps anything above 18.
                float tmpval = (float)(int.Parse(message.Substring(93, 3)) * VoltageKoefficient);
                treshold_ext = tmpval;

                tmpval = (float)(int.Parse(message.Substring(96, 3)) * VoltageKoefficient);
                treshold_int = tmpval;

                groups_no = byte.Parse(message.Substring(99, 3));
                voice_msg = byte.Parse(message.Substring(102, 3));
                ignore_time_is_on = Convert.ToBoolean(message[105] - '0');
            }

            public static string Request(int Id)
            {
                // One digit; GetAllReadCommands asks for 1–4.
                string message = "GETp" + Id.ToString("0");
                return message;
            }
            public static string Filter = "power";
            /// <summary>
            /// Must equal ADCZone's copy, since both scale raw threshold digits the same way.
            /// </summary>
            private static double VoltageKoefficient = 0.06645751633986928;
        }
    }
}
