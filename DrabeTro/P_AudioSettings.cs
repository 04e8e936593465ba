/*
 * Parameter type 16 carries three audio bytes from an AudioSettingsData object, in the order
 * RxGain, EnvNoise, SpeakerVolume.
 */
namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Audio Settings
    /// Audio Settings
    /// </summary>

    public class P_AudioSettings : FSKParam<AudioSettingsData>
    {
        public P_AudioSettings() : base()
        {
            paramterType = 16;
        }

        protected override byte[] toByteArray()
        {
            // Reads through Value, so the payload is always three bytes and the length byte is 3.
            return new byte[] { Value.RxGain, Value.EnvNoise, Value.SpeakerVolume };
        }

        /// <summary>
        /// Accepts every object, so assigning Value always succeeds.
        /// </summary>
        protected override bool validate(AudioSettingsData value)
        {
            return true;
        }
    }

    /// <summary>
    /// Plain holder of three byte settings; each takes 0 to 255 with no range check here.
    /// </summary>
    public class AudioSettingsData
    {
        //--- Fields ---
        private byte rxgain;
        private byte envnoise;
        private byte speakervolume;

        //--- Properties ---
        public byte RxGain
        {
            get { return rxgain; }
            set { rxgain = value; }
        }

        public byte EnvNoise
        {
            get { return envnoise; }
            set { envnoise = value; }
        }

        public byte SpeakerVolume
        {
            get { return speakervolume; }
            set { speakervolume = value; }
        }
    }
}
