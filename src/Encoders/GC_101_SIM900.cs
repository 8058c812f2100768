/*
 * Builds and parses the text commands that read and write a device's configuration.
 * GetAllReadCommands assembles the list of GET requests for a configurator type. Each nested
 * settings class models one block: a static Request method forms its GET command, a constructor
 * taking a reply string decodes fields at fixed character positions, and ToString encodes the
 * fields into a SET command. Each parsing constructor starts reading its data at the index equal
 * to the length of its class's Filter string. Text fields go through TextProcessing's
 * EncodeSMSText and DecodeSMSText, and replies carry read-only values, such as current readings,
 * that SET commands omit.
 */
using System;
using System.Collections.Generic;

namespace Encoders
{
    /// <summary>
    /// Holds two public static strings, a CR LF line terminator and a vertical bar. Its only method
    /// builds the full read sequence for a configurator type.
    /// </summary>
    public class GC_101_SIM900
    {
        /// <summary>
        /// Returns the GET commands needed to read a whole configuration, in a fixed order: owners,
        /// wired zones, ADC zones (Advanced only), temperature zones, signal zones, exits, iButton
        /// keys, owner notification counters and last the single Others block. Numbers passed to
        /// the Request methods start at 1, so the first owner request is "GET001" and the first
        /// wired zone request is "GET11".
        /// </summary>
        public static List<string> GetAllReadCommands(ConfiguratorTypes type)
        {
            List<String> commands = new List<string>();

            // Advanced yields 10 + 8 + 6 + 2 + 2 + 4 + 20 + 10 + 1 = 63 commands.
            if (type == ConfiguratorTypes.Advanced)
            {
                for (int i = 1; i <= 10; i++)
                    commands.Add(Owner.RequestOwner(i));

                for (int i = 1; i <= 8; i++)
                    commands.Add(WiredZone.RequestZone(i));

                // ADC zone requests exist only in this branch; the Simple branch below emits none.
                for (int i = 1; i <= 6; i++)
                    commands.Add(ADCZone.RequestADCZone(i));

                for (int i = 1; i <= 2; i++)
                    commands.Add(TempZone.RequestTempZone(i));

                for (int i = 1; i <= 2; i++)
                    commands.Add(SignalZone.RequestSignalZone(i));

                for (int i = 1; i <= 4; i++)
                    commands.Add(Exit.RequestExit(i));

                for (int i = 1; i <= 20; i++)
                    commands.Add(IButton.RequestIButton(i));

                for (int i = 1; i <= 10; i++)
                    commands.Add(OwnerNotiffs.RequestOwnerNotiffs(i));

                commands.Add(Others.RequestOthers());
            }
            // Simple yields 10 + 6 + 2 + 2 + 1 + 20 + 10 + 1 = 52 commands: six wired zones
            // instead of eight, one exit instead of four, and no ADC zones. The two ifs are
            // independent, so any other ConfiguratorTypes value, such as Unknown, adds nothing.
            if (type == ConfiguratorTypes.Simple)
            {
                for (int i = 1; i <= 10; i++)
                    commands.Add(Owner.RequestOwner(i));

                for (int i = 1; i <= 6; i++)
                    commands.Add(WiredZone.RequestZone(i));

                for (int i = 1; i <= 2; i++)
                    commands.Add(TempZone.RequestTempZone(i));

                for (int i = 1; i <= 2; i++)
                    commands.Add(SignalZone.RequestSignalZone(i));

                for (int i = 1; i <= 1;  i++)
                    commands.Add(Exit.RequestExit(i));

                for (int i = 1; i <= 20; i++)
                    commands.Add(IButton.RequestIButton(i));

                for (int i = 1; i <= 10; i++)
                    commands.Add(OwnerNotiffs.RequestOwnerNotiffs(i));

                commands.Add(Others.RequestOthers());
            }
            // The list is empty when type matched neither branch.
            return commands;
        }

        public static string NewLine = "\r\n";
        public static string CheckSumSeparator = "|";

        /// <summary>
        /// Holds the configurator type the device reports. The request is "GETh", the reply is
        /// decoded from its fourth character, and ToString turns the type back into a
        /// five-character SET command.
        /// </summary>
        public class HWInfo
        {
            public static string Filter = "HWI";
            public ConfiguratorTypes ConfigType = ConfiguratorTypes.Unknown;

            /// <summary>
            /// Leaves ConfigType at Unknown from its initializer.
            /// </summary>
            public HWInfo()
            {
            }

            /// <summary>
            /// Reads only message[3], the first character after the three-letter Filter: 'S' gives
            /// Simple, 'A' gives Advanced, anything else Unknown. For example "HWIA" yields
            /// Advanced. A null message throws on the Length check.
            /// </summary>
            public HWInfo(string message)
            {
                ConfigType = ConfiguratorTypes.Unknown;
                
                // Messages of three characters or fewer have no type letter and keep the Unknown
                // set just above.
                if (message.Length >= 4)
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

            /// <summary>
            /// Takes no number; the string constructor decodes the reply.
            /// </summary>
            public static string RequestHWInfo()
            {
                return "GETh";
            }

            /// <summary>
            /// Encodes the type as "SETh" plus one letter, giving "SEThA", "SEThS" or "SEThU"; 'A'
            /// and 'S' are the letters the parsing constructor accepts.
            /// </summary>
            public override string ToString()
            {
                string ret = "SETh";

                switch (ConfigType)
                {
                    case ConfiguratorTypes.Advanced:
                        ret += "A";
                        break;
                    case ConfiguratorTypes.Simple:
                        ret += "S";
                        break;
                    // Unknown and any value outside the enum both encode as 'U', which the parser
                    // maps back to Unknown.
                    case ConfiguratorTypes.Unknown:
                        ret += "U";
                        break;
                    default:
                        ret += "U";
                        break;

                }

                return ret;
            }
        }

        /// <summary>
        /// One phone owner's permissions and notification options. ToString builds a SET0 command
        /// with the phone number spread over fixed character pairs, followed by single-character
        /// flags. The string constructor decodes a reply that begins with the five-character
        /// Filter, so every field there sits one index later than in the SET string.
        /// </summary>
        public class Owner
        {
            public static string Filter = "owner";
            public int Id;
            private string _Phone = "";
            /// <summary>
            /// Phone is gated by owner_on: while owner_on is false the getter returns an empty
            /// string even if _Phone holds a number, so ToString encodes a disabled owner as having
            /// no number.
            /// </summary>
            public string Phone
            {
                get
                {
                    if (!owner_on)
                        return "";
                    return _Phone;
                }

                set 
                {
                    // Only strings of 4 to 20 characters that begin with '+' are stored, and
                    // storing one also switches owner_on on. Any other value, including "", is
                    // silently ignored and leaves both _Phone and owner_on unchanged; a null value
                    // throws on Length. To clear an owner, set owner_on to false rather than
                    // assigning an empty Phone.
                    if (value.Length > 3 && value.Length <= 20 && value.StartsWith("+"))
                    {
                        _Phone = value;
                        owner_on = true;
                    }
                }
            }

            /// <summary>
            /// Only the string constructor sets this, from the two-digit length in the reply;
            /// ToString recomputes the length from Phone instead.
            /// </summary>
            public byte phone_len;
            public bool call;
            public bool sms;
            public bool zone_1;
            public bool zone_2;
            public bool zone_3;
            public bool zone_4;
            public bool zone_5;
            public bool zone_6;
            public bool zone_7;
            public bool zone_8;

            public bool ext_ADC_1_LOW;
            public bool ext_ADC_1_HIGH;
            public bool ext_ADC_2_LOW;
            public bool ext_ADC_2_HIGH;
            public bool int_ADC_LOW;
            public bool int_ADC_HIGH;
            /// <summary>
            /// Besides the Phone setter, the string constructor sets this from the reply flag that
            /// follows the phone pairs.
            /// </summary>
            public bool owner_on;
            public bool turn_alarm_on;
            public bool turn_alarm_off;
            public bool set_system;
            public bool full_access;
            public bool auto_answer;
            public bool on_off_guard;
            public bool exit_1;
            public bool exit_2;
            public bool exit_3;
            public bool exit_4;
            public byte curr_call_time;
            public byte num_of_calls;
            public byte num_of_sms;


            public string action_answer;
            public string action_reject;
            public int call_notiffs;
            public int sms_notiffs;
            public bool low_sig;
            public bool no_sig;
            public bool low_temp;
            public bool high_temp;
            public byte group_no;

            /// <summary>
            /// Default owner: no number, calls and SMS on, all eight wired zone flags on, ADC and
            /// signal alerts off, one call and one SMS. The type argument is not read.
            /// </summary>
            public Owner(int id, int type)
            {
                Id = id;
                // The setter ignores this assignment because "" is shorter than four characters.
                // The phone stays empty through _Phone's initializer and owner_on being false.
                Phone = "";
                phone_len = 0;
                call = true;
                sms = true;
                zone_1 = true;
                zone_2 = true;
                zone_3 = true;
                zone_4 = true;
                zone_5 = true;
                zone_6 = true;
                zone_7 = true;
                zone_8 = true;
                ext_ADC_1_LOW = false;
                ext_ADC_1_HIGH = false;
                ext_ADC_2_LOW = false;
                ext_ADC_2_HIGH = false;
                int_ADC_LOW = false;
                int_ADC_HIGH = false;
                owner_on = false;
                turn_alarm_on = true;
                turn_alarm_off = true;
                set_system = true;
                full_access = true;
                auto_answer = true;
                on_off_guard = false;
                exit_1 = false;
                exit_2 = false;
                exit_3 = false;
                exit_4 = false;
                curr_call_time = 0;
                num_of_calls = 1;
                num_of_sms = 1;
                // "Игнорировать" is the text the parser produces for digit 0. ToString sends 0 for
                // it and for any text other than the two stop options.
                action_answer = "Игнорировать";
                action_reject = "Игнорировать";
                call_notiffs = 0;
                sms_notiffs = 0;
                low_sig = false;
                no_sig = false;
                low_temp = false;
                high_temp = false;
                group_no = 0;
            }

