/*
 * Converts device settings between objects and fixed-width text frames. Most nested classes model
 * one kind of setting in the same way. A constructor taking an id fills in defaults. A constructor
 * taking a reply string reads each field from a fixed character position. ToString builds the
 * matching frame that starts with SET, and a static request method builds the frame that starts
 * with GET. GetAllReadCommands strings these request methods into one read list. The static
 * helpers convert group lists and voice-message bytes to and from text. Free text goes through
 * TextProcessing, whose encoded length is written as two digits ahead of the text.
 */
using System;

using System.Collections.Generic;




namespace Encoders

{
    public class Multizone_HW3

    {

        public static string NewLine = "\r\n";

        public static string CheckSumSeparator = "|";



        /// <summary>
        /// Turns a semicolon-separated list of group numbers into one byte by adding 2 raised to
        /// each number. For example, "0;2" gives 1 + 4 = 5 and "3" gives 8. An empty string skips
        /// the loop and returns 0. GetGroupsStringFromByte turns such a byte back into the list
        /// form.
        /// </summary>
        public static byte GetGroupsFromString(string groupString)

        {

            int result = 0;

            if (groupString.Length > 0)

            {

                // Any entry that fails to parse sets the whole result to 0; the bad entry is not
                // simply skipped. So "1;x" returns 0, not 2.
                try

                {

                    string[] groups = groupString.Split(";".ToCharArray());

                    foreach (string group in groups)

                    {

                        // Entries are added, not OR-ed, so a repeated number counts twice: "1;1"
                        // gives 2 + 2 = 4, the same byte as "2". A number of 8 or more pushes the
                        // sum past 255, and the final byte cast keeps only the low eight bits, so
                        // "8" (256) ends up as 0.
                        result += (int)Math.Pow(2, double.Parse(group));

                    }

                }

                catch

                {

                    result = 0;

                }

            }

            return (byte)result;

        }



        /// <summary>
        /// Lists the set bits 0 to 7 of the byte, in ascending order and separated by semicolons.
        /// For example, 5 (binary 101) becomes "0;2" and 255 becomes "0;1;2;3;4;5;6;7". A zero byte
        /// returns an empty string.
        /// </summary>
        public static string GetGroupsStringFromByte(byte groupByte)

        {

            int checkGroups = groupByte;

            string result = "";

            if (checkGroups > 0)

            {

                for (int i = 0; i < 8; i++)

                {

                    // curr is the single-bit mask for bit i (1, 2, 4 and so on up to 128). A bit
                    // counts as present only when AND-ing with the mask gives the mask back.
                    int curr = (int)Math.Pow(2, i);

                    if ((checkGroups & curr) == curr)

                        result += i.ToString() + ";";

                }

                // Each hit appends a trailing semicolon, so the last one is cut off here. When no
                // bit matched, the string is still empty and nothing is trimmed.
                if (result.EndsWith(";"))

                    result = result.Substring(0, result.Length - 1);

            }

            return result;

        }



        /// <summary>
        /// Bit 7 (0x80) marks that a voice message is set, and the low seven bits hold its
        /// zero-based index, which is returned one-based as text. For example, 130 is 0x82: the
        /// flag is cleared, leaving 2, and "3" is returned. Without bit 7 the result is the "нет"
        /// label, whatever the low bits hold.
        /// </summary>
        public static string GetVoiceMsgFromByte(short voiceMessage)

        {

            string result = "нет";

            if ((voiceMessage & 128) > 0)

            {

                // The flag must be cleared before adding one; otherwise 130 would come out as
                // "131" instead of "3".
                voiceMessage &= ~0x80;

                result = Convert.ToString(voiceMessage + 1);

            }

            else

            {

                result = "нет";

            }

            return result;

        }



        /// <summary>
        /// Reverses GetVoiceMsgFromByte. For example, "3" becomes index 2 with bit 7 set, which is
        /// 130. An empty string or the "нет" label gives 0, which has no flag. Any other text must
        /// be an integer, because Convert.ToInt32 throws a FormatException on anything else.
        /// </summary>
        public static byte GetVoiceMsgFromString(string voiceMessage)

        {

            int result = 0;

            if (voiceMessage == "" || voiceMessage == "нет")

            {

                result = 0;

            }

            else

            {

                result = Convert.ToInt32(voiceMessage) - 1;

                // Setting 0x80 adds the presence flag that GetVoiceMsgFromByte checks before it
                // reads the index. Without it, the byte would read back as "нет".
                result |= 0x80;

            }

            return (byte)result;

        }



        /// <summary>
        /// Builds the full set of read requests in a fixed order: 10 owners, 4 wired zones, 12
        /// radio zones, 2 voltage zones, 2 temperature zones, 2 signal zones, 4 outputs, 4 power
        /// zones, 20 keys, 10 owner counters, then the general options. Request numbers here are
        /// one-based, while the objects keep zero-based Id values and add one when writing. The
        /// type argument does not change the list.
        /// </summary>
        public static List<string> GetAllReadCommands(ConfiguratorTypes type)

        {

            // The list has 71 entries: 10 + 4 + 12 + 2 + 2 + 2 + 4 + 4 + 20 + 10 + 1. It adds no
            // request for RadioSensor, BrelokCode, ServiceZone, Brelok or HWInfo.
            List<string> result = new List<string>();

            for (int i = 1; i <= 10; i++)

            {

                result.Add(Owner.RequestOwner(i));

            }

            for (int i = 1; i <= 4; i++)

            {

                // WiredZone pads its number to one digit, so this loop yields GET11 to GET14. The
                // radio-zone loop below pads to two digits and yields GETw01 to GETw12.
                result.Add(WiredZone.RequestZone(i));

            }

            for (int i = 1; i <= 12; i++)

            {

                result.Add(RadioZone.RequestZone(i));

            }

            for (int i = 1; i <= 2; i++)

            {

                result.Add(ADCZone.RequestADCZone(i));

            }

            for (int i = 1; i <= 2; i++)

            {

                result.Add(TempZone.RequestTempZone(i));

            }

            for (int i = 1; i <= 2; i++)

            {

                result.Add(SignalZone.RequestSignalZone(i));

            }

            for (int i = 1; i <= 4; i++)

            {

                result.Add(Exit.RequestExit(i));

            }

            for (int i = 1; i <= 4; i++)

            {

                result.Add(PowerZone.Request(i));

            }

            for (int i = 1; i <= 20; i++)

            {

                result.Add(IButton.RequestIButton(i));

            }

            for (int i = 1; i <= 10; i++)

            {

                result.Add(OwnerNotiffs.RequestOwnerNotiffs(i));

            }

            result.Add(Others.RequestOthers());

            return result;

        }



        /// <summary>
        /// Holds the configurator kind reported by the device and can write it back. ConfigType
        /// starts as Unknown both in the field initializer and in each constructor.
        /// </summary>
        public class HWInfo

        {

            public ConfiguratorTypes ConfigType = ConfiguratorTypes.Unknown;

            public HWInfo()

            { 



            }



            /// <summary>
            /// Only the character at index 3 is inspected: 'S' selects Simple and 'A' selects
            /// Advanced. Any other character, or a message shorter than four characters, leaves
            /// Unknown. Case matters, so 'a' gives Unknown.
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
            /// Takes no argument, because there is only one hardware-info record.
            /// </summary>
            public static string RequestHWInfo()

            {

                string result = "GETh";

                return result;

            }



            /// <summary>
            /// Writes "SETh" followed by one letter: A for Advanced, S for Simple, and U for
            /// Unknown or any other enum value. For example, a Simple ConfigType produces "SEThS".
            /// </summary>
            public override string ToString()

            {

                string result = "SETh";

                switch (this.ConfigType)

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


            public static string Filter = "HWI";

        }



        /// <summary>
        /// Carries an add or delete command aimed at one radio zone.
        /// </summary>
        public class RadioSensorCommand

        {

            /// <summary>
            /// The first member is pinned to 1, so add is 1 and delete is 2. These numbers are what
            /// ToString writes.
            /// </summary>
            public enum Type { add = 1, delete }



            public Type action;

            public bool config;

            public bool active;

            public byte zone_num;

            public byte sensor_id;



            public RadioSensorCommand()

            { }



            /// <summary>
            /// The frame is "SETc", then the zone number padded to three digits, then the action
            /// written as its number through the "d" format. For example, zone 5 with delete gives
            /// "SETc0052". The config, active and sensor_id fields are not part of this text.
            /// </summary>
            public override string ToString()

            {

                string result = "";

                result = "SETc";

                result += this.zone_num.ToString("000");

                result += Enum.Format(typeof(Type), this.action, "d");



                return result;

            }

        }



        /// <summary>
        /// Represents one radio sensor slot, as read from a reply that can also report the outcome
        /// of an add or delete request.
        /// </summary>
        public class RadioSensor

        {

            public byte sensor_num;

            public byte zone_id;

            public UInt16 code_crc16;

            public byte pos_in_zone;

            public bool active;

            public bool action;

            public byte cmd;

            public byte bat;

            public byte sig;

            public byte type;

            public byte last_sig;



            public byte message_type = 0;

            public bool answer_to_config = false;

            public bool add_sensor = false;

            public string result_message = "NotDefined";

            /// <summary>
            /// Reads fixed positions: the reply type digit at 4, the sensor number at 5–7, a
            /// five-digit code at 8–12, the last signal at 13–15, and the reply-to-config and add
            /// flags at 16 and 17. The rest depends on the type. Type 1 carries active (18), zone
            /// (19–21) and position (22–24). Type 2 carries command, battery, sensor type, position
            /// and zone in three-digit fields from 18. Other types leave those fields at their
            /// defaults. Convert.ToByte and Convert.ToUInt16 throw on non-numeric text or
            /// out-of-range values.
            /// </summary>
            public RadioSensor(string message)

            {

                // Subtracting 48, the character code of '0', turns a digit character into its
                // value. The same step feeds Convert.ToBoolean throughout this file, where '0'
                // gives false and any other character gives true.
                this.message_type = (byte)(message[4] - 48);

                this.sensor_num = Convert.ToByte(message.Substring(5, 3));

                this.code_crc16 = Convert.ToUInt16(message.Substring(8, 5));

                this.last_sig = Convert.ToByte(message.Substring(13, 3));

                this.answer_to_config = Convert.ToBoolean(message[16] - 48);

                this.add_sensor = Convert.ToBoolean(message[17] - 48);



                if (this.message_type == 1)

                {

                    this.active = Convert.ToBoolean(message[18] - 48);

                    this.zone_id = Convert.ToByte(message.Substring(19, 3));

                    this.pos_in_zone = Convert.ToByte(message.Substring(22, 3));

                }

                else if (this.message_type == 2)

                {

                    // Type-2 replies carry no active flag. A sensor number below 60 is treated as
                    // an occupied slot and marked active, while 60 and above leave active false.
                    if (this.sensor_num < 60) this.active = true;

                    this.cmd = Convert.ToByte(message.Substring(18, 3));

                    this.bat = Convert.ToByte(message.Substring(21, 3));

                    this.type = Convert.ToByte(message.Substring(24, 3));

                    this.pos_in_zone = Convert.ToByte(message.Substring(27, 3));

                    this.zone_id = Convert.ToByte(message.Substring(30, 3));

                }

                // action is always false after parsing, whatever the reply said.
                this.action = false;

                // A result message is chosen only when the reply answers a configuration request.
                // For an add, a number below 60 is the slot the sensor went to, 255 means the code
                // is already in use, and 127 means no slot is free. For a delete, below 60 means
                // removed and 255 means not found. Any other number keeps "NotDefined". For
                // example, an add reply with number 255 and code 1234 gives the in-use text ending
                // in "ID=1234".
                if (this.answer_to_config)

                {

                    if (this.add_sensor)

                    {

                        if (this.sensor_num < 60)

                            this.result_message = "Датчик добавлен, ID=" + this.code_crc16.ToString();

                        if (this.sensor_num == 255)

                            this.result_message = "Датчик не добавлен, код уже используется, ID=" + this.code_crc16.ToString();

                        if (this.sensor_num == 127)

                            this.result_message = "Датчик не добавлен, нет места, ID=" + this.code_crc16.ToString();

                    }

                    else

                    {

                        if (this.sensor_num < 60)

                            this.result_message = "Датчик удален, ID=" + this.code_crc16.ToString();

                        if (this.sensor_num == 255)

                            this.result_message = "Датчик не удален, код не найден, ID=" + this.code_crc16.ToString();

                    }

                }

            }



