/*
 * Drives the doorbell-button setup flow as a chain of pages pushed onto one navigation stack. The
 * flow goes from choosing a button count, to choosing a layout when several fit, to optionally
 * reordering existing buttons, and then to the doorbell configuration page where each button's
 * parameters are edited and the whole set is confirmed. Every page command checks and sets the
 * shared App.isPushing flag before navigating, and a continuation on the push clears it again, so
 * repeated taps cannot stack duplicate pages. Button data lives in App.ParamsManager, which each
 * page saves when it disappears.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DrabeTro.Resx;
using DrabeTro.Views;
using DrabeTro.ViewModels;
using DrabeTro.CustomViews;
using Xamarin.Forms;

namespace DrabeTro.Controllers
{
    class DoorbellButtonController : RoomMonitoringController
    {
        /// <summary>
        /// Wraps the start page in a CustomNavigationPage so that every later step can use
        /// Page.Navigation to push and clear pages.
        /// </summary>
        protected override Page CreatePage()
        {
            return new CustomNavigationPage(GetStartPage());
        }

        /// <summary>
        /// Picks the entry page. If a layout is defined and every stored button has completed, it
        /// opens the configuration page in the Confirmed state. Otherwise it opens the count page,
        /// passing the stored buttons, or null if no layout is set yet. With a count of 0 the array
        /// is empty and All returns true, so the configuration page is chosen.
        /// </summary>
        Page GetStartPage()
        {
            BellButtonItem[] models = null;
            if (App.ParamsManager.BellButtonCount >= 0 && App.ParamsManager.BellCtrlLayout != BellControlLayout.NotDefined)
            {
                models = ButtonModels.ToArray();

                if (models.All(item => item.HasCompleted))
                    return CreateDoorbellConfigPage(models, false);
            }

            return CreateButtonCountSettingPage(models);
        }

        /// <summary>
        /// Reads the current buttons fresh from ParamsManager on each access. For example, a count
        /// of 3 yields the items at indices 0, 1 and 2.
        /// </summary>
        BellButtonItem[] ButtonModels
            => Enumerable.Range(0, App.ParamsManager.BellButtonCount)
                         .Select(i => App.ParamsManager.BellButtonAtIndex(i))
                         .ToArray();

        /// <summary>
        /// Builds the editor for one button. Edits are written straight into the given model, so
        /// callers holding the same instance see them at once.
        /// </summary>
        ButtonParamsConfigPage CreateButtonParamsConfigPage(BellButtonItem model, Action<ButtonParamsViewModel, PropertyChangedEventArgs> propertyChanged = null)
        {
            var viewModel = new ButtonParamsViewModel()
            {
                ButtonName = model.Name,
                DoorOpenerAutomatic = model.DoorOpenerAutomatic
            };

            InitializeRoomMonitoringViewModel(model, viewModel);

            // Only the name and the door-opener flag are copied back here; the name is trimmed, so
            // " Front " becomes "Front" and null stays null. Every property change, including ones
            // not copied, is still forwarded to the optional callback so the caller can refresh
            // its own items.
            viewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(viewModel.ButtonName))
                    model.Name = viewModel.ButtonName?.Trim();

                if (args.PropertyName == nameof(viewModel.DoorOpenerAutomatic))
                    model.DoorOpenerAutomatic = viewModel.DoorOpenerAutomatic;

                propertyChanged?.Invoke(viewModel, args);
            };

            var page = new ButtonParamsConfigPage()
            {
                BindingContext = viewModel
            };

            // Disappearing also fires when another page is pushed on top, so changes are persisted
            // before each navigation as well as on back.
            page.Disappearing += (sender, args) =>
            {
                App.ParamsManager.Save();
            };

            return page;
        }

        /// <summary>
        /// Offers one item for each count from 0 through MaxButtonCount. models is null during
        /// first setup and holds the earlier buttons when editing, which decides whether a reorder
        /// step follows.
        /// </summary>
        ButtonCountSettingPage CreateButtonCountSettingPage(BellButtonItem[] models)
        {
            var viewModel = new ButtonCountSettingViewModel
            {
                Counts = Enumerable.Range(0, DoorbellLayoutSelectionProvider.MaxButtonCount + 1)
                                   .Select(count => new ButtonCountSettingViewModel.CountItem
                                   {
                                       Count = count,
                                       Command = new Command(() =>
                                       {
                                           if (App.isPushing)
                                               return;

                                           App.isPushing = true;
                                           
                                           (count != 0 ? Task.Run(() => true) : Page.DisplayAlert(AppResources.AlertTitleNoButton, AppResources.AlertBodyNoButton, AppResources.AlertButtonOK))
                                            .ContinueWith(task =>
                                            {
                                                Device.BeginInvokeOnMainThread(() =>
                                                {
                                                    App.ParamsManager.UpdateBellButtonCount(count);

                                                    // If only one layout fits the count, it is applied
                                                    // automatically and the layout page is skipped. If
                                                    // more than one fits, the layout page is pushed
                                                    // instead.
                                                    if (DoorbellLayoutSelectionProvider.CountOfLayoutSelections(count) == 1)
                                                    {
                                                        App.ParamsManager.BellCtrlLayout = DoorbellLayoutSelectionProvider.SingleLayoutSelection(count);

                                                        // A count of 0 has nothing to configure, so the
                                                        // configuration is confirmed at once. The confirmed
                                                        // page becomes the only page by clearing the stack
                                                        // after the push finishes.
                                                        if (count == 0)
                                                        {
                                                            App.ParamsManager.ConfirmDoorbellConfigurations();
                                                            Page.Navigation.PushAsync(CreateDoorbellConfigPage(ButtonModels, false)).ContinueWith(task0 =>
                                                            {
                                                                App.isPushing = false;
                                                                Device.BeginInvokeOnMainThread(() =>
                                                                {
                                                                    Page.Navigation.ClearNavigationStack();
                                                                });
                                                            }, TaskContinuationOptions.OnlyOnRanToCompletion);
                                                        }
                                                        else
                                                        {
                                                            // During first setup there is nothing to reorder, so
                                                            // it goes straight to editing. When buttons already
                                                            // existed, the user first maps old buttons to the
                                                            // new slots.
                                                            if (models == null)
                                                            {
                                                                Page.Navigation.PushAsync(CreateDoorbellConfigPage(ButtonModels, true)).ContinueWith(task1 =>
                                                                {
                                                                    App.isPushing = false;
                                                                });
                                                            }
                                                            else
                                                            {
                                                                Page.Navigation.PushAsync(CreateReorderPage(models)).ContinueWith(task1 =>
                                                                {
                                                                    App.isPushing = false;
                                                                });
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Page.Navigation.PushAsync(CreateDoorbellLayoutSelectPage(models)).ContinueWith(task1 =>
                                                        {
                                                            App.isPushing = false;
                                                        });
                                                    }
                                                });
                                    }, TaskContinuationOptions.OnlyOnRanToCompletion);
                                       })
                                   })
            };

            var page = new ButtonCountSettingPage()
            {
                BindingContext = viewModel
            };

            page.Disappearing += (sender, args) =>
            {
                App.ParamsManager.Save();
            };
            return page;
        }

        /// <summary>
        /// Lists every layout the provider offers. Picking one stores it and continues exactly like
        /// the count page's single-layout branch, to editing when models is null and to reordering
        /// otherwise.
        /// </summary>
        DoorbellLayoutSelectPage CreateDoorbellLayoutSelectPage(BellButtonItem[] models)
        {
            var viewModel = new DoorbellLayoutSelectViewModel
            {
                Layouts = DoorbellLayoutSelectionProvider.SelectionsForDoorbellLayout()
                                                         .Select(model => new DoorbellLayoutSelectViewModel.LayoutItem
                                                         {
                                                             Layout = model,
                                                             Command = new Command(() =>
                                                             {
                                                                 if (App.isPushing)
                                                                     return;

                                                                 App.isPushing = true;

                                                                 App.ParamsManager.BellCtrlLayout = model.Layout;
                                                                 if (models == null)
                                                                 {
                                                                     Page.Navigation.PushAsync(CreateDoorbellConfigPage(ButtonModels, true)).ContinueWith(task1 =>
                                                                     {
                                                                         App.isPushing = false;
                                                                     });
                                                                 }
                                                                 else
                                                                 {
                                                                     Page.Navigation.PushAsync(CreateReorderPage(models)).ContinueWith(task1 =>
                                                                     {
                                                                         App.isPushing = false;
                                                                     });
                                                                 }
                                                             })
                                                         })
            };

            var page = new DoorbellLayoutSelectPage
            {
                BindingContext = viewModel
            };

            page.Disappearing += (sender, args) =>
            {
                App.ParamsManager.Save();
            };

            return page;
        }

        /// <summary>
        /// Returns the button name, or a placeholder resource when the model is null or its name is
        /// null or whitespace.
        /// </summary>
        string GetDisplayName(BellButtonItem model)
        {
            if (!String.IsNullOrWhiteSpace(model?.Name))
                return model.Name;

            return AppResources.ConfigPageNoName;
        }

        /// <summary>
        /// Shows all buttons with their state and holds the save, edit, delete and transfer
        /// commands. isInEditing decides whether a fully completed set starts as Complete, which
        /// allows saving, or as Confirmed, which is already saved and allows transfer.
        /// </summary>
        DoorbellConfigPage CreateDoorbellConfigPage(BellButtonItem[] models, bool isInEditing)
        {
            // Only buttons whose CallTarget is exactly "" or " " and whose light is off get
            // defaults. The call target becomes "3" followed by the one-based index, so index 0
            // gets "31" and index 2 gets "33", with sound on and the door opener and additional
            // bell off.
            for (var i = 0; i < models.Length; i++)
            {
                if (models[i].CallTarget == "" || models[i].CallTarget == " ")
                {
                    if (models[i].LightOn == false)
                    {
                        models[i].CallTarget = "3" + (i + 1).ToString();
                        models[i].LightOn = false;
                        models[i].Sound = true;
                        models[i].DoorOpenerAutomatic = false;
                        models[i].AdditionalBell = false;
                    }
                }
            }
            // All completed and isInEditing gives Complete; all completed and not editing gives
            // Confirmed; any incomplete button gives Incomplete.
            var viewModel = new DoorbellConfigViewModel
            {
                State = models.All(item => item.HasCompleted) ? isInEditing ? DoorbellConfigPageState.Complete : DoorbellConfigPageState.Confirmed : DoorbellConfigPageState.Incomplete,
                Layout = App.ParamsManager.BellCtrlLayout,
                DoorbellLayout = DoorbellPageObjectsProvider.CurrentObjectsList
            };

            viewModel.Buttons = models.Select(model =>
                {
                    // IsOnlyLight is true when the button has no call target but its light is on.
                    var buttonItem = new DoorbellConfigViewButtonItem
                    {
                        Name = GetDisplayName(model),
                        CallTarget = model.CallTarget,
                        IsOnlyLight = String.IsNullOrWhiteSpace(model.CallTarget) && model.LightOn,
                    };

                    buttonItem.Command = new Command(() =>
                    {
                        if (App.isPushing)
                            return;

                        App.isPushing = true;

                        // Edits the same model instance that this page shows, and the callback
                        // keeps the tile's name, call target and light flag in step with it.
                        Page.Navigation.PushAsync(CreateButtonParamsConfigPage(model, (sender, args) =>
                        {
                            switch (args.PropertyName)
                            {
                                case nameof(sender.ButtonName):
                                    buttonItem.Name = GetDisplayName(model);
                                    break;
                                case nameof(sender.CallTarget):
                                    buttonItem.CallTarget = model.CallTarget;
                                    buttonItem.IsOnlyLight = String.IsNullOrWhiteSpace(model.CallTarget) && model.LightOn;
                                    break;
                                case nameof(sender.IsLightEnabled):
                                    buttonItem.IsOnlyLight = String.IsNullOrWhiteSpace(model.CallTarget) && model.LightOn;
                                    break;
                            }

                            // The state is recomputed after every edit and can only become
                            // Complete or Incomplete. So an edit on a Confirmed page moves it to
                            // Complete and makes saving necessary again.
                            var newState = models.All(item => item.HasCompleted) ? DoorbellConfigPageState.Complete : DoorbellConfigPageState.Incomplete;
                            if (viewModel.State != newState)
                                viewModel.State = newState;
                        })).
                            
                        ContinueWith(task1 =>
                        {
                            App.isPushing = false;
                        });
                    });

                    return buttonItem;
                })
                .ToArray();
            // Saving confirms the configuration and clears the navigation stack. It can run only
            // while the state is Complete.
            viewModel.SaveCommand = new Command(() =>
                {
                    App.ParamsManager.ConfirmDoorbellConfigurations();
                    viewModel.State = DoorbellConfigPageState.Confirmed;
                    Page.Navigation.ClearNavigationStack();
                }, () => viewModel.State == DoorbellConfigPageState.Complete);
            viewModel.EditButtonsCommand = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;

                    // Reopens the count page with this page's models, so the reorder step can map
                    // them onto a new count.
                    Page.Navigation.PushAsync(CreateButtonCountSettingPage(models)).ContinueWith(task1 =>
                    {
                        App.isPushing = false;
                    });
                });

            viewModel.EditLayoutCommand = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;

                    // Allowed only when the provider returns more than one layout for the current
                    // button count. A null result compares as false.
                    Page.Navigation.PushAsync(CreateDoorbellLayoutSelectPage(models)).ContinueWith(task1 =>
                    {
                        App.isPushing = false;
                    });
                }, () => DoorbellLayoutSelectionProvider.GetLayouts(models.Count())?.Count > 1);
            // isPushing stays set while the alert is open; DeleteDataAlert clears it on cancel or
            // after the restart page is pushed.
            viewModel.DeleteCommand = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;

                    DeleteDataAlert();
                });
            viewModel.TransferCommand = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;
                    // Transfer is offered only for a Confirmed configuration.
                    Page.Navigation.PushAsync(new TransportInfoPinPage()).ContinueWith(task1 =>
                    {
                        App.isPushing = false;
                    });
                }, () => viewModel.State == DoorbellConfigPageState.Confirmed);

            // Re-evaluates whether Save can run whenever State changes, so its button enables and
            // disables with completeness.
            viewModel.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case nameof(viewModel.State):
                        ((Command)viewModel.SaveCommand).ChangeCanExecute();
                        break;
                }
            };

            var page = new DoorbellConfigPage
            {
                BindingContext = viewModel
            };
            page.Disappearing += (sender, args) =>
            {
                App.ParamsManager.Save();
            };

            return page;
        }

        /// <summary>
        /// Asks for confirmation. On OK it resets all parameters, pushes a freshly chosen start
        /// page and clears the stack beneath it. On cancel it only releases the isPushing flag.
        /// </summary>
        async void DeleteDataAlert()
        {
            if (await Page.DisplayAlert(AppResources.AlertTitleDataDelete, AppResources.AlertBodyDataDelete, AppResources.AlertButtonOK, AppResources.AlertButtonCancel))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    App.ParamsManager.Reset();
                    Page.Navigation.PushAsync(GetStartPage()).ContinueWith(task0 =>
                    {
                        App.isPushing = false;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            Page.Navigation.ClearNavigationStack();
                        });
                    }, TaskContinuationOptions.OnlyOnRanToCompletion);

                });
            }
            else
            {
                App.isPushing = false;
            }
        }

        /// <summary>
        /// Maps earlier buttons onto the current count of slots. Each slot opens a picker over the
        /// earlier buttons plus any created here. Nothing is written to ParamsManager until
        /// Continue is pressed.
        /// </summary>
        DoorbellReorderPage CreateReorderPage(BellButtonItem[] models)
        {
            var buttonCount = App.ParamsManager.BellButtonCount;

            var availableModels = models.ToList();

            // Keeps the first buttonCount old buttons and pads with nulls when the count grew. For
            // example, two old buttons and a count of 4 give [b0, b1, null, null], while a count
            // of 1 gives [b0].
            var reorderedModels = models.Take(buttonCount)
                                        .Concat(Enumerable.Repeat((BellButtonItem)null, Math.Max(0, buttonCount - models.Length)))
                                        .ToArray();

            // Declared before assignment so that the lambdas inside the initializer can capture
            // items. C# does not allow a local to be read inside its own initializer.
            DoorbellReorderViewButtonItem[] items = null;

            items = reorderedModels.Select((model, i) => new DoorbellReorderViewButtonItem
            {
                Name = model != null ? GetDisplayName(model) : AppResources.CodeSwitchTimeNotSelected,
                Command = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;

                    // Pairs each available button with its display name. The picker sorts by that
                    // name and shows it through DisplayMemberPath "Item2".
                    var tuples = availableModels
                        .Select(availableModel => new Tuple<BellButtonItem, string>(availableModel, GetDisplayName(availableModel)))
                        .ToArray();

                    // The preselected entry is the button that currently fills this slot. A null
                    // slot matches nothing, so no entry is preselected.
                    var pickerPage = new PickerPage<Tuple<BellButtonItem, string>>
                    {
                        Title = AppResources.PageTitleBellReorder,
                        ItemsTitle = String.Format(AppResources.SectionTitleTaste, i + 1),
                        ItemsSource = tuples.OrderBy(item => item.Item2),
                        SelectedItem = tuples.FirstOrDefault(item => item.Item1 == reorderedModels[i]),
                        DisplayMemberPath = "Item2"
                    };

                    NavigationPage.SetBackButtonTitle(pickerPage, "");

                    pickerPage.Footer = new StackLayout
                    {
                        Spacing = 0,
                        Children =
                        {
                            new Seperator
                            {
                                Margin = new Thickness(0, 10, 0, 0)
                            },
                            new CellView
                            {
                                Title = AppResources.ButtonReorderNewButton,
                                Command = new Command(() =>
                                {
                                    // Creating a new button puts a blank item in this slot and
                                    // adds it to the available list, so it can be picked for other
                                    // slots too. Then its editor opens.
                                    if (App.isPushing)
                                        return;

                                    App.isPushing = true;

                                    reorderedModels[i] = new BellButtonItem();

                                    var newModel = reorderedModels[i];

                                    availableModels.Add(newModel);

                                    items[i].Name = AppResources.ConfigPageNoName;

                                    Page.Navigation.PushAsync(CreateButtonParamsConfigPage(newModel, (sender, args) =>
                                    {
                                        if (args.PropertyName == nameof(sender.ButtonName))
                                            items[i].Name = GetDisplayName(newModel);
                                    })).ContinueWith(task =>
                                    {
                                        App.isPushing = false;

                                        // After the editor is pushed, the picker page is removed
                                        // from beneath it, so going back lands on the reorder
                                        // page.
                                        Device.BeginInvokeOnMainThread(() =>
                                        {
                                            if (Page.Navigation.NavigationStack.Contains(pickerPage))
                                                Page.Navigation.RemovePage(pickerPage);
                                        });
                                    }, TaskContinuationOptions.OnlyOnRanToCompletion);

                                })
                            },
                            new Seperator {
                                Margin = new Thickness(0)
                            }
                        }
                    };

                    // Picking an entry fills the slot and updates that slot's label immediately.
                    pickerPage.PropertyChanged += (sender, args) =>
                    {
                        if (args.PropertyName == nameof(pickerPage.SelectedItem))
                        {
                            var model = pickerPage.SelectedItem.Item1;
                            reorderedModels[i] = model;
                            items[i].Name = model != null ? GetDisplayName(model) : AppResources.CodeSwitchTimeNotSelected;
                        }
                    };

                    Page.Navigation.PushAsync(pickerPage).ContinueWith(task1 =>
                    {
                        App.isPushing = false;
                    });
                })
            })
            .ToArray();

            var page = new DoorbellReorderPage
            {
                BindingContext = new DoorbellReorderViewModel
                {
                    Buttons = items,
                    ContinueCommand = new Command(() =>
                {
                    if (App.isPushing)
                        return;

                    App.isPushing = true;

                    // Null slots become blank buttons. Each chosen button is stored as a
                    // memberwise copy, so a button picked for two slots yields two separate
                    // objects.
                    for (int i = 0; i < buttonCount; i++)
                        App.ParamsManager.UpdateBellButtonAtIndex(reorderedModels[i]?.MemberwiseClone() ?? new BellButtonItem(), i);

                    // Re-reads the stored buttons so the configuration page edits exactly what was
                    // saved.
                    Page.Navigation.PushAsync(CreateDoorbellConfigPage(ButtonModels, true)).ContinueWith(task1 =>
                    {
                        App.isPushing = false;
                    });
                })
                }
            };

            page.Disappearing += (sender, args) =>
            {
                App.ParamsManager.Save();
            };

            return page;
        }

        public DoorbellButtonController()
        {
        }
    }
}
