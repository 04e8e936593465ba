/*
 * Builds the code-lock settings screen: a navigation page listing the stored code entries, where
 * each entry opens an editor page for its name, code and function slots. List items, view models
 * and the stored CodeLockItem models are linked by closures, so edits are written straight back to
 * the models and the parameters are saved whenever the root page or an editor page leaves view.
 * App.isPushing is the shared guard against starting a second navigation while one is in progress,
 * and m_isEnabled blocks input while the invalid-code prompt is shown. An editor page that closes
 * with a missing, malformed or duplicate code asks the user to edit or delete it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using DrabeTro.Views;
using DrabeTro.Resx;
using DrabeTro.ViewModels;
using DrabeTro.CustomViews;
using ItemsView = DrabeTro.CustomViews.ItemsView;

namespace DrabeTro.Controllers
{
	class CodeLockController
	{
		/// <summary>
		/// Cleared only while the invalid-code alert is open; every navigation command checks it so
		/// no other page can be pushed over the prompt.
		/// </summary>
		bool m_isEnabled;
		public Page Page
		{
			get
			{
				return m_page;
			}
		}
		readonly CustomNavigationPage m_page;

		public CodeLockController()
		{
            m_isEnabled = true;

			// The list view model is built once from the stored code list, so the screen and that
			// list share the same CodeLockItem instances.
			m_page = new CustomNavigationPage(new CodeLockPage { BindingContext = CreateNumericLockViewModel(DrabeTro.App.ParamsManager.CodeLockList) });
            m_page.Disappearing += (sender, args) => { DrabeTro.App.ParamsManager.Save(); };
		}

		CodeLockViewModel CreateNumericLockViewModel(
			ICollection<CodeLockItem> models)
		{
			var codeItems = new ObservableCollection<CodeLockViewModel.CodeItem>();
            // Each stored entry gets a list item whose command opens its editor page; model, item
            // and both collections are captured for the editor's later deletes and renames.
            foreach (CodeLockItem model in DrabeTro.App.ParamsManager.CodeLockList)
				{
					var item = new CodeLockViewModel.CodeItem { Name = model.Name };
					item.Command = new Command(() => {
							// App.isPushing blocks a second navigation while one is running; it is
							// cleared when the push task completes, so it is set only when a push runs.
							if (!App.isPushing && m_isEnabled) { App.isPushing = true; }
							else { return; }
                            if (m_isEnabled)
                                m_page.Navigation.PushAsync(
                                    CreateCodeLockCodePage(model, models, item, codeItems)).ContinueWith((task1) => {
										App.isPushing = false;
									});
						});
					codeItems.Add(item);
				}
			// Runs only while the list holds fewer than 10 entries, a limit re-evaluated through
			// the CollectionChanged handler below.
			var addCodeCommand = new Command(() => {
					if (!App.isPushing && m_isEnabled) { App.isPushing = true; }
					else { return; }
                    if (m_isEnabled)
                    {
						// The number in the default name comes from a scan in list order that
						// advances the counter only when an item's name equals the current
						// candidate, so names 1 and 2 in that order give 3.
						var model = new CodeLockItem
						{
							Name = AppResources.CodeSettingDigitalStr + ' ' + codeItems.Aggregate(
								1, (i, codelItem) => codelItem.Name == AppResources.CodeSettingDigitalStr + ' ' + i ? i + 1 : i),
							Code = ""
						};
						// A new entry starts with three empty function slots, each with function 0
						// and switch time 4.
						for (int i = 0; i < 3; i++)
							model.FunctionItems.Add(new CodeLockFunctionItem
							{
								FunctionName = null,
								Function = 0,
								SwitchTime = 4
							});

						var item = new CodeLockViewModel.CodeItem { Name = model.Name };
						item.Command = new Command((force) => {
								// A non-null argument skips the isPushing check, because the add
								// command has already set the flag before it calls Execute(true).
								if ((App.isPushing && force == null) || !m_isEnabled) { return; }
								else { App.isPushing = true; }
                                if (m_isEnabled)
                                    m_page.Navigation.PushAsync(
                                        CreateCodeLockCodePage(model, models, item, codeItems)).ContinueWith((task1) => {
											App.isPushing = false;
										});
							});

						models.Add(model);
						codeItems.Add(item);

						// Opens the editor for the new entry at once, passing a value so the push
						// happens even though isPushing is set.
						item.Command.Execute(true);
					}
				}, () => codeItems.Count < 10);

			var viewModel = new CodeLockViewModel
			{
				Codes = codeItems,
				AddCodeCommand = addCodeCommand
			};

			// Re-evaluates the 10-entry limit each time an entry is added or removed.
			codeItems.CollectionChanged += (sender, args) => addCodeCommand.ChangeCanExecute();

            return viewModel;
		}

		CodeLockCodePage CreateCodeLockCodePage(
			CodeLockItem model, ICollection<CodeLockItem> models,
			CodeLockViewModel.CodeItem item, ICollection<CodeLockViewModel.CodeItem> items)
		{
			var viewModel = new CodeLockCodeViewModel
			{
				Code = model.Code,
				Name = model.Name,
				Settings = model.FunctionItems.Select(functionItem => CreateSettingItem(functionItem)),
				DeleteCommand = new Command(() => {
						// Removes the entry from both the visible list and the stored models, then
						// pops the editor and releases the navigation guard.
						items.Remove(item);
						models.Remove(model);
                        m_page.Navigation.PopAsync().ContinueWith((task1) => {
								App.isPushing = false;
							});
					})
			};

			viewModel.PropertyChanged += (sender, args) => {
				switch (args.PropertyName)
				{
					case "Name":
						item.Name = viewModel.Name; model.Name = viewModel.Name;
						break;
					case "Code":
						// A new code is kept only if it has 4 to 8 digits and no other entry uses
						// it. Otherwise only the error text changes, and the model keeps its last
						// accepted code.
						if (ParametersManager.DigitStringValidator(viewModel.Code, 4, 8))
						{
							if (models.All(otherModel => (otherModel == model || otherModel.Code != viewModel.Code)))
							{
								viewModel.CodeError = null;
								model.Code = viewModel.Code;
							}
							else
								viewModel.CodeError = DrabeTro.Resx.AppResources.CodeErrorDuplicate;
						}
						else
							viewModel.CodeError = AppResources.Error4To8DigitNumber;
						break;
				}
			};

			var page = new CodeLockCodePage { BindingContext = viewModel };
			page.Disappearing += (sender, args) => {
				// Counts the pages below this one. If the page is no longer on the stack, the
				// count equals the stack size. With stack [root, editor] the result is 1, which
				// passes; with a picker pushed on top, [root, editor, picker] gives 1 against 2
				// and the check is skipped.
				var pageIndex = Page.Navigation.NavigationStack.TakeWhile(p => p != page).Count();
				// Runs only when the editor itself is closing, not when a picker covers it, and
				// not after the entry has been deleted.
				if (pageIndex >= Page.Navigation.NavigationStack.Count - 1 && models.Contains(model)) {
					var invalid = false;
					string codeError = null;
					// Checks the value typed in the view model, not the model's code, because a
					// rejected code never reaches the model.
					if (string.IsNullOrWhiteSpace(viewModel.Code) 
						|| !ParametersManager.DigitStringValidator(viewModel.Code, 4, 8)) {
						codeError = AppResources.Error4To8DigitNumber; invalid = true;
					} else if (models.Any(otherModel => (otherModel != model && otherModel.Code == viewModel.Code))) {
						codeError = AppResources.CodeErrorDuplicate;
						invalid = true;
					}

					if (invalid) {
						// no user input for few seconds for correct animation
						m_isEnabled = false;

						m_page.IsBackButtonEnabled = false; // disable back button while showing prompt
						// The accept button (edit) returns true and the cancel button (delete)
						// returns false.
						Page.DisplayAlert(null, AppResources.CodeInvalid,
						                  AppResources.CodeEdit, AppResources.CodeDelete)
						    .ContinueWith((task) => Device.BeginInvokeOnMainThread(() => {
											if (!task.IsCompleted || task.Result) {
						    		// Pushes the same page instance again so the user keeps their
						    		// input, and shows the error that caused the prompt.
						    		Page.Navigation.PushAsync(page).ContinueWith((task1) => {
						    		                                                 	App.isPushing = false;
						    		                                                 });
						    		viewModel.CodeError = codeError;
								} else {
						    		// Choosing delete drops the entry and saves at once, since the
						    		// editor page is already gone.
						    		items.Remove(item);
						    		models.Remove(model);
						    		App.ParamsManager.Save();
						    	}

								// return possibility to change before Pop Animation is come
								m_isEnabled = true;
								m_page.IsBackButtonEnabled = true;
                            }));
                    } else {
                        App.ParamsManager.Save();
                    }
                }
			};

			return page;
		}

		CodeLockCodeViewModel.SettingItem CreateSettingItem(CodeLockFunctionItem model)
		{
			var settingItem = new CodeLockCodeViewModel.SettingItem
			{
				Function = ParametersSelectionProvider.GetItem(model.Function, "Function"),
				FunctionName = model.FunctionName,
				SwitchTime = ParametersSelectionProvider.GetItem(model.SwitchTime, "SwitchTime")
			};

			settingItem.SelectFunctionCommand = new Command(() => {
					if (!App.isPushing) { App.isPushing = true; }
					else { return; }
					var items = ParametersSelectionProvider.GetItems("Function");
					var functionConverter = new ValueConverter(
						value => value != items.First());
					m_page.Navigation.PushAsync(new PickerPage<ParameterSelectionItem>
					{
						BindingContext = settingItem,
						ItemsTitle = AppResources.CodeSettingFunction.ToUpper(),
						ItemsSource = items,
						SelectedItemBinding = new Binding(nameof(settingItem.Function), BindingMode.TwoWay),
						DisplayMemberPath = "DisplayString",
						Footer = new ItemsView
						{
							Header = AppResources.CodeSettingName.ToUpper(),
							ItemsSource = new EntryCellView[]
							{
								new EntryCellView
								{
									ContentBinding = new Binding(nameof(settingItem.FunctionName), BindingMode.TwoWay),
									IsEntryEnabledBinding = new Binding(
										nameof(settingItem.Function), BindingMode.OneWay,
										converter: functionConverter)
								}
							}
						}
					}).ContinueWith((task1) => {
							App.isPushing = false;
						});
				});

			settingItem.SelectSwitchTimeCommand = new Command(() => {
					if (!App.isPushing) { App.isPushing = true; }
					else { return; }
					m_page.Navigation.PushAsync(new PickerPage<ParameterSelectionItem>
					{
						BindingContext = settingItem,
						ItemsTitle = AppResources.CodeSettingFrequency.ToUpper(),
						ItemsSource = ParametersSelectionProvider.GetItems("SwitchTime"),
						SelectedItemBinding = new Binding(nameof(settingItem.SwitchTime), BindingMode.TwoWay),
						DisplayMemberPath = "DisplayString"
					}).ContinueWith((task1) => {
							App.isPushing = false;
						});
				});

			settingItem.PropertyChanged += (sender, args) => {
				switch (args.PropertyName)
				{
					case nameof(settingItem.Function):
						model.Function = settingItem.Function.SelectionValue;
						// Choosing the first function item clears the custom name, matching the
						// converter that disables the name entry for that choice.
						if (settingItem.Function == ParametersSelectionProvider.GetItems("Function").FirstOrDefault())
							settingItem.FunctionName = null;
						break;
					case nameof(settingItem.FunctionName):
						model.FunctionName = settingItem.FunctionName;
						break;
					case nameof(settingItem.SwitchTime):
						model.SwitchTime = settingItem.SwitchTime.SelectionValue;
						break;
				}
			};

			return settingItem;
		}
	}
}
