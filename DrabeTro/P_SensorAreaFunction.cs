namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Sensor Area Function
    /// Seite der Aktivierung beim Tastenfeld
    /// </summary>
    public class P_SensorAreaFunction : FSKParam<byte[]>
    {

        /// <summary>
        /// Frame type 14. The byte array is sent unchanged as the payload.
        /// </summary>
        public P_SensorAreaFunction() : base()
        {
            paramterType = 14;
        }

        protected override byte[] toByteArray()
        {
            return value;
        }
    }
}
