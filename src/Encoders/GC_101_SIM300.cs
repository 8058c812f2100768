/*
 * Converts each block of a device's settings between in-memory objects and fixed-width text
 * commands. Each nested class holds one block: hardware kind, owners, wired zones, analog zones,
 * signal and temperature zones, outputs, IButton slots, general settings and per-owner
 * notification counters. Its string constructor decodes a reply by fixed character positions, its
 * ToString encodes the object as a "SET" command, and its static Request method builds the
 * matching "GET" command. Flags travel as single '0' or '1' characters, numbers as zero-padded
 * decimal fields, and named options as short codes mapped to and from fixed display strings.
 * GetAllReadCommands chains the Request methods into the list of reads for one configurator kind.
 */
using System;
using System.Collections.Generic;


namespace Encoders
{
    /// <summary>
    /// Holds no fields or instance members of its own; everything lives in the nested types and the
    /// static GetAllReadCommands.
    /// </summary>
    public class GC_101_SIM300
    {
        /// <summary>
        /// Holds the configurator kind that the hardware reports in one letter of a reply, and
        /// writes that kind back as a "SETh" command.
        /// </summary>
        public class HWInfo
        {
            /// <summary>
            /// Starts as Unknown, and the parameterless constructor keeps it that way.
            /// </summary>
            public ConfiguratorTypes ConfigType = ConfiguratorTypes.Unknown;

            public HWInfo()
            {
            }

            /// <summary>
            /// The kind letter sits at index 3, so "xxxS" gives Simple and "xxxA" gives Advanced.
            /// Any other letter, or a reply shorter than four characters, leaves Unknown. A null
            /// message throws at the Length check.
            /// </summary>
            public HWInfo(string message)
            {
                ConfigType = ConfiguratorTypes.Unknown;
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


            /// <summary>
            /// Builds the read request for the hardware kind. Unlike the per-item requests further
            /// down, it carries no index.
            /// </summary>
            public static string RequestHWInfo()
            {
                return "GETh";
            }

            /// <summary>
            /// This writes "SETh" plus A, S or U.
            /// </summary>
            public override string ToString()
            {
                string result = "SETh";
                switch (ConfigType)
                {
                    case ConfiguratorTypes.Advanced:
                        result += "A";
                        break;
                    case ConfiguratorTypes.Simple:
                        result += "S";
                        break;
                    case ConfiguratorTypes.Unknown:
                        result += "U";
                        break;
                    default:
                        result += "U";
                        break;
                }
                return result;
            }

            /// <summary>
            /// This field is public and static but not readonly, so an assignment anywhere changes
            /// it for every user in the process. The same holds for the Filter field of every other
            /// class here.
            /// </summary>
            public static string Filter = "HWI";
        }

        /// <summary>
        /// Holds one owner slot: a phone number plus a fixed set of flags, counters and two action
        /// choices. ToString writes them in one fixed order, and the string constructor reads them
        /// back from fixed reply positions up to index 86.
        /// </summary>
        public class Owner
        {
            //coder
            
            public int Id;
            /// <summary>
            /// Only the setter's validation path writes this backing field. It therefore holds
            /// either "" or a string that starts with "+" and has 4 to 20 characters.
            /// </summary>
            private string _Phone = "";
            public string Phone {
                get
                {
                    // A stored number stays hidden while owner_on is false. A switched-off owner
                    // therefore reads, and is encoded, as having no phone.
                    if (owner_on == false)
                        return "";
                    else 
                        return _Phone;
                }
                set
                {
                    // Values outside the rule are ignored silently, and both the stored number and
                    // owner_on keep their values. For example, "" and "+12" are rejected, while
                    // "+123" is stored and also switches the owner on. A null value throws at
                    // value.Length.
                    if (value.Length > 3 && value.Length <= 20 && value.StartsWith("+"))
                    {
                        _Phone = value;
                        owner_on = true;
                    }
                }
            }
            /// <summary>
            /// Only the string constructor fills this field, from the reply's length field.
            /// ToString ignores it and recomputes the length from Phone.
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
            /// Three places change this flag: the Phone setter sets it on a valid number, the
            /// string constructor sets it from the reply, and the default constructor clears it. It
            /// gates what the Phone getter returns.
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
            /// <summary>
            /// Holds "Игнорировать", "Стоп этот номер" or "Стоп все". ToString maps these to 0, 1
            /// and 2, and any other text to 0. action_reject follows the same rule.
            /// </summary>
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
            /// Builds a slot with defaults. The setter rejects Phone = "", so the slot gets no
            /// number, and owner_on is then set to false explicitly.
            /// </summary>
            public Owner(int id, int type)      // конструктор по умолчанию
            {
                Id = id;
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
                // Both counters start at 1. They are written as three digits, so the whole byte
                // range 0..255 fits the field.
                num_of_calls = 1;
                num_of_sms = 1;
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
            /// The phone area always takes 38 characters, whatever the number's length, so every
            /// field after it starts at a fixed offset. Example for Id 0 and "+1234": "SET0" "01"
            /// "05" "01020304", then fifteen "aa", then "1", then the flags.
            /// </summary>
            public override string ToString()   // coder
            {
                string result = "";
                // Id is zero-based here, so Id 0 is sent as "01" and Id 9 as "10".
                result = "SET0" + ((Id + 1).ToString("00"));
                string phone = "";
                // Reads through the getter, so a switched-off owner is encoded with an empty
                // number even when one is stored.
                phone = Phone;
                if (phone == null) phone = "";
                // Dashes are dropped before measuring, and the written length counts every
                // remaining character, including the leading "+". For example, "+12-34" becomes
                // "+1234" and writes "05".
                phone = phone.Replace("-","");
                result += (phone.Length).ToString("00");

                // An empty number fills the area with nineteen "aa" pairs and ends with an
                // owner-on digit of "0".
                if (phone.Length == 0)
                {
                    for (int i = 1; i < 20; i++)
                    {
                        result += "aa";
                    }
                    result += "0";
                }
                else
                {
                    // The loop skips index 0, the "+". Each later character becomes the pair "0"
                    // plus that character, and unused pairs become "aa". The setter caps a number
                    // at 20 characters, so indices 1..19 cover every digit.
                    for (int i = 1; i < 20; i++)
                    {
                        if (i < phone.Length)
                        {
                            result += "0";
                            result += phone[i];
                        }
                        else
                        {
                            result += "aa";
                        }
                    }
                    // A non-empty number always ends the area with an owner-on digit of "1". The
                    // string constructor reads this digit back at index 47.
                    result += "1";
                }
                // This flag order must match reply indices 48 to 67 in the string constructor
                // exactly, because neither side carries field names.
                result += turn_alarm_on ? "1" : "0";
                result += turn_alarm_off ? "1" : "0";
                result += set_system ? "1" : "0";
                result += full_access ? "1" : "0";
                result += call ? "1" : "0";
                result += sms ? "1" : "0";
                result += zone_1 ? "1" : "0";
                result += zone_2 ? "1" : "0";
                result += zone_3 ? "1" : "0";
                result += zone_4 ? "1" : "0";
                result += zone_5 ? "1" : "0";
                result += zone_6 ? "1" : "0";
                result += zone_7 ? "1" : "0";
                result += zone_8 ? "1" : "0";
                result += ext_ADC_1_LOW ? "1" : "0";
                result += ext_ADC_1_HIGH ? "1" : "0";
                result += ext_ADC_2_LOW ? "1" : "0";
                result += ext_ADC_2_HIGH ? "1" : "0";
                result += int_ADC_LOW ? "1" : "0";
                result += int_ADC_HIGH ? "1" : "0";
                // The reject code is written before the answer code, matching reply index 68 for
                // reject and 69 for answer.
                if (action_reject == "Стоп этот номер")
                {
                    result += "1";
                } else if (action_reject == "Стоп все")
                {
                    result += "2";
                }else{
                    result += "0";
                }

                if (action_answer == "Стоп этот номер")
                {
                    result += "1";
                }
                else if (action_answer == "Стоп все")
                {
                    result += "2";
                }
                else
                {
                    result += "0";
                }
                // The SMS count comes before the call count in both directions, at reply indices
                // 70 and 73.
                result += num_of_sms.ToString("000");
                result += num_of_calls.ToString("000");
                // These ten flags map to reply indices 76 to 85, in the same order.
                result += auto_answer ? "1" : "0";
                result += on_off_guard ? "1" : "0";
                result += exit_1 ? "1" : "0";
                result += exit_2 ? "1" : "0";
                result += exit_3 ? "1" : "0";
                result += exit_4 ? "1" : "0";
                result += low_sig ? "1" : "0";
                result += no_sig ? "1" : "0";
                result += low_temp ? "1" : "0";
                result += high_temp ? "1" : "0";
                // The group is written without padding. Values 0..9 take one character, which
                // matches the single character the decoder reads at index 86.
                result += group_no.ToString("0");
                return result;
            }

            //decoder
            public Owner(string message)
            {
                // Decodes by fixed index: the slot number at 5..6, the phone length at 7..8, and
                // phone pairs from 9 with the digit in the second character of each pair. The
                // owner-on digit is at 47 and the remaining fields run up to 86. A reply shorter
                // than 87 characters throws once an index or Substring runs past its end.
                Id = int.Parse(message[5] + "" + message[6]);
                string tel_num = "";
                // byte.Parse throws on non-digits and on values over 255, so a malformed length
                // stops decoding.
                phone_len = byte.Parse(message.Substring(7, 2));
                if (phone_len > 0)
                {
                    tel_num = "+";

                    // Reads phone_len - 1 digits after an added "+". For example, length 5 gives i
                    // = 10, 12, 14 and 16, so four digits and a result such as "+1234". A length
                    // of 1 reads no digits and leaves only "+".
                    for (int i = 10; i < (phone_len - 1) * 2 + 10; i = i + 2)
                    {
                        // Each digit position must hold a single decimal digit. Any other
                        // character, such as the "a" of an unused pair, makes int.Parse throw.
                        tel_num += (int.Parse(message[i].ToString()).ToString());
                    }
                }
                else
                {
                    tel_num = "";
                }
                // A char minus 48 gives the character's offset from '0', and Convert.ToBoolean
                // treats zero as false and any other value as true. So '0' gives false, and '1' or
                // any other character gives true. Every flag in this file is read with this
                // pattern.
                owner_on = Convert.ToBoolean(message[47]-48);
                // A switched-off slot drops the parsed number. The setter rejects any number of
                // fewer than four characters. _Phone then keeps its initial "", and owner_on keeps
                // the value just read.
                if(!owner_on) tel_num = "";
                Phone = tel_num;
                turn_alarm_on = Convert.ToBoolean(message[48]-48);
                turn_alarm_off = Convert.ToBoolean(message[49]-48);
                set_system = Convert.ToBoolean(message[50]-48);
                full_access = Convert.ToBoolean(message[51]-48);
                call = Convert.ToBoolean(message[52]-48);
                sms = Convert.ToBoolean(message[53]-48);
                zone_1 = Convert.ToBoolean(message[54]-48);
                zone_2 = Convert.ToBoolean(message[55]-48);
                zone_3 = Convert.ToBoolean(message[56]-48);
                zone_4 = Convert.ToBoolean(message[57]-48);
                zone_5 = Convert.ToBoolean(message[58]-48);
                zone_6 = Convert.ToBoolean(message[59]-48);
                zone_7 = Convert.ToBoolean(message[60]-48);
                zone_8 = Convert.ToBoolean(message[61]-48);
                ext_ADC_1_LOW = Convert.ToBoolean(message[62]-48);
                ext_ADC_1_HIGH = Convert.ToBoolean(message[63]-48);
                ext_ADC_2_LOW = Convert.ToBoolean(message[64]-48);
                ext_ADC_2_HIGH = Convert.ToBoolean(message[65]-48);
                int_ADC_LOW = Convert.ToBoolean(message[66]-48);
                int_ADC_HIGH = Convert.ToBoolean(message[67]-48);
                // A code other than '0', '1' or '2' matches no branch and leaves action_reject
                // null, which ToString later writes as "0". Index 69 behaves the same for
                // action_answer.
                if (message[68].ToString() == "0")
                    action_reject = "Игнорировать";
                if (message[68].ToString() == "1")
                    action_reject = "Стоп этот номер";
                if (message[68].ToString() == "2")
                    action_reject = "Стоп все";
                if (message[69].ToString() == "0")
                    action_answer = "Игнорировать";
                if (message[69].ToString() == "1")
                    action_answer = "Стоп этот номер";
                if (message[69].ToString() == "2")
                    action_answer = "Стоп все";
                // These are three-digit counters, and byte.Parse throws OverflowException for
                // "256" or more.
                num_of_sms = byte.Parse(message.Substring(70,3));
                num_of_calls = byte.Parse(message.Substring(73, 3));
                auto_answer = Convert.ToBoolean(message[76]-48);
                on_off_guard = Convert.ToBoolean(message[77]-48);
                exit_1 = Convert.ToBoolean(message[78]-48);
                exit_2 = Convert.ToBoolean(message[79]-48);
                exit_3 = Convert.ToBoolean(message[80]-48);
                exit_4 = Convert.ToBoolean(message[81]-48);
                low_sig = Convert.ToBoolean(message[82]-48);
                no_sig = Convert.ToBoolean(message[83]-48);
                low_temp = Convert.ToBoolean(message[84]-48);
                high_temp = Convert.ToBoolean(message[85]-48);
                // group_no is a single character, so only 0..9 can be read here.
                group_no = byte.Parse(message[86].ToString());
            }

            /// <summary>
            /// Builds "GET0" followed by a two-digit number used exactly as passed, with no offset.
            /// For example, RequestOwner(3) gives "GET003".
            /// </summary>
            public static string RequestOwner(int Id)
            {
                string message = "GET0" + (Id.ToString("00"));
                return message;
            }

            public static string Filter = "owner";
        }

