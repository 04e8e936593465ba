/*
 * Builds a doorbell panel configuration screen from bound view-model values and swaps its controls
 * to match a bound state. The constructor wires four bindings against the page's BindingContext.
 * Changes to Buttons, DoorbellLayout or Layout call UpdateDoorbellLayout, which throws away the
 * previous panel view and builds a new one when the counts agree. Changes to State call
 * UpdateContentForState, which resets the toolbar items and the top label text, and chooses
 * whether the transfer button or the unfinished notice sits in the stack. CreateButton and
 * CreateButtonNameLabel build the views for each button, each bound to one Buttons entry.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using System;
using DrabeTro.Resx;
using System.Windows.Input;
using System.Linq;
using System.Threading.Tasks;
using DrabeTro.CustomViews;

namespace DrabeTro
{
	public class DoorbellConfigPage : ContentPage
	{
		private readonly Label topLabel;
		private readonly Button transportButton;
		private readonly AbsoluteLayout m_rootLayout;
		private readonly StackLayout stackLayout;
		/// <summary>
		/// Holds the panel currently shown in stackLayout, or null when none is shown.
		/// UpdateDoorbellLayout uses it to remove the old panel before it adds a new one.
		/// </summary>
		private View m_doorBellLayoutView;

		private readonly BindableValue<DoorbellConfigPageState> m_state;
		private readonly BindableCollection m_buttonItems;
		private readonly BindableCollection<ButtonLayoutObject> m_doorBellLayoutItems;
		private readonly BindableValue<BellControlLayout> m_doorBellLayout;


		private readonly Label configNotFinishedLabel;

		/// <summary>
		/// Layout items give Top and Bottom in rows. These are divided by this count to get
		/// fractions of the panel height.
		/// </summary>
		private static readonly int rowCount = DoorbellLayoutSelectionProvider.MaxButtonCount;
		private static readonly double rowHeight = 80;
		/// <summary>
		/// Each row is 80 units high and the panel is 240 wide. The transfer button uses the same
		/// width, so it lines up with the panel.
		/// </summary>
		private static readonly double doorBellAreaWidth = rowHeight * 3;

		public DoorbellConfigPage()
		{
			Title = AppResources.PageTitleButtonConfig;
			NavigationPage.SetBackButtonTitle(this, "");

			stackLayout = new StackLayout { BackgroundColor = StyleManager.PageBackgroundColor };


			configNotFinishedLabel = new Label{Text = AppResources.ButtonsNotYetFinished, Margin = StyleManager.PageTopLabelMargin, TextColor = Color.Red};

			topLabel = new Label {Margin = StyleManager.PageTopLabelMargin, HorizontalOptions = LayoutOptions.Start };

			transportButton = new Button
			{
				Margin = new Thickness(0, 10, 0, 10),
				Image = "uebertragen",
				Text = AppResources.TransportButtonTitle,
				TextColor = Color.White,
				BackgroundColor = StyleManager.ThemeColorBlue,
				HorizontalOptions = LayoutOptions.Center,
				WidthRequest = doorBellAreaWidth,
				MinimumHeightRequest = 60
			};
			transportButton.SetBinding(Button.CommandProperty, new Binding("TransferCommand", BindingMode.OneWay));

			stackLayout.Children.Add(topLabel);

			m_rootLayout = new AbsoluteLayout
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
			};

			Content = m_rootLayout;

			// The ScrollView sits at the origin and has a proportional size of 1 by 1, so it fills
			// the root layout and lets a tall stack scroll.
			m_rootLayout.Children.Add(
				new ScrollView {Content = stackLayout},
				new Rectangle(Point.Zero, new Size(1, 1)),
				AbsoluteLayoutFlags.SizeProportional);

			m_buttonItems = new BindableCollection(new Binding("BindingContext.Buttons", BindingMode.OneWay, source: this),
				items =>
				{
					// This check covers a callback that comes before m_doorBellLayout is assigned
					// later in this constructor.
					if (m_doorBellLayout != null)
					{
						UpdateDoorbellLayout(items?.Cast<object>().ToArray(), m_doorBellLayoutItems?.Value, m_doorBellLayout.Value);
					}
				});

			m_doorBellLayoutItems = new BindableCollection<ButtonLayoutObject>(new Binding("BindingContext.DoorbellLayout", BindingMode.OneWay, source: this),
				items =>
				{
					if (m_doorBellLayout != null)
					{
						UpdateDoorbellLayout(m_buttonItems.Value?.Cast<object>().ToArray(), items, m_doorBellLayout.Value);
					}
				});

			m_doorBellLayout = new BindableValue<BellControlLayout>(new Binding("BindingContext.Layout", BindingMode.OneWay, source: this),
				(sender, oldValue, newValue) =>
				{
					// For the same reason, this check covers a callback that comes before
					// m_buttonItems is assigned.
					if (m_buttonItems != null)
					{
						UpdateDoorbellLayout(m_buttonItems.Value?.Cast<object>().ToArray(), m_doorBellLayoutItems?.Value, newValue);
					}
				});


			m_state = new BindableValue<DoorbellConfigPageState>(new Binding("BindingContext.State", BindingMode.OneWay,source: this),
			(sender, oldValue, newValue) =>
			{
				UpdateContentForState(newValue);
			});
		}

		/// <summary>
		/// Gets called whenever any of the three inputs changes, and rebuilds the panel from
		/// scratch. If the inputs do not form a valid panel, the old panel is simply removed and
		/// nothing takes its place.
		/// </summary>
		private void UpdateDoorbellLayout(object[] buttonItems, IEnumerable<ButtonLayoutObject> layoutItems, BellControlLayout bellLayout)
		{
			if (m_doorBellLayoutView != null)
			{
				stackLayout.Children.Remove(m_doorBellLayoutView);
				m_doorBellLayoutView = null;
			}

			if ((bellLayout != BellControlLayout.NotDefined) && (buttonItems != null))
			{
				int buttonCount = buttonItems.Length;
				int? itemCount = layoutItems?.Where(item => item.ItemType == ButtonLayoutObjectType.Button).Count();

				// The layout must have exactly one Button item per entry in Buttons. A null
				// layoutItems gives a null itemCount, so the comparison is false and no panel is
				// built. That is why layoutItems is known to be non-null below.
				if ((buttonCount == itemCount))
				{
					// If All OK - make new Layout

					var doorBellLayout = new RelativeLayout
					{
						HeightRequest = (rowHeight * rowCount),
						WidthRequest = doorBellAreaWidth,
						HorizontalOptions = LayoutOptions.Center,
						VerticalOptions = LayoutOptions.Center,

					};

					// If any item is not an icon, the panel gets a white card with a margin of 2
					// on a blue background, which leaves a blue frame. If all items are icons, or
					// there are no items, the background stays transparent.
					if (layoutItems.Any(item => item.ItemType != ButtonLayoutObjectType.Icon))
					{
						doorBellLayout.Children.AddRelativeToParent(new BoxView {BackgroundColor = Color.White, Margin = 2});
						doorBellLayout.BackgroundColor = StyleManager.ThemeColorBlue;
						doorBellLayout.Margin = 5;
					}
					else
					{
						doorBellLayout.BackgroundColor = Color.Transparent;
					}

					foreach (var layoutItem in layoutItems)
					{
						// Converts rows to fractions of the height. For example, with a row count
						// of 4, Top 1 and Bottom 3 give top 0.25 and height 0.5.
						var top = layoutItem.Top * (1.0 / rowCount);
						var height = (layoutItem.Bottom - layoutItem.Top) * (1.0 / rowCount);
						// An index outside Buttons gives a null item, so the bindings below then
						// have no source object.
						var buttonItem = (layoutItem.ButtonIndex >= 0) &&
										 (layoutItem.ButtonIndex < buttonItems.Length)
							? buttonItems[layoutItem.ButtonIndex]
							: null;

						switch (layoutItem.ItemType)
						{
							case ButtonLayoutObjectType.Button:
								// A button that starts below the top edge first gets a blue box
								// placed at its top position.
								if (top > 0.0)
								{
									doorBellLayout.Children.AddRelativeToParent(new BoxView { MinimumHeightRequest = 0, MinimumWidthRequest = 0, BackgroundColor = StyleManager.ThemeColorBlue },
										0, top, 1, 1, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
								}

								if (layoutItem.NameIsInButton)
								{
									doorBellLayout.Children.AddRelativeToParent(CreateButtonNameLabel(buttonItem),
										relativeWidth: 1, relativeY: top, relativeHeight: 0.25);

									// Only short buttons, under 0.375 of the panel height, get the
									// light icon. It is visible only when IsOnlyLight is true. The
									// name grid is visible only when IsOnlyLight is false, so at
									// most one of the two shows.
									if (height < 0.375)
									{
										var icon = new Image
										{
											VerticalOptions = LayoutOptions.Fill,
											HorizontalOptions = LayoutOptions.Fill,
											Source = "licht",
											Margin = 15,
											Aspect = Aspect.AspectFit
										};
										icon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOnlyLight", BindingMode.OneWay, source: buttonItem));
										doorBellLayout.Children.AddRelativeToParent(icon,
											relativeWidth: 1, relativeY: top, relativeHeight: 0.25);
	}
								}

								// The transparent tap button is added after the label and icon,
								// which places it above them to receive taps.
								doorBellLayout.Children.AddRelativeToParent(CreateButton(buttonItem),
									relativeWidth: 1, relativeY: top, relativeHeight: height);

								break;

							case ButtonLayoutObjectType.Icon:
								{
									var icon = new Image
									{
										VerticalOptions = LayoutOptions.Fill,
										HorizontalOptions = LayoutOptions.Fill,
										Margin = 5,
										Source = layoutItem.Source,
										Aspect = Aspect.AspectFit
									};

									if (buttonItem != null)
									{
										// When IsOnlyLight is true, the icon shows the light
										// image. Otherwise it falls back to the layout item's own
										// source.
										icon.SetBinding(Image.SourceProperty, new Binding("IsOnlyLight", BindingMode.OneWay, source: buttonItem, 
												converter:new ValueConverter(value=> ((value as bool?) == true) ? "licht" : layoutItem.Source)));
									}

									doorBellLayout.Children.AddRelativeToParent(icon,
										relativeWidth: 1, relativeY: top, relativeHeight: height);
								}

								break;

							case ButtonLayoutObjectType.Label:
								{
									// A Label item that has a button index shows that button's
									// name and call target. An index below zero gives static text
									// taken from Source, in the item's font size.
									var label = (layoutItem.ButtonIndex >= 0) ?
										CreateButtonNameLabel(buttonItem) : new Label
										{
											Text = layoutItem.Source,
											FontFamily = StyleManager.ThemeFontFamily,
											FontSize = layoutItem.FontSize,
											HorizontalTextAlignment = TextAlignment.Center,
											VerticalTextAlignment = TextAlignment.Center,
										};

									doorBellLayout.Children.AddRelativeToParent(label,
										relativeWidth: 1, relativeY: top, relativeHeight: height);
								}
								break;
						}
					}

					m_doorBellLayoutView = doorBellLayout;
				}
			}


			if (m_doorBellLayoutView != null)
			{
				// The panel goes at the end of the stack, so where it sits relative to the
				// transfer button or the notice depends on which was added last.
				this.stackLayout.Children.Add(m_doorBellLayoutView);
			}
		}


		private void UpdateContentForState(DoorbellConfigPageState theState)
		{
			// Toolbar items are cleared first so that repeated state changes don't pile up Done or
			// edit buttons.
			ToolbarItems.Clear();

			// An empty but non-null Buttons list counts as the code-lock case. A null list does
			// not.
			topLabel.FormattedText = StringForTopLabel(theState,
				(m_buttonItems.Value != null) && !m_buttonItems.Value.Cast<object>().Any());

			switch (theState)
			{
				case DoorbellConfigPageState.Incomplete:
					// Incomplete hides the transfer button and shows the red unfinished notice.
					// The Contains checks make repeated calls harmless.
					if (stackLayout.Children.Contains(transportButton))
					{
						stackLayout.Children.Remove(transportButton);
					}

					if (!stackLayout.Children.Contains(configNotFinishedLabel))
					{
						stackLayout.Children.Add(configNotFinishedLabel);
					}

					break;

				case DoorbellConfigPageState.Complete:
				{
					var doneButton = new ToolbarItem { Text = AppResources.NaviBarButtonDone };
					// This binding has no explicit source, so it resolves against the toolbar
					// item's binding context.
					doneButton.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand", mode: BindingMode.OneWay));
					ToolbarItems.Add(doneButton);

					if (stackLayout.Children.Contains(transportButton))
					{
						stackLayout.Children.Remove(transportButton);
					}

					if (stackLayout.Children.Contains(configNotFinishedLabel))
					{
						stackLayout.Children.Remove(configNotFinishedLabel);
					}

					break;
				}

				case DoorbellConfigPageState.Confirmed:
				{
					var editButton = new ToolbarItem { Icon = "edit" };
					editButton.Clicked += (sender, args) =>
					{
						// The command bindings are created anew on each tap, so the commands'
						// CanExecute values are read at tap time.
						var buttons = new[]
						{
							new
							{
								Title = AppResources.ActionSelectionChangeButton,
								Command = new BindableValue<ICommand>(new Binding("BindingContext.EditButtonsCommand",mode: BindingMode.OneWay, source: this))
							},
							new
							{
								Title = AppResources.ActionSelectionChangeLayout,
								Command = new BindableValue<ICommand>(new Binding("BindingContext.EditLayoutCommand",mode: BindingMode.OneWay, source: this))
							},
							new
							{
								Title = AppResources.AlertTitleDataDelete,
								Command = new BindableValue<ICommand>(new Binding("BindingContext.DeleteCommand",mode: BindingMode.OneWay, source: this))
							}
						};

						// Only commands that report CanExecute(null) are offered. A null command
						// counts as not executable.
						DisplayActionSheet(AppResources.ActionTitleBellButtonConfig, AppResources.AlertButtonCancel, null,
								buttons.Where(button => button.Command.Value?.CanExecute(null)?? false).Select(button => button.Title).ToArray())
							.ContinueWith(task =>
							{
								// Cancel or any title not in the list gives a null command, so
								// nothing runs.
								if (task.IsCompleted)
								{
									var title = task.Result;
									var command = buttons.FirstOrDefault(button => button.Title == title)?.Command.Value;
									// The continuation may run off the UI thread. Execute is
									// therefore posted to the main thread, and CanExecute is
									// checked again there because it may have changed while the
									// sheet was open.
									Device.BeginInvokeOnMainThread(() =>
									{
										if (command?.CanExecute(null) ?? false)
										{
											command.Execute(null);
										}
									});
									
								}
							}, TaskContinuationOptions.OnlyOnRanToCompletion);
					};
					ToolbarItems.Add(editButton);

					if (!stackLayout.Children.Contains(transportButton))
					{
						stackLayout.Children.Add(transportButton);
					}

					break;
				}
			}
		}

		private FormattedString StringForTopLabel(DoorbellConfigPageState theState, bool isCodeLock)
		{
			FormattedString topLabelString = null;

			// The code-lock text takes precedence over every state. Any state value that is not
			// listed returns null.
			if (isCodeLock)
			{
				topLabelString = StyleManager.FormattedBlueGreyString(null, 0, AppResources.ConfigPageTopLabelCode);
			}
			else
			{
				switch (theState)
				{
					case DoorbellConfigPageState.Incomplete:
						topLabelString = StyleManager.FormattedBlueGreyString(AppResources.PageTopLabelStep, 3,
							AppResources.ConfigPageTopLabelChooseButtonToConfig);
						break;

					case DoorbellConfigPageState.Complete:
						topLabelString = StyleManager.FormattedBlueGreyString(null, 0,
							AppResources.ConfigPageTopLabelButtonSaved);
						break;

					case DoorbellConfigPageState.Confirmed:
						topLabelString = StyleManager.FormattedBlueGreyString(null, 0,
							AppResources.ConfigPageTopLabelTapButtonToConfig);
						break;
				}
			}
			return topLabelString;
		}


		private Button CreateButton(object item)
		{
			var button = new Button { BackgroundColor = Color.Transparent };
			// The command is bound directly to the button item, so tapping runs that item's
			// Command.
			button.SetBinding(Button.CommandProperty, new Binding("Command", BindingMode.OneWay,source: item));
			return button;
		}
		
		private View CreateButtonNameLabel(object item)
		{
			// Setting BindingContext to the item lets the bindings below, which have no source,
			// resolve against that button item.
			var grid = new Grid
			{
				BindingContext = item,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(7, 0),
				RowDefinitions =
				{
					new RowDefinition {Height = GridLength.Star},
					new RowDefinition {Height = GridLength.Auto},
				}
			};

			// The grid shows only when IsOnlyLight is exactly false. A null or non-bool value
			// hides it.
			grid.SetBinding(VisualElement.IsVisibleProperty,new Binding("IsOnlyLight",
				converter:new ValueConverter(value => (value as bool?) == false), mode: BindingMode.OneWay));

			var nameLabel = new Label
			{
				FontFamily = StyleManager.ThemeFontFamily,
				FontSize = StyleManager.BellConfigTextSize,
				TextColor = StyleManager.GreyTextColor,
				HorizontalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			nameLabel.SetBinding(Label.TextProperty, new Binding("Name", mode: BindingMode.OneWay));
			// The name takes the star row and the smaller call target takes the auto row beneath
			// it.
			grid.Children.Add(nameLabel, 0, 0);

			var targetLabel = new Label
			{
				FontFamily = StyleManager.ThemeFontFamily,
				FontSize = StyleManager.BellConfigTextSize*0.7,
				TextColor = StyleManager.LightGreyTextColor,
				HorizontalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			targetLabel.SetBinding(Label.TextProperty, new Binding("CallTarget", mode: BindingMode.OneWay));
			grid.Children.Add(targetLabel, 0, 1);

			return grid;
		}
	}
}
