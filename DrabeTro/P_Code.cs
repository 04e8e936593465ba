/*
 * Parameter type 24 packs a ZENVETO_Code into four bytes holding up to eight digits, two per byte
 * with the first digit in the high nibble, followed by one byte per Frequency entry. Unused digit
 * positions are filled with the nibble F.
 */
using System;
using System.Collections.Generic;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter
    /// Code
    /// </summary>

    public class P_Code : FSKParam<ZENVETO_Code>
    {
        public P_Code() : base()
        {
            paramterType = 24;
        }

        protected override byte[] toByteArray()
        {
            // Four code bytes regardless of code length, plus one byte per frequency entry.
            byte[] buffer = new byte[4+value.Frequency.ToArray().Length];
            char[] codearray = value.Code.ToCharArray();
            byte index = 0;

            // Example: code "123" gives 0x12, 0x3F, 0xFF, 0xFF.
            for(;index < 4; index++)
            {
                byte buff;
                if ((index*2 < codearray.Length))
                {
                    buff = (byte) ((byte)Char.GetNumericValue(codearray[index*2]) << 4);
                }
                else buff = 0xF0;

                if ((index * 2 + 1 < codearray.Length))
                {
                    buff += (byte)Char.GetNumericValue(codearray[index * 2 + 1]);
                }
                else buff += 0x0F;

                buffer[index] = buff;
            }

            index = 4;

            foreach (ZENVETOCodeFrequency cf in value.Frequency)
            {
                // Frequency goes in the high nibble and Duration in the low one. Example:
                // Frequency 3, Duration 5 gives 0x35.
                buffer[index] = (byte) ((cf.Frequency << 4) + cf.Duration);
                index++;
            }
            return buffer;
        }
    }

    /// <summary>
    /// Both Code and Frequency start null and must be set before P_Code serializes.
    /// </summary>
    public class ZENVETO_Code
    {
        //--- Fields ---
        private string code;
        private List<ZENVETOCodeFrequency> frequency;

        //--- Properties ---
        public String Code
        {
            get { return code; }
            set { code = value; }
        }

        public List<ZENVETOCodeFrequency> Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
    }

    public class ZENVETOCodeFrequency
    {
        //--- Fields ---
        private byte duration;
        private byte frequency;

        //--- Properties ---
        public byte Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public byte Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
    }
}
