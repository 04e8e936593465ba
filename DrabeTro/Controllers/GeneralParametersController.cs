/*
 * Builds the general-parameters settings screen: a page in a navigation page, bound to a view
 * model filled from App.ParamsManager.GeneralParams, with all parameters saved through
 * App.ParamsManager when the navigation page disappears. CreateGeneralParametersViewModel copies
 * each model field into the view model and turns the selectable values into ParameterSelectionItem
 * entries through ParametersSelectionProvider. It then keeps the model in step in two ways: picker
 * commands write a value back when an item is chosen, and a PropertyChanged handler checks the
 * typed entries and writes only accepted values. The model is changed in memory as the user edits,
 * and it is persisted only by the later Save call.
 */
using System;
using DrabeTro.Resx;

using Xamarin.Forms;

using DrabeTro.ViewModels;
using DrabeTro.Views;
using System.Windows.Input;

namespace DrabeTro.Controllers
{
    class GeneralParametersController
    {
        /// <summary>
        /// Navigation page that every picker command pushes onto; it is assigned once, in the
        /// constructor.
        /// </summary>
        readonly NavigationPage m_page;
        public Page Page => m_page;

        public GeneralParametersController()
        {
            // The closures built here write into the model passed in, so nothing reaches storage
            // until the Save below runs.
            var viewModel = CreateGeneralParametersViewModel(App.ParamsManager.GeneralParams);
            var navigation = new CustomNavigationPage(new GeneralParametersPage() { BindingContext = viewModel });
            // Saving on Disappearing persists the edits made on this screen and on its picker
            // pages in one step.
            navigation.Disappearing += (sender, args) => 
            {
                App.ParamsManager.Save();
            };

            m_page = navigation;
        }

