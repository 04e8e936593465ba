using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Bell On Call
    /// Glocke bei Anruf
    /// </summary>
    public class P_BellOnCall : FSKParam<Boolean>
    {
        /// <summary>
        /// Frame type 8. The payload is a single byte, 1 for true and 0 for false.
        /// </summary>
        public P_BellOnCall() : base()
        {
            paramterType = 8;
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
