/*
 * Builds fixed lists of layout elements once, in the static constructor, for each supported pair
 * of bell-button count and control layout, and returns the pair matching the current parameters.
 * Each list places labels, icons and buttons on a vertical scale from 0 to 4. Each element is tied
 * to a button by index, and -1 marks elements that belong to no button. The lists sit in a
 * dictionary keyed first by button count and then by layout. CurrentObjectsList reads
 * App.ParamsManager on every access, so it follows parameter changes without rebuilding anything,
 * and it yields null for any combination that is not stored.
 */
using Xamarin.Forms;
using DrabeTro.Resx;
using System.Collections.Generic;

namespace DrabeTro
{
    public static class DoorbellPageObjectsProvider
    {
        static DoorbellPageObjectsProvider()
        {
            // These values are read once here, and the lists keep them for the life of the
            // process, so a later change to the resource culture or to the style text size never
            // reaches them.
            string streetName = AppResources.StreetNameInLayout;
            double fontSize = StyleManager.BellConfigTextSize;
            const int DefaultButtonIndex = 0;
            // This index marks elements that belong to no bell button, such as the street-name
            // label and the zero-button icon.
            const int NameIndex = -1;
            // The street label is 10 larger in the layouts that put names inside the buttons (two
            // and three SingleButton), where it is the only text outside the buttons.
            double singleFontSize = fontSize + 10;

            #region noButtonObjectsList

            // With zero buttons, a single icon fills the whole 0 to 4 height.
            noButtonObjectsList = new List<ButtonLayoutObject>
            {
                new ButtonLayoutObject
                {
                    Top = 0.0f, Bottom = 4.0f,
                    ItemType = ButtonLayoutObjectType.Icon,
                    Source = "klingel0klingeltaster_gr",
                    ButtonIndex = NameIndex,
                }
            };
            #endregion noButtonObjectsList

            #region oneSingleButtonObjectsList

            // One button, SingleButton layout: the street label is at 0 to 1.5, then an
            // empty-source label for button 0, then the button itself at 3 to 4 with its icon
            // inset by 0.1 on each side. NameIsInButton is false because the name has its own
            // label row.
            oneSingleButtonObjectsList = new List<ButtonLayoutObject>
            {
                
                new ButtonLayoutObject
                {
                    Top = 0.0f, Bottom = 1.5f,
                    ItemType = ButtonLayoutObjectType.Label,
                    FontSize = fontSize,
                    Source = streetName,
                    ButtonIndex = NameIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 1.5f, Bottom = 3f,
                    ItemType = ButtonLayoutObjectType.Label,
                    FontSize = fontSize,
                    Source = "",
                    ButtonIndex = DefaultButtonIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 3.1f, Bottom = 3.9f,
                    ItemType = ButtonLayoutObjectType.Icon,
                    Source = "klingel_kl",
                    ButtonIndex = DefaultButtonIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 3.0f, Bottom = 4.0f,
                    ItemType = ButtonLayoutObjectType.Button,
                    NameIsInButton = false,
                    ButtonIndex = DefaultButtonIndex,
                }
            };
 
            #endregion oneSingleButtonObjectsList

            #region oneFullButtonObjectsList

            // One button, FullArea layout: the button spans the whole 0 to 4 area, so the street
            // label, the icon and the sourceless label at 3 to 4 all lie on top of it.
            oneFullButtonObjectsList = new List<ButtonLayoutObject>
            {
                new ButtonLayoutObject
                {
                    Top = 0.0f, Bottom = 1.0f,
                    ItemType = ButtonLayoutObjectType.Label,
                    FontSize = fontSize,
                    Source =streetName,
                    ButtonIndex = NameIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 1.3f, Bottom = 2.7f,
                    ItemType = ButtonLayoutObjectType.Icon,
                    Source = "klingel_kl",
                    ButtonIndex = DefaultButtonIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 3f, Bottom = 4f,
                    ItemType = ButtonLayoutObjectType.Label,
                    FontSize = fontSize,
                    ButtonIndex = DefaultButtonIndex,
                },
                new ButtonLayoutObject
                {
                    Top = 0f, Bottom = 4f,
                    ItemType = ButtonLayoutObjectType.Button,
                    NameIsInButton = false,
                    ButtonIndex = DefaultButtonIndex,
                }
            };

            #endregion oneFullButtonObjectsList

            #region twoSingleButtonObjectsList

            // Two buttons are stacked in the lower half, at 2 to 3 and 3 to 4, with names inside.
            // The street label stops at 1.8, leaving a 0.2 gap above the first button.
            twoSingleButtonObjectsList = new List<ButtonLayoutObject>
            {
                //SingleButton:
                new ButtonLayoutObject
                {
                    Top = 2f, Bottom = 3f,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = 0,
                    NameIsInButton = true,
                },
                new ButtonLayoutObject
                {
                    Top = 3f, Bottom = 4f,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = 1,
                    NameIsInButton = true,
                },
                new ButtonLayoutObject
                {
                    Top = 0f, Bottom = 1.8f,
                    ItemType = ButtonLayoutObjectType.Label,
                    FontSize = singleFontSize,
                    Source = streetName,
                    ButtonIndex = NameIndex,
                }
            };

            #endregion twoSingleButtonObjectsList

            #region twoFullButtonObjectsList

            // Two buttons split the area into halves, 0 to 2 and 2 to 4. Each icon sits in the
            // lower part of its own button (1.1 to 1.9 and 3.1 to 3.9), and there is no street
            // label.
            twoFullButtonObjectsList = new List<ButtonLayoutObject>
            {
                new ButtonLayoutObject
                {
                    Top = 1.1f, Bottom = 1.9f,
                    ItemType = ButtonLayoutObjectType.Icon,
                    Source = "klingel_kl",
                    ButtonIndex = 0,
                },
                new ButtonLayoutObject
                {
                    Top = 3.1f, Bottom = 3.9f,
                    ItemType = ButtonLayoutObjectType.Icon,
                    Source = "klingel_kl",
                    ButtonIndex = 1,
                },
                new ButtonLayoutObject
                {
                    Top = 0f, Bottom = 2f,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = 0,
                    NameIsInButton = true,
                },
                new ButtonLayoutObject
                {
                    Top = 2f, Bottom = 4f,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = 1,
                    NameIsInButton = true,
                },
            };

            #endregion twoFullButtonObjectsList

            #region threeSingleButtonObjectsList

            threeSingleButtonObjectsList = new List<ButtonLayoutObject>
            {
                //SingleButton:
                new ButtonLayoutObject
                {
                    Top = 0.0f, Bottom = 1.0f,
                    ItemType = ButtonLayoutObjectType.Label,
                    Source = streetName,
                    FontSize = singleFontSize,
                    ButtonIndex = NameIndex,
                }
            };
            // Button i spans i+1 to i+2, so i = 0, 1 and 2 give 1 to 2, 2 to 3 and 3 to 4, filling
            // everything below the street label at 0 to 1.
            for (int i = 0; i < 3; i++)
	        {
                threeSingleButtonObjectsList.Add(new ButtonLayoutObject
                {
                    Top = i + 1,
                    Bottom = i + 2,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = i,
                    NameIsInButton = true,
                });
            }
            #endregion threeSingleButtonObjectsList

            #region fourSingleButtonObjectsList

            // Four buttons each take one unit (i to i+1), covering 0 to 4 with no street label.
            fourSingleButtonObjectsList = new List<ButtonLayoutObject>();
            for (int i = 0; i < 4; i++)
            {
                fourSingleButtonObjectsList.Add(new ButtonLayoutObject
                {
                    Top = i,
                    Bottom = i + 1,
                    ItemType = ButtonLayoutObjectType.Button,
                    ButtonIndex = i,
                    NameIsInButton = true,
                });
            }

            #endregion fourSingleButtonObjectsList

            #region dictionaries
            // Only counts 1 and 2 offer both layouts. Counts 0, 3 and 4 have SingleButton only, so
            // FullArea with those counts makes CurrentObjectsList return null.
            var singleLayoutObjDictionary = new Dictionary<BellControlLayout, List<ButtonLayoutObject>>();
            singleLayoutObjDictionary.Add(BellControlLayout.SingleButton, oneSingleButtonObjectsList);
            singleLayoutObjDictionary.Add(BellControlLayout.FullArea, oneFullButtonObjectsList);

            var twoLayoutObjDictionary = new Dictionary<BellControlLayout, List<ButtonLayoutObject>>();
            twoLayoutObjDictionary.Add(BellControlLayout.SingleButton, twoSingleButtonObjectsList);
            twoLayoutObjDictionary.Add(BellControlLayout.FullArea, twoFullButtonObjectsList);

            var threeLayoutObjDictionary = new Dictionary<BellControlLayout, List<ButtonLayoutObject>>();
            threeLayoutObjDictionary.Add(BellControlLayout.SingleButton, threeSingleButtonObjectsList);

            var fourLayoutObjDictionary = new Dictionary<BellControlLayout, List<ButtonLayoutObject>>();
            fourLayoutObjDictionary.Add(BellControlLayout.SingleButton, fourSingleButtonObjectsList);

            var noButtonLayoutObjDictionary = new Dictionary<BellControlLayout, List<ButtonLayoutObject>>();
            noButtonLayoutObjDictionary.Add(BellControlLayout.SingleButton, noButtonObjectsList);

            // The outer key is the bell-button count, 0 to 4. Any other count misses here.
            allObjectsDictionary = new Dictionary<int, Dictionary<BellControlLayout, List<ButtonLayoutObject>>>();
            allObjectsDictionary.Add(0, noButtonLayoutObjDictionary);
            allObjectsDictionary.Add(1, singleLayoutObjDictionary);
            allObjectsDictionary.Add(2, twoLayoutObjDictionary);
            allObjectsDictionary.Add(3, threeLayoutObjDictionary);
            allObjectsDictionary.Add(4, fourLayoutObjDictionary);
            #endregion dictionaries
        }

