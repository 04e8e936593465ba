namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Maximum Call Duration
    /// Maxmimale Verbindungszeit(sec)
    /// </summary>
    public class P_MaximumCallDuration : FSKParam<byte[]>
    {
        /// <summary>
        /// Frame type 13. The byte array is sent unchanged as the payload.
        /// </summary>
        public P_MaximumCallDuration() : base()
        {
            paramterType = 13;
        }

        protected override byte[] toByteArray()
        {
            return value;
        }
    }
}
