/*
 * Produces a four-digit numeric code. GenerateCode draws four digits through GetNumericChars, and
 * GenerateCodeFromList then writes them out in random order. All randomness comes from
 * GetRandomInt, which reads a cryptographic random number generator and redraws any value that
 * would skew the modulo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.fld_GiftCard
{
    public class CodeGenerator
    {
        public static string GenerateCode()
        {
            System.Collections.Generic.List<char> charList = new System.Collections.Generic.List<char>();            
            charList.AddRange(GetNumericChars(4));
            return GenerateCodeFromList(charList);
        }
        private static System.Collections.Generic.List<char> GetLowerCaseChars(int count)
        {
            System.Collections.Generic.List<char> lowerCaseCharList = new System.Collections.Generic.List<char>();
            for (int a = 0; a < count; a++)
                lowerCaseCharList.Add(System.Char.ToLower(System.Convert.ToChar(GetRandomInt(97, 123))));
            return lowerCaseCharList;
        }

        private static System.Collections.Generic.List<char> GetNumericChars(int count)
        {
            System.Collections.Generic.List<char> numericCharList = new System.Collections.Generic.List<char>();
            for (int a = 0; a < count; a++)
                numericCharList.Add(System.Convert.ToChar(GetRandomInt(0, 10).ToString()));
            return numericCharList;
        }

        private static string GenerateCodeFromList(System.Collections.Generic.List<char> chars)
        {
            string codeString = System.String.Empty;
            while (chars.Count > 0)
            {
                // The index lies in [0, Count). Each chosen character is removed from the list, so
                // every character is used exactly once, and the caller's list is left empty.
                int randomKey = GetRandomInt(0, chars.Count);
                codeString += chars[randomKey].ToString();
                chars.RemoveAt(randomKey);
            }
            return codeString;
        }

        private static int GetRandomInt(int minValue, int maxValue)
        {
            // maxValue is exclusive. An empty range returns minValue without drawing.
            uint range = (uint)(maxValue - minValue);
            if (range == 0)
                return minValue;
            // The limit is the largest multiple of range that fits in a uint. For range 10,
            // uint.MaxValue % 10 is 5, so the limit is 4294967290; higher draws are repeated so
            // that each remainder 0–9 is equally likely.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                do
                {
                    rng.GetBytes(buffer);
                    value = System.BitConverter.ToUInt32(buffer, 0);
                } while (value >= limit);
            }
            return (int)(minValue + (value % range));
        }

    }
}