        /// <summary>
        /// Also called from StartController to drive the first PIN page, so the same validation and
        /// write-back rules apply there.
        /// </summary>
        public GeneralParametersViewModel CreateGeneralParametersViewModel(GeneralParameters model)
        {
            // These assignments happen before the PropertyChanged handler is attached further
            // down, so they neither validate again nor write back to the model. Each code's error
            // is computed from the stored value, so a stored code that is out of range shows its
            // error as soon as the page opens. The PIN error fields are not set here.
            var viewModel = new GeneralParametersViewModel()
            {
                DoorCode = model.NumberDoorOpener,
                DoorCodeError = ValidatePositiveSixDigitEntry(model.NumberDoorOpener),
                LightCode = model.NumberLight,
                LightCodeError = ValidatePositiveSixDigitEntry(model.NumberLight),
                BellOnCall = model.BellOutOnCall,
                EnvironmentVolume = model.EnvNoise,
                MuteSpeaker = model.SpeakerMute,
                Pin = model.NewPin,
                PinRepeat = model.NewPinRepeat,
                ConnectionTone = model.ConnectionTone,
                ABLineSensitivity = ParametersSelectionProvider.GetItem(model.Rxgain, "Rxgain"),
                MaxTalkingTime = ParametersSelectionProvider.GetItem(model.MaxTalkingTime, "MaxTalkingTime"),
                DurationOfCallSignal = ParametersSelectionProvider.GetItem(model.CallSignalDuration, "CallSignalDuration"),
                AvailableCallSignalDurations = ParametersSelectionProvider.GetItems("CallSignalDuration"),
                CallDelay = ParametersSelectionProvider.GetItem(model.CallDelay, "CallDelay"),
                PauseBetweenHangUp = ParametersSelectionProvider.GetItem(model.Hook, "Hook"),
                LightSwitchTime = ParametersSelectionProvider.GetItem(model.LightDelay, "LightDelay"),
                DoorSwitchTime = ParametersSelectionProvider.GetItem(model.DoorDelay, "DoorDelay"),
                WaitingTimeUntilEnd = ParametersSelectionProvider.GetItem(model.TalkEndAfterDoorOpen, "TalkEndAfterDoorOpen"),
            };

            // Each picker command is built from a title, the provider key for its item list, a
            // getter for the current item and a setter. The key matches the one used to fill the
            // view model, so the preselected item comes from the same list the picker shows.
            viewModel.ABLineSensitivityCommand = 
                CreatePickerCommand(
                    AppResources.SettingInputSensitivity, 
                    "Rxgain",
                    () => viewModel.ABLineSensitivity,
                    value => 
                    {
                        viewModel.ABLineSensitivity = value;
                        // Only the item's SelectionValue goes into the model. The handler below
                        // has no case for ABLineSensitivity, so this setter is the only place
                        // where the model gets the new value.
                        model.Rxgain = value.SelectionValue;
                    });

            viewModel.MaxTalkingTimeCommand =
                CreatePickerCommand(
                    AppResources.SettingMaxTalkTime,
                    "MaxTalkingTime",
                    () => viewModel.MaxTalkingTime,
                    value =>
                    {
                        viewModel.MaxTalkingTime = value;
                        model.MaxTalkingTime = value.SelectionValue;
                    });

            viewModel.CallDelayCommand =
                CreatePickerCommand(
                    AppResources.SettingCallDelay,
                    "CallDelay",
                    () => viewModel.CallDelay,
                    value =>
                    {
                        viewModel.CallDelay = value;
                        model.CallDelay = value.SelectionValue;
                    });

            // Follows the same pattern as the commands above, with the "Hook" list. The model
            // field is named Hook, while the view model calls it PauseBetweenHangUp.
            viewModel.PauseBetweenHangUpCommand =
                CreatePickerCommand(
                    AppResources.SettingHook,
                    "Hook",
                    () => viewModel.PauseBetweenHangUp,
                    value =>
                    {
                        viewModel.PauseBetweenHangUp = value;
                        model.Hook = value.SelectionValue;
                    });

            viewModel.LightSwitchTimeCommand =
                CreatePickerCommand(
                    AppResources.SettingSwitchTimeLightFunction,
                    "LightDelay",
                    () => viewModel.LightSwitchTime,
                    value =>
                    {
                        viewModel.LightSwitchTime = value;
                        model.LightDelay = value.SelectionValue;
                    });

            viewModel.DoorSwitchTimeCommand =
                CreatePickerCommand(
                    AppResources.SettingSwitchTimeDoorOpener,
                    "DoorDelay",
                    () => viewModel.DoorSwitchTime,
                    value =>
                    {
                        viewModel.DoorSwitchTime = value;
                        model.DoorDelay = value.SelectionValue;
                    });

            viewModel.WaitingTimeUntilEndCommand =
                CreatePickerCommand(
                    AppResources.SettingWaitingTimeDoorOpenerUntilEnd,
                    "TalkEndAfterDoorOpen",
                    () => viewModel.WaitingTimeUntilEnd,
                    value =>
                    {
                        viewModel.WaitingTimeUntilEnd = value;
                        model.TalkEndAfterDoorOpen = value.SelectionValue;
                    });

            // Fires for every property change, including the error properties set inside it. Those
            // have no case in the switch, so setting them here does not re-enter any branch.
            viewModel.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case nameof(viewModel.DoorCode):
                        // The assignment inside the condition shows any format error and goes on
                        // only when there is none. For example, with LightCode "123": a DoorCode
                        // of "12a" gets the format error, "123" gets the equality error, and "124"
                        // clears the door error and is stored. In every failing case the model
                        // keeps its previous door code.
                        if ((viewModel.DoorCodeError = ValidatePositiveSixDigitEntry(viewModel.DoorCode)) == null)
                        {
                            // Door and light codes must differ. Once they do, the other field is
                            // checked again, because it may still show the equality error, and
                            // stored when it is well-formed.
                            if (viewModel.LightCode == viewModel.DoorCode)
                            {
                                viewModel.DoorCodeError = AppResources.LightAndDoorCodesEqualError;
                            }
                            else
                            {
                                viewModel.DoorCodeError = null;
                                if ((viewModel.LightCodeError = ValidatePositiveSixDigitEntry(viewModel.LightCode)) == null)
                                    model.NumberLight = viewModel.LightCode;
                                // The door code is stored even when the light code fails its own
                                // check. In that case only the door value reaches the model.
                                model.NumberDoorOpener = viewModel.DoorCode;
                            }
                        }
                        break;
                    case nameof(viewModel.LightCode):
                        // Mirrors the door case. A valid light code that differs from the door
                        // code is stored.
                        if ((viewModel.LightCodeError = ValidatePositiveSixDigitEntry(viewModel.LightCode)) == null)
                        {
                            if (viewModel.LightCode == viewModel.DoorCode)
                            {
                                viewModel.LightCodeError = AppResources.LightAndDoorCodesEqualError;
                            }
                            else
                            {
                                // Checking the door code again clears an equality error that may
                                // still be shown on the door field. The door code is then stored
                                // if it is well-formed.
                                if ((viewModel.DoorCodeError = ValidatePositiveSixDigitEntry(viewModel.DoorCode)) == null)
                                    model.NumberDoorOpener = viewModel.DoorCode;
                                viewModel.LightCodeError = null;
                                model.NumberLight = viewModel.LightCode;
                            }
                        }
                        break;
                    // These three settings are copied to the model without any check.
                    case nameof(viewModel.BellOnCall):
                        model.BellOutOnCall = viewModel.BellOnCall;
                        break;
                    case nameof(viewModel.EnvironmentVolume):
                        model.EnvNoise = viewModel.EnvironmentVolume;
                        break;
                    case nameof(viewModel.MuteSpeaker):
                        model.SpeakerMute = viewModel.MuteSpeaker;
                        break;
                    case nameof(viewModel.Pin):
                        // Accepts only PINs that pass the 4-to-6 digit check. A PIN outside that
                        // range gets Error4To6DigitNumber and leaves the model unchanged.
                        if (ParametersManager.DigitStringValidator(viewModel.Pin, 4, 6))
                        {
                            viewModel.PinError = null;
                            // A matching PIN of "0000" is never stored, and PinError is set for
                            // it. Any other matching PIN is stored together with its repeat, so
                            // the model's NewPin and NewPinRepeat change only as an equal pair.
                            if (ValidatePinEqualness(viewModel))
                            {
                                if (viewModel.Pin == "0000")
                                {
                                    viewModel.PinError = "";
                                }
                                else
                                {
                                    viewModel.PinRepeatError = null;
                                    model.NewPinRepeat = viewModel.PinRepeat;
                                    model.NewPin = viewModel.Pin;
                                }
                            }
                            else
                            {
                                // A mismatch is reported on the repeat field, not on the PIN
                                // field, and the model keeps its old PIN.
                                viewModel.PinRepeatError = AppResources.NewPinRepeatError;
                            }
                        }
                        else
                        {
                            viewModel.PinError = AppResources.Error4To6DigitNumber;
                        }
                        break;
                    case nameof(viewModel.PinRepeat):
                        // The repeat is stored only when the PIN itself is well-formed, matches
                        // the repeat and is not "0000"; in those cases both fields are written.
                        if (ParametersManager.DigitStringValidator(viewModel.Pin, 4, 6) && ValidatePinEqualness(viewModel))
                        {
                            if (viewModel.Pin == "0000")
                            {
                                viewModel.PinError = "";
                            }
                            else
                            {
                                model.NewPinRepeat = viewModel.PinRepeat;
                                model.NewPin = viewModel.Pin;
                            }
                        }
                        else
                        {
                            viewModel.PinRepeatError = AppResources.NewPinRepeatError;
                        }

                        // Whatever the branches above set, PinRepeatError ends up null exactly
                        // when the two entries are equal, whether or not the PIN has a valid
                        // format.
                        viewModel.PinRepeatError = ValidatePinEqualness(viewModel) ? null : AppResources.NewPinRepeatError;
                        break;
                    case nameof(viewModel.DurationOfCallSignal):
                        // This parameter has no picker command: it is changed through the view
                        // model, using AvailableCallSignalDurations, and its SelectionValue is
                        // stored here.
                        model.CallSignalDuration = viewModel.DurationOfCallSignal.SelectionValue;
                        break;
                    case nameof(viewModel.ConnectionTone):
                        model.ConnectionTone = viewModel.ConnectionTone;
                        break;
                }
            };

