/*
 * Parameter type 17 sends seven timing bytes from a TimingSettingsData object in a fixed order:
 * MaximumTalkTime, CallSignalingDuration, CallDelay, Hook, LightDelay, DoorDelay,
 * TalkEndAfterDoorOpen. validate accepts any object, so the record always carries seven payload
 * bytes and a length byte of 7.
 */
namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Timer Settings
    /// Zeiten
    /// </summary>

    public class P_TimingSettings : FSKParam<TimingSettingsData>
    {
        public P_TimingSettings() : base()
        {
            paramterType = 17;
        }

        protected override byte[] toByteArray()
        {
            // The array order sets the payload position of each setting; reordering it changes
            // which byte each value lands in.
            return new byte[] { Value.MaximumTalkTime, Value.CallSignalingDuration, Value.CallDelay, Value.Hook, Value.LightDelay, Value.DoorDelay, Value.TalkEndAfterDoorOpen };
        }

        protected override bool validate(TimingSettingsData value)
        {
            return true;
        }
    }

    /// <summary>
    /// Plain holder; each value is a raw byte from 0 to 255, with no unit conversion or range check
    /// here.
    /// </summary>
    public class TimingSettingsData
    {
        //--- Fields ---
        private byte maximumTalkTime;
        private byte callSignalingDuration;
        private byte callDelay;
        private byte hook;
        private byte lightDelay;
        private byte doorDelay;
        private byte talkEndAfterDoorOpen;

        //--- Properties ---
        public byte MaximumTalkTime
        {
            get { return maximumTalkTime; }
            set { maximumTalkTime = value; }
        }

        public byte CallSignalingDuration
        {
            get { return callSignalingDuration; }
            set { callSignalingDuration = value; }
        }

        public byte CallDelay
        {
            get { return callDelay; }
            set { callDelay = value; }
        }

        public byte Hook
        {
            get { return hook; }
            set { hook = value; }
        }

        public byte LightDelay
        {
            get { return lightDelay; }
            set { lightDelay = value; }
        }

        public byte DoorDelay
        {
            get { return doorDelay; }
            set { doorDelay = value; }
        }

        public byte TalkEndAfterDoorOpen
        {
            get { return talkEndAfterDoorOpen; }
            set { talkEndAfterDoorOpen = value; }
        }

    }
}