            /// <summary>
            /// Builds "SET0", a two-digit owner number, a two-digit phone length, 19 two-character
            /// phone slots, a number-present flag, and then the numbered fields below in order.
            /// With group_no under 10 the result is 86 characters; a group_no of 10 or more adds a
            /// character at the end.
            /// </summary>
            public override string ToString()
            {
                string ret = "";

                // Id is zero-based here: Id 0 is sent as "01".
                ret = "SET0"+(Id+1).ToString("00");
                //телефон
                string ownerPhone = "";
                ownerPhone = Phone;
                if (ownerPhone == null)
                    ownerPhone = "";
                // Dashes are stripped before the length is taken, so "+12-34" is counted and sent
                // as the 5-character "+1234".
                ownerPhone = ownerPhone.Replace("-","");
                // The two-digit length leaves room for up to 99; the setter's 20-character cap
                // keeps it far below that.
                ret += ownerPhone.Length.ToString("00");

                int i;

                // No number: length "00", all 19 slots filled with "aa", and a trailing '0' flag.
                if (ownerPhone.Length == 0)
                {
                    for (i = 1; i<20; i++)
                    {
                        ret += 'a';
                        ret += 'a';
                    }
                    ret += '0';
                }

                else
                {
                    // Slot i carries character i of the number as '0' plus that character, and
                    // slots past the end are "aa". Because i starts at 1, the leading '+' is never
                    // sent. For "+12345" (length 6) this gives "01", "02", "03", "04", "05", then
                    // fourteen "aa" slots and the '1' flag. The setter's 20-character cap keeps
                    // every stored character after the '+' within the 19 slots.
                    for (i=1; i<20;i++)
                    {
                        if (i < ownerPhone.Length)
                        {
                            ret += '0'; 
                            ret += ownerPhone[i];
                        }
                        else
                        {
                            ret += 'a';
                            ret += 'a';
                        }
                    }
                    ret += '1'; //номер введен
                }

                //0 - turn_alarm_on
                ret += turn_alarm_on ? '1' : '0';
                //1 - turn_alarm_off
                ret += turn_alarm_off ? '1' : '0';
                //2 - set_system
                ret += set_system ? '1' : '0';
                //3 - full_access
                ret += full_access ? '1' : '0';
                //4 - call
                ret += call ? '1' : '0';
                //5 - sms
                ret += sms ? '1' : '0';
                //6 - zone_1
                ret += zone_1 ? '1' : '0';
                //7 - zone_2
                ret += zone_2 ? '1' : '0';
                //8 - zone_3
                ret += zone_3 ? '1' : '0';
                //9 - zone_4
                ret += zone_4 ? '1' : '0';
                //10 - zone_5
                ret += zone_5 ? '1' : '0';
                //11 - zone_6
                ret += zone_6 ? '1' : '0';
                //12 - zone_7
                ret += zone_7 ? '1' : '0';
                //13 - zone_8
                ret += zone_8 ? '1' : '0';
                //14 - ext_ADC_1_LOW
                ret += ext_ADC_1_LOW ? '1' : '0';
                //15 - ext_ADC_1_HIGH
                ret += ext_ADC_1_HIGH ? '1' : '0';
                //16 - ext_ADC_2_LOW
                ret += ext_ADC_2_LOW ? '1' : '0';
                //17 - ext_ADC_2_HIGH
                ret += ext_ADC_2_HIGH ? '1' : '0';
                //18 - int_ADC_LOW
                ret += int_ADC_LOW ? '1' : '0';
                //19 - int_ADC_HIGH
                ret += int_ADC_HIGH ? '1' : '0';
                //20 - action_reject
                if (action_reject == "Стоп этот номер")
                    ret += "1";
                else if (action_reject == "Стоп все")
                    ret += "2";
                else
                    ret += "0";
                //21 - action_answer
                if (action_answer == "Стоп этот номер")
                    ret += "1";
                else if (action_answer == "Стоп все")
                    ret += "2";
                else
                    ret += "0";
                //22 - num_of_sms
                ret += num_of_sms.ToString("000");
                //23 - num_of_calls
                ret += num_of_calls.ToString("000");

                //24 auto_answer
                ret += auto_answer ? '1' : '0';
                //25 on_off_guard
                ret += on_off_guard ? '1' : '0';
                //26 exit_1
                ret += exit_1 ? '1' : '0';
                //27 exit_2
                ret += exit_2 ? '1' : '0';
                //28 exit_3
                ret += exit_3 ? '1' : '0';
                //29 exit_4
                ret += exit_4 ? '1' : '0';

                //30 low_sig
                ret += low_sig ? '1' : '0';
                //31 no_sig
                ret += no_sig ? '1' : '0';
                //32 low_temp
                ret += low_temp ? '1' : '0';
                //33 high_temp
                ret += high_temp ? '1' : '0';

                //34 group_no
                ret += group_no.ToString("0");

                return ret;
            }

            /// <summary>
            /// Decodes a reply whose fields sit at fixed indices: a two-digit owner number at 5, a
            /// two-digit phone length at 7, phone slots from 9 with the digit in the second
            /// character of each pair, the owner_on flag at 47, then flags and counters up to
            /// group_no at 86. A shorter message throws IndexOutOfRangeException or
            /// ArgumentOutOfRangeException, and non-digit text in a numeric field throws
            /// FormatException.
            /// </summary>
            public Owner(string message)
            {
                // The owner number is taken as sent, without the +1 that ToString adds.
                Id = Int32.Parse("" + message[5] + message[6]);

                string ownerPhone = "";

                // The length counts the '+' that the slots do not carry, so the loop below reads
                // phone_len - 1 digits.
                phone_len = System.Convert.ToByte(message.Substring(7,2));

                if (phone_len > 0)
                {
                    ownerPhone = "+";
                    // Reads the character at every even index from 10. For phone_len 6 it visits
                    // 10, 12, 14, 16 and 18 and rebuilds "+" followed by five digits. Int32.Parse
                    // of each single character throws on the "aa" filler, so a length larger than
                    // the filled slots throws here.
                    for (int i = 10; i < (phone_len - 1) * 2 + 10; i += 2)
                        ownerPhone += Int32.Parse(message[i].ToString());
                }
                else
                    ownerPhone = "";

                // Any character other than '0' gives true, since Convert.ToBoolean of a nonzero
                // difference is true. The same holds for every flag decoded this way below.
                owner_on = Convert.ToBoolean(message[47] - '0');

                if (!owner_on)
                    ownerPhone = "";

                // Assigned after owner_on is read, so a disabled owner ends with an empty number.
                // The setter accepts the rebuilt number only if it has 4 to 20 characters;
                // otherwise _Phone stays at its empty initial value.
                Phone = ownerPhone;

                //0 - turn_alarm_on
                turn_alarm_on = Convert.ToBoolean(message[48] - '0');
                //1 - turn_alarm_off
                turn_alarm_off = Convert.ToBoolean(message[49] - '0');
                //2 - set_system
                set_system = Convert.ToBoolean(message[50] - '0');
                //3 - full_access
                full_access = Convert.ToBoolean(message[51] - '0');
                //4 - call
                call = Convert.ToBoolean(message[52] - '0');
                //5 - sms
                sms = Convert.ToBoolean(message[53] - '0');
                //6 - zone_1
                zone_1 = Convert.ToBoolean(message[54] - '0');
                //7 - zone_2
                zone_2 = Convert.ToBoolean(message[55] - '0');
                //8 - zone_3
                zone_3 = Convert.ToBoolean(message[56] - '0');
                //9 - zone_4
                zone_4 = Convert.ToBoolean(message[57] - '0');
                //10 - zone_5
                zone_5 = Convert.ToBoolean(message[58] - '0');
                //11 - zone_6
                zone_6 = Convert.ToBoolean(message[59] - '0');
                //12 - zone_7
                zone_7 = Convert.ToBoolean(message[60] - '0');
                //13 - zone_8
                zone_8 = Convert.ToBoolean(message[61] - '0');
                //14 - ext_ADC_1_LOW
                ext_ADC_1_LOW = Convert.ToBoolean(message[62] - '0');
                //15 - ext_ADC_1_HIGH
                ext_ADC_1_HIGH = Convert.ToBoolean(message[63] - '0');
                //16 - ext_ADC_2_LOW
                ext_ADC_2_LOW = Convert.ToBoolean(message[64] - '0');
                //17 - ext_ADC_2_HIGH
                ext_ADC_2_HIGH = Convert.ToBoolean(message[65] - '0');
                //18 - int_ADC_LOW
                int_ADC_LOW = Convert.ToBoolean(message[66] - '0');
                //19 - int_ADC_HIGH
                int_ADC_HIGH = Convert.ToBoolean(message[67] - '0');
                //20 - action_reject
                if (message[68].ToString() == "0")
                    action_reject = "Игнорировать";
                // Digits 0, 1 and 2 map back to the three texts ToString encodes. Any other
                // character leaves action_reject unset, which is null in an instance built by this
                // constructor; the same applies to action_answer below.
                if (message[68].ToString() == "1")
                    action_reject = "Стоп этот номер";
                if (message[68].ToString() == "2")
                    action_reject = "Стоп все";
                //21 - action_answer
                if (message[69].ToString() == "0")
                    action_answer = "Игнорировать";
                if (message[69].ToString() == "1")
                    action_answer = "Стоп этот номер";
                if (message[69].ToString() == "2")
                    action_answer = "Стоп все";
                //22 - num_of_sms
                num_of_sms = Byte.Parse(message.Substring(70, 3));
                //23 - num_of_calls
                num_of_calls = Byte.Parse(message.Substring(73, 3));

                //24 auto_answer
                auto_answer = Convert.ToBoolean(message[76] - '0');
                //25 on_off_guard
                on_off_guard = Convert.ToBoolean(message[77] - '0');
                //26 exit_1
                exit_1 = Convert.ToBoolean(message[78] - '0');
                //27 exit_2
                exit_2 = Convert.ToBoolean(message[79] - '0');
                //28 exit_3
                exit_3 = Convert.ToBoolean(message[80] - '0');
                //29 exit_4
                exit_4 = Convert.ToBoolean(message[81] - '0');

                //30 low_sig
                low_sig = Convert.ToBoolean(message[82] - '0');
                //31 no_sig
                no_sig = Convert.ToBoolean(message[83] - '0');
                //32 low_temp
                low_temp = Convert.ToBoolean(message[84] - '0');
                //33 high_temp
                high_temp = Convert.ToBoolean(message[85] - '0');

                //34 group_no
                group_no = Byte.Parse(message[86].ToString());

            }

