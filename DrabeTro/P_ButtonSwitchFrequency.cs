namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Button Switch Frequency
    /// Schaltdauer Taster
    /// </summary>
    public class P_ButtonSwitchFrequency : FSKParam<byte[]>
    {
        /// <summary>
        /// Frame type 11. The byte array is sent unchanged as the payload.
        /// </summary>
        public P_ButtonSwitchFrequency() : base()
        {
            paramterType = 11;
        }

        protected override byte[] toByteArray()
        {
            return value;
        }
    }
}
