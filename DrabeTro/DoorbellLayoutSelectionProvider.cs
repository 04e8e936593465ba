/*
 * Keeps a fixed table from bell button count to the layout choices offered for that count, and
 * answers lookups against it. The table has entries only for counts 1 and 2, each offering a
 * single-button and a full-area layout with its own image name. Callers either fetch the choices,
 * count them, or ask for the one layout to use when no choice is needed.
 */
using System.Collections.Generic;
using Xamarin.Forms;
namespace DrabeTro
{
    public static class DoorbellLayoutSelectionProvider
    {
		public static readonly int MaxButtonCount = 4;

		/// <summary>
		/// Keyed by button count; each entry pairs an image name with the layout it selects.
		/// </summary>
		private static Dictionary<int, List <BellLayoutSelectionSource>> allLayoutDictionary = new Dictionary<int, List <BellLayoutSelectionSource>>() { {1, new List <BellLayoutSelectionSource>{ new BellLayoutSelectionSource { ImageName = "klingel1klingeltaster_1", Layout = BellControlLayout.SingleButton }, new BellLayoutSelectionSource { ImageName = "klingel1klingeltaster_2", Layout = BellControlLayout.FullArea }
			}
			},{ 2, new List<BellLayoutSelectionSource>{ new BellLayoutSelectionSource { ImageName = "klingel2klingeltaster_1", Layout = BellControlLayout.SingleButton}, new BellLayoutSelectionSource { ImageName = "klingel2klingeltaster_2", Layout = BellControlLayout.FullArea} }}};

        /// <summary>
        /// Same lookup as GetLayouts, but keyed by the button count currently stored in
        /// App.ParamsManager; gives null when that count has no entry.
        /// </summary>
        public static List<BellLayoutSelectionSource> SelectionsForDoorbellLayout()
        {
			List<BellLayoutSelectionSource> layouts;
			allLayoutDictionary.TryGetValue(App.ParamsManager.BellButtonCount, out layouts);
			return layouts;
		}

		/// <summary>
		/// Returns the stored list itself, typed as read-only, or null when the count has no entry.
		/// </summary>
		public static IReadOnlyList<BellLayoutSelectionSource> GetLayouts(int buttonCount)
        {
            List<BellLayoutSelectionSource> layouts;
			allLayoutDictionary.TryGetValue(buttonCount, out layouts);
			return layouts;
		}
		
		/// <summary>
		/// A count missing from the table counts as one selection: 2 gives 2, 3 gives 1.
		/// </summary>
		public static int CountOfLayoutSelections(int buttonCount)
		{
			int countOfLayouts = 1;
			List<BellLayoutSelectionSource> layouts;
			if(allLayoutDictionary.TryGetValue(buttonCount, out layouts))
			{
				countOfLayouts = layouts.Count;
			}
			return countOfLayouts;
		}

		/// <summary>
		/// A known count with exactly one layout gives that layout, a known count with several
		/// gives NotDefined, and an unknown count gives SingleButton; with the current table 1 and
		/// 2 give NotDefined and 3 gives SingleButton.
		/// </summary>
		public static BellControlLayout SingleLayoutSelection(int buttonCount){
			var layout = BellControlLayout.NotDefined;
			List<BellLayoutSelectionSource> layouts;
			if(allLayoutDictionary.TryGetValue(buttonCount, out layouts)){
				if(layouts.Count == 1){
					layout = layouts[0].Layout;
				}
			}else{
				layout = BellControlLayout.SingleButton;
			}
			return layout;

		}
    }
}