            /// <summary>
            /// Builds an empty slot: inactive, code 0, position 0 and zone 0xff. last_sig keeps its
            /// default of 0.
            /// </summary>
            public RadioSensor(byte id)

            {

                this.sensor_num = id;

                this.active = false;

                this.zone_id = 0xff;

                this.code_crc16 = 0;

                this.pos_in_zone = 0;

                this.action = false;

            }



            /// <summary>
            /// Writes "SETr", then the sensor number (3 digits), code (5), position (3), active
            /// flag, last signal (3) and zone (3), 22 characters in all. This order differs from
            /// the reply layout the string constructor reads, so the two sets of positions cannot
            /// be swapped.
            /// </summary>
            public override string ToString()

            {

                string result = "";

                result = "SETr" + this.sensor_num.ToString("000");

                result += this.code_crc16.ToString("00000");

                result += this.pos_in_zone.ToString("000");

                result += active ? "1" : "0";

                result += this.last_sig.ToString("000");

                result += this.zone_id.ToString("000");



                return result;

            }



            /// <summary>
            /// The slot number is padded to two digits, so 7 gives "GETr07". Numbers above 99 would
            /// come out with three digits.
            /// </summary>
            public static string Request(int id)

            {

                string result = "";

                result = "GETr" + id.ToString("00");

                return result;

            }



            public static string Filter = "sens";

        }



        /// <summary>
        /// Represents one key-fob code slot, parsed from a reply that may report the outcome of an
        /// add or delete.
        /// </summary>
        public class BrelokCode

        {

            public byte brelok_num;

            public UInt16 code_crc16;

            public bool active;

            public bool action_add;

            public bool answer_to_config = false;

            public bool add_brelok = false;

            public string result_message = "NotDefined";

            /// <summary>
            /// Reads the number at 5–7, the five-digit code at 8–12, then the active, add/delete
            /// and reply-to-config flags at 13, 14 and 15. Position 4 is not read.
            /// </summary>
            public BrelokCode(string message)

            {

                this.brelok_num = Convert.ToByte(message.Substring(5, 3));

                this.code_crc16 = Convert.ToUInt16(message.Substring(8, 5));

                this.active = Convert.ToBoolean(message[13] - 48);

                this.action_add = Convert.ToBoolean(message[14] - 48);

                this.answer_to_config = Convert.ToBoolean(message[15] - 48);

                // Follows the same outcome rules as RadioSensor except for the success bound.
                // Numbers below 10 mean the fob slot was taken or freed. 255 means the code is in
                // use (for an add) or not found (for a delete). 127 means no slot is free for an
                // add. Anything else keeps "NotDefined".
                if (this.answer_to_config)

                {

                    if (this.action_add)

                    {

                        if (this.brelok_num < 10)

                            this.result_message = "Брелок добавлен, ID=" + this.code_crc16.ToString();

                        if (this.brelok_num == 255)

                            this.result_message = "Брелок не добавлен, код уже используется, ID=" + this.code_crc16.ToString();

                        if (this.brelok_num == 127)

                            this.result_message = "Брелок не добавлен, нет места, ID=" + this.code_crc16.ToString();

                    }

                    else

                    {

                        if (this.brelok_num < 10)

                            this.result_message = "Брелок удален, ID=" + this.code_crc16.ToString();

                        if (this.brelok_num == 255)

                            this.result_message = "Брелок не удален, код не найден, ID=" + this.code_crc16.ToString();

                    }

                }

            }



            /// <summary>
            /// Builds an unused slot: inactive, code 0 and not an add. answer_to_config and
            /// result_message keep their initializer values.
            /// </summary>
            public BrelokCode(byte id)

            {

                this.brelok_num = id;

                this.active = false;

                this.code_crc16 = 0;

                this.action_add = false;

            }



            /// <summary>
            /// Writes "SETe", the number (3 digits), the code (5) and the active flag. For example,
            /// slot 2, code 42, active gives "SETe002000421".
            /// </summary>
            public override string ToString()

            {

                string result = "";

                result = "SETe" + this.brelok_num.ToString("000");

                result += this.code_crc16.ToString("00000");

                result += this.active ? "1" : "0";



                return result;

            }



            /// <summary>
            /// The slot number is padded to two digits: 3 gives "GETe03".
            /// </summary>
            public static string Request(int id)

            {

                string result = "";

                result = "GETe" + id.ToString("00");

                return result;

            }



            public static string Filter = "bcode";

        }



        /// <summary>
        /// Software kind read from a letter in the general-options reply (see Others).
        /// </summary>
        public enum SWTypes { Simple, Advanced, Unknown }

        /// <summary>
        /// Holds one of ten owner records: a phone number, notification switches per zone and
        /// event, and actions tied to that number. Phone and owner_on are linked: a valid number
        /// switches the owner on, and an owner that is off reports an empty number.
        /// </summary>
        public class Owner
        {
            public int Id;
            private string _Phone = "";
            /// <summary>
            /// The getter hides the stored number while owner_on is false. The setter accepts 4 to
            /// 13 characters that begin with '+'. Anything else is ignored without clearing
            /// owner_on or the stored number, so assigning "" never switches an owner off; only
            /// owner_on itself can do that.
            /// </summary>
            public string Phone
            {
                get
                {
                    if (this.owner_on) return this._Phone;
                    else return "";
                }
                set
                {
                    if (
                        (value.Length > 3) &&
                        (value.Length <= 13) &&
                        (value.StartsWith("+"))
                        )
                    {
                        this._Phone = value;
                        this.owner_on = true;
                    }
                }
            }
            /// <summary>
            /// Holds the digit count read from a reply. ToString does not use it; it recomputes the
            /// length from Phone instead.
            /// </summary>
            byte phone_len;
            public bool call;
            public bool sms;
            public bool zone_1;
            public bool zone_2;
            public bool zone_3;
            public bool zone_4;
            public bool ext_ADC_1;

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

            public bool owner_on;
            public bool turn_alarm_on;
            public bool turn_alarm_off;
            public bool set_system;
            public bool auto_answer;
            public bool on_off_guard;
            public bool exit_1;
            public bool exit_2;
            public bool exit_3;
            public bool exit_4;

            private string _action_answer = "Игнорировать";
            /// <summary>
            /// Keeps only the two stop labels as given; any other text is replaced by
            /// "Игнорировать". ToString maps these three values to the codes 0, 1 and 2.
            /// </summary>
            public string action_answer
            {
                get { return this._action_answer; }
                set
                {
                    switch (value)
                    {
                        case "Стоп этот номер":
                            {
                                this._action_answer = value;
                                break;
                            }
                        case "Стоп все":
                            {
                                this._action_answer = value;
                                break;
                            }
                        default:
                            {
                                this._action_answer = "Игнорировать";
                                break;
                            }
                    }
                }
            }
            private string _action_reject = "Игнорировать";
            /// <summary>
            /// Follows the same three-value rule as action_answer, but is stored separately and
            /// written as the next character in the frame.
            /// </summary>
            public string action_reject
            {
                get { return this._action_reject; }
                set
                {
                    switch (value)
                    {
                        case "Стоп этот номер":
                            {
                                this._action_reject = value;
                                break;
                            }
                        case "Стоп все":
                            {
                                this._action_reject = value;
                                break;
                            }
                        default:
                            {
                                this._action_reject = "Игнорировать";
                                break;
                            }
                    }
                }
            }

            public int call_notiffs;
            public int sms_notiffs;

            public bool low_sig;
            public bool no_sig;
            public bool temp;
            public byte groups_no;

            public bool power;
            public bool alarm_button;
            public bool s_tamper;
            public bool s_battery;
            public bool s_test;
            public bool s_jamming;

            /// <summary>
            /// Defaults: call and SMS on, every wired and radio zone switch on except the external
            /// ADC, alarm on/off, settings and auto-answer rights on, and guard switching, outputs
            /// and event alerts off. Assigning "" to Phone is rejected by its setter, so the number
            /// stays empty and owner_on stays false. The later line also sets owner_on to false
            /// explicitly.
            /// </summary>
            public Owner(int id)
            {
                this.Id = id;
                this.Phone = "";
                this.phone_len = 0;
                this.call = true;
                this.sms = true;
                this.zone_1 = true;
                this.zone_2 = true;
                this.zone_3 = true;
                this.zone_4 = true;
                this.ext_ADC_1 = false;

                this.w_zone_1 = true;
                this.w_zone_2 = true;
                this.w_zone_3 = true;
                this.w_zone_4 = true;
                this.w_zone_5 = true;
                this.w_zone_6 = true;
                this.w_zone_7 = true;
                this.w_zone_8 = true;
                this.w_zone_9 = true;
                this.w_zone_10 = true;
                this.w_zone_11 = true;
                this.w_zone_12 = true;

                this.owner_on = false;
                this.turn_alarm_on = true;
                this.turn_alarm_off = true;
                this.set_system = true;
                this.auto_answer = true;
                this.on_off_guard = false;
                this.exit_1 = false;
                this.exit_2 = false;
                this.exit_3 = false;
                this.exit_4 = false;
                this.action_answer = "Игнорировать";
                this.action_reject = "Игнорировать";

                this.call_notiffs = 0;
                this.sms_notiffs = 0;

                this.low_sig = false;
                this.no_sig = false;
                this.temp = false;
                this.groups_no = 0;

                this.power = false;
                this.alarm_button = false;
                this.s_tamper = false;
                this.s_battery = false;
                this.s_test = false;
                this.s_jamming = false;
            }

            /// <summary>
            /// Frame layout: "SET0", the one-based owner number (2 digits), owner_on, the length of
            /// the number after dashes are removed (2 digits), 12 phone characters, 28 flag digits,
            /// the answer code and then the reject code (0 ignore, 1 the first stop label, 2 the
            /// second), three alert flags, groups_no (3 digits) and six event flags.
            /// </summary>
            public override string ToString()
            {
                string result = "";
                result = "SET0" + (this.Id + 1).ToString("00");

                string phoneString = "";
                result += this.owner_on ? "1" : "0";
                phoneString = this.Phone;
                phoneString = phoneString.Replace("-", "");
                result += phoneString.Length.ToString("00");
                // The 12 phone slots take characters 1 to 12 of the number, skipping the leading
                // '+', and pad the rest with 'a'. For example, "+12345" writes length "06" and
                // then "12345aaaaaaa". The written length includes the '+', so it is one more than
                // the number of digits sent. An owner that is off writes "00" and twelve 'a'.
                if (!this.owner_on)
                    for (int i = 1; i < 13; i++) result += "a";
                else
                    for (int i = 1; i < 13; i++)
                    {
                        if (i < phoneString.Length)
                        {
                            result += phoneString[i];
                        }
                        else
                        {
                            result += "a";
                        }
                    }
                result += this.call ? "1" : "0";
                result += this.sms ? "1" : "0";
                result += this.zone_1 ? "1" : "0";
                result += this.zone_2 ? "1" : "0";
                result += this.zone_3 ? "1" : "0";
                result += this.zone_4 ? "1" : "0";
                result += this.ext_ADC_1 ? "1" : "0";
                result += this.w_zone_1 ? "1" : "0";
                result += this.w_zone_2 ? "1" : "0";
                result += this.w_zone_3 ? "1" : "0";
                result += this.w_zone_4 ? "1" : "0";
                result += this.w_zone_5 ? "1" : "0";
                result += this.w_zone_6 ? "1" : "0";
                result += this.w_zone_7 ? "1" : "0";
                result += this.w_zone_8 ? "1" : "0";
                result += this.w_zone_9 ? "1" : "0";
                result += this.w_zone_10 ? "1" : "0";
                result += this.w_zone_11 ? "1" : "0";
                result += this.w_zone_12 ? "1" : "0";
                result += this.turn_alarm_on ? "1" : "0";
                result += this.turn_alarm_off ? "1" : "0";
                result += this.set_system ? "1" : "0";
                result += this.auto_answer ? "1" : "0";
                result += this.on_off_guard ? "1" : "0";
                result += this.exit_1 ? "1" : "0";
                result += this.exit_2 ? "1" : "0";
                result += this.exit_3 ? "1" : "0";
                result += this.exit_4 ? "1" : "0";
                if (this.action_answer == "Стоп этот номер")
                {
                    result += "1";
                }
                else if (this.action_answer == "Стоп все")
                {
                    result += "2";
                }
                else
                {
                    result += "0";
                }
                if (this.action_reject == "Стоп этот номер")
                {
                    result += "1";
                }
                else if (this.action_reject == "Стоп все")
                {
                    result += "2";
                }
                else
                {
                    result += "0";
                }

                result += this.low_sig ? "1" : "0";
                result += this.no_sig ? "1" : "0";
                result += this.temp ? "1" : "0";
                result += this.groups_no.ToString("000");

                result += this.power ? "1" : "0";
                result += this.alarm_button ? "1" : "0";
                result += this.s_tamper ? "1" : "0";
                result += this.s_battery ? "1" : "0";
                result += this.s_test ? "1" : "0";
                result += this.s_jamming ? "1" : "0";
                return result;
            }

