/*
 * Holds the user settings that are saved to and loaded from the settings XML file: bell button
 * count, layout and per-button items, general parameters and code lock items. The update methods
 * only ever grow the bell button list, and ConfirmDoorbellConfigurations later trims it to the
 * chosen count. Code lock slots are only replaced here, while ParametersManager appends new ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Xamarin.Forms;

namespace DrabeTro
{
    [XmlRoot(ElementName = "ParametersCollection")]
    public class ParametersContainer
    {
        #region DoorbellConfigurations

        [XmlElement("BellButtonCount")]
        public int BellButtonCount = -1;

        [XmlElement("BellCtrlLayout")]
        public BellControlLayout BellCtrlLayout;


        [XmlArray("BellButtonList")]
        [XmlArrayItem("BellButtonItem")]
        public List<BellButtonItem> BellButtonList;

        #endregion

        [XmlElement("GeneralParameters")]
        public GeneralParameters GeneralParameters;

        [XmlArray("CodeLockList")]
        [XmlArrayItem("CodeLockItem")]
        public List<CodeLockItem> CodeLockList;

        public ParametersContainer()
        {
            BellButtonList = new List<BellButtonItem>(4);
            CodeLockList = new List<CodeLockItem>(10);
            // XmlSerializer also calls this constructor when loading, and the file exists then, so
            // defaults are applied only when no settings file is present.
            if (!DependencyService.Get<IFileManager>().IsWritableFileExists(ParametersManager.SettingsFileName))
            {
                setupDefaultValue();
            }
        }

        void setupDefaultValue()
        {
            BellCtrlLayout = BellControlLayout.NotDefined;
            this.GeneralParameters = new GeneralParameters();
        }

        #region Main Configure Pages

        public void UpdateBellButtonCount(int theCount)
        {
            BellButtonCount = theCount;

            if (BellButtonCount > BellButtonList.Capacity)
            {
                BellButtonList.Capacity = BellButtonCount;
            }

            // From 1 item, a count of 3 appends 2 default items, while a smaller count leaves the
            // extra items in place.
            if (theCount > BellButtonList.Count)
            {
                var items = theCount - BellButtonList.Count;
                for (var i = 0; i < items; i++)
                {
                    BellButtonList.Add(new BellButtonItem());
                }
            }
        }

        public void UpdateBellButtonAtIndex(BellButtonItem theItem, int index)
        {
            // Pads with default items so theItem lands at position index: with 1 item and index 3,
            // two defaults fill positions 1 and 2, then theItem is appended at 3.
            if (index > BellButtonList.Count)
            {
                var items = index - BellButtonList.Count;
                for (var i = 0; i < items; i++)
                {
                    BellButtonList.Add(new BellButtonItem());
                }

                BellButtonList.Add(theItem);
            }
            else if (index == BellButtonList.Count)
            {
                BellButtonList.Add(theItem);
            }
            else
            {
                BellButtonList[index] = theItem;
            }
        }
        #endregion

        #region Code Lock Configure Pages

        public void UpdateNumberLockItemAtIndex(CodeLockItem theItem, int index)
        {
            // An index at or beyond the end is ignored, so this cannot add a code lock.
            if (index < CodeLockList.Count)
            {
                CodeLockList[index] = theItem;
            }
        }
        #endregion

        #region Configure doorbell pages

        public void ConfirmDoorbellConfigurations()
        {
            if (BellButtonCount < BellButtonList.Count)
            {
                // With a count of 2 and 4 items, RemoveRange(2, 2) drops the last two.
                int units = BellButtonList.Count;
                BellButtonList.RemoveRange(BellButtonCount, units - BellButtonCount);
            }
        }

        #endregion
    }
}
