/*
 * Encodes the button-sound setting as parameter type 10: one payload byte per bool entry, 0x01 for
 * true and 0x00 for false, so the array length becomes the length byte.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Button Sound
    /// Tastenton
    /// </summary>
    public class P_ButtonSound : FSKParam<Boolean[]>
    {
        public P_ButtonSound() : base()
        {
            paramterType = 10;
        }

        protected override byte[] toByteArray()
        {
            byte[] byteArray = new byte[value.Length];
            byte index = 0;
            foreach (Boolean button in value)
            {
                if (button == true)
                {
                    byteArray[index] = 0x01;
                }
                else
                {
                    byteArray[index] = 0x00;
                }
                index++;
            }
            return byteArray;
        }
    }
}
