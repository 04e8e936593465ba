/*
 * Parameter type 19 carries the connection-tone switch as one payload byte, 0x01 when true and
 * 0x00 otherwise.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Connectiontone
    /// Verbindungston
    /// </summary>
    public class P_ConnectionTone : FSKParam<Boolean>
    {
        public P_ConnectionTone() : base()
        {
            paramterType = 19;
        }

        protected override byte[] toByteArray()
        {
            if (value == true)
            {
                return new byte[] { 0x01 };
            }
            else return new byte[] { 0x00 };
        }
    }
}
