/*
 * Lays out the general settings screen as a vertical scroll of titled sections, each an ItemsView
 * of cells bound to properties of the page's BindingContext. Free-entry values (PIN, door code,
 * light code) and on/off switches use TwoWay bindings, so edits go straight back to the context.
 * Each entry also shows an error text bound OneWay. Time and level values are displayed read-only
 * through their ShortDisplayString and change only when the arrow cell runs the matching bound
 * command. The page keeps no state or logic of its own; checking, choosing and storing values all
 * happen behind the bound properties and commands.
 */
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;

namespace DrabeTro
{
    public class GeneralParametersPage : ContentPage
    {
        public GeneralParametersPage()
        {
            BackgroundColor = StyleManager.PageBackgroundColor;
            Title = AppResources.PageTitleGeneralSettings;
            NavigationPage.SetBackButtonTitle(this, "");

            // Only vertical scrolling; all sections below are stacked in one column.
            var scrollView = new ScrollView { Orientation = ScrollOrientation.Vertical };

            // The outer list holds the section views themselves rather than data items, and its
            // divider template is cleared.
            var itemsView = new CustomViews.ItemsView { DividerTemplate = null };
            itemsView.ItemsSource = 
                new object[]
                {
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.SettingNewPin.ToUpper(),
                        ItemsSource = new []
                        {
                            new EntryCellView
                            {
                                // Both PIN fields are masked, numeric and capped at six
                                // characters. The page never compares Pin with PinRepeat, so any
                                // mismatch or length message can only arrive through PinError and
                                // PinRepeatError from the context.
                                ContentBinding = new Binding("Pin", BindingMode.TwoWay),
                                ContentErrorBinding = new Binding("PinError", BindingMode.OneWay),
                                Subtitle = AppResources.SettingNewPinInfo,
                                Keyboard = Keyboard.Numeric,
                                IsPassword = true,
                                Placeholder = AppResources.KeepOldPIN,
                                MaxLength = 6
                            },
                            new EntryCellView
                            {
                                ContentBinding = new Binding("PinRepeat", BindingMode.TwoWay),
                                ContentErrorBinding = new Binding("PinRepeatError", BindingMode.OneWay),
                                Subtitle = AppResources.SettingNewPinRepeatInfo,
                                Keyboard = Keyboard.Numeric,
                                IsPassword = true,
                                Placeholder = AppResources.NewPinRepeat,
                                MaxLength = 6
                            }
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.GeneralSettingsHeadingHook.ToUpper(),
                        ItemsSource = new []
                        {
                            new ArrowCellView
                            {
                                // Arrow cells follow one pattern on this page. ContentBinding
                                // reads X.ShortDisplayString one way, and CommandBinding takes
                                // XCommand, so the value is changed only by running that command,
                                // never by typing in the cell.
                                Title = AppResources.SettingHook,
                                Subtitle = AppResources.SettingHookInfo,
                                ContentBinding = new Binding("PauseBetweenHangUp.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("PauseBetweenHangUpCommand", BindingMode.OneWay)
                            }
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.SettingCodeDoorOpen.ToUpper(),
                        ItemsSource = new object[]
                        {
                            new EntryCellWithHashView
                            {
                                // The door code entry uses the Telephone keyboard, unlike the
                                // Numeric PIN fields. The code and its DoorCodeError both come
                                // from the context, and the arrow cell below sets the door switch
                                // time.
                                ContentBinding = new Binding("DoorCode", BindingMode.TwoWay),
                                ContentErrorBinding = new Binding("DoorCodeError", BindingMode.OneWay),
                                Subtitle = AppResources.SettingCodeDoorOpenInfo,
                                Keyboard = Keyboard.Telephone
                            },
                            new ArrowCellView
                            {
                                Title = AppResources.SettingSwitchTimeDoorOpener,
                                Subtitle = AppResources.SettingSwitchTimeDoorOpenerInfo,
                                ContentBinding = new Binding("DoorSwitchTime.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("DoorSwitchTimeCommand", BindingMode.OneWay)
                            }
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.SettingCodeLightFunction.ToUpper(),
                        ItemsSource = new object[]
                        {
                            new EntryCellWithHashView
                            {
                                // Same shape as the door section, bound to LightCode,
                                // LightCodeError, LightSwitchTime and LightSwitchTimeCommand.
                                ContentBinding = new Binding("LightCode", BindingMode.TwoWay),
                                ContentErrorBinding = new Binding("LightCodeError", BindingMode.OneWay),
                                Subtitle = AppResources.SettingCodeLightFunctionInfo,
                                Keyboard = Keyboard.Telephone
                            },
                            new ArrowCellView
                            {
                                Title = AppResources.SettingSwitchTimeLightFunction,
                                Subtitle = AppResources.SettingSwitchTimeLightFunctionInfo,
                                ContentBinding = new Binding("LightSwitchTime.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("LightSwitchTimeCommand", BindingMode.OneWay)
                            }
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.GeneralSettingsHeadingDoorCall.ToUpper(),
                        ItemsSource = new object[]
                        {
                            new SwitchCellView
                            {
                                // Switch cells write their boolean straight back through TwoWay
                                // bindings. The slider cell takes its choices from
                                // AvailableCallSignalDurations, labels them by each item's
                                // ShortDisplayString, and binds the selection TwoWay to
                                // DurationOfCallSignal.
                                Title = AppResources.SettingBellOutByCall,
                                Subtitle = AppResources.SettingBellOutByCallInfo,
                                ContentBinding = new Binding("BellOnCall", BindingMode.TwoWay)
                            },
                            new SwitchCellView
                            {
                                Title = AppResources.SettingSpeakrerMute,
                                Subtitle = AppResources.SettingSpeakrerMuteInfo,
                                ContentBinding = new Binding("MuteSpeaker", BindingMode.TwoWay)
                            },
                            new SliderCellView
                            {
                                Title = AppResources.SettingDurationCallSignal,
                                Subtitle = AppResources.SettingDurationCallSignalInfo,
                                DisplayMemberPath = "ShortDisplayString",
                                ContentBinding = new Binding("DurationOfCallSignal", BindingMode.TwoWay),
                                ItemsSourceBinding = new Binding("AvailableCallSignalDurations", BindingMode.OneWay)
                            },
                            new ArrowCellView
                            {
                                Title = AppResources.SettingCallDelay,
                                Subtitle = AppResources.SettingCallDelayInfo,
                                ContentBinding = new Binding("CallDelay.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("CallDelayCommand", BindingMode.OneWay)
                            },
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.GeneralSettingsHeadingDoorTalk.ToUpper(),
                        ItemsSource = new object[]
                        {
                            new ArrowCellView
                            {
                                // Input sensitivity follows the arrow-cell pattern, and
                                // EnvironmentVolume is a TwoWay switch like the call section's.
                                Title = AppResources.SettingInputSensitivity,
                                Subtitle = AppResources.SettingInputSensitivityInfo,
                                ContentBinding = new Binding("ABLineSensitivity.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("ABLineSensitivityCommand", BindingMode.OneWay)
                            },
                            new SwitchCellView
                            {
                                Title = AppResources.SettingEnviromentNoise,
                                Subtitle = AppResources.SettingEnviromentNoiseInfo,
                                ContentBinding = new Binding("EnvironmentVolume", BindingMode.TwoWay),
                            }
                        }
                    },
                    new CustomViews.ItemsView
                    {
                        Header = AppResources.GeneralSettingsHeadingDoorTalkEnd.ToUpper(),
                        ItemsSource = new []
                        {
                            new ArrowCellView
                            {
                                // Both end-of-talk limits are read-only here and edited only
                                // through their commands.
                                Title = AppResources.SettingMaxTalkTime,
                                Subtitle = AppResources.SettingMaxTalkTimeInfo,
                                ContentBinding = new Binding("MaxTalkingTime.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("MaxTalkingTimeCommand", BindingMode.OneWay)
                            },
                            new ArrowCellView
                            {
                                Title = AppResources.SettingWaitingTimeDoorOpenerUntilEnd,
                                Subtitle = AppResources.SettingWaitingTimeDoorOpenerUntilEndInfo,
                                ContentBinding = new Binding("WaitingTimeUntilEnd.ShortDisplayString", BindingMode.OneWay),
                                CommandBinding = new Binding("WaitingTimeUntilEndCommand", BindingMode.OneWay)
                            }
                        }
                    },
                };
            
            // No BindingContext is set on this page, so every path above resolves against whatever
            // object is assigned to it.
            scrollView.Content = itemsView;
            base.Content = scrollView;
        }
    }
}