            /// <summary>
            /// Pads the owner number to two digits: RequestOwner(3) gives "GET003". The number is
            /// sent unchanged, unlike ToString's Id + 1.
            /// </summary>
            public static string RequestOwner(int Id)
            {
                string ret = "GET0" + Id.ToString("00");
                return ret;
            }
        }

        /// <summary>
        /// One wired input zone. ToString writes "SET1", a one-digit zone number, the encoded name
        /// and the settings. The string constructor reads a reply that follows the four-character
        /// Filter, uses a different field order, and includes curr_state and time_to_wait, which
        /// ToString does not send.
        /// </summary>
        public class WiredZone
        {
            public static string Filter = "zone";
            public int Id;

            /// <summary>
            /// Names are cut to 10 characters, and each assignment also sets name_len from the
            /// stored length. For example, "Front door hall" is stored as "Front door" with
            /// name_len 10. A null value throws.
            /// </summary>
            public string name 
            { 
                get { return _name; }
                set 
                {
                    if (value.Length > 10)
                        _name = value.Substring(0, 10);
                    else
                        _name = value;
                    name_len = (byte)_name.Length;
                }
            }

            public byte prev_value;
            public bool on_guard;

            /// <summary>
            /// An empty assignment falls back to "Замыкание", and any other text is stored as
            /// given. ToString emits a digit only for "Замыкание", "Размыкание", "Изменение" and
            /// "Пост-снят", so callers must use one of those four.
            /// </summary>
            public string ok_value 
            {
                get { return OK_VALUE; }
                set
                {
                    if (value == "")
                        OK_VALUE = "Замыкание";
                    else
                        OK_VALUE = value;
                }
            }

            /// <summary>
            /// Empty input becomes "Короткий". Storing "Без звонка" also clears call, but no value
            /// sets call back to true, so code that switches away from "Без звонка" must re-enable
            /// call itself, as the string constructor does before it chooses the type.
            /// </summary>
            public string call_type
            {
                get { return CALL_TYPE; }
                set
                {
                    if (value == "")
                        CALL_TYPE = "Короткий";
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }

                }
            }

            public bool sms;
            public bool call;
            public bool off_guard_monitor;
            public bool on_guard_monitor;
            public int time_offset_alarm;
            public bool alarm_on_change;
            public bool should_be_closed;
            public bool on_off_guard;
            /// <summary>
            /// Empty input becomes "msec*10". ToString encodes "msec*10" as 2, "мин" as 1 and "сек"
            /// as 0, and produces no digit for any other text.
            /// </summary>
            public string msec
            {
                get { return MSEC; }
                set
                {
                    if (value == "")
                        MSEC = "msec*10";
                    else 
                        MSEC = value;
                }
            }
            public int curr_timer_value;
            /// <summary>
            /// Same truncation rule as name, with a 30-character limit, and each assignment updates
            /// sms_len.
            /// </summary>
            public string sms_text 
            {
                get { return _sms_text; }
                set
                {
                    if (value.Length > 30)
                        _sms_text = value.Substring(0, 30);
                    else
                        _sms_text = value;
                    sms_len = (byte)_sms_text.Length;
                }
            }
            public byte name_len;
            public byte sms_len;
            public bool time_offset_guard;
            public byte time_offset_notification;
            public bool ignore_time_is_on;
            /// <summary>
            /// Filled only by the string constructor from the reply's state digit; ToString does
            /// not send it.
            /// </summary>
            public string curr_state;
            public byte time_to_wait;
            public byte group_no;


            /// <summary>
            /// These backing fields start at the same values the setters use for empty input; _name
            /// and _sms_text start empty.
            /// </summary>
            private string OK_VALUE = "Замыкание";
            private string _name = "";
            private string CALL_TYPE = "Короткий";
            private string MSEC = "msec*10";
            private string _sms_text = "";


            /// <summary>
            /// Default zone: long call with SMS, monitored while on guard, time_offset_alarm 30
            /// with msec "msec*10", expected closed, and curr_state "Открыт". The type argument is
            /// not read.
            /// </summary>
            public WiredZone(int id, int type)
            {
                Id = id;
                name = "";
                name_len = 0;
                ok_value = "Замыкание";
                prev_value = 0;
                on_guard = false;
                // The default here is "Длинный", while the setter's fallback for empty input is
                // "Короткий".
                call_type = "Длинный";
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                time_offset_alarm = 30;
                alarm_on_change = false;
                should_be_closed = true;
                on_off_guard = false;
                msec = "msec*10";
                curr_timer_value = 0;
                sms_text = "";
                sms_len = 0;
                time_offset_guard = false;
                time_offset_notification = 0;
                ignore_time_is_on = true;
                curr_state = "Открыт";
                time_to_wait = 0;
                group_no = 0;
          }

            /// <summary>
            /// Layout: "SET1", Id + 1 as one digit, the two-digit encoded name length and the
            /// encoded name, on_guard, the ok_value digit, a long-call flag, call, sms,
            /// on_guard_monitor, off_guard_monitor, should_be_closed, the three-digit
            /// time_offset_alarm, the msec digit, time_offset_guard, the three-digit
            /// time_offset_notification, ignore_time_is_on, group_no, and then the encoded SMS
            /// length and text. A time_offset_alarm of 1000 or more takes more than three digits.
            /// </summary>
            public override string ToString()
            {
                string ret = "SET1";
                // One digit covers Id 0 to 8; Id 9 would produce "10" and shift every later field.
                ret += (Id + 1).ToString("0");

                // EncodeSMSText receives 10 as its limit, matching the name setter's cap. Its
                // Length, not name_len, is what goes into the command.
                TextProcessing.EncodedText encoded = TextProcessing.EncodeSMSText(name, 10);
                //имя длина + имя в Unicode
                ret += encoded.Length.ToString("00");
                ret += encoded.ConvertedText;
                //0 - on_guard
                ret += on_guard ? '1' : '0';
                //1 - ok_value
                string _okValue = "";
                // Maps the closing condition to a digit: "Размыкание" 0, "Замыкание" or empty 1,
                // "Изменение" 2, "Пост-снят" 3. These are the codes the string constructor decodes
                // from index 28.
                _okValue = ok_value;
                if (_okValue == "")
                    ret += '1';
                if (_okValue == "Замыкание")
                    ret += '1';
                if (_okValue == "Размыкание")
                    ret += '0';
                if (_okValue == "Изменение")
                    ret += '2';
                if (_okValue == "Пост-снят")
                    ret += '3';
                //2 - call_type
                ret += call_type == "Длинный" ? '1' : '0';
                //3 - call
                ret += call ? '1' : '0';
                //4 - sms
                ret += sms ? '1' : '0';
                //5 - on_guard_monitor
                ret += on_guard_monitor ? '1' : '0';
                //6 - off_guard_monitor
                ret += off_guard_monitor ? '1' : '0';
                //7 - should_be_closed
                ret += should_be_closed ? '1' : '0';
                //8 - time_offset_alarm
                ret += time_offset_alarm.ToString("000");
                //11 - msec
                string x = "";
                x = msec;
                // msec digit: empty or "msec*10" 2, "мин" 1, "сек" 0, mirroring the reply decoding
                // at index 38.
                if (x == "" || x == "msec*10")
                    ret += '2';
                if (x == "мин")
                    ret += '1';
                if (x == "сек")
                    ret += '0';
                //12 - time_offset_guard
                ret += time_offset_guard ? '1' : '0';
                //13 - time_offset_notification
                ret += time_offset_notification.ToString("000");
                //14 - ignore_time_is_on
                ret += ignore_time_is_on ? '1' : '0';
               
                //15 - group_no
                ret += group_no.ToString("0");
                //sms-текст длина + сам текст 
                encoded = TextProcessing.EncodeSMSText(sms_text, 30);
                // The SMS text uses a limit of 30, matching the sms_text setter. Both length
                // prefixes come from the encoder's result.
                ret += encoded.Length.ToString("00");
                ret += encoded.ConvertedText;

                return ret;
            }

            /// <summary>
            /// Reply layout after the four-character Filter: zone digit 4, name length 5-6 and a
            /// 20-character name area from 7, on_guard 27, ok_value 28, call type 29, call-enabled
            /// 30, sms 31, monitors 32-33, should_be_closed 34, alarm delay 35-37, unit 38,
            /// time_offset_guard 39, notification delay 40-42, ignore flag 43, current state 44,
            /// SMS length 45-46, a 60-character SMS area from 47, time_to_wait 107-109 and group_no
            /// 110. The message must hold at least 111 characters.
            /// </summary>
            public WiredZone(string message)
            {
                // The zone digit is stored as received, without subtracting the 1 that ToString
                // adds.
                Id = Int32.Parse(message[4].ToString());
                on_guard = Convert.ToBoolean(message[27] - '0');
                if (message[28].ToString() == "1")
                    ok_value = "Замыкание";
                if (message[28].ToString() == "0")
                    ok_value = "Размыкание";
                if (message[28].ToString() == "2")
                    ok_value = "Изменение";
                if (message[28].ToString() == "3")
                    ok_value = "Пост-снят";
                // call is set to true first because the call_type setter can only clear it. A '0'
                // at index 30 then sets call_type to "Без звонка" and call to false, whatever
                // index 29 held.
                call = true;
                if (message[29].ToString() == "1")
                    call_type = "Длинный";
                if (message[29].ToString() == "0")
                    call_type = "Короткий";
                if (message[30].ToString() == "0")
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms=Convert.ToBoolean(message[31]-'0');
                on_guard_monitor=Convert.ToBoolean(message[32]-'0');
                off_guard_monitor=Convert.ToBoolean(message[33]-'0');
                should_be_closed = Convert.ToBoolean(message[34] - '0');
                // Parsed as Int32, so up to 999 fits; ToString writes it back with at least three
                // digits.
                time_offset_alarm = Int32.Parse(message.Substring(35, 3));
                if (message[38].ToString() =="0")
                    msec = "сек";
                if (message[38].ToString() == "1")
                    msec = "мин";
                if (message[38].ToString() == "2")
                    msec = "msec*10";
                time_offset_guard = Convert.ToBoolean(message[39] - '0');
                // Byte.Parse throws OverflowException for a three-digit value above 255.
                time_offset_notification = Byte.Parse(message.Substring(40, 3));
                ignore_time_is_on = Convert.ToBoolean(message[43] - '0');
                // Only 0 and 1 are mapped; any other character leaves curr_state null.
                if(message[44].ToString()=="0")
                     curr_state = "Закрыт";
                if (message[44].ToString() == "1")
                    curr_state = "Открыт";


                // name_len is then set from the reply, overwriting the value the setter derived
                // from "". The decoded name passes through the setter once more, which cuts it to
                // 10 characters and recomputes name_len from the decoded text.
                name = "";
                name_len = Byte.Parse(message.Substring(5, 2));
                name = TextProcessing.DecodeSMSText(message.Substring(7, 20), name_len);
                sms_text = "";
                sms_len = Byte.Parse(message.Substring(45, 2));
                // The SMS area is 60 characters for at most 30 decoded characters, twice the
                // limit, just as the name area is 20 for 10. The setter recomputes sms_len after
                // decoding.
                sms_text = TextProcessing.DecodeSMSText(message.Substring(47, 60), sms_len);
                // time_to_wait is decoded here but ToString does not write it.
                time_to_wait = Byte.Parse(message.Substring(107, 3));
                group_no = Byte.Parse(message[110].ToString());

            }

