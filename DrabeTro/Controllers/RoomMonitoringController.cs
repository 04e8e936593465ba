/*
 * Builds the room-monitoring settings screen and keeps a BellButtonItem in step with a
 * RoomMonitoringViewModel. The constructor gets its page from the virtual CreatePage, which wraps
 * the page in a navigation page and saves all parameters through App.ParamsManager when it
 * disappears. InitializeRoomMonitoringViewModel copies the item's fields into the view model and
 * converts selectable values through ParametersSelectionProvider. It then writes accepted edits
 * back through a PropertyChanged handler. A command opens a picker for the switch frequency, with
 * a name entry in its footer that works only when the chosen item is not the first in the list.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using DrabeTro.ViewModels;
using DrabeTro.Views;
using DrabeTro.CustomViews;
using DrabeTro.Resx;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro.Controllers
{
    class RoomMonitoringController
    {
        readonly Page m_page;
        public Page Page => m_page;


        public RoomMonitoringController()
        {
            // CreatePage is virtual and called from the constructor, so an override runs before
            // the body of any derived constructor.
            m_page = CreatePage();
        }

        protected virtual Page CreatePage()
        {
            var viewModel = new RoomMonitoringViewModel();
            // This view model is created empty here and is not filled from a model.
            var navigation = new CustomNavigationPage(new RoomMonitoringPage() { BindingContext = viewModel });
            navigation.Disappearing += (sender, args) => 
            {
                App.ParamsManager.Save();
            };
            return navigation;
        }

        /// <summary>
        /// Every value is assigned before the PropertyChanged handler is attached at the end, so
        /// filling the view model does not write back to the model.
        /// </summary>
        protected void InitializeRoomMonitoringViewModel(BellButtonItem model, RoomMonitoringViewModel viewModel)
        {
            viewModel.CallTarget = model.CallTarget;
            viewModel.IsLightEnabled = model.LightOn;
            viewModel.IsSignalToneEnabled = model.Sound;
            viewModel.IsAdditionalBellEnabled = model.AdditionalBell;
            viewModel.SwitchFrequency = ParametersSelectionProvider.GetItem(model.SwitchFrequency, "SwitchFrequency");
            viewModel.SwitchFrequencyName = model.SwitchName;
            viewModel.CallDuration = ParametersSelectionProvider.GetItem(model.MaxCallDuration, "MaxCallDuration");
            viewModel.AvailableCallDurations = ParametersSelectionProvider.GetItems("MaxCallDuration");
            // This list is fetched once and shared by the converter and the handler. Both treat
            // its first item as the choice for which no switch name applies.
            var switchFrequencyItems = ParametersSelectionProvider.GetItems(nameof(viewModel.SwitchFrequency));
            // App.isPushing is a static flag, so it also blocks other pushes that check it until
            // this push completes.
            viewModel.SelectSwitchFrequencyCommand = new Command(() =>
            {
                // to prevent multiple open of this page
                if (App.isPushing == false) App.isPushing = true;
                else return;

                // Returns true for every item except the first, which disables the name entry when
                // the first item is chosen.
                var switchFrequencyValueConverter = new ValueConverter((value) => value != switchFrequencyItems.First());
                // The picker binds SelectedItem two-way to SwitchFrequency on this same view
                // model, so a pick goes through the handler below and reaches the model.
                m_page.Navigation.PushAsync(new PickerPage<ParameterSelectionItem>()
                {
                    BindingContext = viewModel,
                    ItemsTitle = AppResources.BellItemSettingSwitchFrequency.ToUpper(),
                    ItemsSource = switchFrequencyItems,
                    SelectedItemBinding = new Binding(nameof(viewModel.SwitchFrequency), BindingMode.TwoWay),
                    DisplayMemberPath = nameof(ParameterSelectionItem.DisplayString),
                    Footer = new ItemsView()
                    {
                        Header = AppResources.BellItemSettingName.ToUpper(),
                        ItemsSource = new EntryCellView[]
                        {
                            new EntryCellView()
                            {
                                // A two-way binding, so typed names raise SwitchFrequencyName
                                // changes, which the handler copies to the model.
                                ContentBinding = new Binding(nameof(viewModel.SwitchFrequencyName), BindingMode.TwoWay),
                                IsEntryEnabledBinding = new Binding(nameof(viewModel.SwitchFrequency), BindingMode.OneWay, switchFrequencyValueConverter),
                            }
                        }
                    }
                })
                .ContinueWith(task => App.isPushing = false);
            });
            // Writes each edit to the model. Only the call target is checked first.
            viewModel.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case nameof(viewModel.CallTarget):
                        // The value is trimmed both for the check and for storage, so " 12 " is
                        // stored as "12" if the validator accepts it with bounds 2 and 32. A value
                        // that fails leaves the model unchanged and shows Error2To32Chars.
                        if (ParametersManager.PhoneNumberStringValidator(viewModel.CallTarget?.Trim(), 2, 32))
                        {
                            viewModel.CallTargetError = null;
                            model.CallTarget = viewModel.CallTarget?.Trim();
                        }
                        else
                        {
                            viewModel.CallTargetError = AppResources.Error2To32Chars;
                        }
                        break;
                    case nameof(viewModel.IsLightEnabled):
                        model.LightOn = viewModel.IsLightEnabled;
                        break;
                    case nameof(viewModel.IsSignalToneEnabled):
                        model.Sound = viewModel.IsSignalToneEnabled;
                        break;
                    case nameof(viewModel.IsAdditionalBellEnabled):
                        model.AdditionalBell = viewModel.IsAdditionalBellEnabled;
                        break;
                    case nameof(viewModel.SwitchFrequency):
                        model.SwitchFrequency = viewModel.SwitchFrequency.SelectionValue;
                        // Choosing the first item clears the name. That raises a
                        // SwitchFrequencyName change, which sets the model's SwitchName to null as
                        // well.
                        if (viewModel.SwitchFrequency == switchFrequencyItems.First())
                            viewModel.SwitchFrequencyName = null;
                        break;
                    case nameof(viewModel.SwitchFrequencyName):
                        model.SwitchName = viewModel.SwitchFrequencyName;
                        break;
                    case nameof(viewModel.CallDuration):
                        model.MaxCallDuration = viewModel.CallDuration.SelectionValue;
                        break;
                }
            };
        }
    }
}
