using System;
using ComCommunicator;
using Encoders;
using Xunit;

namespace Configurator.Tests
{
    public class LibraryTests
    {
        static string Hex(string text)
        {
            return TextProcessing.EncodeSMSText(text, text.Length).ConvertedText;
        }

        [Fact]
        public void TextProcessing_encodes_by_the_character_table_pads_and_decodes()
        {
            // Д=0x42 о=0x6C м=0x6A space=0x80, "№" is not in the table and goes as "?"=0x84, 5=0x05.
            TextProcessing.EncodedText t = TextProcessing.EncodeSMSText("Дом №5", 8);
            Assert.Equal(6, t.Length);
            Assert.Equal("426C6A808405QQQQ", t.ConvertedText);
            Assert.Equal("Дом ?5", TextProcessing.DecodeSMSText(t.ConvertedText, t.Length));

            TextProcessing.EncodedText cut = TextProcessing.EncodeSMSText("zЁё-", 2);
            Assert.Equal(2, cut.Length);
            Assert.Equal("3D84", cut.ConvertedText);
            Assert.Equal("я+#", TextProcessing.DecodeSMSText("7D888A8B", 3));
        }

        [Fact]
        public void CheckSumCalculator_is_CRC16_CCITT_from_the_start_position()
        {
            // CRC-16, polynomial 0x1021, start 0xFFFF, no final XOR: "123456789" gives 0x29B1.
            Assert.Equal(0x29B1, CheckSumCalculator.GetCRC16("123456789", 0));
            Assert.Equal(0x29B1, CheckSumCalculator.GetCRC16("SET123456789", 3));
            Assert.Equal(0xFFFF, CheckSumCalculator.GetCRC16("GET", 3));
        }

        [Fact]
        public void Multizone_HW1_wired_zone_command_and_reply()
        {
            Multizone_HW1.WiredZone zone = new Multizone_HW1.WiredZone(0);
            zone.sms_text = "Дверь";
            zone.groups_no = Multizone_HW1.GetGroupsFromString("0;2");
            zone.voice_msg = Multizone_HW1.GetVoiceMsgFromString("4");
            // SET1, one-based id, on_guard, mode 1 (close), call, sms, monitors, should_be_closed,
            // filter 030 in msec*10 (0), delay off, 000, ignore on, groups 005, voice 131, text.
            Assert.Equal("SET1" + "10111101" + "0300" + "0000" + "1005131" + "05" + Hex("Дверь") + new string('Q', 50), zone.ToString());

            Multizone_HW1.WiredZone read = new Multizone_HW1.WiredZone("zone2" + "1201110" + "1502" + "1015" + "11" + "003" + "000" + "05" + Hex("Дверь") + new string('Q', 50));
            Assert.Equal(2, read.Id);
            Assert.Equal("Изменение", read.ok_value);
            Assert.Equal(150, read.filter_time);
            Assert.Equal("мин", read.filter_units);
            Assert.Equal(15, read.alarm_delay_time);
            Assert.Equal("Открыт", read.curr_state);
            Assert.Equal("0;1", Multizone_HW1.GetGroupsStringFromByte(read.groups_no));
            Assert.Equal("нет", Multizone_HW1.GetVoiceMsgFromByte(read.voice_msg));
            Assert.Equal("Дверь", read.sms_text);
            // The whole-configuration list asks for all four wired zones.
            Assert.Contains("GET14", Multizone_HW1.GetAllReadCommands(ConfiguratorTypes.Simple));
        }

