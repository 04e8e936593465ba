/*
 * Encodes the light-on-button flags as parameter type 9: one payload byte per bool entry starting
 * at index 0, 0x01 for true and 0x00 for false, so the array length becomes the length byte.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Light On Button
    /// Licht bei Tastendruck (ab Index 0)
    /// bool Array
    /// </summary>
    public class P_LightOnButton : FSKParam<Boolean[]>
    {
        public P_LightOnButton() : base()
        {
            paramterType = 9;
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
