/*
 * Holds the device-wide settings, such as the door-opener and light numbers and the audio, call
 * and timing values, with defaults set in the constructor. NewPin and NewPinRepeat start as empty
 * strings and are excluded from XML serialization, so entered PINs are not written with the other
 * settings.
 */
using System.Xml.Serialization;

namespace DrabeTro
{
	public class GeneralParameters
	{
		public GeneralParameters ()
		{
			NumberDoorOpener = "9";
			NumberLight = "8";
			BellOutOnCall = false;
			Rxgain = 3;
			EnvNoise = false;
			MaxTalkingTime = 3;
			CallSignalDuration = 0;
			CallDelay = 1;
			Hook = 1;
			LightDelay = 1;
			DoorDelay = 4;
			TalkEndAfterDoorOpen = 9;
			SpeakerMute = true;
			NewPin = "";
            NewPinRepeat = "";
			ConnectionTone = true;
		}

		public string NumberDoorOpener { get; set; }
		public string NumberLight { get; set; }

		public bool BellOutOnCall { get; set; }
		public int Rxgain { get; set; }
		public bool EnvNoise { get; set; }
		public int MaxTalkingTime { get; set;}
		public int CallSignalDuration { get; set; }

		public int CallDelay { get; set; }
		public int Hook { get; set; }
		public int LightDelay { get; set; }
		public int DoorDelay { get; set; }
		public int TalkEndAfterDoorOpen { get; set; }
		public bool SpeakerMute { get; set; }
		public bool ConnectionTone { get; set; }

		[XmlIgnore]
		public string NewPin { get; set; }
		[XmlIgnore]
		public string NewPinRepeat { get; set; }
	}
}