        /// <summary>
        /// Holds one wired zone: a name and an SMS text, each with a cached length, the ok_value
        /// and msec options, call and SMS choices, monitoring flags and delays. ToString writes
        /// "SET1" plus a one-digit zone number, and the string constructor reads a reply up to
        /// index 110.
        /// </summary>
        public class WiredZone
        {
            //coder

            public int Id;

            private string _name = "";
            /// <summary>
            /// Keeps the first ten characters and sets name_len to the stored length. After any
            /// assignment through this property, name_len is therefore 0..10.
            /// </summary>
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    if (value.Length <= 10)
                    {
                        _name = value;
                    }
                    else
                    { _name = value.Substring(0, 10); }
                    name_len = (byte)_name.Length;   
                }
            }

            public byte prev_value;
            public bool on_guard;

            /// <summary>
            /// Backing field for ok_value, holding its default text. An empty assignment restores
            /// that default instead of storing "".
            /// </summary>
            private string OK_VALUE = "Замыкание";
            public string ok_value {
                get
                {
                    return OK_VALUE;
                }
                set
                {
                    if (value == "") OK_VALUE = 
                        "Замыкание";
                    else OK_VALUE = value;
                }
            }

            private string CALL_TYPE = "Короткий";
            /// <summary>
            /// Setting "Без звонка" also clears call, but no other value ever sets call back to
            /// true. That is why the constructors assign call themselves.
            /// </summary>
            public string call_type{
                get
                {
                    return CALL_TYPE;
                }
                set
                {
                    if (value == "")
                    {
                        CALL_TYPE = "Короткий";
                    }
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

            /// <summary>
            /// ToString writes this as three digits, so it must stay within 0..999 for later fields
            /// to keep their positions.
            /// </summary>
            public int time_offset_alarm;

            public bool alarm_on_change;
            
            public bool should_be_closed;

            public bool on_off_guard;

            /// <summary>
            /// Backing field for the unit text that ToString writes right after time_offset_alarm.
            /// Only "msec*10", "мин" and "сек" have codes, and an empty assignment restores
            /// "msec*10".
            /// </summary>
            private string MSEC = "msec*10";
            public string msec
            {
                get
                {
                    return MSEC;
                }
                set
                {
                    if (value == "")
                    {
                        MSEC = "msec*10";
                    }
                    else
                    { MSEC = value; }
                }
            }
            public int curr_timer_value;

            public byte name_len;

            private string _sms_text = "";
            /// <summary>
            /// Keeps the first 30 characters and keeps sms_len in step, the same way the name
            /// setter works.
            /// </summary>
            public string sms_text {
                get {
                    return _sms_text;
                }
                set {
                    if (value.Length <= 30)
                    {
                        _sms_text = value;
                    }
                    else
                    { _sms_text = value.Substring(0, 30); }
                    sms_len = (byte) _sms_text.Length;
                }
            }

            public byte sms_len;

            public bool time_offset_guard;

            public byte time_offset_notification;

            public bool ignore_time_is_on;

            /// <summary>
            /// Only the string constructor sets this field, from reply index 44. ToString does not
            /// write it.
            /// </summary>
            public string curr_state;

            public byte time_to_wait;

            public byte group_no;

            /// <summary>
            /// The setters run for name, ok_value, call_type, msec and sms_text, so name_len and
            /// sms_len are already 0 before the explicit assignments. curr_state starts as
            /// "Открыт".
            /// </summary>
            public WiredZone(int id, int type)      // конструктор по умолчанию
            {
                Id = id;
                name = "";
                name_len=0;
                ok_value = "Замыкание";
                prev_value = 0;
                on_guard = false;
                // The default "Длинный" becomes "1" in ToString's call-type digit.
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
                sms_len=0;
                time_offset_guard = false;
                time_offset_notification = 0;
                ignore_time_is_on = true;
                curr_state = "Открыт";
                time_to_wait = 0;
                group_no = 0;
                
            }

            /// <summary>
            /// Writes the fields in the same order the reply holds them, except that the reply also
            /// carries curr_state and time_to_wait, which are not sent.
            /// </summary>
            public override string ToString()
            {
                string res = "SET1";
                int dummy = Id + 1;
                // Id + 1 is written as one digit, so zones 0..8 give "1" to "9". Id 9 would
                // produce two characters and shift every later field.
                res = res + dummy.ToString("0");
                // EncodeSMSText gets a limit of 10 for the name, the same as the setter's
                // truncation. Its length goes out as two digits, directly followed by
                // ConvertedText.
                TextProcessing.EncodedText t = TextProcessing.EncodeSMSText(name, 10);
                res = res + t.Length.ToString("00");
                res = res + t.ConvertedText;
                res = res + (on_guard ? "1" : "0");
                string tmp = "";
                tmp = ok_value;
                // The codes are: "Замыкание" or "" gives 1, "Размыкание" 0, "Изменение" 2 and
                // "Пост-снят" 3. Any other text adds no character, which moves every later field
                // left by one.
                if (tmp == "")
                {
                    res = res + "1";
                }
                else 
                {
                    if (tmp == "Замыкание")
                        res = res + "1";
                    if (tmp == "Размыкание")
                        res = res + "0";
                    if (tmp == "Изменение")
                        res = res + "2";
                    if (tmp == "Пост-снят")
                        res = res + "3";
                }
                // Only "Длинный" writes 1. "Короткий" and "Без звонка" both write 0, and the call
                // digit that follows tells the no-call case apart.
                res = res + ((call_type == "Длинный") ? "1" : "0");
                res = res + (call ? "1" : "0");
                res = res + (sms ? "1" : "0");
                res = res + (on_guard_monitor ? "1" : "0");
                res = res + (off_guard_monitor ? "1" : "0");
                res = res + (should_be_closed ? "1" : "0");
                res = res + (time_offset_alarm.ToString("000"));
                tmp = msec;
                // The unit codes are: "msec*10" or "" gives 2, "мин" 1 and "сек" 0. As with
                // ok_value, any other text writes nothing.
                if ((tmp == "") || (tmp == "msec*10"))
                {
                    res = res + "2";
                }
                else
                {
                    if (tmp == "мин")
                        res = res + "1";
                    if (tmp == "сек")
                        res = res + "0";
                }
                res = res + (time_offset_guard ? "1" : "0");
                res = res + (time_offset_notification.ToString("000"));
                res = res + (ignore_time_is_on ? "1" : "0");
                // group_no must stay within 0..9 to remain one character wide.
                res = res + (group_no.ToString("0"));
                // The SMS text uses a limit of 30 and goes last, preceded by its two-digit encoded
                // length.
                t = TextProcessing.EncodeSMSText(sms_text, 30);
                res = res + t.Length.ToString("00");
                res = res + t.ConvertedText;
                return res;
            }


            /// <summary>
            /// Reply layout: zone digit at 4, name length at 5..6, a 20-character name area at
            /// 7..26, flags and options at 27..44, and SMS length at 45..46. Then come a
            /// 60-character SMS area at 47..106, the wait time at 107..109 and the group at 110. An
            /// option whose code matches no branch keeps its field default.
            /// </summary>
            public WiredZone(string message)
            {
                Id = int.Parse(message[4].ToString());
                on_guard = Convert.ToBoolean(message[27]-48);
                if (message[28].ToString() == "1") ok_value = "Замыкание";
                if (message[28].ToString() == "0") ok_value = "Размыкание";
                if (message[28].ToString() == "2") ok_value = "Изменение";
                if (message[28].ToString() == "3") ok_value = "Пост-снят";
                // call is forced to true first, so only a '0' at index 30 can turn calling off. A
                // '1' there keeps the call type read from index 29.
                call = true;
                if (message[29].ToString() == "1") call_type = "Длинный";
                if (message[29].ToString() == "0") call_type = "Короткий";
                if (message[30].ToString() == "0")
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms = Convert.ToBoolean(message[31]-48);
                on_guard_monitor = Convert.ToBoolean(message[32]-48);
                off_guard_monitor = Convert.ToBoolean(message[33]-48);
                should_be_closed = Convert.ToBoolean(message[34]-48);
                // This is parsed as an int, so any three-digit value from 000 to 999 is accepted.
                time_offset_alarm = int.Parse(message.Substring(35, 3));
                if (message[38].ToString() == "0") msec = "сек";
                if (message[38].ToString() == "1") msec = "мин";
                if (message[38].ToString() == "2") msec = "msec*10";
                time_offset_guard = Convert.ToBoolean(message[39]-48);
                time_offset_notification = byte.Parse(message.Substring(40, 3));
                ignore_time_is_on = Convert.ToBoolean(message[43]-48);
                // Any character other than '0' or '1' leaves curr_state null, because this
                // constructor sets no default for it.
                if (message[44].ToString() == "0") curr_state = "Закрыт";
                if (message[44].ToString() == "1") curr_state = "Открыт";
                // Clearing the name runs the setter once. The length read next only tells
                // DecodeSMSText how much to decode: assigning the decoded name runs the setter
                // again, which replaces name_len with the stored length, at most 10.
                name = "";
                name_len = byte.Parse(message.Substring(5, 2));
                name = TextProcessing.DecodeSMSText(message.Substring(7, 20), name_len);
                sms_text = "";
                sms_len = byte.Parse(message.Substring(45, 2));
                // The SMS text follows the same pattern, so sms_len ends as the length of the
                // decoded text after truncation to 30.
                sms_text = TextProcessing.DecodeSMSText(message.Substring(47, 60), sms_len);
                // Both time_to_wait and the group are read here, but ToString writes only the
                // group.
                time_to_wait = byte.Parse(message.Substring(107, 3));
                group_no = byte.Parse(message[110].ToString());
            }

            /// <summary>
            /// Builds "GET1" plus a one-digit number used exactly as passed. For example,
            /// RequestZone(8) gives "GET18".
            /// </summary>
            public static string RequestZone(int Id)
            {
                String message = "GET1" + (Id.ToString("0"));
                return message;
            }

            //returns
            public static string Filter = "zone";
        }

        /// <summary>
        /// Holds one analog input zone: a name, SMS text, call and SMS choices, monitoring flags,
        /// delays and a float threshold clamped to 0..16. The threshold travels as a three-digit
        /// raw count scaled by VoltageKoefficient. The reply also carries a second raw count,
        /// converted the same way into curr_voltage.
        /// </summary>
        public class ADCZone
        {
            //coder
            
            public int Id;
            /// <summary>
            /// Unlike in WiredZone, _name has no initializer, so it stays null until a constructor
            /// or SetADCName assigns it.
            /// </summary>
            private string _name;
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    if (value.Length <= 10)
                    {
                        _name = value;
                    }
                    else
                    { _name = value.Substring(0, 10);}
                    name_len = (byte)_name.Length;
                }
            }
            public bool on_guard;

