/*
 * Adapts the shared BaseButtonItemPage for room monitoring. It sets the title, removes the title
 * label's margin, limits the function settings to the light switch, additional-bell switch and
 * frequency view, and sets room-monitoring subtitles on the inherited controls.
 */
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;

namespace DrabeTro
{
	public class RoomMonitoringPage : BaseButtonItemPage
	{
		public RoomMonitoringPage ()
		{
			Title = AppResources.PageTitleRoomMonitoring;

			PageTitleLabel.Margin = 0;
			FunctionSettings = new object[] {
				LightSwitch,
				AdditionalBellSwitch,
				FrequencyCellView
			};

			CallTargetView.Subtitle = AppResources.RoomMonitoringSettingCallNrInfo;
			CallDurationSlider.Subtitle = AppResources.RoomMonitoringSettingMaxCallDurationInfo;
			LightSwitch.Subtitle = AppResources.RoomMonitoringSettingLightInfo;
			AdditionalBellSwitch.Subtitle = AppResources.RoomMonitoringSettingAdditionalBellInfo;
			SignalToneSwitch.Subtitle = AppResources.RoomMonitoringSettingSignaltonInfo;
		}
	}
}