            /// <summary>
            /// Id is taken from characters 5 and 6 and stored as read. phone_len at 8–9 includes
            /// the '+', so phone_len − 1 digits are read from every second position starting at 11.
            /// For example, a length of 6 reads positions 11, 13, 15, 17 and 19. Each character
            /// goes through int.Parse, so a non-digit there throws.
            /// </summary>
            public Owner(string message)
            {
                this.Id = int.Parse(message[5].ToString() + message[6].ToString());
                string _phone = "";
                this.owner_on = Convert.ToBoolean(message[7] - 48);
                this.phone_len = byte.Parse(message.Substring(8, 2));
                if (this.phone_len > 0)
                {
                    _phone = "+";
                    for (int i = 11; i < (this.phone_len - 1) * 2 + 11; i += 2)
                    {
                        _phone += int.Parse(message[i].ToString()).ToString();
                    }
                }
                else
                {
                    _phone = "";
                }

                // An owner that is off gets an empty number, which the Phone setter rejects, so
                // owner_on stays false. For an owner that is on, a number of three characters or
                // fewer is also rejected: Phone keeps its empty initial value while owner_on
                // remains true.
                if (!this.owner_on)
                    _phone = "";
                this.Phone = _phone;

                this.call = Convert.ToBoolean(message[34] - 48);
                this.sms = Convert.ToBoolean(message[35] - 48);
                this.zone_1 = Convert.ToBoolean(message[36] - 48);
                this.zone_2 = Convert.ToBoolean(message[37] - 48);
                this.zone_3 = Convert.ToBoolean(message[38] - 48);
                this.zone_4 = Convert.ToBoolean(message[39] - 48);
                this.ext_ADC_1 = Convert.ToBoolean(message[40] - 48);

                this.w_zone_1 = Convert.ToBoolean(message[41] - 48);
                this.w_zone_2 = Convert.ToBoolean(message[42] - 48);
                this.w_zone_3 = Convert.ToBoolean(message[43] - 48);
                this.w_zone_4 = Convert.ToBoolean(message[44] - 48);

                this.w_zone_5 = Convert.ToBoolean(message[45] - 48);
                this.w_zone_6 = Convert.ToBoolean(message[46] - 48);
                this.w_zone_7 = Convert.ToBoolean(message[47] - 48);
                this.w_zone_8 = Convert.ToBoolean(message[48] - 48);

                this.w_zone_9 = Convert.ToBoolean(message[49] - 48);
                this.w_zone_10 = Convert.ToBoolean(message[50] - 48);
                this.w_zone_11 = Convert.ToBoolean(message[51] - 48);
                this.w_zone_12 = Convert.ToBoolean(message[52] - 48);

                this.turn_alarm_on = Convert.ToBoolean(message[53] - 48);
                this.turn_alarm_off = Convert.ToBoolean(message[54] - 48);
                this.set_system = Convert.ToBoolean(message[55] - 48);
                this.auto_answer = Convert.ToBoolean(message[56] - 48);
                this.on_off_guard = Convert.ToBoolean(message[57] - 48);
                this.exit_1 = Convert.ToBoolean(message[58] - 48);
                this.exit_2 = Convert.ToBoolean(message[59] - 48);
                this.exit_3 = Convert.ToBoolean(message[60] - 48);
                this.exit_4 = Convert.ToBoolean(message[61] - 48);
                // The character at 62 goes to action_reject and the one at 63 to action_answer. A
                // character other than 0, 1 or 2 leaves the initial "Игнорировать".
                if (message[62].ToString() == "0") this.action_reject = "Игнорировать";
                if (message[62].ToString() == "1") this.action_reject = "Стоп этот номер";
                if (message[62].ToString() == "2") this.action_reject = "Стоп все";
                if (message[63].ToString() == "0") this.action_answer = "Игнорировать";
                if (message[63].ToString() == "1") this.action_answer = "Стоп этот номер";
                if (message[63].ToString() == "2") this.action_answer = "Стоп все";

                this.low_sig = Convert.ToBoolean(message[64] - 48);
                this.no_sig = Convert.ToBoolean(message[65] - 48);
                this.temp = Convert.ToBoolean(message[66] - 48);
                // groups_no is a three-digit field, so byte.Parse throws on values above 255.
                this.groups_no = byte.Parse(message.Substring(67, 3));

                this.power = Convert.ToBoolean(message[70] - 48);
                this.alarm_button = Convert.ToBoolean(message[71] - 48);
                this.s_tamper = Convert.ToBoolean(message[72] - 48);
                this.s_battery = Convert.ToBoolean(message[73] - 48);
                this.s_test = Convert.ToBoolean(message[74] - 48);
                this.s_jamming = Convert.ToBoolean(message[75] - 48);
            }

            /// <summary>
            /// The owner number is padded to two digits: 3 gives "GET003".
            /// </summary>
            public static string RequestOwner(int Id)
            {
                string result = "";
                result = "GET0" + Id.ToString("00");
                return result;
            }

            public static string Filter = "owner";
        }



        /// <summary>
        /// Holds a wired input zone: its trigger condition, notifications, debounce filter, delays,
        /// groups, voice message and up to 30 characters of alert text, whose length is tracked in
        /// sms_len.
        /// </summary>
        public class WiredZone

        {

            public int Id;

            public byte prev_value;

            public bool on_guard;

            private string OK_VALUE = "Замыкание";

            /// <summary>
            /// An empty value falls back to "Замыкание". Setting "Пост-снят" also turns on
            /// alarm_on_change and on_off_guard, and "Изменение" turns on alarm_on_change. No value
            /// turns either flag off, so switching back to another mode leaves them set.
            /// </summary>
            public string ok_value

            {

                get { return OK_VALUE; }

                set { 

                    if (value == "")

                            OK_VALUE = "Замыкание";

                    else

                            OK_VALUE = value;



                    if (OK_VALUE == "Пост-снят")

                    {
                        this.alarm_on_change = true;
                        this.on_off_guard = true;
                    }

                    if (OK_VALUE == "Изменение")
                        this.alarm_on_change = true;
                }
            }

            public bool call;

            public bool sms;

            public bool on_guard_monitor;

            public bool off_guard_monitor;

            public bool should_be_closed;

            /// <summary>
            /// Written as three digits, followed by a unit code taken from filter_units.
            /// </summary>
            public int filter_time;

            private int curr_filter_value;

            private string _filter_units = "msec*10";

            /// <summary>
            /// An empty value falls back to "msec*10"; other text is stored as given. ToString
            /// encodes only "msec*10", "сек" and "мин".
            /// </summary>
            public string filter_units { get { return _filter_units; }

                                           set {

                                               if (value == "")

                                                   _filter_units = "msec*10";

                                               else

                                                    _filter_units = value; 

                                           }

                                         }



            public bool ignore_time_is_on;

            public bool on_guard_delay_is_on;

            public byte alarm_delay_time;

            public bool alarm_on_change;

            public bool on_off_guard;

            private string _sms_text = "";

            /// <summary>
            /// Longer text is cut to its first 30 characters, and sms_len follows the stored
            /// length. The two therefore match whenever text goes through this setter.
            /// </summary>
            public string sms_text { get { return this._sms_text;}

                                     set 

                                     {
                                         if (value.Length > 30)
                                         {
                                             this._sms_text = value.Substring(0, 30);
                                         }
                                         else
                                         {
                                             this._sms_text = value;
                                         }
                                         this.sms_len = (byte)this._sms_text.Length;
                                     }
                                   
                                   }





            byte sms_len;

            public string curr_state;

            public byte groups_no;

            public byte voice_msg;



            /// <summary>
            /// Defaults: closed-contact trigger, call and SMS on, monitoring only while armed,
            /// should_be_closed on, filter 30 in "msec*10" units, ignore time on, no delay, no
            /// groups or voice message, empty text and a "Закрыт" state. alarm_on_change and
            /// on_off_guard are set to false after ok_value, so they end false whatever ok_value
            /// turned on.
            /// </summary>
            public WiredZone(int id)

            {

                this.Id = id;

                this.ok_value = "Замыкание";

                this.prev_value = 0x00;

                this.on_guard = false;

                this.sms = true;

                this.call = true;

                this.off_guard_monitor = false;

                this.on_guard_monitor = true;

                this.should_be_closed = true;

                this.filter_time = 30;

                this.filter_units = "msec*10";

                this.curr_filter_value = 0;

                this.ignore_time_is_on = true;

                this.on_guard_delay_is_on = false;

                this.alarm_delay_time = 0;

                this.alarm_on_change = false;

                this.on_off_guard = false;

                this.sms_text = "";

                this.sms_len = 0;

                this.curr_state = "Закрыт";

                this.groups_no = 0;

                this.voice_msg = 0;

            }



            /// <summary>
            /// Frame layout: "SET1", the one-based zone number as one digit, on_guard, the trigger
            /// code, call, SMS, the on-guard and off-guard monitor flags, should_be_closed,
            /// filter_time (3 digits), the unit code, the delay flag, delay time (3), the ignore
            /// flag, groups (3), voice (3), the encoded text length (2) and the encoded text.
            /// </summary>
            public override string ToString()

            {

                string result = "SET1";

                int id = this.Id+1;

                result += id.ToString("0");

                result += this.on_guard ? "1" : "0";

                string ok_value = "";

                ok_value = this.ok_value;

                // Trigger codes: empty or "Замыкание" writes 1, "Размыкание" writes 0, "Изменение"
                // writes 2 and "Пост-снят" writes 3. Any other text adds no character.
                if (ok_value == "")

                    result += "1";



                if(ok_value == "Замыкание")

                    result += "1";



                if (ok_value == "Размыкание")

                    result += "0";



                if (ok_value == "Изменение")

                    result += "2";



                if (ok_value == "Пост-снят")

                    result += "3";



                result += this.call ? "1" : "0"; 

                result += this.sms ? "1" : "0"; 

                result += this.on_guard_monitor ? "1" : "0";

                result += this.off_guard_monitor ? "1" : "0";

                result += this.should_be_closed ? "1" : "0";

                result += this.filter_time.ToString("000"); 
                string filter_units = "";
                filter_units = this.filter_units;
                // Unit codes: "msec*10" or empty writes 0, "сек" writes 1 and "мин" writes 2. Any
                // other text adds no character.
                if (filter_units == "" || filter_units == "msec*10")
                {
                    result += "0";
                }
                if(filter_units == "сек")
                result += "1";

                if (filter_units == "мин")
                result += "2";

                result += this.on_guard_delay_is_on ? "1" : "0";

                result += this.alarm_delay_time.ToString("000"); 

                result += this.ignore_time_is_on ? "1" : "0";

                result += this.groups_no.ToString("000");
                result += this.voice_msg.ToString("000");

                // EncodeSMSText is called with a limit of 30. Its Length goes out as two digits,
                // followed by ConvertedText.
                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.sms_text, 30);



                result += encodedText.Length.ToString("00");

                result += encodedText.ConvertedText;





                return result;

            }



            /// <summary>
            /// Reads fixed positions: zone number at 4 (stored as read), on_guard at 5, trigger
            /// code at 6, five flags at 7–11, filter_time at 12–14, unit at 15, delay flag at 16,
            /// delay time at 17–19, ignore at 20, open or closed state at 21, groups at 22–24,
            /// voice at 25–27, text length at 28–29, and a 60-character text field at 30–89.
            /// Unknown trigger, unit or state codes keep the values from the field initializers.
            /// </summary>
            public WiredZone(string message)