            /// <summary>
            /// One-digit zone number: RequestZone(1) gives "GET11".
            /// </summary>
            public static string RequestZone(int Id)
            {
                string ret = "GET1" + Id.ToString("0");

                return ret;
            }
        }

        /// <summary>
        /// An analog input zone with a threshold. ToString writes "SET2" with the threshold
        /// converted to a raw three-digit value by dividing by VoltageKoefficient. The string
        /// constructor reads a reply after the three-character Filter and multiplies the raw
        /// threshold and the current reading by the same factor.
        /// </summary>
        public class ADCZone
        {
            public static string Filter = "ADC";
            public int Id;

            public string name
            {
                get { return _name; }
                set
                {
                    if (value.Length > 10)
                        _name = value.Substring(0, 10);
                    else
                        _name = value;
                    name_len = (byte)_name.Length;
                }
            }

            public bool on_guard;

            public string call_type
            {
                get { return CALL_TYPE; }
                set
                {
                    if (value == "")
                        CALL_TYPE = "Короткий";
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }
                    
                }
            }

            public bool sms;
            public bool call;
            public bool off_guard_monitor;
            public bool on_guard_monitor;
            public int time_offset_alarm;
            public bool should_be_closed;
            /// <summary>
            /// Values are clamped to 0..16, so 20 is stored as 16 and -1 as 0. 16 divided by
            /// VoltageKoefficient is about 240.75, so the raw value ToString sends stays within
            /// three digits.
            /// </summary>
            public float treshold 
            { 
                get { return TRESHOLD;}
                set 
                {
                    if (value > 16)
                        TRESHOLD = 16;
                    else if (value < 0)
                        TRESHOLD = 0;
                    else
                        TRESHOLD = value;
                }
            }
            public bool banned;
            public string msec
            {
                get { return MSEC; }
                set
                {
                    if (value == "")
                        MSEC = "msec*10";
                    else
                        MSEC = value;
                }
            }

            public int curr_timer_value;
            /// <summary>
            /// Unlike in WiredZone, sms_text and sms_len are plain fields here. Nothing truncates
            /// sms_text or updates sms_len on assignment, so sms_len reflects only the last parsed
            /// reply; ToString takes the length from the encoder instead.
            /// </summary>
            public string sms_text;
            public byte name_len;
            public byte sms_len;
            public bool time_offset_guard;
            public byte time_offset_notification;
            public bool ignore_time_is_on;
            public float curr_voltage;
            public byte time_to_wait;
            public byte group_no;

            /// <summary>
            /// A display label: the string constructor maps Id 0-5 to "1.1" through "3.2", and the
            /// other constructor sets "5.5".
            /// </summary>
            public string adc_number;
            public bool alarm_delay_on;

            private string _name;
            private string CALL_TYPE = "Короткий";
            private float TRESHOLD = 0;
            private string MSEC = "msec*10";

            //корректирующий коэффициент
            private static double VoltageKoefficient = 0.06645751633986928;


            /// <summary>
            /// Default zone: long call with SMS, alarm delay 10 with msec "сек", expected closed,
            /// alarm_delay_on off.
            /// </summary>
            public ADCZone(int id, int type)
            {
                Id = id;
                name = "";
                name_len = 0;
                on_guard = false;
                call_type = "Длинный";
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                time_offset_alarm = 10;
                should_be_closed = true;
                msec = "сек";
                curr_timer_value = 0;
                
                // Type 1 picks a threshold per input, from 3 for id 0 up to 10 for id 5, and 11.11
                // for any other id. Every other type uses 2.22.
                if (type == 1)
                {
                    switch (id)
                {
                    case 0:
                        treshold = 3;
                        break;
                    case 1:
                        treshold = 4;
                        break;
                    case 2:
                        treshold = 6;
                        break;
                    case 3:
                        treshold = 7;
                        break;                    
                    case 4:
                        treshold = 9;
                        break;
                    case 5:
                        treshold = 10;
                        break;
                    default:
                        treshold = 11.11F;
                        break;
                }
                }
                else
                    treshold = 2.22F;
                
                sms_text = "";
                sms_len = 0;
                time_offset_guard = false;
                time_offset_notification = 0;
                ignore_time_is_on = true;
                time_to_wait = 0;
                curr_voltage = 0;
                group_no = 0;

                adc_number = "5.5";
                alarm_delay_on = false;

                
            }

             /// <summary>
             /// Layout: "SET2", Id + 1, the encoded name length and name, on_guard, two call_type
             /// characters, sms, on_guard_monitor, off_guard_monitor, should_be_closed, the
             /// three-digit alarm delay, the unit digit, time_offset_guard, the three-digit
             /// notification delay, ignore_time_is_on, the two-digit encoded SMS length, the
             /// three-digit raw threshold, group_no, and last the encoded SMS text. The call field
             /// is not written; the second call_type character carries whether calls are made.
             /// </summary>
             public override string ToString()
            {

                string ret = "SET2";

                ret += (Id + 1).ToString("0");
                TextProcessing.EncodedText encoded = TextProcessing.EncodeSMSText(name, 10);

                //имя длина + имя в Unicode
                ret += encoded.Length.ToString("00");
                ret += encoded.ConvertedText;
                //0 - on_guard
                ret += on_guard ? '1' : '0';
                //1 - call_type
                string cTypeStr = "";
                cTypeStr = call_type;
                // call_type takes two characters: the first is 1 only for "Длинный", and the
                // second is 0 only for "Без звонка". So "Длинный" encodes as "11", "Короткий" as
                // "01" and "Без звонка" as "00".
                ret += cTypeStr == "Длинный" ? '1' : '0';
                ret += cTypeStr == "Без звонка" ? '0' : '1';
                //3 - call
                ret += sms ? '1' : '0';
                //4 - sms
                ret += on_guard_monitor ? '1' : '0';
                //5 - on_guard_monitor
                ret += off_guard_monitor ? '1' : '0';
                //6 - off_guard_monitor
                ret += should_be_closed ? '1' : '0';
                //7 - should_be_closed
                ret += time_offset_alarm.ToString("000");
                //8 - time_offset_alarm
                string mSecStr = "";
                mSecStr = msec;
                if (mSecStr == "" || mSecStr == "msec*10")
                    ret += '2';
                if (mSecStr == "мин")
                    ret += '1';
                if (mSecStr == "сек")
                    ret += '0';
                //13 - msec
                ret += time_offset_guard ? '1' : '0';
                //14 - time_offset_guard
                ret += time_offset_notification.ToString("000");
                //15 - time_offset_notification
                ret += ignore_time_is_on ? '1' : '0';
                //16 - ignore_time_is_on

                encoded = TextProcessing.EncodeSMSText(sms_text, 30);
                //sms-текст длина + сам текст 
                ret += encoded.Length.ToString("00");

                // The threshold is divided by VoltageKoefficient and formatted without decimals,
                // which rounds it. A threshold of 3 gives about 45.14 and is sent as "045"; the
                // cap of 16 gives about 240.75 and is sent as "241".
                float ttr = (float)(treshold / VoltageKoefficient);
                ret += ttr.ToString("000");

                ret += group_no.ToString("0");

                // The SMS length was written earlier, before the threshold and group, and the text
                // itself ends the string.
                ret += encoded.ConvertedText;

                return ret;
            }

