/*
 * Parameter type 18 carries the speaker-mute switch as one payload byte, 0x01 when true and 0x00
 * otherwise.
 */
using System;

namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Speaker Mute
    /// Lautsprecher Stumm
    /// </summary>
    public class P_SpeakerMute : FSKParam<Boolean>
    {
        public P_SpeakerMute() : base()
        {
            paramterType = 18;
        }

        protected override byte[] toByteArray()
        {
            if (value == true)
            {
                return new byte[] { 0x01 };
            }else
            {
                return new byte[] { 0x00 };
            }
        }
    }
}