            return viewModel;
        }

        bool ValidatePinEqualness(GeneralParametersViewModel model)
        {
            // Uses ordinal string equality, so two null entries count as equal.
            return model.Pin == model.PinRepeat;
        }

        string ValidatePositiveSixDigitEntry(string value)
        {
            // Returns null when the value passes the digit check with bounds 1 and 6, and
            // otherwise the error text. Callers can therefore assign the result to an error
            // property and test it for null in one expression.
            return (ParametersManager.DigitStringValidator(value, 1, 6)) ? null : AppResources.Error6DigitNumber;
        }

        /// <summary>
        /// Each time the command runs, it builds a new picker page filled from the provider list
        /// for modelParameterName, with the title in upper case.
        /// </summary>
        ICommand CreatePickerCommand(string title, string modelParameterName, Func<ParameterSelectionItem> getSelectedValue, Action<ParameterSelectionItem> save)
        {
            return new Command(() =>
            {
                var page = new PickerPage<ParameterSelectionItem>()
                {
                    ItemsTitle = title.ToUpper(),
                    ItemsSource = ParametersSelectionProvider.GetItems(modelParameterName),
                    DisplayMemberPath = nameof(ParameterSelectionItem.DisplayString),
                };
                // The current item is preselected before the handler below subscribes, so the
                // preselection itself does not call save.
                page.SelectedItem = getSelectedValue.Invoke();
                page.PropertyChanged += (sender, args) => 
                {
                    if (args.PropertyName == nameof(page.SelectedItem)) 
                    {
                        // Called for every change of the selected item while the picker is open,
                        // so each pick reaches the model at once.
                        save?.Invoke(page.SelectedItem);
                    }
                };
                // The push is not awaited, and nothing guards against the command running twice.
                m_page.Navigation.PushAsync(page);
            });
        }
    }
}
