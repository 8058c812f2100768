using System;
using System.Collections.Generic;

namespace Encoders
{
    /// <summary>
    /// SMS texts travel as two uppercase hex digits per character, by the controller's character
    /// table: code n is entry n of the table below (the same table as Form1.fill_lists).
    /// </summary>
    public class TextProcessing
    {
        /// <summary>
        /// An encoded text: ConvertedText is always 2 * maxLen characters, Length is the number of
        /// characters that were encoded.
        /// </summary>
        public class EncodedText
        {
            public int Length;
            public string ConvertedText;
        }

        private static readonly List<string> dev_to_win = FillTable();

        private static List<string> FillTable()
        {
            List<string> table = new List<string>();
            foreach (char c in "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz" +
                "АБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдежзийклмнопрстуфхцчшщъыьэюяё")
                table.Add(c.ToString());
            table.AddRange(new string[] { "Enter", " ", ".", ",", ";", "?", "!", ":", "LF \n", "+", "*", "#", "-" });
            return table;
        }

        /// <summary>
        /// A character missing from the table is sent as the code of "?", the rest of the area is
        /// padded with "QQ", and text past maxLen is cut off.
        /// </summary>
        public static EncodedText EncodeSMSText(string text, int maxLen)
        {
            EncodedText res = new EncodedText();
            res.ConvertedText = "";
            res.Length = Math.Min(text.Length, maxLen);
            for (int i = 0; i < maxLen; i++)
            {
                if (i < text.Length)
                {
                    int code = dev_to_win.IndexOf(text[i].ToString());
                    if (code < 0) code = dev_to_win.IndexOf("?");
                    res.ConvertedText += code.ToString("X2");
                }
                else
                {
                    res.ConvertedText += "QQ";
                }
            }
            return res;
        }

        /// <summary>
        /// Turns the first len hex pairs of the block back into characters.
        /// </summary>
        public static string DecodeSMSText(string block, int len)
        {
            string res = "";
            for (int i = 0; i < len; i++)
                res += dev_to_win[Convert.ToInt32(block.Substring(i * 2, 2), 16)];
            return res;
        }
    }
}
