/*
 * Checks how Multizone_HW1 records turn their fields into SET commands and which inputs they
 * refuse or replace with defaults. It also checks how SWLoader_v2.FillFlash counts the steps of a
 * firmware file and refuses a truncated one. Each record is built from an index or a reply string
 * and checked through its properties and ToString.
 */
using System;
using System.IO;
using Encoders;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// Rules of the records and the loader that the read, write and firmware jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Multizone_HW1_records_keep_their_field_rules()
        {
            // Index 4 becomes "005" in the command: zero-based in code, one-based with three
            // digits on the wire.
            Multizone_HW1.Owner owner = new Multizone_HW1.Owner(4);
            owner.Phone = "380501234567";
            // Setting the phone alone leaves the owner off, and an off owner goes out as 0, length
            // 00 and 'a' padding, so the stored number is not sent.
            Assert.False(owner.owner_on);
            Assert.StartsWith("SET005" + "0" + "00" + "aaaaaaaaaaaa", owner.ToString());
            // "+3805" is five characters, so the length field reads 05, while the plus is dropped
            // from the digits and 'a' pads the rest.
            owner.Phone = "+3805";
            Assert.StartsWith("SET005" + "1" + "05" + "3805aaaaaaaa", owner.ToString());
            // Switched on with no number ever stored: length 00 and padding, as for a disabled one.
            Multizone_HW1.Owner noPhone = new Multizone_HW1.Owner(5);
            noPhone.owner_on = true;
            Assert.StartsWith("SET006" + "1" + "00" + "aaaaaaaaaaaa", noPhone.ToString());

            // The threshold goes out as the raw level the reply carries: 113 - 2 * 8 = 97 back to 008.
            Multizone_HW1.SignalZone signal = new Multizone_HW1.SignalZone("sigs0" + "1" + "008" + "11100" + "030" + "1" + "1" + "010" + "000" + "000");
            Assert.Equal(97, signal.treshold);
            Assert.Equal("SETs1" + "1" + "008", signal.ToString().Substring(0, 9));

            Multizone_HW1.Exit exit = new Multizone_HW1.Exit(0);
            // Each exit type name maps to the character at index 39 of the command; "Светодиод"
            // and "Включен" share '2', and an unknown name falls back to '0'.
            foreach (var type in new[] { Tuple.Create("Импульс", '0'), Tuple.Create("Триггер", '1'), Tuple.Create("Светодиод", '2'), Tuple.Create("Включен", '2'), Tuple.Create("что-то", '0') })
            {
                exit.exit_type = type.Item1;
                Assert.Equal(type.Item2, exit.ToString()[39]);
            }

            Multizone_HW1.IButton key = new Multizone_HW1.IButton(0);
            // The 'Z' is not a hex digit, so the whole key is refused and reads back empty.
            key.button = "0123456789ABCDEZ";
            Assert.Equal("", key.button);
            Assert.StartsWith("SETi01" + "0" + "0001020304050607", key.ToString());

            Multizone_HW1.Others others = new Multizone_HW1.Others(0);
            // Empty values and a PIN still holding the mask placeholder "_" are replaced by the
            // defaults checked below.
            others.money_phone = "";
            others.pin_code = "12_";
            others.AP_name = "";
            Assert.Equal("*111#", others.money_phone);
            Assert.Equal("11111", others.pin_code);
            Assert.Equal("www.ab.kyivstar.net", others.AP_name);
            Assert.EndsWith("00000", others.ToString());

            // "0;2" sets bits 0 and 2, 1 + 4 = 5, while one non-numeric entry makes the whole
            // result 0.
            Assert.Equal(5, Multizone_HW1.GetGroupsFromString("0;2"));
            Assert.Equal(0, Multizone_HW1.GetGroupsFromString("0;x"));
            Assert.Equal((byte)131, Multizone_HW1.GetVoiceMsgFromString("4"));
            Assert.Equal("4", Multizone_HW1.GetVoiceMsgFromByte(131));
            Assert.Equal(0, Multizone_HW1.GetVoiceMsgFromString("нет"));
        }

        [Fact]
        public void Firmware_file_counts_pages_with_a_partial_last_one_and_settings_bytes()
        {
            string file = Path.GetTempFileName();
            // The file layout is an Int32 program length, the program bytes, an Int32 settings
            // length and the settings bytes.
            foreach (int size in new[] { 1000, 512 })
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(file)))
                {
                    w.Write(size);
                    w.Write(new byte[size]);
                    w.Write(20);
                    w.Write(new byte[20]);
                }
                // FillFlash returns program pages plus settings bytes: 1000 bytes give 4 pages
                // (the last one partial) and 512 give 2, each plus 20.
                Assert.Equal((size == 1000 ? 4 : 2) + 20, new SWLoader.SWLoader_v2().FillFlash(file));
            }
            // A file shorter than its lengths say is refused, not filled up with 0xFF.
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(300);
                w.Write(new byte[200]);
            }
            // The file declares 300 program bytes but holds only 200, and FillFlash must throw
            // OverflowException.
            Assert.Throws<OverflowException>(() => new SWLoader.SWLoader_v2().FillFlash(file));
        }
    }
}