            /// <summary>
            /// Reply layout after the three-character Filter: Id 3, name length 4-5 and a
            /// 20-character name area from 6, on_guard 26, call type 27, call-enabled 28, sms 29,
            /// monitors 30-31, should_be_closed 32, alarm delay 33-35, unit 36, time_offset_guard
            /// 37, notification delay 38-40, ignore flag 41, SMS length 42-43, raw threshold 44-46,
            /// raw current reading 47-49, a 60-character SMS area from 50, time_to_wait 110-112 and
            /// group_no 113.
            /// </summary>
            public ADCZone(string message)
            {
                Id = Int32.Parse(message.Substring(3, 1));
                // Only Id 0 to 5 get a label; any other Id leaves adc_number null.
                if (Id == 0) adc_number = "1.1";
                if (Id == 1) adc_number = "1.2";
                if (Id == 2) adc_number = "2.1";
                if (Id == 3) adc_number = "2.2";
                if (Id == 4) adc_number = "3.1";
                if (Id == 5) adc_number = "3.2";
                
                name = "";
                name_len = Byte.Parse(message.Substring(4, 2));
                name = TextProcessing.DecodeSMSText(message.Substring(6, 20),name_len);
                


                on_guard = Convert.ToBoolean(message[26] - '0');
                if (message[27].ToString() == "1")
                    call_type = "Длинный";
                if (message[27].ToString() == "0")
                    call_type = "Короткий";
                // A '0' at index 28 overrides the type read from index 27, because this test comes
                // last.
                if (message [28].ToString() == "0")
                    call_type = "Без звонка";

                sms = Convert.ToBoolean(message[29] - '0');
                on_guard_monitor = Convert.ToBoolean(message[30] - '0');
                off_guard_monitor = Convert.ToBoolean(message[31] - '0');
                should_be_closed = Convert.ToBoolean(message[32] - '0');
                time_offset_alarm = Int32.Parse(message.Substring(33, 3));
                if (message[36].ToString() == "0")
                    msec = "сек";
                if (message[36].ToString() == "1")
                    msec = "мин";
                if (message[36].ToString() == "2")
                    msec = "msec*10";
                time_offset_guard = Convert.ToBoolean(message[37] - '0');
                time_offset_notification = Byte.Parse(message.Substring(38, 3));
                // alarm_delay_on is derived rather than sent: any notification delay above zero
                // turns it on, and "000" leaves it false.
                alarm_delay_on = false;
                if (time_offset_notification > 0)
                    alarm_delay_on = true;
                ignore_time_is_on = Convert.ToBoolean(message[41] - '0');
                sms_len = Byte.Parse(message.Substring(42, 2));
                // Raw values are scaled back by the same factor, so the round trip is not exact: 3
                // goes out as 45 and comes back as 45 × 0.0664575… ≈ 2.99. The setter clamps the
                // result, so raw values of 241 or more come back as 16.
                treshold = (float)(Int32.Parse(message.Substring(44, 3)) * VoltageKoefficient);
                // curr_voltage uses the same factor but skips the clamp, so it can exceed 16; raw
                // 999 gives about 66.39.
                curr_voltage = (float)(Int32.Parse(message.Substring(47, 3)) * VoltageKoefficient);
                sms_text = TextProcessing.DecodeSMSText(message.Substring(50, 60),sms_len);
                time_to_wait = Byte.Parse(message.Substring(110, 3));
                group_no = Byte.Parse(message[113].ToString());
            }

            /// <summary>
            /// RequestADCZone(1) gives "GET21".
            /// </summary>
            public static string RequestADCZone(int Id)
            {
                string ret = "GET2" + Id.ToString("0");

                return ret;
            }