            {

                 this.Id = int.Parse(message[4].ToString());

                 this.on_guard = Convert.ToBoolean(message[5] - 48);

                 if (message[6].ToString() == "1") this.ok_value = "Замыкание";

                 if (message[6].ToString() == "0") this.ok_value = "Размыкание";
                 if (message[6].ToString() == "2") this.ok_value = "Изменение";
                 if (message[6].ToString() == "3") this.ok_value = "Пост-снят";

                 this.call = Convert.ToBoolean(message[7] - 48);
                 this.sms = Convert.ToBoolean(message[8] - 48); 
                 this.on_guard_monitor = Convert.ToBoolean(message[9] - 48);
                 this.off_guard_monitor = Convert.ToBoolean(message[10] - 48);
                 this.should_be_closed = Convert.ToBoolean(message[11] - 48);
                 this.filter_time = int.Parse(message.Substring(12, 3)); 


                 if (message[15].ToString() == "0")
                     this.filter_units = "msec*10";
                 if (message[15].ToString() == "1") this.filter_units = "сек";
                 if (message[15].ToString() == "2") this.filter_units = "мин";


                this.on_guard_delay_is_on = Convert.ToBoolean(message[16] - 48);
                 this.alarm_delay_time = byte.Parse(message.Substring(17, 3)); 

                this.ignore_time_is_on = Convert.ToBoolean(message[20] - 48);
                 if (message[21].ToString() == "0") this.curr_state = "Закрыт";
                 if (message[21].ToString() == "1") this.curr_state = "Открыт";
                 this.groups_no = byte.Parse(message.Substring(22, 3)); 

                this.voice_msg = byte.Parse(message.Substring(25, 3));

                // sms_len is parsed before decoding because DecodeSMSText receives it as the
                // length. The sms_text setter then resets sms_len to the length of the decoded
                // text.
                this.sms_text = "";

                this.sms_len = byte.Parse(message.Substring(28, 2));



                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(30, 60), this.sms_len);

                
            }



            /// <summary>
            /// The zone number is written as one digit: 2 gives "GET12".
            /// </summary>
            public static string RequestZone(int Id)

            {

                string result = "";

                result = "GET1" + Id.ToString("0");

                return result;

            }



            public static string Filter = "zone";

        }



        /// <summary>
        /// Holds a radio zone: notifications, monitoring, delay, groups, voice message and up to 30
        /// characters of text. Unlike WiredZone, it has no trigger or filter settings.
        /// </summary>
        public class RadioZone

        {

            public int Id;

            public bool on_guard;

            public bool call;

            public bool sms;

            public bool off_guard_monitor;

            public bool on_guard_monitor;

            public byte alarm_delay_time;

            public bool on_guard_delay_is_on;

            public bool ignore_time_is_on;

            public byte groups_no;

            public byte voice_msg;

            private string _sms_text = "";

            public string sms_text { get { return this._sms_text; }

                                     set {

                                         if (value.Length > 30)
                                         {
                                             this._sms_text = value.Substring(0, 30);
                                         }
                                         else
                                         {
                                             this._sms_text = value;
                                         }
                                         this.sms_len = (byte)this._sms_text.Length;
                                     }

                                 }



            byte sms_len;



            public RadioZone(int id)

            {

                this.Id = id;

                this.on_guard = false;

                this.sms = true;

                this.call = true;

                this.off_guard_monitor = false;

                this.on_guard_monitor = true;

                this.ignore_time_is_on = true;

                this.on_guard_delay_is_on = false;

                this.alarm_delay_time = 0;

                this.sms_text = "";

                this.sms_len = 0;

                this.groups_no = 0;

                this.voice_msg = 0;

            }



            /// <summary>
            /// Frame layout: "SETw", the one-based zone number (2 digits), on_guard, call, SMS, the
            /// on-guard and then off-guard monitor flags, delay time (3 digits), the delay flag,
            /// the ignore flag, groups (3), voice (3), the encoded text length (2) and the text.
            /// For example, Id 0 starts "SETw01".
            /// </summary>
            public override string ToString()

            {

                string result = "";

                result = "SETw";

                int id = this.Id + 1;

                result += id.ToString("00");

                result += this.on_guard ? "1" : "0";

                result += this.call ? "1" : "0";

                result += this.sms ? "1" : "0";

                result += this.on_guard_monitor ? "1" : "0";

                result += this.off_guard_monitor ? "1" : "0";

                result += this.alarm_delay_time.ToString("000");
                result += this.on_guard_delay_is_on ? "1" : "0";

                result += this.ignore_time_is_on ? "1" : "0";

                result += this.groups_no.ToString("000");
                result += this.voice_msg.ToString("000");


                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.sms_text, 30);
                result += encodedText.Length.ToString("00");

                result += encodedText.ConvertedText;

                return result;

            }



            /// <summary>
            /// The reply layout differs from the frame: the zone number at 6–7 (stored as read),
            /// the text length at 8–9 and the 60-character text at 10–69 come first. They are
            /// followed by on_guard, call and SMS at 70–72, the off-guard monitor at 73, the
            /// on-guard monitor at 74, delay time at 75–77, the delay flag at 78, ignore at 79,
            /// groups at 80–82 and voice at 83–85.
            /// </summary>
            public RadioZone(string message)

            {

                this.Id = int.Parse(message.Substring(6, 2));

                this.sms_text = "";

                this.sms_len = byte.Parse(message.Substring(8, 2));

                // The decoded text passes through the setter, which caps it at 30 characters and
                // sets sms_len to the decoded length.
                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(10, 60), this.sms_len);


                this.on_guard = Convert.ToBoolean(message[70] - 48); 

                this.call = Convert.ToBoolean(message[71] - 48);

                this.sms = Convert.ToBoolean(message[72] - 48);

                this.off_guard_monitor = Convert.ToBoolean(message[73] - 48);

                this.on_guard_monitor = Convert.ToBoolean(message[74] - 48);

                this.alarm_delay_time = byte.Parse(message.Substring(75, 3));

                this.on_guard_delay_is_on = Convert.ToBoolean(message[78] - 48);

                this.ignore_time_is_on = Convert.ToBoolean(message[79] - 48);

                this.groups_no = byte.Parse(message.Substring(80, 3));

