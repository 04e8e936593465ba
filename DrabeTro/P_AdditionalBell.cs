/*
 * Encodes the additional-bell setting as parameter type 12: one payload byte per entry of a bool
 * array, 0x01 for true and 0x00 for false, so the array length becomes the length byte.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Additional Bell
    /// Zusatzglocke
    /// </summary>
    public class P_AdditionalBell : FSKParam<Boolean[]>
    {
        public P_AdditionalBell() : base()
        {
            paramterType = 12;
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
                }else
                {
                    byteArray[index] = 0x00;
                }
                index++;
            }
            return byteArray;
        }
    }
}