        /// <summary>
        /// Returns null when the button count is not 0 to 4 or when the layout is missing for that
        /// count, because TryGetValue leaves the out value at null on a miss. Callers must handle
        /// null. The list returned is the shared instance from the dictionary, not a copy, so
        /// changing it changes every later result.
        /// </summary>
        public static List<ButtonLayoutObject> CurrentObjectsList
        {
            get
            {
                List<ButtonLayoutObject> returnList = null;

                Dictionary<BellControlLayout, List<ButtonLayoutObject>> currentDict;
                if (allObjectsDictionary.TryGetValue(App.ParamsManager.BellButtonCount, out currentDict))
                {
                    currentDict.TryGetValue(App.ParamsManager.BellCtrlLayout, out returnList);
                }

                return returnList;
            }
        }

        /// <summary>
        /// These readonly fields are assigned only in the static constructor. Readonly fixes the
        /// references, not the list contents.
        /// </summary>
        private static readonly List<ButtonLayoutObject> noButtonObjectsList;
        private static readonly List<ButtonLayoutObject> oneSingleButtonObjectsList;
        private static readonly List<ButtonLayoutObject> oneFullButtonObjectsList;
        private static readonly List<ButtonLayoutObject> twoSingleButtonObjectsList;
        private static readonly List<ButtonLayoutObject> twoFullButtonObjectsList;
        private static readonly List<ButtonLayoutObject> threeSingleButtonObjectsList;
        private static readonly List<ButtonLayoutObject> fourSingleButtonObjectsList;

        private static readonly Dictionary<int, Dictionary<BellControlLayout, List<ButtonLayoutObject>>> allObjectsDictionary;

    }
}
