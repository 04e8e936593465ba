/*
 * Carries a new PIN as a string, sent as one byte for each digit.
 */
using System;

namespace DrabeTro
{
    public class P_NewPIN : FSKParam<string>
    {
        public P_NewPIN()
        {
            paramterType = 22;
        }

        protected override byte[] toByteArray()
        {
            // Each digit character becomes its numeric value, so "4071" becomes {4, 0, 7, 1}.
            byte[] bytes = new byte[value.Length];
            byte position = 0;

            foreach (char c in value)
            {
                bytes[position] = (byte)Char.GetNumericValue(c);
                position++;
            }

            return bytes;
        }

        protected override bool validate(string value)
        {
            bool res = true;

            foreach (char c in value)
            {
                // GetNumericValue returns -1 for non-numeric characters, so any letter rejects the
                // value. An empty string passes.
                if (Char.GetNumericValue(c) < 0)
                {
                    res = false;
                }
            }

            return res;
        }
    }
}