            /// <summary>
            /// Empty input is replaced by a numbered placeholder for ids 0-5 ("имя 1" for id 0),
            /// and an empty name with any other id leaves name unchanged. Non-empty names go
            /// through the setter and are cut to 10 characters. The id argument is separate from
            /// this zone's Id.
            /// </summary>
            public void SetADCName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0)
                        name = "имя 1";
                    if (id == 1)
                        name = "имя 2";
                    if (id == 2)
                        name = "имя 3";
                    if (id == 3)
                        name = "имя 4";
                    if (id == 4)
                        name = "имя 5";
                    if (id == 5)
                        name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }
             /// <summary>
             /// Same pattern as SetADCName with "текст N" placeholders. Here sms_text is a plain
             /// field, so the text is stored in full and sms_len is not updated.
             /// </summary>
             public void SetADCText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0)
                        sms_text = "текст 1";
                    if (id == 1)
                        sms_text = "текст 2";
                    if (id == 2)
                        sms_text = "текст 3";
                    if (id == 3)
                        sms_text = "текст 4";
                    if (id == 4)
                        sms_text = "текст 5";
                    if (id == 5)
                        sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }

        }

        /// <summary>
        /// A signal-level zone. ToString sends the threshold as (113 - treshold) / 2 in three
        /// digits. The string constructor rebuilds both the threshold and the current reading as
        /// 113 - 2 × raw, reading fields that follow the four-character Filter.
        /// </summary>
        public class SignalZone
        {
            public static string Filter = "sigs";
            public int Id;
            public bool on_guard;
            /// <summary>
            /// Clamped to 50..113, so 40 is stored as 50 and 120 as 113. Within this range, (113 -
            /// treshold) / 2 stays between 0 and 31.
            /// </summary>
            public byte treshold
            {
                get { return TRESHOLD; }
                set
                {
                    if (value < 50)
                        TRESHOLD = 50;
                    else if (value > 113)
                        TRESHOLD = 113;
                    else
                        TRESHOLD = value;
                }
            }

            public string call_type
            {
                get { return CALL_TYPE; }
                set
                {
                    if (value == "")
                        CALL_TYPE = "Короткий";
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }
                    
                }
            }

            public bool sms;
            public bool call;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            /// <summary>
            /// A UInt16 fits the five-digit field used for it, up to 65535.
            /// </summary>
            public UInt16 time_offset_alarm;
            public int curr_timer_value;
            public bool ignore_time_is_on;
            public byte group_no;
            public string sms_text;
            public byte sms_len;
            public string name;
            public byte name_len;
            public byte curr_signal;

            /// <summary>
            /// Starts at 0, below the setter's range. It stays 0 when the constructor's type is
            /// neither 1 nor 2, and ToString then sends (113 - 0) / 2 = 56.
            /// </summary>
            byte TRESHOLD = 0;
            private string CALL_TYPE = "Короткий";

            /// <summary>
            /// Default signal zone: long call with SMS, alarm delay 10, expected closed, no name.
            /// Only type 1 or 2 assigns a threshold: 97 for id 0, 102 for id 1 and 113 for any
            /// other id.
            /// </summary>
            public SignalZone(int id, int type)
            {
                Id = id;
                name = "";
                name_len = 0;
                on_guard = false;
                call_type = "Длинный";
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                time_offset_alarm = 10;
                should_be_closed = true;
                curr_timer_value = 0;

                if (type == 1 || type == 2)
                {
                    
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
                }
                sms_text = "";
                sms_len = 0;
                ignore_time_is_on = true;
                group_no = 0;
            }

            /// <summary>
            /// Layout: "SETs", Id + 1, on_guard, the three-digit threshold (113 - treshold) / 2,
            /// two call_type characters, sms, on_guard_monitor, off_guard_monitor,
            /// should_be_closed, the five-digit time_offset_alarm, ignore_time_is_on and group_no.
            /// Integer division drops odd remainders: 97 sends 8 and parses back as 97, but 102
            /// sends 5 and parses back as 103. Name, SMS text and call are not sent.
            /// </summary>
            public override string ToString()
            {

                string ret = "SETs";

                ret += (Id + 1).ToString("0");

                string cTypeStr = "";

                ret += on_guard ? '1' : '0';
                //2 - treshold
                ret += ((113 - treshold) / 2).ToString("000");
                //3 - call_type
                cTypeStr = call_type;
                // As in ADCZone, "Длинный" gives "11", "Короткий" "01" and "Без звонка" "00".
                ret += cTypeStr == "Длинный" ? '1' : '0';
                ret += cTypeStr == "Без звонка" ? '0' : '1';
                //4 - call
                ret += sms ? '1' : '0';
                //5 - sms
                ret += on_guard_monitor ? '1' : '0';
                //6 - on_guard_monitor
                ret += off_guard_monitor ? '1' : '0';
                //7 - off_guard_monitor
                ret += should_be_closed ? '1' : '0';
                //8 - should_be_closed
                ret += time_offset_alarm.ToString("00000");
                //9 - time_offset_alarm
                ret += ignore_time_is_on ? '1' : '0';
                //10 - ignore_time_is_on
                ret += group_no.ToString("0");
                //11 - group_no


                return ret;
            }

            /// <summary>
            /// Reply layout after the four-character Filter: Id 4, on_guard 5, raw threshold 6-8,
            /// call type 9, call-enabled 10, sms 11, monitors 12-13, should_be_closed 14,
            /// five-digit alarm delay 15-19, ignore flag 20, raw current signal 21-23 and group_no
            /// 24.
            /// </summary>
            public SignalZone(string message)
            {
                Id = Int32.Parse(message.Substring(4, 1));
                on_guard = Convert.ToBoolean(message[5] - '0');
                // 113 - raw × 2 is computed as an int and cast to byte before the setter clamps
                // it. Raw 8 gives 97, while raw 60 gives -7, which the cast wraps to 249 and the
                // setter stores as 113.
                treshold = (byte)(113 - Byte.Parse(message.Substring(6, 3)) * 2);
                // As in WiredZone, call starts true and only a '0' at index 10 clears it.
                call = true;
                if (message[9].ToString() == "1")
                    call_type = "Длинный";
                if (message[9].ToString() == "0")
                    call_type = "Короткий";
                if (message[10].ToString() == "0")
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms = Convert.ToBoolean(message[11] - '0');
                on_guard_monitor = Convert.ToBoolean(message[12] - '0');
                off_guard_monitor = Convert.ToBoolean(message[13] - '0');
                should_be_closed = Convert.ToBoolean(message[14] - '0');
                // Five digits parsed as UInt16; values above 65535 throw OverflowException.
                time_offset_alarm = UInt16.Parse(message.Substring(15, 5));

                ignore_time_is_on = Convert.ToBoolean(message[20] - '0');
                // curr_signal is decoded the same way but has no setter, so raw values above 56
                // wrap around in the byte cast. Raw 10 gives 93.
                curr_signal = (byte)(113 - Byte.Parse(message.Substring(21, 3)) * 2);
                group_no = Byte.Parse(message[24].ToString());
            }

            /// <summary>
            /// RequestSignalZone(1) gives "GETs1".
            /// </summary>
            public static string RequestSignalZone(int Id)
            {
                string ret = "GETs" + Id.ToString("0");

                return ret;
            }

            /// <summary>
            /// Empty input picks "имя 1" to "имя 6" for ids 0-5 and leaves name unchanged
            /// otherwise. name is a plain field here, so nothing truncates it or updates name_len.
            /// </summary>
            public void SetSignalName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0)
                        name = "имя 1";
                    if (id == 1)
                        name = "имя 2";
                    if (id == 2)
                        name = "имя 3";
                    if (id == 3)
                        name = "имя 4";
                    if (id == 4)
                        name = "имя 5";
                    if (id == 5)
                        name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }
            /// <summary>
            /// Same rule for sms_text with "текст N" placeholders; sms_len is not updated.
            /// </summary>
            public void SetSignalText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0)
                        sms_text = "текст 1";
                    if (id == 1)
                        sms_text = "текст 2";
                    if (id == 2)
                        sms_text = "текст 3";
                    if (id == 3)
                        sms_text = "текст 4";
                    if (id == 4)
                        sms_text = "текст 5";
                    if (id == 5)
                        sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }

        }

        /// <summary>
        /// A temperature zone with an alarm threshold and a second threshold, treshold_act. Both
        /// thresholds and the current temperature travel as sign-and-magnitude bytes written as
        /// three decimal digits. The reply follows the five-character Filter.
        /// </summary>
        public class TempZone
        {
            public static string Filter = "temps";
            public int Id;
            public bool on_guard;
            /// <summary>
            /// Clamped to -127..127, the range that a sign bit plus a 7-bit magnitude can hold in
            /// packTempValue.
            /// </summary>
            public short treshold
            {
                get { return TRESHOLD; }
                set
                {
                    if (value < -127)
                        TRESHOLD = -127;
                    else if (value > 127)
                        TRESHOLD = 127;
                    else
                        TRESHOLD = value;
                }
            }
            /// <summary>
            /// Same clamp as treshold.
            /// </summary>
            public short treshold_act
            {
                get { return TRESHOLD_ACT; }
                set
                {
                    if (value < -127)
                        TRESHOLD_ACT = -127;
                    else if (value > 127)
                        TRESHOLD_ACT = 127;
                    else
                        TRESHOLD_ACT = value;
                }
            }

            public string call_type
            {
                get { return CALL_TYPE; }
                set
                {
                    if (value == "")
                        CALL_TYPE = "Короткий";
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }
                    
                }
            }
            public bool sms;
            public bool call;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            public UInt16 time_offset_alarm;
            public int curr_timer_value;
            public bool ignore_time_is_on;
            public byte group_no;
            public string sms_text;
            public byte sms_len;
            public string name;
            public byte name_len;
            public short curr_temp;

            short TRESHOLD = 0;
            short TRESHOLD_ACT = 0;
            private string CALL_TYPE = "Короткий";

            /// <summary>
            /// Default temperature zone: long call with SMS, alarm delay 10, not expected closed.
            /// Type 1 or 2 sets the pair (-5, -3) for id 0 and (25, 23) for id 1; other types leave
            /// both thresholds at 0.
            /// </summary>
            public TempZone(int id, int type)
            {
                Id = id;
                name = "";
                name_len = 0;
                on_guard = false;
                call_type = "Длинный";
                sms = true;
                call = true;
                off_guard_monitor = false;
                on_guard_monitor = true;
                time_offset_alarm = 10;
                should_be_closed = false;
                curr_timer_value = 0;

                if (type == 1 || type == 2)
                {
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
                            // With type 1 or 2 only ids 0 and 1 are accepted; any other id throws
                            // before the remaining defaults are set.
                            throw new Exception("Zone ID out of range");
                    }
                }
                sms_text = "";
                sms_len = 0;
                ignore_time_is_on = true;
                group_no = 0;
            }

            /// <summary>
            /// Layout: "SETt", Id + 1, on_guard, the packed treshold, two call_type characters,
            /// sms, on_guard_monitor, off_guard_monitor, should_be_closed, the five-digit alarm
            /// delay, ignore_time_is_on, group_no and the packed treshold_act. For treshold -5 and
            /// treshold_act -3 the two packed fields are "133" and "131".
            /// </summary>
            public override string ToString()
            {

                string ret = "SETt";

                ret += (Id + 1).ToString("0");

                string cTypeStr = "";

                ret += on_guard ? '1' : '0';
                //2 - treshold
                ret += packTempValue(treshold).ToString("000");
                //3 - call_type
                cTypeStr = call_type;
                ret += cTypeStr == "Длинный" ? '1' : '0';
                ret += cTypeStr == "Без звонка" ? '0' : '1';
                //4 - call
                ret += sms ? '1' : '0';
                //5 - sms
                ret += on_guard_monitor ? '1' : '0';
                //6 - on_guard_monitor
                ret += off_guard_monitor ? '1' : '0';
                //7 - off_guard_monitor
                ret += should_be_closed ? '1' : '0';
                //8 - should_be_closed
                ret += time_offset_alarm.ToString("00000");
                //9 - time_offset_alarm
                ret += ignore_time_is_on ? '1' : '0';
                //10 - ignore_time_is_on
                ret += group_no.ToString("0");
                //11 - group_no
                ret += packTempValue(treshold_act).ToString("000");
                return ret;
            }

            /// <summary>
            /// The inverse of packTempValue: bit 7 is the sign and the low seven bits are the
            /// magnitude. So 133 gives -5, 25 gives 25, and 128 gives 0.
            /// </summary>
            private short unpackTempValue(byte packedValue)
            {
                short unpackedValue = 0;

                // Tests bit 7 alone; bits 0-6 are the magnitude either way.
                if ((packedValue & 0x80) == 0x80)
                {
                    unpackedValue = (short)(packedValue & 0x7F);
                    unpackedValue *= (-1);
                }
                else
                {
                    unpackedValue = (short)(packedValue & 0x7F);
                }

                return unpackedValue;
            }

            /// <summary>
            /// Sign-and-magnitude packing: a negative value sets bit 7 and stores its absolute
            /// value in bits 0-6. -5 becomes 0x80 | 5 = 133, and 25 stays 25. Magnitudes above 127
            /// would keep only their low seven bits, which the setters' clamp prevents for the
            /// thresholds.
            /// </summary>
            private byte packTempValue(short unpackedValue)
            {
                byte packedValue = 0;

                if (unpackedValue < 0)
                {
                    packedValue = 0x80;
                    unpackedValue *= (-1);
                }

                // Masks to seven bits so the magnitude never reaches the sign bit.
                packedValue |= (byte)(unpackedValue & 0x7F);

                return packedValue;
            }

            /// <summary>
            /// Reply layout after the five-character Filter: Id 5, on_guard 6, packed treshold 7-9,
            /// call type 10, call-enabled 11, sms 12, monitors 13-14, should_be_closed 15,
            /// five-digit alarm delay 16-20, ignore flag 21, packed current temperature 22-24,
            /// group_no 25 and packed treshold_act 26-28.
            /// </summary>
            public TempZone(string message)
            {
                Id = Int32.Parse(message.Substring(5, 1));
                on_guard = Convert.ToBoolean(message[6] - '0');
                // Each packed field is parsed as a decimal byte before unpacking, so "133" becomes
                // -5. A value above 255 makes Byte.Parse throw OverflowException.
                byte tempZoneBytes = Byte.Parse(message.Substring(7, 3));
                treshold = unpackTempValue(tempZoneBytes);

                // call starts true and only a '0' at index 11 clears it, as in the other zone
                // parsers.
                call = true;
                if (message[10].ToString() == "1")
                    call_type = "Длинный";
                if (message[10].ToString() == "0")
                    call_type = "Короткий";
                if (message[11].ToString() == "0")
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms = Convert.ToBoolean(message[12] - '0');
                on_guard_monitor = Convert.ToBoolean(message[13] - '0');
                off_guard_monitor = Convert.ToBoolean(message[14] - '0');
                should_be_closed = Convert.ToBoolean(message[15] - '0');
                time_offset_alarm = UInt16.Parse(message.Substring(16, 5));
                ignore_time_is_on = Convert.ToBoolean(message[21] - '0');

                tempZoneBytes = Byte.Parse(message.Substring(22, 3));
                curr_temp = unpackTempValue(tempZoneBytes);
                group_no = Byte.Parse(message[25].ToString());
                tempZoneBytes = Byte.Parse(message.Substring(26, 3));
                treshold_act = unpackTempValue(tempZoneBytes);
            }

            /// <summary>
            /// RequestTempZone(2) gives "GETt2".
            /// </summary>
            public static string RequestTempZone(int Id)
            {
                string ret = "GETt" + Id.ToString("0");

                return ret;
            }

            /// <summary>
            /// Same placeholder rule as SetSignalName; name is a plain field, so name_len is
            /// unchanged.
            /// </summary>
            public void SetTempName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0)
                        name = "имя 1";
                    if (id == 1)
                        name = "имя 2";
                    if (id == 2)
                        name = "имя 3";
                    if (id == 3)
                        name = "имя 4";
                    if (id == 4)
                        name = "имя 5";
                    if (id == 5)
                        name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }
            /// <summary>
            /// Same placeholder rule for sms_text; sms_len is unchanged.
            /// </summary>
            public void SetTempText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0)
                        sms_text = "текст 1";
                    if (id == 1)
                        sms_text = "текст 2";
                    if (id == 2)
                        sms_text = "текст 3";
                    if (id == 3)
                        sms_text = "текст 4";
                    if (id == 4)
                        sms_text = "текст 5";
                    if (id == 5)
                        sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }
        }

        /// <summary>
        /// An output's settings: a flag for each wired zone and each ADC, signal and temperature
        /// condition, a three-digit dlitelnost_impulsa, and a mode taken from exit_type. "SET3"
        /// plus one digit is as long as the four-character Filter plus the Id, so every field sits
        /// at the same index in the SET string and the reply.
        /// </summary>
        public class Exit
        {
            public static string Filter = "Exit";

            public int Id;
            public bool zone_1;
            public bool zone_2;
            public bool zone_3;
            public bool zone_4;
            public bool zone_5;
            public bool zone_6;
            public bool zone_7;
            public bool zone_8;
            public bool ext_ADC_1_LOW;
            public bool ext_ADC_1_HIGH;
            public bool ext_ADC_2_LOW;
            public bool ext_ADC_2_HIGH;
            public bool int_ADC_LOW;
            public bool int_ADC_HIGH;
            public bool low_sig;
            public bool no_sig;
            public bool low_temp;
            public bool high_temp;
            public byte dlitelnost_impulsa;
            public bool out_is_on;
            /// <summary>
            /// Only "Импульс", "Светодиод", "Триггер" and "Включен" are stored; any other value,
            /// including empty, becomes "Импульс". This limits ToString's final else, which sends
            /// 3, to "Светодиод".
            /// </summary>
            public string exit_type 
            { 
                get {return EXIT_TIPE;}
                set
                {
                    switch (value)
                    {
                        case "Импульс":
                            EXIT_TIPE = value;
                            break;
                        case "Светодиод":
                            EXIT_TIPE = value;
                            break;
                        case "Триггер":
                            EXIT_TIPE = value;
                            break;
                        case "Включен":
                            EXIT_TIPE = value;
                            break;
                        default:
                            EXIT_TIPE = "Импульс";
                            break;
                    }
                }
            }
            public byte curr_time_on;
            public bool on_alarm;
            public bool off_alarm;
            public byte group_no;

            private string EXIT_TIPE = "Импульс";
           

            /// <summary>
            /// Default exit: every wired zone flag on, ADC, signal and temperature flags off,
            /// dlitelnost_impulsa 30, mode "Импульс". The type argument is not read.
            /// </summary>
            public Exit(int id, int type)
            {
                Id = id;
                zone_1 = true;
                zone_2 = true;
                zone_3 = true;
                zone_4 = true;
                zone_5 = true;
                zone_6 = true;
                zone_7 = true;
                zone_8 = true;
                ext_ADC_1_LOW = false;
                ext_ADC_1_HIGH = false;
                ext_ADC_2_LOW = false;
                ext_ADC_2_HIGH = false;
                int_ADC_LOW = false;
                int_ADC_HIGH = false;
                low_sig = false;
                no_sig = false;
                low_temp = false;
                high_temp = false;
                dlitelnost_impulsa = 30;
                out_is_on = false;
                curr_time_on = 0;
                on_alarm = false;
                off_alarm = false;
                exit_type = "Импульс";
                group_no = 0;
               
                }

            /// <summary>
            /// Reads fixed indices: Id 4, zone flags 5-12, ADC flags 13-18, the three-digit
            /// dlitelnost_impulsa 19-21, out_is_on 22, low_sig 23, no_sig 24, on_alarm 25,
            /// off_alarm 26, mode digit 27, low_temp 28, high_temp 29 and group_no 30.
            /// </summary>
            public Exit(string message)
            {
                Id = Int32.Parse(message.Substring(4,1));
                int i = Id;
                zone_1 = Convert.ToBoolean(message[5] - '0');
                zone_2 = Convert.ToBoolean(message[6] - '0');
                zone_3 = Convert.ToBoolean(message[7] - '0');
                zone_4 = Convert.ToBoolean(message[8] - '0');
                zone_5 = Convert.ToBoolean(message[9] - '0');
                zone_6 = Convert.ToBoolean(message[10] - '0');
                zone_7 = Convert.ToBoolean(message[11] - '0');
                zone_8 = Convert.ToBoolean(message[12] - '0');
                ext_ADC_1_LOW = Convert.ToBoolean(message[13] - '0');
                ext_ADC_1_HIGH = Convert.ToBoolean(message[14] - '0');
                ext_ADC_2_LOW = Convert.ToBoolean(message[15] - '0');
                ext_ADC_2_HIGH = Convert.ToBoolean(message[16] - '0');
                int_ADC_LOW = Convert.ToBoolean(message[17] - '0');
                int_ADC_HIGH = Convert.ToBoolean(message[18] - '0');
                // Parsed as a byte, so a value above 255 throws; ToString pads it back to three
                // digits.
                dlitelnost_impulsa = Byte.Parse(message.Substring(19, 3));
                out_is_on = Convert.ToBoolean(message[22] - '0');
                low_sig = Convert.ToBoolean(message[23] - '0');
                no_sig = Convert.ToBoolean(message[24] - '0');
                on_alarm = Convert.ToBoolean(message[25] - '0');
                off_alarm = Convert.ToBoolean(message[26] - '0');
                // Mode digits: 0 "Импульс", 1 "Триггер", 2 "Включен", 3 "Светодиод". Any other
                // character skips every branch, and the backing field keeps its initial "Импульс".
                if (message[27] == '0')
                    exit_type = "Импульс";
                if (message [27] == '1')
                    exit_type = "Триггер";
                if (message[27] == '2')
                    exit_type = "Включен";
                if (message[27] == '3')
                    exit_type = "Светодиод";
                low_temp = Convert.ToBoolean(message[28] - '0');
                high_temp = Convert.ToBoolean(message[29] - '0');
                group_no = Byte.Parse(message[30].ToString());
            }

            /// <summary>
            /// Writes the same fields in the same order as the string constructor reads them. With
            /// group_no below 10 the result is 31 characters.
            /// </summary>
            public override string ToString()
            {

                string ret = "SET3";

                ret += (Id + 1).ToString("0");

                string cTypeStr = "";

                ret += zone_1 ? '1' : '0';
                ret += zone_2 ? '1' : '0';
                ret += zone_3 ? '1' : '0';
                ret += zone_4 ? '1' : '0';
                ret += zone_5 ? '1' : '0';
                ret += zone_6 ? '1' : '0';
                ret += zone_7 ? '1' : '0';
                ret += zone_8 ? '1' : '0';
                ret += ext_ADC_1_LOW ? '1' : '0';
                ret += ext_ADC_1_HIGH ? '1' : '0';
                ret += ext_ADC_2_LOW ? '1' : '0';
                ret += ext_ADC_2_HIGH ? '1' : '0';
                ret += int_ADC_LOW ? '1' : '0';
                ret += int_ADC_HIGH ? '1' : '0';
                ret += dlitelnost_impulsa.ToString("000");
                ret += out_is_on ? '1' : '0';
                ret += low_sig ? '1' : '0';
                ret += no_sig ? '1' : '0';
                ret += on_alarm ? '1' : '0';
                ret += off_alarm ? '1' : '0';
                if (exit_type == "Импульс")
                    ret += '0';
                else if (exit_type == "Триггер")
                    ret += '1';
                else if (exit_type == "Включен")
                    ret += '2';
                else
                    ret += '3';
                ret += low_temp ? '1' : '0';
                ret += high_temp ? '1' : '0';
                // group_no is written without a format, so values of 10 or more take extra
                // characters; the parser reads one.
                ret += group_no.ToString();
                return ret;
            }

            /// <summary>
            /// RequestExit(4) gives "GET34".
            /// </summary>
            public static string RequestExit(int Id)
            {
                string ret = "GET3" + Id.ToString("0");

                return ret;
            }

        }

        /// <summary>
        /// An iButton key slot: a 16-character key code, an owner number, and flags for guard and
        /// the four exits. Disabled slots carry a placeholder code, so the key field keeps its
        /// 16-character width in SET commands.
        /// </summary>
        public class IButton
        {
            public static string Filter = "butn";
            public int Id;
            private string _button = "";
            /// <summary>
            /// Reading a disabled slot returns "". Assigning fewer than 16 characters disables the
            /// slot and stores the placeholder. Assigning 16 or more characters enables it and
            /// stores the value unchanged, even if it is longer. A null value throws.
            /// </summary>
            public string button 
            {
                get
                {
                    if (button_on)
                        return _button;
                    else
                        return "";
                }
                set
                {
                    if (value.Length < 16)
                    {
                        _button = "0001020304050607";
                        button_on = false;
                    }
                    else
                    {
                        _button = value;
                        button_on = true;
                    }
                }
            }

            public byte owner_num;
            public bool on_off_guard;
            public bool exit1;
            public bool exit2;
            public bool exit3;
            public bool exit4;

            //для того, чтобы не ломать протокол
            private bool button_on;

            /// <summary>
            /// Assigning the 16-character placeholder through the setter enables the slot, so
            /// button_on is cleared again as the last step. Without that final line, new slots
            /// would start enabled.
            /// </summary>
            public IButton(int id, int type)
            {
                Id = id;
                button = "0001020304050607";
                on_off_guard = false;
                exit1 = false;
                exit2 = false;
                exit3 = false;
                exit4 = false;
                button_on = false;
            }

            /// <summary>
            /// Reply layout after the four-character Filter: two-digit Id 4-5, enabled flag 6,
            /// 16-character key 7-22, two-digit owner_num 23-24, on_off_guard 25 and exits 26-29.
            /// The key is read only when the flag is set; otherwise the empty assignment restores
            /// the placeholder and sets button_on to false.
            /// </summary>
            public IButton(string message)
            {
                Id = Int32.Parse(message.Substring(4,2));
                // button_on is set here first, but the button assignment below decides its final
                // value.
                button_on = Convert.ToBoolean(message[6] - '0');
                if (button_on)
                {
                    button = message.Substring(7, 16);
                }
                else
                {
                    button = "";
                }
                // Convert.ToByte parses the two-character owner number as decimal.
                owner_num = Convert.ToByte(message.Substring(23, 2));
                on_off_guard = Convert.ToBoolean(message[25] - '0');
                exit1 = Convert.ToBoolean(message[26] - '0');
                exit2 = Convert.ToBoolean(message[27] - '0');
                exit3 = Convert.ToBoolean(message[28] - '0');
                exit4 = Convert.ToBoolean(message[29] - '0');
            }

            /// <summary>
            /// Layout: "SETi", Id + 1 in two digits, the enabled flag, 16 key characters, owner_num
            /// in two digits, on_off_guard and exit1 to exit4, 30 characters in total.
            /// </summary>
            public override string ToString()
            {

                string ret = "SETi";

                ret += (Id + 1).ToString("00");
                string CMD;
                CMD = button;
                ret += button_on ? '1' : '0';
                // A disabled slot reads back as "" through the getter, and a longer key fails the
                // length test. In both cases the loop builds "0001020304050607", the same text as
                // the placeholder.
                if (CMD.Length == 16)
                    ret += CMD;
                else
                {
                    for (int k = 0; k < 8; k++)
                        ret += k.ToString("00");
                }
                //5 - owner_num
                ret += owner_num.ToString("00");
                //6 - on_off_guard
                ret += on_off_guard ? '1' : '0';
                //7 - exit1
                ret += exit1 ? '1' : '0';
                //8 - exit2
                ret += exit2 ? '1' : '0';
                //9 - exit3
                ret += exit3 ? '1' : '0';
                //10 - exit4
                ret += exit4 ? '1' : '0';

                return ret;
            }

            /// <summary>
            /// Two-digit number: RequestIButton(7) gives "GETi07".
            /// </summary>
            public static string RequestIButton(int Id)
            {
                string ret = "GETi" + Id.ToString("00");

                return ret;
            }

        }

        /// <summary>
        /// Device-wide settings: money_phone, pin_code, the money check fields, NOTIFF_INTERVAL,
        /// the two ignore times, the version bytes, SWType, WATCHDOG_COUNTER and the access point
        /// name. ToString writes "SET5" with no number and omits the version, SWType and
        /// WATCHDOG_COUNTER fields that the string constructor reads, so those are filled only from
        /// a reply.
        /// </summary>
        public class Others
        {
            public static string Filter = "others";

            /// <summary>
            /// Kept in step with money_phone by its setter; ToString sends the encoder's length
            /// instead.
            /// </summary>
            byte money_phone_len; //is set automatically
            string _money_phone;
            /// <summary>
            /// Values over 10 characters are cut to 10, and an empty value becomes a fixed default
            /// string. A null value throws.
            /// </summary>
            public string money_phone
            {
                get { return _money_phone; }
                set 
                {
                    if (value.Length > 10)
                    { 
                        _money_phone = value.Substring(0,10); 
                    }
                    else if (value == "") 
                    {
                        _money_phone = "*111#";
                    }
                    else
                    {
                        _money_phone = value;
                    }
                    money_phone_len = (byte)_money_phone.Length;
                }
            }
            public byte time_to_wait;
            string _pin_code;
            /// <summary>
            /// A PIN must be exactly five characters: longer input is cut to its first five, and
            /// shorter or empty input is replaced by "11111". So "1234" becomes "11111" and
            /// "123456" becomes "12345".
            /// </summary>
            public string pin_code
            {
                get { return _pin_code; }
                set
                {
                    if (value.Length > 5)
                    {
                        _pin_code = value.Substring(0, 5);
                    }
                    else if (value == "" || value.Length < 5)
                    {
                        _pin_code = "11111";
                    }
                    else
                    {
                        _pin_code = value;
                    }
                }
            }
            /// <summary>
            /// Version numbers come only from the reply, each as three digits.
            /// </summary>
            public byte VERSION_MAJOR;
            public byte VERSION_MINOR;
            public byte VERSION_BUILD;
            public bool moneyCheckIsOn;
            public byte moneyTreshold;
            public UInt16 moneyCheckInterval;
            public UInt16 moneyOwnersNotifs;


            public byte NOTIFF_INTERVAL;
            public byte IGNORE_TIME_1;
            public byte IGNORE_TIME_2;

            /// <summary>
            /// Set from the reply's type letter with the same 'S'/'A' rule that HWInfo uses.
            /// </summary>
            public GC_101_SIM900.SWTypes SWType = SWTypes.Unknown;

            public byte AP_name_len;// is set automatically
            string _AP_name = "";
            /// <summary>
            /// Cut to 50 characters; empty input becomes a fixed default access point name.
            /// AP_name_len follows each assignment.
            /// </summary>
            public string AP_name 
            {
                get { return _AP_name; }
                set
                {
                    if (value.Length > 50)
                    {
                        _AP_name = value.Substring(0, 50);
                    }
                    else if (value.Length == 0)
                    {
                        _AP_name = "www.ab.kyivstar.net";
                    }
                    else
                    {
                        _AP_name = value;
                    }
                    AP_name_len = (byte)_AP_name.Length;
                }
            }
            public UInt16 WATCHDOG_COUNTER = 0;

            /// <summary>
            /// Leaves every field at its default. _money_phone and _pin_code stay null, so assign
            /// money_phone and pin_code before calling ToString.
            /// </summary>
            public Others(int id, int type)
            {
                

            }

            /// <summary>
            /// Reply layout after the six-character Filter: money_phone length 6-7 and a
            /// 20-character area from 8, time_to_wait 28-30, pin_code 31-35, versions 36-44,
            /// moneyCheckIsOn 45, moneyTreshold 46-48, five-digit moneyCheckInterval 49-53 and
            /// moneyOwnersNotifs 54-58, NOTIFF_INTERVAL 59-61, IGNORE_TIME_1 62-64, IGNORE_TIME_2
            /// 65-67, type letter 68, WATCHDOG_COUNTER 69-73, access point name length 74-75 and a
            /// 100-character area from 76. The message therefore needs 176 characters.
            /// </summary>
            public Others(string message)
            {
                // The length comes before its 20-character area and sets how much of that area is
                // decoded.
                byte moneyPhoneLen = Byte.Parse(message.Substring(6, 2));
                money_phone = TextProcessing.DecodeSMSText(message.Substring(8, 20), moneyPhoneLen);
                time_to_wait = Byte.Parse(message.Substring(28, 3));
                pin_code = message.Substring(31, 5);
                VERSION_MAJOR = Byte.Parse(message.Substring(36, 3));
                VERSION_MINOR = Byte.Parse(message.Substring(39, 3));
                VERSION_BUILD = Byte.Parse(message.Substring(42, 3));
                moneyCheckIsOn = Convert.ToBoolean(message[45] - '0');
                moneyTreshold = Byte.Parse(message.Substring(46, 3));
                moneyCheckInterval = UInt16.Parse(message.Substring(49, 5));
                moneyOwnersNotifs = UInt16.Parse(message.Substring(54, 5));
                NOTIFF_INTERVAL = Byte.Parse(message.Substring(59, 3));
                IGNORE_TIME_1 = Byte.Parse(message.Substring(62, 3));
                IGNORE_TIME_2 = Byte.Parse(message.Substring(65, 3));
                switch (message[68])
                {
                    case 'S':
                        SWType = SWTypes.Simple;
                        break;
                    case 'A':
                        SWType = SWTypes.Advanced;
                        break;
                    default:
                        SWType = SWTypes.Unknown;
                        break;
                }
                // Five digits parsed as UInt16; values above 65535 throw OverflowException.
                WATCHDOG_COUNTER = UInt16.Parse(message.Substring(69, 5));
                byte AccessPointNameLen = Byte.Parse(message.Substring(74, 2));
                // The decoded value passes through the setter, so an empty name is replaced by the
                // default and a longer one is cut to 50.
                AP_name = TextProcessing.DecodeSMSText(message.Substring(76, 100), AccessPointNameLen);
            }

            /// <summary>
            /// Layout: "SET5", the encoded money_phone length and text, the three-digit
            /// time_to_wait, the five-character pin_code, moneyCheckIsOn, the three-digit
            /// moneyTreshold, the five-digit moneyCheckInterval and moneyOwnersNotifs, the
            /// three-digit NOTIFF_INTERVAL, IGNORE_TIME_1 and IGNORE_TIME_2, five zeros, and the
            /// encoded access point name length and text.
            /// </summary>
            public override string ToString()
            {

                string ret = "SET5";

                // The encoder gets 10, the money_phone setter's cap.
                TextProcessing.EncodedText encodedText = 
                    TextProcessing.EncodeSMSText(money_phone, 10);
                //длина енкодед + сам текст
                ret += encodedText.Length.ToString("00");
                ret += encodedText.ConvertedText;

                ret += time_to_wait.ToString("000");
                // Appended as is; once pin_code has been assigned, the setter guarantees five
                // characters.
                ret += pin_code;
                ret += moneyCheckIsOn ? '1' : '0';
                ret += moneyTreshold.ToString("000");
                ret += moneyCheckInterval.ToString("00000");
                ret += moneyOwnersNotifs.ToString("00000");
                ret += NOTIFF_INTERVAL.ToString("000");
                ret += IGNORE_TIME_1.ToString("000");
                ret += IGNORE_TIME_2.ToString("000");
                // Five literal zeros sit at this position in every SET5 command, whatever the
                // field values.
                ret += "00000"; 
                // The access point name uses a limit of 50, matching its setter, and comes last.
                encodedText = 
                    TextProcessing.EncodeSMSText(AP_name, 50);
                //длина енкодед + сам текст
                ret += encodedText.Length.ToString("00");
                ret += encodedText.ConvertedText;
              
                return ret;
            }

            /// <summary>
            /// Takes no number, because there is a single Others block.
            /// </summary>
            public static string RequestOthers()
            {
                string ret = "GET5";

                return ret;
            }
        }

        /// <summary>
        /// Two five-digit notification counters for one owner. ToString writes them with "SET4" and
        /// a two-digit owner number, and the string constructor reads them from a reply after the
        /// six-character Filter.
        /// </summary>
        public class OwnerNotiffs
        {
            public static string Filter = "notifs";
            public UInt16 call_notiffs;
            public UInt16 sms_notiffs;
            public int Id = 0;

            public OwnerNotiffs(int id, int type)
            {
                Id = id;
                call_notiffs = 0;
                sms_notiffs = 0;
            }

            /// <summary>
            /// Reads the owner number at 6-7, sms_notiffs at 8-12 and call_notiffs at 13-17. Values
            /// above 65535 make UInt16.Parse throw OverflowException.
            /// </summary>
            public OwnerNotiffs(string message)
            {
                Id = Int32.Parse(message.Substring(6, 2));
                sms_notiffs = UInt16.Parse(message.Substring(8, 5));
                call_notiffs = UInt16.Parse(message.Substring(13, 5));
            }

            /// <summary>
            /// Writes Id + 1 in two digits, then call_notiffs and then sms_notiffs, each
            /// zero-padded to five digits. Id 0 with 3 calls and 7 SMS gives "SET4010000300007".
            /// </summary>
            public override string ToString()
            {

                string ret = "SET4";

                ret += (Id + 1).ToString("00");
                ret += call_notiffs.ToString("00000");
                ret += sms_notiffs.ToString("00000");

                return ret;
            }

            /// <summary>
            /// RequestOwnerNotiffs(10) gives "GET410".
            /// </summary>
            public static string RequestOwnerNotiffs(int Id)
            {
                string ret = "GET4" + Id.ToString("00");

                return ret;
            }
        }

        /// <summary>
        /// Software type decoded by Others from one letter: 'S' gives Simple, 'A' gives Advanced,
        /// and anything else gives Unknown.
        /// </summary>
        public enum SWTypes
        {
            Simple,
            Advanced,
            Unknown
        }
    }
}
