/*
 * Converts between an int and a two-character base-64 string, high digit first, whose digits are
 * the 64 consecutive characters with codes 58 through 121.
 */
using System;
using System.Collections.Generic;

namespace Com.Pirate.Common.Utils
{
    public class DecimalConverter
    {
        // digits start at char 58 -> DECIMAL = 64 * [0] + [1]
        public static string DecimalToSixtyFour(int target)
        {
            Dictionary<int, char> referenceDic = new Dictionary<int, char>();
            for (int i = 0; i < 64; i++)
            {
                char tempC = Convert.ToChar(i + 58);
                referenceDic.Add(i, tempC);
            }
            string result = "";
            // Only 0 through 4095 fit in two digits. For 721 the digits are 721 / 64 = 11 and 721
            // % 64 = 17. Larger or negative values find no character and throw.
            result += referenceDic[target / 64];
            result += referenceDic[target % 64];

            return result;
        }

        public static int SixtyFourToDecimal(string target)
        {
            char[] digits = target.ToCharArray();
            Dictionary<char, int> referenceDic = new Dictionary<char, int>();
            for (int i = 0; i < 64; i++)
            {
                char tempC = Convert.ToChar(i + 58);
                referenceDic.Add(tempC, i);
            }

            int result = 64 * referenceDic[digits[0]] + referenceDic[digits[1]];
            return result;
        }
    }
}
