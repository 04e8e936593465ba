/*
 * Holds the XML-serializable settings of one doorbell button (name, call target, light, sound,
 * switch and call options), each given a default in the constructor. Two derived properties are
 * excluded from serialization: DisplayString builds a two-line label from the name and call
 * target, and HasCompleted reports whether the button is configured.
 */
using System.Xml.Serialization;
using DrabeTro.Resx;
using Xamarin.Forms;

namespace DrabeTro
{
	public class BellButtonItem
	{
		public BellButtonItem ()
		{
			this.IsRoomControl = false;
			// Name and CallTarget start as a single space, which IsNullOrWhiteSpace treats as
			// blank, so a fresh item shows the no-name text and HasCompleted is false.
			this.Name = " ";
			this.CallTarget = " ";
			this.LightOn = false;
			this.Sound = true;
			this.SwitchName = AppResources.DefaultFunctionName;
			this.SwitchFrequency = 0;
			this.AdditionalBell = false;
			this.MaxCallDuration = 60;
			this.DoorOpenerAutomatic = false;
		}

		public bool IsRoomControl { get; set; }

		public string Name { get; set; }
		public string CallTarget { get; set; }
		public bool LightOn { get; set;}
		public bool Sound { get; set;}

		public string SwitchName { get; set; }
		public int SwitchFrequency { get; set; }
		public bool AdditionalBell { get; set; }
		public int MaxCallDuration { get; set; }

		public bool DoorOpenerAutomatic { get; set;}

		[XmlIgnore]
		public FormattedString DisplayString => new FormattedString { Spans = 
		{ 
			new Span
			{
				Text = (string.IsNullOrWhiteSpace (Name) ? AppResources.ConfigPageNoName : Name) +"\n",
				ForegroundColor = StyleManager.GreyTextColor,
				FontFamily = StyleManager.ThemeFontFamily,
				FontSize= StyleManager.BellConfigTextSize
			},
			new Span 
			{
				Text = CallTarget,
				ForegroundColor = StyleManager.LightGreyTextColor,
				FontFamily = StyleManager.ThemeFontFamily,
				FontSize= StyleManager.BellConfigTextSize * 0.7
			}
		}};

		[XmlIgnore]
		public bool HasCompleted => !(string.IsNullOrWhiteSpace (CallTarget)) || LightOn;


		/// <summary>
		/// Hides Object.MemberwiseClone with a public, typed shallow copy.
		/// </summary>
		public BellButtonItem MemberwiseClone() 
		{
			return (BellButtonItem)base.MemberwiseClone();
		}
	}
}