            private string CALL_TYPE = "Короткий";
            public string call_type
            {
                get
                {
                    return CALL_TYPE;
                }
                set
                {
                    if (value == "")
                    {
                        CALL_TYPE = "Короткий";
                    }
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
            public bool banned;
            public int curr_timer_value;

            /// <summary>
            /// The setter clamps: 20 becomes 16, -1 becomes 0, and 3.5 is kept. The string
            /// constructor relies on this clamp to bound the decoded raw value.
            /// </summary>
            private float TRESHOLD = 0;
            public float treshold
            {
                get
                {
                    return TRESHOLD;
                }
                set
                {
                    if (value > 16)
                    {
                        TRESHOLD = 16;
                    }
                    else if (value < 0)
                    {
                        TRESHOLD = 0;
                    }
                    else
                    {
                        TRESHOLD = value;
                    }
                }
            }
            private string MSEC = "msec*10";
            public string msec
            {
                get
                {
                    return MSEC;
                }
                set
                {
                    if (value == "")
                    {
                        MSEC = "msec*10";
                    }
                    else
                    { MSEC = value; }
                }
            }
            public string sms_text;
            public byte name_len;
            public byte sms_len;
            public bool time_offset_guard;
            public byte time_offset_notification;
            public bool ignore_time_is_on;
            public float curr_voltage;
            public byte time_to_wait;
            public byte group_no;

            public string adc_number;
            public bool alarm_delay_on;

            /// <summary>
            /// Type 1 picks a per-input default threshold: 3, 4, 6, 7, 9 and 10 for ids 0 to 5, and
            /// 11.11 for any higher id. Any other type gives 2.22 for every id. The msec default
            /// here is "сек", unlike WiredZone.
            /// </summary>
            public ADCZone(int id, int type)    // конструктор по умолчанию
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
                if (type == 1)
                {
                    switch (id)
                    {
                        case 0:
                            treshold = 3.0F;
                            break;
                        case 1:
                            treshold = 4.0F;
                            break;
                        case 2:
                            treshold = 6.0F;
                            break;
                        case 3:
                            treshold = 7.0F;
                            break;
                        case 4:
                            treshold = 9.0F;
                            break;
                        case 5:
                            treshold = 10.0F;
                            break;
                        default:
                            treshold = 11.11F;
                            break;
                    }
                }
                else
                {
                    treshold = 2.22F;
                }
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
             /// Scales between the raw three-digit count on the wire and the float threshold.
             /// ToString divides by it and the string constructor multiplies by it, so both
             /// directions always use the same value.
             /// </summary>
             private static double VoltageKoefficient=0.06645751633986928;

            /// <summary>
            /// The field order differs from WiredZone. There is no ok_value code, the SMS length
            /// comes before the raw threshold and the group, and the SMS text itself goes last.
            /// </summary>
            public override string ToString()
            {
                string res = "SET2";
                int dummy = Id + 1;
                res = res + dummy.ToString("0");
                string tmp = "";
                TextProcessing.EncodedText t = TextProcessing.EncodeSMSText(name, 10);
                res = res + t.Length.ToString("00");
                res = res + t.ConvertedText;
                res = res + (on_guard ? "1" : "0");
                tmp = call_type;
                res = res + ((tmp == "Длинный") ? "1" : "0");
                // The call digit comes from call_type, not from the call field, and only "Без
                // звонка" writes 0.
                res = res + ((tmp == "Без звонка") ? "0" : "1");
                res = res + (sms ? "1" : "0");
                res = res + (on_guard_monitor ? "1" : "0");
                res = res + (off_guard_monitor ? "1" : "0");
                res = res + (should_be_closed ? "1" : "0");
                res = res + (time_offset_alarm.ToString("000"));
                tmp = msec;
                if ((tmp == "") || (tmp == "msec*10"))
                {
                    res = res + "2";
                }
                else
                {
                    if (tmp == "мин")
                        res = res + "1";
                    if (tmp == "сек")
                        res = res + "0";
                }
                res = res + (time_offset_guard ? "1" : "0");
                res = res + (time_offset_notification.ToString("000"));
                res = res + (ignore_time_is_on ? "1" : "0");
                t = TextProcessing.EncodeSMSText(sms_text, 30);
                res = res + t.Length.ToString("00");
                double coefficient = VoltageKoefficient;
                // Threshold 3.0 gives 3.0 / 0.0664575… = 45.14, written as "045", and the maximum
                // of 16 gives 240.75, written as "241". Decoding "045" yields 45 × 0.0664575… =
                // 2.99, so a value rarely comes back exactly.
                float curr_treshold= (float)(treshold / coefficient);
                res = res + curr_treshold.ToString("000");
                res = res + (group_no.ToString("0"));
                res = res + t.ConvertedText;
                return res;
            }

            /// <summary>
            /// Reply layout: input digit at 3, name length at 4..5, name area at 6..25, flags and
            /// options at 26..41, and SMS length at 42..43. Then come the raw threshold at 44..46,
            /// a second raw count at 47..49, the SMS area at 50..109, the wait time at 110..112 and
            /// the group at 113.
            /// </summary>
            public ADCZone(string message)
            {
                Id = int.Parse(message.Substring(3, 1));
                // Ids 0..5 map to the labels "1.1" through "3.2". Any other id leaves adc_number
                // null, because this constructor sets no default.
                if (Id == 0)
                    adc_number = "1.1";
                if (Id == 1)
                    adc_number = "1.2";
                if (Id == 2)
                    adc_number = "2.1";
                if (Id == 3)
                    adc_number = "2.2";
                if (Id == 4)
                    adc_number = "3.1";
                if (Id == 5)
                    adc_number = "3.2";
                name = "";
                name_len = byte.Parse(message.Substring(4, 2));
                name = TextProcessing.DecodeSMSText(message.Substring(6, 20), name_len);
                on_guard = Convert.ToBoolean(message[26]-48);
                if (message[27].ToString() == "1") call_type = "Длинный";
                if (message[27].ToString() == "0") call_type = "Короткий";
                // Index 28 is checked after index 27, so a '0' there overrides the call type just
                // read with "Без звонка", and the call_type setter then clears call.
                if (message[28].ToString() == "0") call_type = "Без звонка";
                sms = Convert.ToBoolean(message[29]-48);
                on_guard_monitor = Convert.ToBoolean(message[30]-48);
                off_guard_monitor = Convert.ToBoolean(message[31]-48);
                should_be_closed = Convert.ToBoolean(message[32]-48);
                time_offset_alarm = int.Parse(message.Substring(33, 3));
                if (message[36].ToString() == "0") msec = "сек";
                if (message[36].ToString() == "1") msec = "мин";
                if (message[36].ToString() == "2") msec = "msec*10";
                time_offset_guard = Convert.ToBoolean(message[37]-48);
                time_offset_notification = byte.Parse(message.Substring(38, 3));
                alarm_delay_on = false;
                // alarm_delay_on is derived rather than read: any notification delay above zero
                // turns it on.
                if (time_offset_notification > 0) alarm_delay_on = true;
                ignore_time_is_on = Convert.ToBoolean(message[41]-48);
                sms_len = byte.Parse(message.Substring(42, 2));
                double coefficient = VoltageKoefficient;
                // Raw 241 gives 16.016, which the setter clamps to 16, and raw 0 gives 0.
                treshold = (float)(int.Parse(message.Substring(44, 3)) * coefficient);
                // curr_voltage is a plain field, so the scaled value is not clamped. For example,
                // raw 999 gives about 66.4.
                curr_voltage = (float)(int.Parse(message.Substring(47, 3)) * coefficient);
                // sms_text is a plain field here, so sms_len keeps the parsed length rather than
                // one recomputed from the decoded text.
                sms_text = TextProcessing.DecodeSMSText(message.Substring(50, 60), sms_len);
                time_to_wait = byte.Parse(message.Substring(110, 3));
                group_no = byte.Parse(message[113].ToString());
            }

            public static string RequestADCZone(int Id)
            {
                String message = "GET2" + (Id.ToString("0"));
                return message;
            }

            /// <summary>
            /// An empty name is replaced by the default "имя N" for ids 0..5, and for any other id
            /// the current name is kept. A non-empty name goes through the setter and is cut to ten
            /// characters.
            /// </summary>
            public void SetADCName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0) name = "имя 1";
                    if (id == 1) name = "имя 2";
                    if (id == 2) name = "имя 3";
                    if (id == 3) name = "имя 4";
                    if (id == 4) name = "имя 5";
                    if (id == 5) name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }

            /// <summary>
            /// Works like SetADCName, but for sms_text, which has no setter. Long text is therefore
            /// stored whole and sms_len is not updated.
            /// </summary>
            public void SetADCText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0) sms_text = "текст 1";
                    if (id == 1) sms_text = "текст 2";
                    if (id == 2) sms_text = "текст 3";
                    if (id == 3) sms_text = "текст 4";
                    if (id == 4) sms_text = "текст 5";
                    if (id == 5) sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }

            public static string Filter = "ADC";
        }

        /// <summary>
        /// Holds one signal-level zone: a byte threshold clamped to 50..113, plus call, SMS and
        /// monitoring options. The name and SMS text are set only through SetSignalName and
        /// SetSignalText, and ToString writes neither.
        /// </summary>
        public class SignalZone
        {
            //coder
            public int Id;
            public bool on_guard;

            /// <summary>
            /// This field starts at 0, below the setter's lower bound, and stays 0 whenever the
            /// constructor's type test skips the setter.
            /// </summary>
            private byte TRESHOLD=0;
            public byte treshold
            {
                get
                {
                    return TRESHOLD;
                }
                set
                {
                    // The setter clamps: values under 50 become 50, values over 113 become 113,
                    // and 97 is kept.
                    if (value >= 50)
                    {
                        if (value <= 113)
                        {
                            TRESHOLD = value;
                        }
                        else
                        {
                            TRESHOLD = 113;
                        }
                    }
                    else
                    {
                        TRESHOLD = 50;
                    }
                }
            }
            /// <summary>
            /// Follows the same call_type rules as WiredZone: "" restores "Короткий", and "Без
            /// звонка" clears call.
            /// </summary>
            private string CALL_TYPE = "Короткий";
            public string call_type
            {
                get
                {
                    return CALL_TYPE;
                }
                set
                {
                    if (value == "")
                    {
                        CALL_TYPE = "Короткий";
                    }
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }
                }
            }    //only long, short, no
            public bool sms;
            public bool call;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            public ushort time_offset_alarm;
            public int curr_timer_value;
            public bool ignore_time_is_on;
            public byte group_no;
            public string sms_text;
            public byte sms_len;
            public string name;
            public byte name_len;
            public byte curr_signal;

            /// <summary>
            /// For type 1 or 2, the switch is the body of the if and gives 97 for id 0, 102 for id
            /// 1 and 113 for any other id. Any other type leaves the threshold at 0.
            /// </summary>
            public SignalZone(int id, int type)      // конструктор по умолчанию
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
                if(type == 1 || type==2)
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
                sms_text = "";
                sms_len = 0;
                ignore_time_is_on = true;
                group_no = 0;
            }

            /// <summary>
            /// Order: "SETs", zone digit, on_guard, three-digit raw threshold, call type, call,
            /// sms, two monitor flags, should_be_closed, five-digit delay, ignore flag, then group.
            /// </summary>
            public override string ToString()       // coder
            {
                string res = "SETs";
                int dummy = Id+1;
                res = res + dummy.ToString("0");
                string tmp = "";
                res = res + (on_guard? "1" : "0");
                // Integer division drops the remainder. For example, 50 gives 63 / 2 = 31, written
                // as "031", while 102 gives 11 / 2 = 5, which decodes to 113 - 10 = 103. A
                // threshold left at 0 gives 113 / 2 = 56, written as "056".
                res = res + ((113 - treshold) / 2).ToString("000");
                tmp = call_type;
                res = res + ((tmp == "Длинный") ? "1" : "0");
                res = res + ((tmp == "Без звонка") ? "0" : "1");
                res = res + (sms ? "1" : "0");
                res = res + (on_guard_monitor ? "1" : "0");
                res = res + (off_guard_monitor ? "1" : "0");
                res = res + (should_be_closed ? "1" : "0");
                // time_offset_alarm is a ushort written as five digits, so its full range 0..65535
                // fits.
                res = res + (time_offset_alarm.ToString("00000"));
                res = res + (ignore_time_is_on ? "1" : "0");
                res = res + (group_no.ToString("0"));
                return res;
            }

            /// <summary>
            /// Reply layout: zone digit at 4, on_guard at 5, raw threshold at 6..8, call type at 9,
            /// call at 10, flags at 11..14, five-digit delay at 15..19, ignore flag at 20, raw
            /// signal at 21..23 and group at 24.
            /// </summary>
            public SignalZone(string message)
            {
                Id = int.Parse(message.Substring(4, 1));
                on_guard = Convert.ToBoolean(message[5]-48);
                // The reply carries a raw level that is mapped as 113 - raw * 2. For example, raw
                // 8 gives 97 and raw 0 gives 113. The treshold setter then clamps the result to
                // 50..113, and ToString writes it back as the raw level (113 - treshold) / 2.
                treshold = (byte)(113 - byte.Parse(message.Substring(6, 3)) * 2);
                // As in WiredZone, call is reset to true, and only a '0' at index 10 turns it off.
                call = true;
                if (message[9].ToString() == "1") call_type = "Длинный";
                if (message[9].ToString() == "0") call_type = "Короткий";
                if (message[10].ToString() == "0") 
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms = Convert.ToBoolean(message[11]-48);
                on_guard_monitor = Convert.ToBoolean(message[12]-48);
                off_guard_monitor = Convert.ToBoolean(message[13]-48);
                should_be_closed = Convert.ToBoolean(message[14]-48);
                time_offset_alarm = ushort.Parse(message.Substring(15, 5));
                ignore_time_is_on = Convert.ToBoolean(message[20]-48);
                // Uses the same mapping as the threshold but has no clamping setter. For example,
                // raw 30 gives 113 - 60 = 53.
                curr_signal =(byte)(113 - byte.Parse(message.Substring(21, 3)) * 2);
                group_no = byte.Parse(message[24].ToString());
            }

            /// <summary>
            /// Builds "GETs" plus a one-digit number. For example, RequestSignalZone(2) gives
            /// "GETs2".
            /// </summary>
            public static string RequestSignalZone(int Id)
            {
                String message = "GETs" + (Id.ToString("0"));
                return message;
            }
            //returns
            public static string Filter = "sigs";		// sigs

            /// <summary>
            /// Empty input picks "имя 1" to "имя 6" by id, and other ids keep the current name.
            /// name is a plain field here, so there is no truncation and name_len does not change.
            /// </summary>
            public void SetSignalName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0) name = "имя 1";
                    if (id == 1) name = "имя 2";
                    if (id == 2) name = "имя 3";
                    if (id == 3) name = "имя 4";
                    if (id == 4) name = "имя 5";
                    if (id == 5) name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }

            /// <summary>
            /// Applies the same defaulting to sms_text. The text is stored without truncation and
            /// sms_len is not updated.
            /// </summary>
            public void SetSignalText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0) sms_text = "текст 1";
                    if (id == 1) sms_text = "текст 2";
                    if (id == 2) sms_text = "текст 3";
                    if (id == 3) sms_text = "текст 4";
                    if (id == 4) sms_text = "текст 5";
                    if (id == 5) sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }
        }

        /// <summary>
        /// Holds one temperature zone with two thresholds, each clamped to -127..127. Each travels
        /// as a sign-and-magnitude byte written as three decimal digits, and the reply carries the
        /// current temperature in the same packing.
        /// </summary>
        public class TempZone
        {
            //coder
            public int Id;
            public bool on_guard;

            /// <summary>
            /// The setter clamps: -200 becomes -127, 300 becomes 127, and -5 is kept. This leaves
            /// the magnitude within the seven bits that packTempValue has for it.
            /// </summary>
            private short TRESHOLD = 0;
            public short treshold
            {
                get
                {
                    return TRESHOLD;
                }
                set
                {
                    if (value >= -127)
                    {
                        if (value <= 127)
                        {
                            TRESHOLD = value;
                        }
                        else
                        { 
                            TRESHOLD = 127;
                        }
                    }
                    else
                    {
                        TRESHOLD = -127;
                    }
                }
            }

            /// <summary>
            /// Has the same clamp as treshold. It is encoded after group_no, at the end of the
            /// command.
            /// </summary>
            private short TRESHOLD_ACT = 0;
            public short treshold_act
            {
                get
                {
                    return TRESHOLD_ACT;
                }
                set
                {
                    if (value >= -127)
                    {
                        if (value <= 127)
                        {
                            TRESHOLD_ACT = value;
                        }
                        else
                        {
                            TRESHOLD_ACT = 127;
                        }
                    }
                    else
                    {
                        TRESHOLD_ACT = -127;
                    }
                }
            }

            private string CALL_TYPE="Короткий";
            public string call_type
            {
                get
                {
                    return CALL_TYPE;
                }
                set
                {
                    if (value == "")
                    {
                        CALL_TYPE = "Короткий";
                    }
                    else
                    {
                        CALL_TYPE = value;
                        if (CALL_TYPE == "Без звонка")
                            call = false;
                    }
                }
            }    //only long, short, no
            public bool sms;
            public bool call;
            public bool on_guard_monitor;
            public bool off_guard_monitor;
            public bool should_be_closed;
            public ushort time_offset_alarm;
            public int curr_timer_value;
            public bool ignore_time_is_on;
            public byte group_no;
            public string sms_text;
            public byte sms_len;
            public string name;
            public byte name_len;
            public short curr_temp;

            /// <summary>
            /// should_be_closed defaults to false here, unlike in the other zone types. For type 1
            /// or 2, id 0 gets -5 and -3 and id 1 gets 25 and 23, while any other id throws. Any
            /// other type leaves both thresholds at 0.
            /// </summary>
            public TempZone(int id, int type)       // конструктор по умолчанию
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
                            throw new Exception("Zone ID out of range");
                    }
                }
                sms_text = "";
                sms_len = 0;
                ignore_time_is_on = true;
                group_no = 0;
            }

            /// <summary>
            /// Uses sign and magnitude, not two's complement: bit 7 marks a negative value, and
            /// bits 0..6 hold the absolute value. For example, -5 gives 128 | 5 = 133, 25 gives 25,
            /// and -127 gives 255.
            /// </summary>
            private byte packTempValue(short unpackedValue)
            {
                byte packedValue = 0;
                if (unpackedValue < 0)
                {
                    packedValue = (1 << 7); // sign
                    unpackedValue = (short)(unpackedValue * -1); // make positive
                }
                // Values stored through the treshold setters have a magnitude of 127 at most, so
                // the 0x7F mask loses nothing for them.
                packedValue |= (byte)(unpackedValue & 0x7F); // value without sign
                return packedValue;
            }
            /// <summary>
            /// Order: "SETt", zone digit, on_guard, packed treshold, call type, call, sms, two
            /// monitor flags, should_be_closed, five-digit delay, ignore flag, group, then packed
            /// treshold_act.
            /// </summary>
            public override string ToString()       // coder
            {
                string res = "SETt";
                int dummy = Id + 1;
                res = res + dummy.ToString("0");
                string tmp = "";
                res = res + (on_guard ? "1" : "0");
                // The packed byte is written as three decimal digits, so -5 appears as "133" and
                // 25 as "025".
                res = res + (packTempValue(treshold).ToString("000"));
                tmp = call_type;
                res = res + ((tmp == "Длинный") ? "1" : "0");
                res = res + ((tmp == "Без звонка") ? "0" : "1");
                res = res + (sms ? "1" : "0");
                res = res + (on_guard_monitor ? "1" : "0");
                res = res + (off_guard_monitor ? "1" : "0");
                res = res + (should_be_closed ? "1" : "0");
                res = res + (time_offset_alarm.ToString("00000"));
                res = res + (ignore_time_is_on ? "1" : "0");
                res = res + (group_no.ToString("0"));
                // treshold_act goes last, after the group. The reply uses the same final
                // positions, 26..28, but places the current temperature before the group.
                res = res + packTempValue(treshold_act).ToString("000");
                return res;
            }

            /// <summary>
            /// Reverses packTempValue: 133 gives -5 and 25 gives 25. Both 0 and 128 decode to 0,
            /// because negating zero changes nothing.
            /// </summary>
            private short unpackTempValue(byte packedValue)
            {
                short unpackedValue = 0;
                if ((packedValue & 0x80) == 0x80)
                {
                    unpackedValue = (short) (packedValue & 0x7F);
                    unpackedValue *= -1;
                }
                else {
                    unpackedValue = (short)(packedValue & 0x7F);
                }
                return unpackedValue;
            }
            /// <summary>
            /// Reply layout: zone digit at 5, on_guard at 6, packed treshold at 7..9, call type at
            /// 10, call at 11, flags at 12..15, five-digit delay at 16..20 and ignore flag at 21.
            /// Then come the packed current temperature at 22..24, the group at 25 and the packed
            /// treshold_act at 26..28.
            /// </summary>
            public TempZone(string message)
            {
                Id = int.Parse(message.Substring(5,1));
                on_guard = Convert.ToBoolean(message[6]-48);
                // byte.Parse accepts 000..255, the whole packed range, and throws for larger
                // numbers.
                byte treshold_qq = byte.Parse(message.Substring(7, 3));
                treshold = unpackTempValue(treshold_qq);
                call = true;
                if (message[10].ToString() == "1") call_type = "Длинный";
                if (message[10].ToString() == "0") call_type = "Короткий";
                if (message[11].ToString() == "0")
                {
                    call_type = "Без звонка";
                    call = false;
                }
                sms = Convert.ToBoolean(message[12]-48);
                on_guard_monitor = Convert.ToBoolean(message[13]-48);
                off_guard_monitor = Convert.ToBoolean(message[14]-48);
                should_be_closed = Convert.ToBoolean(message[15]-48);
                time_offset_alarm = ushort.Parse(message.Substring(16, 5));
                ignore_time_is_on = Convert.ToBoolean(message[21]-48);
                byte curr_temp_qq = byte.Parse(message.Substring(22, 3));
     
           
                // curr_temp is a plain field with no clamp, but unpacking already limits it to
                // -127..127.
                curr_temp = unpackTempValue(curr_temp_qq);
                group_no = byte.Parse(message[25].ToString());
                byte treshold_act_qq= byte.Parse(message.Substring(26, 3));
                treshold_act = unpackTempValue(treshold_act_qq);
            }

            /// <summary>
            /// Builds "GETt" plus a one-digit number used exactly as passed.
            /// </summary>
            public static string RequestTempZone(int Id)        // coder
            {
                String message = "GETt" + (Id.ToString("0"));
                return message;
            }

            /// <summary>
            /// Applies the same defaulting as SetSignalName: "имя 1" to "имя 6" for ids 0..5,
            /// otherwise the name is unchanged. The name is stored without truncation.
            /// </summary>
            public void SetTempName(string newName, int id)
            {
                if (newName == "")
                {
                    if (id == 0) name = "имя 1";
                    if (id == 1) name = "имя 2";
                    if (id == 2) name = "имя 3";
                    if (id == 3) name = "имя 4";
                    if (id == 4) name = "имя 5";
                    if (id == 5) name = "имя 6";
                }
                else
                {
                    name = newName;
                }
            }

            public void SetTempText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0) sms_text = "текст 1";
                    if (id == 1) sms_text = "текст 2";
                    if (id == 2) sms_text = "текст 3";
                    if (id == 3) sms_text = "текст 4";
                    if (id == 4) sms_text = "текст 5";
                    if (id == 5) sms_text = "текст 6";
                }
                else
                {
                    sms_text = newText;
                }
            }
            //returns
            public static string Filter = "temps";		// temps
        }

        /// <summary>
        /// Holds one output: a set of zone and event flags, a pulse length, an on state and a mode
        /// string. Output 3 also carries a voltage choice, sent as a three-digit code.
        /// </summary>
        public class Exit
        {
            //coder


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
            /// <summary>
            /// Written as three digits, so any byte value from 0 to 255 fits.
            /// </summary>
            public byte dlitelnost_impulsa;
            public float voltage;

            private string EXIT_TIPE = "Импульс";

            /// <summary>
            /// Only the four mode strings are kept. Anything else, including "" or a misspelling,
            /// silently becomes "Импульс".
            /// </summary>
            public string exit_type
            {
                get
                {
                    return EXIT_TIPE;
                }
                set
                {
                    switch (value)
                    {
                        case "Импульс":
                            {
                                EXIT_TIPE = value;
                                break;
                            }
                        case "Светодиод":
                            {
                                EXIT_TIPE = value;
                                break;
                            }
                        case "Триггер":
                            {
                                EXIT_TIPE = value;
                                break;
                            }
                        case "Включен":
                            {
                                EXIT_TIPE = value;
                                break;
                            }
                        default:
                            EXIT_TIPE = "Импульс";
                            break;
                    }
                }
            }
            public bool out_is_on;
            public byte curr_time_on;
            public bool on_alarm;
            public bool off_alarm;
            public byte group_no;

            /// <summary>
            /// Sets defaults with all eight zone flags on and every other flag off. exit_type goes
            /// through the setter.
            /// </summary>
            public Exit(int id, int type)       // конструктор по умолчанию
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
                voltage = 1.5F;
                out_is_on = false;
                curr_time_on = 0;
                on_alarm = false;
                off_alarm = false;
                exit_type = "Импульс";
                group_no = 0;
            }

            /// <summary>
            /// Reply layout: output digit at 4, zone and analog flags at 5..18, pulse length at
            /// 19..21, on state at 22. For output 3 only, a three-digit voltage code at 23..25
            /// follows, shifting every later field by three.
            /// </summary>
            public Exit(string message)
            {
                Id = int.Parse(message.Substring(4, 1));
                int dummy = Id; 
                zone_1 = Convert.ToBoolean(message[5]-48);
                zone_2 = Convert.ToBoolean(message[6]-48);
                zone_3 = Convert.ToBoolean(message[7]-48);
                zone_4 = Convert.ToBoolean(message[8]-48);
                zone_5 = Convert.ToBoolean(message[9]-48);
                zone_6 = Convert.ToBoolean(message[10]-48);
                zone_7 = Convert.ToBoolean(message[11]-48);
                zone_8 = Convert.ToBoolean(message[12]-48);
                ext_ADC_1_LOW = Convert.ToBoolean(message[13]-48);
                ext_ADC_1_HIGH = Convert.ToBoolean(message[14]-48);
                ext_ADC_2_LOW = Convert.ToBoolean(message[15]-48);
                ext_ADC_2_HIGH = Convert.ToBoolean(message[16]-48);
                int_ADC_LOW = Convert.ToBoolean(message[17]-48);
                int_ADC_HIGH = Convert.ToBoolean(message[18]-48);
                dlitelnost_impulsa = byte.Parse(message.Substring(19, 3));
                out_is_on = Convert.ToBoolean(message[22]-48);
                // The branch depends on the number read from the reply, so only a reply carrying 3
                // is parsed with the longer layout.
                if (dummy == 3)
                {
                    // Known codes map 0 to 1.5, 21 to 2, 25 to 2.5, 27 to 3, 28 to 3.6, 29 to 4.7
                    // and 30 to 7.5. Any other code leaves voltage at 0, because this constructor
                    // sets no default for it.
                    byte tmp = byte.Parse(message.Substring(23, 3));
                    if (tmp == 0) voltage = 1.5F;
                    if (tmp == 21) voltage = 2;
                    if (tmp == 25) voltage = 2.5F;
                    if (tmp == 27) voltage = 3;
                    if (tmp == 28) voltage = 3.6F;
                    if (tmp == 29) voltage = 4.7F;
                    if (tmp == 30) voltage = 7.5F;
                    low_sig = Convert.ToBoolean(message[26]-48);
                    no_sig =Convert.ToBoolean(message[27]-48);
                    on_alarm = Convert.ToBoolean(message[28]-48);
                    off_alarm = Convert.ToBoolean(message[29]-48);
                    // Mode codes: '0' gives "Импульс", '1' "Триггер", '2' "Включен" and '3'
                    // "Светодиод". Any other character keeps the field's initial "Импульс".
                    if (message[30] == '0') exit_type = "Импульс";
                    if (message[30] == '1') exit_type = "Триггер";
                    if (message[30] == '2') exit_type = "Включен";
                    if (message[30] == '3') exit_type = "Светодиод";
                    low_temp = Convert.ToBoolean(message[31]-48);
                    high_temp = Convert.ToBoolean(message[32]-48);
                    group_no = byte.Parse(message[33].ToString());
                }
                else
                {
                    // Without the voltage code, the same fields start three positions earlier, at
                    // 23 instead of 26.
                    low_sig = Convert.ToBoolean(message[23]-48);
                    no_sig =Convert.ToBoolean(message[24]-48);
                    on_alarm = Convert.ToBoolean(message[25]-48);
                    off_alarm = Convert.ToBoolean(message[26]-48);
                    if (message[27] == '0') exit_type = "Импульс";
                    if (message[27] == '1') exit_type = "Триггер";
                    if (message[27] == '2') exit_type = "Включен";
                    if (message[27] == '3') exit_type = "Светодиод";
                    low_temp = Convert.ToBoolean(message[28]-48);
                    high_temp = Convert.ToBoolean(message[29]-48);
                    group_no = byte.Parse(message[30].ToString());
                }
            }

            /// <summary>
            /// Writes the same field order as the reply, including the voltage code only when Id is
            /// 3.
            /// </summary>
            public override string ToString()       // coder
            {
                string res = "SET3";
                int dummy = Id + 1;
                res = res + dummy.ToString("0");
                string tmp = "";
                res = res + (zone_1 ? "1" : "0");
                res = res + (zone_2 ? "1" : "0");
                res = res + (zone_3 ? "1" : "0");
                res = res + (zone_4 ? "1" : "0");
                res = res + (zone_5 ? "1" : "0");
                res = res + (zone_6 ? "1" : "0");
                res = res + (zone_7 ? "1" : "0");
                res = res + (zone_8 ? "1" : "0");
                res = res + (ext_ADC_1_LOW ? "1" : "0");
                res = res + (ext_ADC_1_HIGH ? "1" : "0");
                res = res + (ext_ADC_2_LOW ? "1" : "0");
                res = res + (ext_ADC_2_HIGH ? "1" : "0");
                res = res + (int_ADC_LOW ? "1" : "0");
                res = res + (int_ADC_HIGH ? "1" : "0");
                res = res + (dlitelnost_impulsa.ToString("000"));
                res = res + (out_is_on ? "1" : "0");
                if (Id == 3)
                {
                    // Compares exactly against the same float literals the decoder assigns, so
                    // decoded values always match. Any other voltage is written as "000", the code
                    // that also stands for 1.5.
                    if (voltage == 1.5F)
                    {
                        res = res + "000";
                    }
                    else if (voltage == 2)
                    {
                        res = res + "021";
                    }
                    else if (voltage == 2.5F)
                    {
                        res = res + "025";
                    }
                    else if (voltage == 3)
                    {
                        res = res + "027";
                    }
                    else if (voltage == 3.6F)
                    {
                        res = res + "028";
                    }
                    else if (voltage == 4.7F)
                    {
                        res = res + "029";
                    }
                    else if (voltage == 7.5F)
                    {
                        res = res + "030";
                    }
                    else
                    {
                        res = res + "000";
                    }
                }
                res = res + (low_sig? "1" : "0");
                res = res + (no_sig? "1" : "0");
                res = res + (on_alarm? "1" : "0");
                res = res + (off_alarm? "1" : "0");
                // The setter limits exit_type to four strings, so the final else is reached only
                // by "Светодиод", which is written as 3.
                if (exit_type == "Импульс")
                {
                    res = res + "0";
                }
                else
                {
                    if (exit_type == "Триггер")
                    {
                        res = res + "1";
                    }
                    else
                    {
                        if (exit_type == "Включен")
                        {
                            res = res + "2";
                        }
                        else {
                            res = res + "3";
                        }
                    }
                }
                res = res + (low_temp? "1" : "0");
                res = res + (high_temp? "1" : "0");
                // Written without padding. Values 0..9 keep the one-character width the decoder
                // reads.
                res = res + (group_no.ToString());
                return res;
            }

            /// <summary>
            /// Builds "GET3" plus a one-digit number used exactly as passed.
            /// </summary>
            public static string RequestExit(int Id)        // coder
            {
                String message = "GET3" + (Id.ToString("0"));
                return message;
            }
            //returns
            public static string Filter = "Exit";
        }

        /// <summary>
        /// Holds one IButton slot: a 16-character string with an on flag, a two-digit owner number
        /// and five flags. ToString writes "SETi" plus a two-digit slot number.
        /// </summary>
        public class IButton
        {
            //coder
            public int Id;
            public byte owner_num;
            public bool on_off_guard;
            public bool exit1;
            public bool exit2;
            public bool exit3;
            public bool exit4;

            /// <summary>
            /// button_on decides whether the getter exposes the stored string. Assigning button
            /// also sets it.
            /// </summary>
            private bool button_on;
            private string _button="";
            public string button
            {
                // A switched-off slot reads as "", even though _button still holds a string.
                get
                {
                    if ((button_on == true))
                        return _button;
                    else
                        return "";
                }
                set
                {
                    // A string shorter than 16 characters stores the placeholder
                    // "0001020304050607" and switches the slot off. A string of 16 or more
                    // characters is stored whole and switches the slot on. Assigning "" therefore
                    // disables the slot.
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


            

            public IButton(int id, int type)        // конструктор по умолчанию
            {
                Id = id;
                button = "0001020304050607";
                on_off_guard = false;
                exit1 = false;
                exit2 = false;
                exit3 = false;
                exit4 = false;
                // This line is needed because the 16-character placeholder assigned above passes
                // the setter's length test and sets button_on to true.
                button_on = false;
            }

            /// <summary>
            /// Reply layout: two-digit slot at 4..5, on flag at 6, 16 characters at 7..22,
            /// two-digit owner number at 23..24 and five flags at 25..29.
            /// </summary>
            public IButton(string message)
            {
                Id = int.Parse(message.Substring(4, 2));
                button_on = Convert.ToBoolean(message[6]-48);
                if (button_on)
                {
                    // When the slot is on, the setter receives exactly 16 characters and keeps
                    // button_on true. When it is off, "" stores the placeholder and clears
                    // button_on.
                    button = message.Substring(7, 16);
                }
                else
                {
                    button = "";
                }
                // Convert.ToByte parses the two-character decimal text and throws on non-digits.
                owner_num = Convert.ToByte(message.Substring(23, 2));
                on_off_guard = Convert.ToBoolean(message[25]-48);
                exit1 = Convert.ToBoolean(message[26]-48);
                exit2 = Convert.ToBoolean(message[27]-48);
                exit3 = Convert.ToBoolean(message[28]-48);
                exit4 = Convert.ToBoolean(message[29]-48);
            }

            /// <summary>
            /// Order: "SETi", two-digit slot, on flag, 16 characters, two-digit owner number, then
            /// five flags.
            /// </summary>
            public override string ToString()       // coder
            {
                string res = "SETi";
                int dummy = Id + 1;
                res = res + dummy.ToString("00");
                string tmp="";
                // Reads through the getter, so an off slot yields "" and takes the placeholder
                // path below.
                tmp = button;
                res = res + (button_on ? "1" : "0");
                // Only a string of exactly 16 characters is written. A longer string, which the
                // setter accepts, is replaced by the placeholder, so this field always stays 16
                // characters wide.
                if (tmp.Length == 16)
                {
                    res = res + (tmp);
                }
                else
                {
                    // Writes "00", "01" up to "07", which gives the same "0001020304050607" that
                    // the setter uses.
                    for (int i = 0; i < 8; i++)
                    {
                        res = res + (i.ToString("00"));
                    }
                }
                res = res + (owner_num.ToString("00"));
                res = res + (on_off_guard ? "1" : "0");
                res = res + (exit1 ? "1" : "0");
                res = res + (exit2 ? "1" : "0");
                res = res + (exit3 ? "1" : "0");
                res = res + (exit4 ? "1" : "0");
                return res;
            }

            /// <summary>
            /// Builds "GETi" plus a two-digit number. For example, RequestIButton(20) gives
            /// "GETi20".
            /// </summary>
            public static string RequestIButton(int Id)     // coder
            {
                String message = "GETi"+(Id.ToString("00"));
                return message;
            }
            //returns
            public static string Filter = "butn";
        }

        /// <summary>
        /// Holds general settings: the money_phone text, a pin code, money-check values, intervals
        /// and an access point name. It also holds version numbers, SWType and WATCHDOG_COUNTER,
        /// which only the reply fills and ToString never writes.
        /// </summary>
        public class Others
        {
            //coder


            private byte money_phone_len;
            private string _money_phone;
            /// <summary>
            /// Cuts the value to ten characters, or substitutes "*111#" when it is empty.
            /// money_phone_len follows the stored length.
            /// </summary>
            public string money_phone {
                get {
                    return _money_phone;
                }
                set
                {
                    if (value.Length > 10)
                    {
                        _money_phone = value.Substring(0, 10);
                    }                    
                    else if (value == "")
                    {
                        _money_phone = "*111#";
                    }
                    else
                    {
                        _money_phone = value;
                    }
                    money_phone_len = (byte) _money_phone.Length;
                }
            }
            public byte time_to_wait;
            private string _pin_code;
            /// <summary>
            /// Only input of exactly five characters is kept as given. Longer input keeps its first
            /// five characters, and anything shorter, including "", becomes "11111". Once set, the
            /// pin is therefore always five characters wide in ToString.
            /// </summary>
            public string pin_code {
                get
                {
                    return _pin_code;
                }
                set
                {
                    if (value.Length > 5)
                    {
                        _pin_code = value.Substring(0, 5);
                    }
                    else if ((value == "") || (value.Length < 5))
                    {
                        _pin_code = "11111";
                    }
                    else
                    {
                        _pin_code = value;
                    }
                }
            }

            public byte VERSION_MAJOR;

            public byte VERSION_MINOR;

            public byte VERSION_BUILD;
            public bool moneyCheckIsOn;
            public byte moneyTreshold;

            public ushort moneyCheckInterval;

            public ushort moneyOwnersNotifs;

            public byte NOTIFF_INTERVAL;

            public byte IGNORE_TIME_1;

            public byte IGNORE_TIME_2;

            /// <summary>
            /// Only the string constructor sets this, from reply index 68: 'S' gives Simple, 'A'
            /// gives Advanced, and anything else gives Unknown.
            /// </summary>
            public SWTypes SWType = SWTypes.Unknown;

            public ushort WATCHDOG_COUNTER = 0;

            private string _AP_name = "";

            /// <summary>
            /// Cuts the value to 50 characters, the same limit ToString passes to EncodeSMSText. An
            /// empty value becomes a fixed default access point name. AP_name_len follows the
            /// stored length.
            /// </summary>
            public string AP_name {
                get {
                    return _AP_name;
                }
                set {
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
                    AP_name_len=(byte) _AP_name.Length;
                }                
            }

            public byte AP_name_len;

            /// <summary>
            /// This constructor sets nothing. The backing strings of money_phone and pin_code
            /// therefore stay null, and AP_name stays "", until they are assigned.
            /// </summary>
            public Others(int id, int type)     // конструктор по умолчанию
            {

            }

            /// <summary>
            /// Reply layout: money phone length at 6..7 and its 20-character area at 8..27, wait
            /// time at 28..30, pin at 31..35, three version numbers at 36..44 and money-check
            /// values at 45..58. Then come three intervals at 59..67, the type letter at 68, a
            /// five-digit counter at 69..73, the access point name length at 74..75 and its
            /// 100-character area at 76..175.
            /// </summary>
            public Others(string message)
            {
                byte name_len = byte.Parse(message.Substring(6, 2));
                // The decoded text goes through the setter, so an empty result becomes "*111#" and
                // longer text is cut to ten characters.
                money_phone = TextProcessing.DecodeSMSText(message.Substring(8, 20), name_len);
                time_to_wait = byte.Parse(message.Substring(28, 3));
                // The pin also goes through its setter. A reply pin is already five characters
                // long, so it is kept as read.
                pin_code = message.Substring(31, 5);
                VERSION_MAJOR = byte.Parse(message.Substring(36, 3));
                VERSION_MINOR = byte.Parse(message.Substring(39, 3));
                VERSION_BUILD = byte.Parse(message.Substring(42, 3));
                moneyCheckIsOn = Convert.ToBoolean(message[45]-48);
                moneyTreshold = byte.Parse(message.Substring(46, 3));
                moneyCheckInterval = ushort.Parse(message.Substring(49, 5));
                moneyOwnersNotifs = ushort.Parse(message.Substring(54, 5));
                NOTIFF_INTERVAL = byte.Parse(message.Substring(59, 3));
                IGNORE_TIME_1 = byte.Parse(message.Substring(62, 3));
                IGNORE_TIME_2 = byte.Parse(message.Substring(65, 3));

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

                WATCHDOG_COUNTER = ushort.Parse(message.Substring(69, 5));
                // The local name_len is reused here for the second text field. The AP_name setter
                // then recomputes AP_name_len from the decoded text.
                name_len = byte.Parse(message.Substring(74, 2));
                AP_name = TextProcessing.DecodeSMSText(message.Substring(76, 100), name_len);
            }

            /// <summary>
            /// Order: "SET5", encoded money phone length and text, wait time, pin, money-check
            /// flag, threshold, two five-digit values, three intervals, five fixed zeros, then the
            /// encoded access point name length and text.
            /// </summary>
            public override string ToString()       // coder
            {
                string res = "SET5";
                TextProcessing.EncodedText t = TextProcessing.EncodeSMSText(money_phone,10);
                res = res + t.Length.ToString("00");
                res = res + t.ConvertedText;
                res = res + (time_to_wait.ToString("000"));
                res = res + pin_code;
                res =  res + (moneyCheckIsOn? "1" : "0");
                res = res + (moneyTreshold.ToString("000"));
                res = res + (moneyCheckInterval.ToString("00000"));
                res = res + (moneyOwnersNotifs.ToString("00000"));
                res = res + (NOTIFF_INTERVAL.ToString("000"));
                res = res + (IGNORE_TIME_1.ToString("000"));
                res = res + (IGNORE_TIME_2.ToString("000"));
                // Five literal zeros fill a fixed-width slot between the intervals and the access
                // point name. No field value is written there.
                res = res + "00000";
                t = TextProcessing.EncodeSMSText(AP_name, 50);
                res = res + (t.Length.ToString("00"));
                res = res + (t.ConvertedText);
                return res;
            }

            /// <summary>
            /// This is the only request without an index, because there is a single Others block.
            /// </summary>
            public static string RequestOthers()        // coder
            {
                String message = "GET5";
                return message;
            }
            //returns
            public static string Filter = "others";		// others
        }

        /// <summary>
        /// Holds the per-owner notification counters as two ushorts, each sent as a five-digit
        /// field. The reply carries the SMS count first, while ToString writes the call count
        /// first.
        /// </summary>
        public class OwnerNotiffs
        {
            //coder
            
            public ushort call_notiffs;

            public ushort sms_notiffs;

            public int Id = 0;

            public OwnerNotiffs(int id, int type)   // конструктор по умолчанию
            {
                Id = id;
                call_notiffs = 0;
                sms_notiffs = 0;
            }

            /// <summary>
            /// Reply layout: two-digit owner number at 6..7, SMS count at 8..12 and call count at
            /// 13..17. ushort.Parse throws for values above 65535.
            /// </summary>
            public OwnerNotiffs(string message)
            {
                Id = int.Parse(message.Substring(6, 2));
                sms_notiffs = ushort.Parse(message.Substring(8, 5));
                call_notiffs = ushort.Parse(message.Substring(13, 5));
            }

            public override string ToString()       // coder  
            {
                string res = "SET4";
                int dummy = Id + 1;
                // Id + 1 is written as two digits, as in Owner.
                res = res + dummy.ToString("00");
                res = res + (call_notiffs.ToString("00000"));
                res = res + (sms_notiffs.ToString("00000"));
                return res;
            }

            /// <summary>
            /// Builds "GET4" plus a two-digit owner number. For example, RequestOwnerNotiffs(10)
            /// gives "GET410".
            /// </summary>
            public static string RequestOwnerNotiffs( int Id)       // coder
            {
                String message = "GET4" + (Id.ToString("00"));
                return message;
            }
            //returns
            public static string Filter = "notifs";		// notifs
        }

        /// <summary>
        /// Only Others parses this software kind, from one reply letter. Unknown covers every
        /// letter other than 'S' and 'A'.
        /// </summary>
        public enum SWTypes
        {
            Simple,
            Advanced,
            Unknown,
        };


        /// <summary>
        /// Builds the ordered list of read commands for a configurator kind. Advanced gives 63
        /// commands: 10 owners, 8 wired zones, 6 analog zones, 2 temperature zones, 2 signal zones,
        /// 4 outputs, 20 IButton slots, 10 notification counters and the single Others block.
        /// Simple gives 52, with no analog zones, 6 wired zones and 1 output. Any other value
        /// returns an empty list.
        /// </summary>
        public static List<String> GetAllReadCommands(ConfiguratorTypes type)
        {
            List<String> res = new List<string>();

            if (type == ConfiguratorTypes.Advanced)
            {
                // Request numbers start at 1 and are passed through as they are. The list
                // therefore holds "GET001" to "GET010", then "GET11" to "GET18", and so on.
                for (int i = 1; i <= 10; i++)
                {
                    res.Add(Owner.RequestOwner(i));
                }
                for (int i = 1; i <= 8; i++)
                {
                    res.Add(WiredZone.RequestZone(i));
                }
                for (int i = 1; i <= 6; i++)
                {
                    res.Add(ADCZone.RequestADCZone(i));
                }
                for (int i = 1; i <= 2; i++)
                {
                    res.Add(TempZone.RequestTempZone(i));
                }
                for (int i = 1; i <= 2; i++)
                {
                    res.Add(SignalZone.RequestSignalZone(i));
                }
                for (int i = 1; i <= 4; i++)
                {
                    res.Add(Exit.RequestExit(i));
                }
                for (int i = 1; i <= 20; i++)
                {
                    res.Add(IButton.RequestIButton(i));
                }
                for (int i = 1; i <= 10; i++)
                {
                    res.Add(OwnerNotiffs.RequestOwnerNotiffs(i));
                }
                res.Add(Others.RequestOthers());
            }

            if (type == ConfiguratorTypes.Simple)
            {
                for (int i = 1; i <= 10; i++)
                {
                    res.Add(Owner.RequestOwner(i));
                }
                for (int i = 1; i <= 6; i++)
                {
                    res.Add(WiredZone.RequestZone(i));
                }
                for (int i = 1; i <= 2; i++)
                {
                    res.Add(TempZone.RequestTempZone(i));
                }
                for (int i = 1; i <= 2; i++)
                {
                    res.Add(SignalZone.RequestSignalZone(i));
                }
                // This loop runs for one value only, so the Simple list asks for output 1 alone.
                for (int i = 1; i <= 1; i++)
                {
                    res.Add(Exit.RequestExit(i));
                }
                for (int i = 1; i <= 20; i++)
                {
                    res.Add(IButton.RequestIButton(i));
                }
                for (int i = 1; i <= 10; i++)
                {
                    res.Add(OwnerNotiffs.RequestOwnerNotiffs(i));
                }
                res.Add(Others.RequestOthers());
            }
            return res;
        }
    };
}