                this.voice_msg = byte.Parse(message.Substring(83, 3));
            }



            /// <summary>
            /// The zone number is padded to two digits: 12 gives "GETw12".
            /// </summary>
            public static string RequestZone(int Id)

            {

                string result = "";

                result = "GETw" + Id.ToString("00");

                return result;

            }



            public static string Filter = "w_zone";

        }



        /// <summary>
        /// Holds a service zone: guard and notification flags, groups, voice message and text. Its
        /// text is read from replies, but ToString does not write it.
        /// </summary>
        public class ServiceZone
        {
            public int Id;

            public bool on_guard;

            public bool call;

            public bool sms;

            public bool off_guard_monitor;

            public bool on_guard_monitor;

            public byte groups_no;

            public byte voice_msg;

            private string _sms_text = "";

            public string sms_text
            {
                get { return this._sms_text; }

                set
                {

                    if (value.Length > 30)
                    {
                        this._sms_text = value.Substring(0, 30);
                    }
                    else
                    {
                        this._sms_text = value;
                    }
                    this.sms_len = (byte)this._sms_text.Length;
                }

            }

            byte sms_len;

            public ServiceZone(int id)
            {
                this.Id = id;
                this.on_guard = false;
                this.sms = true;
                this.call = true;
                this.off_guard_monitor = false;
                this.on_guard_monitor = true;

                this.sms_text = "";
                this.sms_len = 0;

                this.groups_no = 0;

                this.voice_msg = 0;

            }

            /// <summary>
            /// Frame layout: "SETz", the Id exactly as stored as one digit, then on_guard, call,
            /// SMS, the on-guard and off-guard monitor flags, groups (3 digits) and voice (3). For
            /// example, Id 2 with defaults gives "SETz201110000000".
            /// </summary>
            public override string ToString()
            {
                string result = "";

                result = "SETz";
                result += this.Id.ToString("0");

                result += this.on_guard ? "1" : "0";
                result += this.call ? "1" : "0";
                result += this.sms ? "1" : "0";
                result += this.on_guard_monitor ? "1" : "0";
                result += this.off_guard_monitor ? "1" : "0";
                result += this.groups_no.ToString("000");
                result += this.voice_msg.ToString("000");


                return result;
            }

            /// <summary>
            /// Reads the Id at 6, the text length at 7–8, the 60-character text at 9–68, on_guard,
            /// call and SMS at 69–71, the off-guard monitor at 72 and the on-guard monitor at 73,
            /// groups at 74–76 and voice at 77–79.
            /// </summary>
            public ServiceZone(string message)
            {
                this.Id = int.Parse(message.Substring(6, 1));

                this.sms_text = "";
                this.sms_len = byte.Parse(message.Substring(7, 2));

                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(9, 60), this.sms_len);

                this.on_guard = Convert.ToBoolean(message[69] - 48);
                this.call = Convert.ToBoolean(message[70] - 48);
                this.sms = Convert.ToBoolean(message[71] - 48);
                this.off_guard_monitor = Convert.ToBoolean(message[72] - 48);
                this.on_guard_monitor = Convert.ToBoolean(message[73] - 48);

                this.groups_no = byte.Parse(message.Substring(74, 3));

                this.voice_msg = byte.Parse(message.Substring(77, 3));
            }

            public static string RequestServiceZone(int Id)
            {
                string result = "";
                result = "GETz" + Id.ToString("0");
                return result;
            }

            public static string Filter = "s_zone";
        }

        /// <summary>
        /// Holds an analog input zone. Thresholds are kept as floating values and sent as
        /// three-digit raw numbers, using VoltageKoefficient for the conversion both ways.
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

            public string filter_units { get { return FILTER_UNITS; }

                                         set {

                                             if (value == "")

                                                 FILTER_UNITS = "msec*10";

                                             else

                                                 FILTER_UNITS = value;

                                         }

                                       }



            public bool ignore_time_is_on;

            public bool on_guard_delay_is_on;

            public byte alarm_delay_time;



            private float TRESHOLD = 0;

            /// <summary>
            /// Clamps to the range 0–16: 20 stores 16 and −1 stores 0.
            /// </summary>
            public float treshold {set { 


                                           if(value > 16)

                                            TRESHOLD = 16;

                                           else if(value < 0)

                                               TRESHOLD=0;

                                           else

                                               TRESHOLD = value;

                                          }



                                  get { return TRESHOLD;}

                                   }



            private string _sms_text = "";

            public string sms_text

            {

                get { return this._sms_text; }

                set

                {

                    if (value.Length > 30)

                    {

                        this._sms_text = value.Substring(0, 30);

                    }

                    else

                    {

                        this._sms_text = value;

                    }

                    this.sms_len = (byte)this._sms_text.Length;

                }



            }





            /// <summary>
            /// Scale between the raw three-digit field and treshold or curr_voltage: parsing
            /// multiplies the raw number by it, and ToString divides by it. The same constant
            /// appears in PowerZone.
            /// </summary>
            static double VoltageKoefficient = 0.06645751633986928;

            byte sms_len;



            public byte groups_no;

            public byte voice_msg;



            public float curr_voltage;



            /// <summary>
            /// Defaults: call and SMS on, monitoring while armed, should_be_closed on, filter 30 in
            /// "сек" units, ignore time on, no delay, no groups or voice message, empty text, and a
            /// threshold chosen by id below.
            /// </summary>
            public ADCZone(int id)

            {

                this.Id = id;

                this.on_guard = false;

                this.sms = true;

                this.call = true;

                this.off_guard_monitor = false;

                this.on_guard_monitor = true;

                this.should_be_closed = true;

                this.filter_time = 30;

                this.filter_units = "сек";

                this.ignore_time_is_on = true;

                this.on_guard_delay_is_on = false;

                this.alarm_delay_time = 0;

                // Id 0 gets 3, id 1 gets 4, and any other id gets 11.11. Once sent, 3 becomes 3 /
                // 0.0664575… ≈ 45.14, written "045", and 4 becomes ≈ 60.19, written "060".
                switch (id)

                {

                    case 0 :

                        this.treshold = (float)3; 

                        break;

                    case 1:

                        this.treshold = (float)4;

                        break;    

                    default :

                        this.treshold = 11.11f;

                        break;

                }

                this.sms_text = "";

                this.sms_len = 0;

                this.groups_no = 0;

                this.voice_msg = 0;



                this.curr_voltage = 0;

            }



            /// <summary>
            /// Frame layout: "SET2", the one-based id (1 digit), on_guard, call, SMS, the two
            /// monitor flags, should_be_closed, filter_time (3 digits), the unit code, the delay
            /// flag, delay (3), ignore, the raw threshold (3), groups (3), voice (3), the encoded
            /// text length (2) and the text.
            /// </summary>
            public override string ToString()

            {

                string result = "SET2";

                int id = this.Id + 1;

                result += id.ToString("0");

                result += this.on_guard ? "1" : "0"; 

                result += this.call ? "1" : "0"; 

                result += this.sms ? "1" : "0"; 

                result += this.on_guard_monitor ? "1" : "0"; 

                result += this.off_guard_monitor ? "1" : "0"; 

                result += this.should_be_closed ? "1" : "0"; 

                result += this.filter_time.ToString("000"); 



                string filter_units = "";

                filter_units = this.filter_units;

                // The unit codes match WiredZone: empty or "msec*10" writes 0, "сек" writes 1 and
                // "мин" writes 2. Other text adds no character.
                if (filter_units == "" || filter_units == "msec*10")

                    result += "0";



                if (filter_units == "мин")

                    result += "2";



                if (filter_units == "сек")

                    result += "1";



                result += this.on_guard_delay_is_on ? "1" : "0";

                result += this.alarm_delay_time.ToString("000"); 

                result += this.ignore_time_is_on ? "1" : "0";

                // The division gives a float, and the "000" format rounds it to a whole number.
                // For example, 16 becomes ≈ 240.76 and is written "241". Reading 241 back gives ≈
                // 16.02, which the setter clamps to 16.
                float sendTreshold = (float)(this.treshold/VoltageKoefficient);

                result += sendTreshold.ToString("000"); 

                result += this.groups_no.ToString("000");

                result += this.voice_msg.ToString("000");



                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.sms_text, 30);



                result += encodedText.Length.ToString("00");

                result += encodedText.ConvertedText;





                return result;

            }



            /// <summary>
            /// Reads the Id from the digit at 3. adc_number becomes "1.1" for 0 and "1.2" for 1 and
            /// stays null otherwise. Flags are at 4–9, filter time at 10–12, unit at 13, the delay
            /// flag at 14, delay at 15–17, ignore at 18, the raw threshold at 19–21, the raw
            /// current reading at 22–24, groups at 25–27, voice at 28–30, the text length at 31–32
            /// and the text at 33–92.
            /// </summary>
            public ADCZone(string message)

            {

                this.Id = int.Parse(message.Substring(3, 1));

                if(this.Id==0) this.adc_number = "1.1";

                if(this.Id==1) this.adc_number = "1.2";

                this.on_guard = Convert.ToBoolean(message[4] - 48); 

                this.call = Convert.ToBoolean(message[5] - 48);

                this.sms = Convert.ToBoolean(message[6] - 48); 

                this.on_guard_monitor = Convert.ToBoolean(message[7] - 48);

                this.off_guard_monitor = Convert.ToBoolean(message[8] - 48);

                this.should_be_closed = Convert.ToBoolean(message[9] - 48);

                this.filter_time = byte.Parse(message.Substring(10, 3)); 

                if (message[13].ToString() == "1") this.filter_units = "сек";

                if (message[13].ToString() == "2") this.filter_units = "мин";

                if (message[13].ToString() == "0") this.filter_units = "msec*10";

                this.on_guard_delay_is_on = Convert.ToBoolean(message[14] - 48);

                this.alarm_delay_time = byte.Parse(message.Substring(15, 3));

                this.ignore_time_is_on = Convert.ToBoolean(message[18] - 48);

                // A raw 45 gives 45 × 0.0664575… ≈ 2.99, so a threshold written from 3 reads back
                // slightly lower. curr_voltage uses the same scale but has no clamp.
                this.treshold = (float)(int.Parse(message.Substring(19, 3))*VoltageKoefficient); 



                this.curr_voltage = (float)(int.Parse(message.Substring(22, 3)) * VoltageKoefficient); 

                this.groups_no = byte.Parse(message.Substring(25, 3));

                this.voice_msg = byte.Parse(message.Substring(28, 3));



                this.sms_len = byte.Parse(message.Substring(31, 2));



                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(33, 60), this.sms_len);





            }



            public static string RequestADCZone(int Id)

            {

                string result = "";

                result = "GET2" + Id.ToString("0");

                return result;

            }

            public string adc_number;

            /// <summary>
            /// Replaces empty text with a numbered default for ids 0 and 1. With any other id,
            /// empty text leaves sms_text unchanged. Non-empty text goes through the 30-character
            /// cap.
            /// </summary>
            public void SetADCText(string newText, int id)
            {
                if (newText == "")
                {
                    if (id == 0)
                        this.sms_text = "текст 1";
                    if (id == 1)
                        this.sms_text = "текст 2";
                }
                else
                {
                    this.sms_text = newText;
                }
            }

            public static string Filter = "ADC";

        }



        /// <summary>
        /// Holds a signal-level zone. treshold and curr_signal are kept in the range 50–113, while
        /// the frames carry (113 − value) / 2 as three digits.
        /// </summary>
        public class SignalZone

        {

            public int Id;

            public bool on_guard;

            private byte TRESHOLD = 0;



            /// <summary>
            /// Clamps to the range 50–113: 40 stores 50 and 120 stores 113.
            /// </summary>
            public byte treshold { set { 
                                           if(value < 50)

                                            TRESHOLD = 50; 

                                           else if(value > 113)

                                            TRESHOLD = 113; 

                                           else

                                            TRESHOLD = value; 

                                        }

                                   get { return TRESHOLD; }

                                 }
            public bool call;

            public bool sms;

            public bool on_guard_monitor;

            public bool off_guard_monitor;

            public bool should_be_closed;

            public byte filter_time;

            private string _filter_units = "сек";
            public string filter_units { get { return this._filter_units; }
                                         set {

                                             if (value == "")

                                                 this._filter_units = "сек";

                                             else

                                                 this._filter_units = value;

                                         }

            } 

            public bool ignore_time_is_on;

            public byte groups_no;

            public byte voice_msg;



            public byte curr_signal;



            /// <summary>
            /// Defaults: threshold 97 for id 0, 102 for id 1 and 113 otherwise; call, SMS and armed
            /// monitoring on; filter 30 in "сек" units; ignore time on; no groups or voice message.
            /// </summary>
            public SignalZone(int id)

            {

                this.Id = id;

                this.on_guard = false;

                switch (id)

                {

                    case 0 :

                        this.treshold = 97; 

                        break;

                    case 1 :

                        this.treshold = 102;

                        break;

                    default :

                        this.treshold = 113;

                        break;

                }

                this.call = true;

                this.sms = true;

                this.on_guard_monitor = true;

                this.off_guard_monitor = false;

                this.should_be_closed = false;

                this.filter_time = 30;

                this.filter_units = "сек";

                this.ignore_time_is_on = true;

                this.groups_no = 0;

                this.voice_msg = 0;



            }



            /// <summary>
            /// Frame layout: "SETs", the one-based id (1 digit), on_guard, the encoded threshold (3
            /// digits), call, SMS, the two monitor flags, should_be_closed, filter time (3), the
            /// unit code, ignore, groups (3) and voice (3).
            /// </summary>
            public override string ToString()

            {

                string result = "SETs";

                int id = this.Id + 1;

                result += id.ToString("0");

                result += this.on_guard ? "1" : "0"; 

                // This uses integer division. 97 sends (113 − 97) / 2 = 8 as "008", while 102
                // sends 11 / 2 = 5 because the half is dropped. A value an odd distance below 113
                // therefore reads back one higher: 5 returns 113 − 10 = 103.
                result += ((113 - this.treshold) / 2).ToString("000"); 

                result += this.call ? "1" : "0";

                result += this.sms ? "1" : "0"; 

                result += this.on_guard_monitor ? "1" : "0";

                result += this.off_guard_monitor ? "1" : "0"; 

                result += this.should_be_closed ? "1" : "0"; 

                result += this.filter_time.ToString("000"); 



                // "мин" writes 2 and every other unit writes 1, so this class never sends code 0.
                result += (this.filter_units == "мин") ? "2" : "1"; 



                result += this.ignore_time_is_on ? "1" : "0";

                result += this.groups_no.ToString("000"); 

                result += this.voice_msg.ToString("000");



                return result;

            }



            /// <summary>
            /// Reads the Id at 4, on_guard at 5, the encoded threshold at 6–8, five flags at 9–13,
            /// filter time at 14–16, the unit at 17, ignore at 18, the encoded current signal at
            /// 19–21, groups at 22–24 and voice at 25–27.
            /// </summary>
            public SignalZone(string message)

            {

                this.Id = int.Parse(message.Substring(4,1));

                this.on_guard = Convert.ToBoolean(message[5] - 48);

                // The raw field times two is subtracted from 113, cast to byte, and clamped by the
                // setter. So a field of 8 gives 97, and a field of 40 gives 33, which is raised to
                // 50.
                this.treshold = (byte)(113 - byte.Parse(message.Substring(6, 3)) * 2);

                this.call = Convert.ToBoolean(message[9] - 48);

                this.sms = Convert.ToBoolean(message[10] - 48); 

                this.on_guard_monitor = Convert.ToBoolean(message[11] - 48);

                this.off_guard_monitor = Convert.ToBoolean(message[12] - 48);

                this.should_be_closed = Convert.ToBoolean(message[13] - 48);

                this.filter_time = byte.Parse(message.Substring(14, 3));

                // Only '2' means minutes; any other character, including '0', gives "сек".
                if (message[17] == '2')

                {

                    this.filter_units = "мин";

                }

                else

                {

                    this.filter_units = "сек";

                }









                this.ignore_time_is_on = Convert.ToBoolean(message[18] - 48); 

                // Uses the same conversion as the threshold, with no clamp: a field of 8 gives 97.
                this.curr_signal = (byte)(113 - byte.Parse(message.Substring(19, 3)) * 2); 

                this.groups_no = byte.Parse(message.Substring(22, 3)); 

                this.voice_msg = byte.Parse(message.Substring(25, 3)); 

            }



            public static string RequestSignalZone(int Id)

            {

                string result = "";

                result = "GETs" + Id.ToString("0");

                return result;

            }



            public static string Filter = "sigs";

        }



        /// <summary>
        /// Holds a temperature zone with two thresholds, treshold and treshold_act, each between
        /// −127 and 127. Each is packed into one byte as a sign bit plus magnitude for the frame
        /// and unpacked when read.
        /// </summary>
        public class TempZone

        {

            public int Id;

            public bool on_guard;

            public bool sms;

            public bool call;

            public bool on_guard_monitor;

            public bool off_guard_monitor;

            public bool should_be_closed;

            public byte filter_time;



            private short TRESHOLD = 0;

            /// <summary>
            /// Clamps to −127…127. Values inside the range are stored as given, since rounding a
            /// whole number through decimal leaves it unchanged.
            /// </summary>
            public short treshold { set { if (value < -127) TRESHOLD = -127; else if (value > 127) TRESHOLD = 127; else TRESHOLD = (short)Math.Round((decimal)value); }

                                   get { return TRESHOLD; }

                                 }



            private short TRESHOLD_ACT = 0;

            /// <summary>
            /// Clamps to the same −127…127 range as treshold.
            /// </summary>
            public short treshold_act { set { if (value < -127) TRESHOLD_ACT = -127; else if (value > 127) TRESHOLD_ACT = 127; else TRESHOLD_ACT = value; }

                                   get { return TRESHOLD_ACT; }

                                 }

            private string _filter_units = "сек";

            public string filter_units { get { return this._filter_units; }

                                         set {

                                             if (value == "")

                                                 this._filter_units = "сек";

                                             else

                                                 this._filter_units = value;

                                         }

                                       }

            public bool ignore_time_is_on;

            public byte groups_no;

            public byte voice_msg;



            public short curr_temp;



            /// <summary>
            /// Defaults: id 0 gets −5 and −3, and id 1 gets 25 and 23. Any other id throws before
            /// the remaining defaults are set, so only ids 0 and 1 can be built this way.
            /// </summary>
            public TempZone(int id)

            {

                this.Id = id;

                this.on_guard = false;

                this.sms = true;

                this.call = true;

                this.off_guard_monitor = false;

                this.on_guard_monitor = true;

                this.filter_time = 10;

                this.filter_units = "сек";

                this.should_be_closed = false;

                switch (id)

                {

                    case 0 :

                        this.treshold = -5;

                        this.treshold_act = -3;

                        break;

                    case 1 :

                        this.treshold = 25;

                        this.treshold_act = 23;

                        break;

                    default : 

                        throw new Exception("Zone ID out of range");

                }

                this.ignore_time_is_on = true;

                this.groups_no = 0;

                this.voice_msg = 0;

            
            }
            /// <summary>
            /// Packs sign and magnitude: a negative value sets bit 7 and keeps its magnitude in
            /// bits 0–6. For example, −5 becomes 0x80 | 5 = 133, written "133", while 25 stays 25.
            /// The setters' clamp keeps the magnitude within seven bits.
            /// </summary>
            byte packTempValue(short unpackedValue)
                {
                    byte result = 0;
                    if (unpackedValue < 0)
                    {
                        result = 0x80;
                        unpackedValue *= -1;
                    }
                    result |= (byte)(unpackedValue & 0x7F);
                    return result;
                }


        /// <summary>
        /// Frame layout: "SETt", the one-based id (1 digit), on_guard, the packed threshold (3
        /// digits), call, SMS, the two monitor flags, should_be_closed, filter time (3), the unit
        /// code, ignore, groups (3), voice (3) and the packed treshold_act (3).
        /// </summary>
        public override string ToString()

        {

            string result = "SETt";

            int id = this.Id + 1;

            result += id.ToString("0");

            result += this.on_guard ? "1" : "0"; 

            result += this.packTempValue(this.treshold).ToString("000"); 

            result += this.call ? "1" : "0"; 

            result += this.sms ? "1" : "0"; 

            result += this.on_guard_monitor ? "1" : "0";

            result += this.off_guard_monitor ? "1" : "0"; 

            result += this.should_be_closed ? "1" : "0"; 

            result += this.filter_time.ToString("000"); 

            // "сек" writes 1 and anything else writes 0. Parsing maps '1' back to "сек" and any
            // other character to "мин", so "мин" survives a round trip as 0.
            result += this.filter_units == "сек" ? "1" : "0"; 

            result += this.ignore_time_is_on ? "1" : "0";

            result += this.groups_no.ToString("000");

            result += this.voice_msg.ToString("000");

            result += this.packTempValue(this.treshold_act).ToString("000");              

            return result;

        }
        /// <summary>
        /// Reverses packTempValue: 133 has bit 7 set, so its magnitude 5 is negated to −5. A byte
        /// without bit 7 is returned as its low seven bits.
        /// </summary>
        private short unpackTempValue(byte packedValue)
        {
            short result = 0;
            if ((packedValue & 0x80) == 0x80)
            {
                result = (short)(packedValue & 0x7f);
                result *= -1;
            }
            else
            {
                result = (short)(packedValue & 0x7f);
            }
            return result;
        }



        /// <summary>
        /// Reads the Id at 5, on_guard at 6, the packed threshold at 7–9, call, SMS, the monitor
        /// flags and should_be_closed at 10–14, filter time at 15–17, the unit at 18, ignore at 19,
        /// the packed current temperature at 20–22, groups at 23–25, voice at 26–28 and the packed
        /// treshold_act at 29–31.
        /// </summary>
        public TempZone(string message)

            {

                this.Id = int.Parse(message.Substring(5,1));


                    this.on_guard = Convert.ToBoolean(message[6] - 48);

                    byte b = byte.Parse(message.Substring(7, 3));

                    this.treshold = (short)unpackTempValue(b);

                    this.call = Convert.ToBoolean(message[10] - 48); 

                    this.sms = Convert.ToBoolean(message[11] - 48);

                    this.on_guard_monitor = Convert.ToBoolean(message[12] - 48); 

                    this.off_guard_monitor = Convert.ToBoolean(message[13] - 48); 

                    this.should_be_closed = Convert.ToBoolean(message[14] - 48); 

                    this.filter_time = byte.Parse(message.Substring(15, 3));

                    if (message[18] == '1')

                    {

                        this.filter_units = "сек";

                    }

                    else

                    {

                        this.filter_units = "мин";

                    }

                    this.ignore_time_is_on = Convert.ToBoolean(message[19] - 48);

                    b = byte.Parse(message.Substring(20, 3));
                    this.curr_temp = (short)unpackTempValue(b);

                    this.groups_no = byte.Parse(message.Substring(23, 3)); 

                    this.voice_msg = byte.Parse(message.Substring(26, 3));

                        b = byte.Parse(message.Substring(29, 3));

                    this.treshold_act = (short)unpackTempValue(b);
                

                 
            }



            public static string RequestTempZone(int Id)

            {

                string result = "";

                result = "GETt" + Id.ToString("0");

                return result;

            }



            public static string Filter = "temps";

        }



        /// <summary>
        /// Holds one output: which zones and events drive it, whether it is inverted, its mode, the
        /// pulse length and the relay state.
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



            public bool s_tamper;

            public bool s_battery;

            public bool s_test;

            public bool s_jamming;



            private string EXIT_TIPE = "Импульс";

            /// <summary>
            /// Keeps only "Импульс", "Светодиод", "Триггер" and "Включен"; any other text becomes
            /// "Импульс".
            /// </summary>
            public string exit_type { get { return EXIT_TIPE; }

                                      set {
                switch (value)

                {

                    case "Импульс":

                        this.EXIT_TIPE = value;

                        break;

                    case "Светодиод":

                        this.EXIT_TIPE = value;

                        break;

                    case "Триггер":

                        this.EXIT_TIPE = value;

                        break;

                    case "Включен":

                        this.EXIT_TIPE = value;

                        break;

                    default:

                        this.EXIT_TIPE = "Импульс";

                        break;

                }

            }}

            public byte dlitelnost_impulsa;

            public bool reley_is_on;



            /// <summary>
            /// Defaults: driven by all four wired and all twelve radio zones and by no other event,
            /// not inverted, "Импульс" mode with a length of 30, relay off.
            /// </summary>
            public Exit(int id)

            {

                this.Id = id;

                this.groups_no = 0;

                this.invert = false;

                this.zone_1 = true;

                this.zone_2 = true;

                this.zone_3 = true;

                this.zone_4 = true;

                this.w_zone_1 = true;

                this.w_zone_2 = true;

                this.w_zone_3 = true;

                this.w_zone_4 = true;

                this.w_zone_5 = true;

                this.w_zone_6 = true;

                this.w_zone_7 = true;

                this.w_zone_8 = true;

                this.w_zone_9 = true;

                this.w_zone_10 = true;

                this.w_zone_11 = true;

                this.w_zone_12 = true;



                this.ext_ADC_LOW = false;

                this.ext_ADC_HIGH = false;



                this.low_sig = false;

                this.no_sig = false;

                this.low_temp = false;

                this.high_temp = false;



                this.power_off = false;

                this.power_on = false;

                this.bat_low = false;

                this.bat_off = false;

                this.on_alarm = false;

                this.off_alarm = false;

                this.alarm_button = false;

                this.confirm = false;

                this.exit_type = "Импульс";

                this.dlitelnost_impulsa = 30;

                this.reley_is_on = false;



                this.s_battery = false;

                this.s_jamming = false;

                this.s_tamper = false;

                this.s_test = false;

            }



            /// <summary>
            /// Reads the Id at 4, groups at 5–7, invert at 8, zone_1–zone_4 at 9–12,
            /// w_zone_1–w_zone_12 at 13–24, the ADC flags at 25–26, the signal and temperature
            /// flags at 27–30, the power and alarm flags at 31–38, the mode at 39, the pulse length
            /// at 40–42, the relay state at 43 and the sensor flags at 44–47.
            /// </summary>
            public Exit(string message)

            {

                     this.Id = int.Parse(message.Substring(4,1)); 

                this.groups_no = byte.Parse(message.Substring(5, 3));



                this.invert = Convert.ToBoolean(message[8] - 48); 



                this.zone_1 = Convert.ToBoolean(message[9] - 48);

                this.zone_2 = Convert.ToBoolean(message[10] - 48);

                this.zone_3 = Convert.ToBoolean(message[11] - 48);

                this.zone_4 = Convert.ToBoolean(message[12] - 48);

                this.w_zone_1 = Convert.ToBoolean(message[13] - 48);

                this.w_zone_2 = Convert.ToBoolean(message[14] - 48);

                this.w_zone_3 = Convert.ToBoolean(message[15] - 48);

                this.w_zone_4 = Convert.ToBoolean(message[16] - 48);



                this.w_zone_5 = Convert.ToBoolean(message[17] - 48);

                this.w_zone_6 = Convert.ToBoolean(message[18] - 48);

                this.w_zone_7 = Convert.ToBoolean(message[19] - 48);

                this.w_zone_8 = Convert.ToBoolean(message[20] - 48);



                this.w_zone_9 = Convert.ToBoolean(message[21] - 48);

                this.w_zone_10 = Convert.ToBoolean(message[22] - 48);

                this.w_zone_11 = Convert.ToBoolean(message[23] - 48);

                this.w_zone_12 = Convert.ToBoolean(message[24] - 48);



                this.ext_ADC_LOW = Convert.ToBoolean(message[25] - 48);

                this.ext_ADC_HIGH = Convert.ToBoolean(message[26] - 48);



                this.low_sig = Convert.ToBoolean(message[27] - 48);

                this.no_sig = Convert.ToBoolean(message[28] - 48);

                this.low_temp = Convert.ToBoolean(message[29] - 48); 

                this.high_temp = Convert.ToBoolean(message[30] - 48); 



                this.power_off = Convert.ToBoolean(message[31] - 48);

                this.power_on = Convert.ToBoolean(message[32] - 48);

                this.bat_low = Convert.ToBoolean(message[33] - 48);

                this.bat_off = Convert.ToBoolean(message[34] - 48);

                this.on_alarm = Convert.ToBoolean(message[35] - 48); 

                this.off_alarm = Convert.ToBoolean(message[36] - 48);

                this.alarm_button = Convert.ToBoolean(message[37] - 48); 

                this.confirm = Convert.ToBoolean(message[38] - 48);



                // '0', '1' and '2' select "Импульс", "Триггер" and "Включен"; any other character
                // keeps the initial "Импульс".
                if (message[39] == '0') this.exit_type = "Импульс";

                if (message[39] == '1') this.exit_type = "Триггер";

                if (message[39] == '2') this.exit_type = "Включен";



                this.dlitelnost_impulsa = byte.Parse(message.Substring(40, 3));

                this.reley_is_on = Convert.ToBoolean(message[43] - 48);



                this.s_tamper = Convert.ToBoolean(message[44] - 48);

                this.s_battery = Convert.ToBoolean(message[45] - 48);

                this.s_test = Convert.ToBoolean(message[46] - 48);

                this.s_jamming = Convert.ToBoolean(message[47] - 48);



            }



            /// <summary>
            /// Frame layout: "SET3", the one-based id (1 digit), groups (3 digits), invert,
            /// w_zone_1–w_zone_12, then zone_1–zone_4, the event flags in the order they are
            /// declared, the mode code, the pulse length (3), the relay state and four sensor
            /// flags.
            /// </summary>
            public override string ToString()

            {

                string result = "SET3";

                int id = this.Id + 1;

                result += id.ToString("0");

                result += this.groups_no.ToString("000");

                result += this.invert ? "1" : "0";

                result += this.w_zone_1 ? "1" : "0";

                result += this.w_zone_2 ? "1" : "0";

                result += this.w_zone_3 ? "1" : "0";

                result += this.w_zone_4 ? "1" : "0";

                result += this.w_zone_5 ? "1" : "0";

                result += this.w_zone_6 ? "1" : "0";

                result += this.w_zone_7 ? "1" : "0";

                result += this.w_zone_8 ? "1" : "0";

                result += this.w_zone_9 ? "1" : "0";

                result += this.w_zone_10 ? "1" : "0";

                result += this.w_zone_11 ? "1" : "0";

                result += this.w_zone_12 ? "1" : "0";

                result += this.zone_1 ? "1" : "0";

                result += this.zone_2 ? "1" : "0";

                result += this.zone_3 ? "1" : "0";

                result += this.zone_4 ? "1" : "0";

                result += this.ext_ADC_LOW ? "1" : "0";

                result += this.ext_ADC_HIGH ? "1" : "0";

                result += this.low_sig ? "1" : "0";

                result += this.no_sig ? "1" : "0";

                result += this.low_temp ? "1" : "0";

                result += this.high_temp ? "1" : "0";

                result += this.power_off ? "1" : "0";

                result += this.power_on ? "1" : "0";

                result += this.bat_low ? "1" : "0";

                result += this.bat_off ? "1" : "0";

                result += this.on_alarm ? "1" : "0";

                result += this.off_alarm ? "1" : "0";

                result += this.alarm_button ? "1" : "0";

                result += this.confirm ? "1" : "0";

                // Mode codes: "Импульс" writes 0, "Триггер" writes 1, and any other stored mode
                // ("Светодиод" or "Включен") writes 2. Parsing reads 2 back as "Включен", so
                // "Светодиод" does not survive a round trip.
                if (this.exit_type == "Импульс")

                {

                    result += "0";

                }

                else if (this.exit_type == "Триггер")

                {

                    result += "1";

                }

                else

                {

                    result += "2";

                }



                result += this.dlitelnost_impulsa.ToString("000");

                result += this.reley_is_on ? "1" : "0";



                result += this.s_tamper ? "1" : "0";

                result += this.s_battery ? "1" : "0";

                result += this.s_test ? "1" : "0";

                result += this.s_jamming ? "1" : "0";



                return result;

            }



            /// <summary>
            /// The output number is written as one digit: 4 gives "GET34".
            /// </summary>
            public static string RequestExit(int Id)

            {

                string result = "";

                result = "GET3" + Id.ToString("0");

                return result;

            }

            



            public static string Filter = "Exit";

        }



        /// <summary>
        /// Holds one key slot: a 16-hex-digit code, the owner number, and the guard and output
        /// actions the key triggers. The code is reported only while button_on is true.
        /// </summary>
        public class IButton

        {

            public int Id;

            private string _button = "";

            private bool button_on;



            /// <summary>
            /// Accepts exactly 16 characters that form eight hex byte pairs. byte.Parse throws on a
            /// bad pair, and the catch turns that into false. For example, "00A1B2C3D4E5F607"
            /// passes, while "00A1B2C3D4E5F6G7" and a 15-character string fail.
            /// </summary>
            private bool CheckCode(string code)

            {

                bool result = false;

                if (code.Length == 16)

                {

                    try

                    {

                        for (int i = 0; i < code.Length; i += 2)

                        {

                            string buf = code.Substring(i, 2);

                            byte b = byte.Parse(buf, System.Globalization.NumberStyles.HexNumber);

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



            /// <summary>
            /// An invalid code stores the placeholder "0001020304050607" and switches the key off;
            /// a valid one is stored and switches it on. The getter returns "" while the key is
            /// off.
            /// </summary>
            public string button { get { if(this.button_on)return this._button; else return "";}

                                   set {

                                        if (!CheckCode(value))

                                            {

                                            this._button = "0001020304050607";

                                            this.button_on = false;

                                            }

                                        else 

                                            {

                                            this._button = value;

                                            this.button_on = true;

                                            }

                                        }

                                 }

            public byte owner_num;

            public bool on_off_guard; 

            public bool exit1; 

            public bool exit2; 

            public bool exit3; 

            public bool exit4; 



            /// <summary>
            /// The placeholder passes CheckCode, so assigning it switches button_on on; the final
            /// line switches it back off. Moving or removing that line would leave new slots
            /// enabled. owner_num stays 0.
            /// </summary>
            public IButton(int id)

            {

                this.Id = id;

                this.button = "0001020304050607";

                this.on_off_guard = false;

                this.exit1 = false;

                this.exit2 = false;

                this.exit3 = false;

                this.exit4 = false;



                this.button_on = false;

            }



            /// <summary>
            /// Reads the Id at 4–5, the enabled flag at 6, the code at 7–22 (only when enabled),
            /// the owner at 23–24 and the five action flags at 25–29. An enabled slot with an
            /// invalid code is switched off by the setter, and a disabled slot gets the
            /// placeholder.
            /// </summary>
            public IButton(string message)

            {

                this.Id = int.Parse(message.Substring(4, 2));

                this.button_on = Convert.ToBoolean(message[6] - 48);

                if (this.button_on)

                {

                    this.button = message.Substring(7, 16);

                }

                else 

                {

                    this.button = "";

                }





                this.owner_num = Convert.ToByte(message.Substring(23, 2));



                this.on_off_guard = Convert.ToBoolean(message[25] - 48); 

                this.exit1 = Convert.ToBoolean(message[26] - 48);

                this.exit2 = Convert.ToBoolean(message[27] - 48);

                this.exit3 = Convert.ToBoolean(message[28] - 48);

                this.exit4 = Convert.ToBoolean(message[29] - 48);

            }



            /// <summary>
            /// Frame layout: "SETi", the one-based number (2 digits), the enabled flag, 16 code
            /// characters, the owner (2 digits) and five action flags.
            /// </summary>
            public override string ToString()

            {

                string result = "SETi";

                int id = this.Id + 1;

                result += id.ToString("00");

                string _button = "";

                _button = this.button;

                result += this.button_on ? "1" : "0";

                // While the key is off, the getter returns "", so the loop writes the pairs 00 to
                // 07, which are the same characters as the placeholder.
                if (_button.Length == 16)

                    {

                        result += _button; 

                    }

                else

                    {

                        for (int i = 0; i < 8; i++)

                        {

                            result += i.ToString("00"); 

                        }

                    }

                result += this.owner_num.ToString("00"); 

                result += this.on_off_guard ? "1" : "0"; 

                result += this.exit1 ? "1" : "0"; 

                result += this.exit2 ? "1" : "0"; 

                result += this.exit3 ? "1" : "0"; 

                result += this.exit4 ? "1" : "0";



                return result;

            }



            /// <summary>
            /// The key number is padded to two digits: 20 gives "GETi20".
            /// </summary>
            public static string RequestIButton(int Id)

            {

                string result = "";

                result = "GETi" + Id.ToString("00");

                return result;

            }



            public static string Filter = "butn";

        }



        /// <summary>
        /// Holds the general options: balance-check number, threshold and switch, PIN, delays,
        /// access-point name, counters, firmware version, watchdog count and software type. The
        /// version numbers, watchdog count and software type are read from replies but not written
        /// by ToString.
        /// </summary>
        public class Others

        {

            private byte money_phone_len;

            private string _money_phone;

            /// <summary>
            /// Text longer than 10 characters is cut to 10, and empty text falls back to the fixed
            /// "*111#". money_phone_len follows the stored length.
            /// </summary>
            public string money_phone

            {

                get 

                {

                    return this._money_phone;


                }

                set

                {

                    if (value.Length <= 10)

                    {

                        this._money_phone = value;

                    }

                    else

                    {

                        this._money_phone = value.Substring(0, 10);

                    }

                    if (value == "")

                        this._money_phone = "*111#"; 





                    this.money_phone_len = (byte)this._money_phone.Length;

                }

            }



            private string _pin_code;

            /// <summary>
            /// Underscores are removed first. Empty text, or text shorter than five characters,
            /// becomes "11111"; longer text keeps its first five characters. For example, "12_34"
            /// becomes "1234" and then "11111", while "123456" becomes "12345".
            /// </summary>
            public string pin_code

            {

                get { return this._pin_code; }

                set

                {

                    value = value.Replace("_", "");

                    if (value == "")

                    {

                        this._pin_code = "11111";

                    }

                    else if (value.Length == 5)

                    {

                        this._pin_code = value;

                    }

                    else if (value.Length > 5)
                    {

                        this._pin_code = value.Substring(0, 5);

                    }

                    else if (value.Length < 5)
                    {

                        this._pin_code = "11111";
                    }
                }

            }



            public bool moneyCheckIsOn;

            public byte moneyTreshold;

            public byte ignore_time;

            public byte on_guard_delay;



            private string _AP_name = "";

            /// <summary>
            /// Text longer than 50 characters is cut to 50, and empty text falls back to a fixed
            /// default name. AP_name_len follows the stored length.
            /// </summary>
            public string AP_name 

            { 

                get { return this._AP_name; }

                set {



                    if (value.Length <= 50)

                    {

                        this._AP_name = value;

                    }

                    else

                    {

                        this._AP_name = value.Substring(0, 50);

                    }



                    if (value.Length == 0)

                        this._AP_name = "www.ab.kyivstar.net"; 





                    this.AP_name_len = (byte)this._AP_name.Length;

                }

            }

            public byte AP_name_len;

            public byte sms_to_be_send;

            public byte calls_to_be_made;

            public byte call_time;

            public byte VERSION_MAJOR;

            public byte VERSION_MINOR;

            public byte VERSION_BUILD;

            public ushort WATCHDOG_COUNTER = 0;

            public SWTypes SWType = SWTypes.Unknown;



            /// <summary>
            /// Sets nothing, so money_phone and pin_code stay null and every number stays 0 until
            /// assigned.
            /// </summary>
            public Others(int id)

            { 



            }



            /// <summary>
            /// Reads the balance-number length at 6–7 and a 20-character field at 8–27, the PIN at
            /// 28–32, the check switch at 33, then three three-digit fields at 34–42. The
            /// access-point name length follows at 43–44 with a 100-character field at 45–144, then
            /// version, counter and call-time numbers in three-digit fields from 145 to 162, the
            /// watchdog count at 163–167 and the software letter at 168.
            /// </summary>
            public Others(string message)

            {

                byte x = byte.Parse(message.Substring(6, 2));

                this.money_phone = TextProcessing.DecodeSMSText(message.Substring(8, 20), x);

                this.pin_code = message.Substring(28, 5);

                this.moneyCheckIsOn = Convert.ToBoolean(message[33] - 48);

                this.moneyTreshold = byte.Parse(message.Substring(34, 3));

                this.ignore_time = byte.Parse(message.Substring(37, 3));

                this.on_guard_delay = byte.Parse(message.Substring(40, 3));

                x = byte.Parse(message.Substring(43, 2));

                this.AP_name = TextProcessing.DecodeSMSText(message.Substring(45, 100), x);

                this.VERSION_MAJOR = byte.Parse(message.Substring(145, 3));

                this.VERSION_MINOR = byte.Parse(message.Substring(148, 3));

                this.VERSION_BUILD = byte.Parse(message.Substring(151, 3));

                this.sms_to_be_send = byte.Parse(message.Substring(154, 3));

                this.calls_to_be_made = byte.Parse(message.Substring(157, 3));

                this.call_time = byte.Parse(message.Substring(160, 3));

                this.WATCHDOG_COUNTER = ushort.Parse(message.Substring(163, 5));

                // 'S' gives Simple and 'A' gives Advanced; any other character gives Unknown.
                switch (message[168])

                {

                    case 'S':

                        this.SWType = SWTypes.Simple;

                        break;

                    case 'A':

                        this.SWType = SWTypes.Advanced;

                        break;

                    default:

                        this.SWType = SWTypes.Unknown;

                        break;

                }



            }



            /// <summary>
            /// Frame layout: "SET5", the encoded balance number (length as 2 digits, then the text)
            /// with a limit of 10, the PIN, the check switch, the threshold, ignore time and guard
            /// delay (3 digits each), the encoded access-point name with a limit of 50, the SMS,
            /// call and call-time counts (3 each) and five zeros.
            /// </summary>
            public override string ToString()

            {

                string result = "SET5";





                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.money_phone, 10);



                result += encodedText.Length.ToString("00");

                result += encodedText.ConvertedText;





                result += this.pin_code;

                result += this.moneyCheckIsOn ? "1" : "0";

                result += this.moneyTreshold.ToString("000");

                result += this.ignore_time.ToString("000");

                result += this.on_guard_delay.ToString("000");



                encodedText = TextProcessing.EncodeSMSText(this.AP_name, 50);



                result += encodedText.Length.ToString("00");

                result += encodedText.ConvertedText;





                result += this.sms_to_be_send.ToString("000");

                result += this.calls_to_be_made.ToString("000");

                result += this.call_time.ToString("000");

                // Five zeros take the place the watchdog counter has in the reply; the stored
                // count is not sent.
                result += "00000";

                return result;

            }



            public static string RequestOthers()

            {

                string result = "";

                result = "GET5";

                return result;

            }



            public static string Filter = "others";

        }



        /// <summary>
        /// Holds settings for four buttons: a groups byte and an enable flag for each, one voice
        /// message, and up to 30 characters of text.
        /// </summary>
        public class Brelok

        {

            public byte main_btn_groups; 

            public byte secondary_btn_groups; 

            public byte alarm_btn_groups; 

            public byte off_btn_groups; 

            byte sms_len;



            private string _sms_text = "";

            public string sms_text

            {

                get { return this._sms_text; }

                set

                {

                    if (value.Length > 30)

                    {

                        this._sms_text = value.Substring(0, 30);

                    }

                    else

                    {

                        this._sms_text = value;

                    }

                    this.sms_len = (byte)this._sms_text.Length;

                }



            }

            public bool main_btn_on; 

            public bool secondary_btn_on; 

            public bool alarm_btn_on; 

            public bool off_btn_on; 

            public byte voice_msg;



            /// <summary>
            /// Leaves every number at 0, every flag false and the text empty.
            /// </summary>
            public Brelok()

            {



            }

            

            /// <summary>
            /// Reads the four groups bytes at 4–15, the four enable flags at 16–19, voice at 20–22,
            /// the text length at 23–24 and a 60-character text at 25–84. The text setter then sets
            /// sms_len to the decoded length.
            /// </summary>
            public Brelok(string message)

            {

                this.main_btn_groups = Convert.ToByte(message.Substring(4, 3));

                this.secondary_btn_groups = Convert.ToByte(message.Substring(7, 3));

                this.alarm_btn_groups = Convert.ToByte(message.Substring(10, 3));

                this.off_btn_groups = Convert.ToByte(message.Substring(13, 3));

                this.main_btn_on = Convert.ToBoolean(message[16] - 48);

                this.secondary_btn_on = Convert.ToBoolean(message[17] - 48);

                this.alarm_btn_on = Convert.ToBoolean(message[18] - 48);

                this.off_btn_on = Convert.ToBoolean(message[19] - 48);

                this.voice_msg = Convert.ToByte(message.Substring(20, 3));

                this.sms_len = byte.Parse(message.Substring(23, 2));

                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(25, 60), this.sms_len);





            }



            /// <summary>
            /// Writes "SETb" and then the fields in the same order the reply uses, so a parsed
            /// object writes back the same positions up to the text, which is re-encoded.
            /// </summary>
            public override string ToString()

            {

                string result = "SETb";

                result += this.main_btn_groups.ToString("000");

                result += this.secondary_btn_groups.ToString("000");

                result += this.alarm_btn_groups.ToString("000");

                result += this.off_btn_groups.ToString("000");

                result += this.main_btn_on ? "1" : "0";

                result += this.secondary_btn_on ? "1" : "0";

                result += this.alarm_btn_on ? "1" : "0";

                result += this.off_btn_on ? "1" : "0";

                result += this.voice_msg.ToString("000");



                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.sms_text, 30);



                result += encodedText.Length.ToString("00");



                result += encodedText.ConvertedText;



                return result;

            }



            public static string Request()

            {

                string result = "GETb";

                return result;

            }



            public static string Filter = "brel";

        }



        /// <summary>
        /// Holds per-owner call and SMS counters, each sent as five digits.
        /// </summary>
        public class OwnerNotiffs

        {
            public int Id = 0;
            public UInt16 call_notiffs;

            public UInt16 sms_notiffs;



            public OwnerNotiffs(int id)

            {
                this.Id = id;

                this.call_notiffs = 0;

                this.sms_notiffs = 0;

            }



            /// <summary>
            /// Reads the Id at 6–7 (stored as read), the SMS count at 8–12 and the call count at
            /// 13–17. ushort.Parse throws on values above 65535.
            /// </summary>
            public OwnerNotiffs(string message)

            {
                this.Id = int.Parse(message.Substring(6, 2));

                this.sms_notiffs = ushort.Parse(message.Substring(8, 5));

                this.call_notiffs = ushort.Parse(message.Substring(13, 5));

            }



            /// <summary>
            /// Writes the call count before the SMS count, the reverse of the reply order. For
            /// example, Id 0 with 3 calls and 7 messages gives "SET4010000300007".
            /// </summary>
            public override string ToString()

            {

                string result = "";

                result = "SET4";

                int id = this.Id + 1;

                result += id.ToString("00");

                result += this.call_notiffs.ToString("00000");

                result += this.sms_notiffs.ToString("00000");

                return result;

            }



            public static string RequestOwnerNotiffs(int Id)

            {

                string result = "";

                result = "GET4" + Id.ToString("00");

                return result;

            }







            public static string Filter = "notifs";

        }


        /// <summary>
        /// Holds one of four power events, ids 0 to 3. Each has a name of up to 10 characters,
        /// alert text of up to 30, two thresholds sent as raw numbers through VoltageKoefficient,
        /// and notification settings.
        /// </summary>
        public class PowerZone
        {
            public int Id;

            private byte name_len;
            private string _name = "";

            public bool on_guard;

            public bool off_guard_monitor;

            public bool on_guard_monitor;

            byte sms_len;

            /// <summary>
            /// Text longer than 10 characters is cut to 10, and name_len follows the stored length.
            /// </summary>
            public string name
            {

                get{return this._name;}

                set 
                {
                    if (value.Length > 10)
                    {
                        this._name = value.Substring(0, 10);
                    }
                    else
                    {
                        this._name = value;
                    }
                    this.name_len = (byte)this._name.Length;
                }
            }

            private string _sms_text = "";
            public string sms_text
            {
                get { return this._sms_text; }

                set
                {

                    if (value.Length > 30)
                    {
                        this._sms_text = value.Substring(0, 30);
                    }
                    else
                    {
                        this._sms_text = value;
                    }
                    this.sms_len = (byte)this._sms_text.Length;
                }

            }

            public byte groups_no;

            public bool ignore_time_is_on;

            public byte voice_msg;

            private float _treshold_ext;
            /// <summary>
            /// Has a cap only at the top, 18; there is no lower bound. The int threshold below
            /// follows the same rule.
            /// </summary>
            public float treshold_ext 
            { 
                    get { return this._treshold_ext; }
                    set 
                    { 
                        if(value > 18.0f)
                            value = 18.0f; 
                        this._treshold_ext = value; 
                    }
            }

            private float _treshold_int;
            public float treshold_int
            {
                get { return this._treshold_int; }
                set
                {
                    if (value > 18.0f)
                        value = 18.0f;
                    this._treshold_int = value;
                }
            }

            static double VoltageKoefficient = 0.06645751633986928;


            /// <summary>
            /// Defaults: not armed, monitoring only while armed, ignore time on, no groups or voice
            /// message. Each id 0 to 3 gets its own thresholds, name and text; any other id throws
            /// after the common defaults are set.
            /// </summary>
            public PowerZone(int id)

            {

                this.Id = id;

                this.on_guard = false;

                this.off_guard_monitor = false;

                this.on_guard_monitor = true;

                this.ignore_time_is_on = true;

                this.groups_no = 0;

                this.voice_msg = 0;
                switch (id)
                {
                    case 0:
                        this.treshold_ext = 12.0f;
                        this.treshold_int = 12.0f;
                        this.name = "Пит.выкл.";
                        this.sms_text = "Внешнее питание отключено";
                        break;
                    case 1:
                        this.treshold_ext = 13.0f;
                        this.treshold_int = 13.0f;
                        this.name = "Пит.вкл.";
                        this.sms_text = "Внешнее питание включено";
                        break;
                    case 2:
                        this.treshold_ext = 11.5f;
                        this.treshold_int = 6.8f;
                        this.name = "Бат.низк.";
                        this.sms_text = "Низкий заряд батареи";
                        break;
                    case 3:
                        this.treshold_ext = 11.0f;
                        this.treshold_int = 6.5f;
                        this.name = "Бат.разр.";
                        this.sms_text = "Батарея разряжена,отключение";
                        break;
                    default:
                        throw new Exception ("Wrong ID for PowerZone");
                }

            }

            /// <summary>
            /// Frame layout: "SETp", the one-based id (1 digit), the encoded name with a limit of
            /// 10, on_guard, the off-guard then on-guard monitor flags, the encoded text with a
            /// limit of 30, groups (3 digits), the raw ext and int thresholds (3 each), voice (3)
            /// and the ignore flag.
            /// </summary>
            public override string ToString()
            {
                string result = "SETp";
                int id = this.Id + 1;
                result += id.ToString("0");

                TextProcessing.EncodedText encodedText = TextProcessing.EncodeSMSText(this.name, 10);

                result += encodedText.Length.ToString("00");
                result += encodedText.ConvertedText;
                result += this.on_guard ? "1" : "0";
                result += this.off_guard_monitor ? "1" : "0";
                result += this.on_guard_monitor ? "1" : "0";

                encodedText = TextProcessing.EncodeSMSText(this.sms_text, 30);
                result += encodedText.Length.ToString("00");
                result += encodedText.ConvertedText;

                result += this.groups_no.ToString("000");
                // 12.0 / 0.0664575… ≈ 180.57 is written "181", and 6.8 gives ≈ 102.32, written
                // "102". The cap of 18 keeps the number at "271" or below.
                float sendTreshold = (float)(this.treshold_ext / VoltageKoefficient);
                result += sendTreshold.ToString("000"); 

                sendTreshold = (float)(this.treshold_int / VoltageKoefficient);
                result += sendTreshold.ToString("000"); 

                result += this.voice_msg.ToString("000");
                result += this.ignore_time_is_on ? "1" : "0";


                return result;
            }
            /// <summary>
            /// Reads the Id at 5, the name length at 6–7, a 20-character name field at 8–27, the
            /// three flags at 28–30, the text length at 31–32, a 60-character text at 33–92, the
            /// raw ext threshold at 93–95, the raw int threshold at 96–98, groups at 99–101, voice
            /// at 102–104 and ignore at 105.
            /// </summary>
            public PowerZone(string message)
            {
                this.Id = int.Parse(message.Substring(5, 1));

                this.name = "";
                this.name_len = byte.Parse(message.Substring(6, 2));
                this.name = TextProcessing.DecodeSMSText(message.Substring(8, 20), this.name_len);
                this.on_guard = Convert.ToBoolean(message[28] - 48);
                this.off_guard_monitor = Convert.ToBoolean(message[29] - 48);
                this.on_guard_monitor = Convert.ToBoolean(message[30] - 48);

                this.sms_text = "";
                this.sms_len = byte.Parse(message.Substring(31, 2));
                this.sms_text = TextProcessing.DecodeSMSText(message.Substring(33, 60), this.sms_len);

                // A raw 181 gives 181 × 0.0664575… ≈ 12.03, so the default of 12.0 reads back
                // slightly higher. Raw values above about 270 are capped at 18 by the setter.
                float treshold = (float)(int.Parse(message.Substring(93, 3)) * VoltageKoefficient);
                this.treshold_ext = treshold;

                treshold = (float)(int.Parse(message.Substring(96, 3)) * VoltageKoefficient);
                this.treshold_int = treshold; 

                this.groups_no = byte.Parse(message.Substring(99, 3));
                this.voice_msg = byte.Parse(message.Substring(102, 3));

                this.ignore_time_is_on = Convert.ToBoolean(message[105] - 48);
            }

            /// <summary>
            /// The zone number is written as one digit: 4 gives "GETp4".
            /// </summary>
            public static string Request(int Id)
            {
                string result = "";
                result = "GETp" + Id.ToString("0");
                return result;
            }

            public static string Filter = "power";

        }

        }

    }