        [Fact]
        public void Multizone_HW3_brelok_command_and_reply()
        {
            Multizone_HW3.Brelok fob = new Multizone_HW3.Brelok();
            fob.main_btn_groups = 3;
            fob.alarm_btn_on = true;
            fob.voice_msg = 130;
            fob.sms_text = "Тревога";
            Assert.Equal("SETb" + "003000000000" + "0010" + "130" + "07" + Hex("Тревога") + new string('Q', 46), fob.ToString());

            Multizone_HW3.Brelok read = new Multizone_HW3.Brelok("brel" + "001002004008" + "1010" + "129" + "03" + Hex("SOS") + new string('Q', 54));
            Assert.Equal(1, read.main_btn_groups);
            Assert.Equal(8, read.off_btn_groups);
            Assert.True(read.main_btn_on);
            Assert.False(read.secondary_btn_on);
            Assert.Equal(129, read.voice_msg);
            Assert.Equal("SOS", read.sms_text);
            Assert.Contains("GET14", Multizone_HW3.GetAllReadCommands(ConfiguratorTypes.Simple));
            // A delete answer for a sensor in slot 25 reports it deleted.
            Multizone_HW3.RadioSensor deleted = new Multizone_HW3.RadioSensor("sens1" + "025" + "12345" + "050" + "1" + "0" + "1" + "001" + "002");
            Assert.Equal("Датчик удален, ID=12345", deleted.result_message);
            // An owner reply switched on with phone length 00 writes back without a number.
            Multizone_HW3.Owner owner = new Multizone_HW3.Owner("owner" + "01" + "1" + "00" + new string('0', 70));
            Assert.StartsWith("SET0021" + "00" + "aaaaaaaaaaaa", owner.ToString());
            // The default threshold of signal zone 1, 97, goes out as the raw level 008.
            Assert.Equal("SETs1" + "0" + "008", new Multizone_HW3.SignalZone(0).ToString().Substring(0, 9));
        }

        [Fact]
        public void GC_101_SIM300_wired_zone_command_and_reply()
        {
            GC_101_SIM300.WiredZone zone = new GC_101_SIM300.WiredZone(1, 0);
            zone.name = "Вход";
            zone.sms_text = "Дверь";
            // Name area of 10 characters; defaults: mode 1, long call 1, filter 030 in msec*10
            // (sent as 2), ignore time on, group as one digit.
            Assert.Equal("SET12" + "04" + Hex("Вход") + new string('Q', 12) + "01111101" + "030" + "2" + "0000" + "1" + "0"
                + "05" + Hex("Дверь") + new string('Q', 50), zone.ToString());

            GC_101_SIM300.WiredZone read = new GC_101_SIM300.WiredZone(ReplyGC("Окно", "Открыто окно"));
            Assert.Equal(3, read.Id);
            Assert.Equal("Окно", read.name);
            Assert.Equal("Размыкание", read.ok_value);
            Assert.Equal("Длинный", read.call_type);
            Assert.True(read.call);
            Assert.Equal("мин", read.msec);
            Assert.Equal("Закрыт", read.curr_state);
            Assert.Equal("Открыто окно", read.sms_text);
            Assert.Equal(12, read.time_to_wait);
            Assert.Equal(4, read.group_no);
            // The model command carries no line end of its own: Communicator adds "|CRC" and it.
            Assert.Equal("SEThA", new GC_101_SIM300.HWInfo { ConfigType = ConfiguratorTypes.Advanced }.ToString());
        }

        [Fact]
        public void GC_101_SIM900_wired_zone_command_and_reply()
        {
            GC_101_SIM900.WiredZone zone = new GC_101_SIM900.WiredZone(0, 0);
            zone.name = "Гараж";
            zone.sms_text = "Гараж открыт";
            zone.msec = "сек";
            string command = zone.ToString();
            Assert.StartsWith("SET11" + "05" + Hex("Гараж") + new string('Q', 10), command);
            Assert.Equal('0', command[38]);
            Assert.EndsWith("12" + Hex("Гараж открыт") + new string('Q', 36), command);

            GC_101_SIM900.WiredZone read = new GC_101_SIM900.WiredZone(ReplyGC("Окно", "Открыто окно"));
            Assert.Equal("Окно", read.name);
            Assert.True(read.call);
            // A 0 in the call position makes the call type "Без звонка" whatever came before it.
            GC_101_SIM900.WiredZone silent = new GC_101_SIM900.WiredZone(ReplyGC("Окно", "").Remove(30, 1).Insert(30, "0"));
            Assert.Equal("Без звонка", silent.call_type);
            Assert.False(silent.call);
            Assert.Equal("", silent.sms_text);
        }

        // A GC wired-zone reply: id 3, name, flags from 27, text, wait time 012, group 4.
        static string ReplyGC(string name, string text)
        {
            string nameArea = name.Length.ToString("00") + Hex(name) + new string('Q', 20 - 2 * name.Length);
            string flags = "1" + "0" + "1" + "1" + "1" + "1" + "0" + "1" + "030" + "1" + "0" + "000" + "1" + "0";
            string textArea = text.Length.ToString("00") + Hex(text) + new string('Q', 60 - 2 * text.Length);
            return "zone3" + nameArea + flags + textArea + "012" + "4";
        }
    }
}
