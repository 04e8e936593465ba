/*
 * Encodes the door-opener automation flags as parameter type 15: one payload byte per bool entry,
 * 0x01 for true and 0x00 for false, so the array length becomes the length byte.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Door Opener Automation
    /// Automatisches Entriegeln des Türöffners
    /// </summary>
    public class P_DoorOpenerAutomation : FSKParam<bool[]>
    {
        public P_DoorOpenerAutomation() : base()
        {
            paramterType = 15;
        }

        protected override byte[] toByteArray()
        {
            byte[] byteArray = new byte[value.Length];
            byte index = 0;
            foreach (Boolean enabled in value)
            {
                if (enabled == true)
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
