/*
 * Owns the current settings container and keeps it in step with the settings file: the constructor
 * loads the file when it exists, Save writes the whole container back, Import replaces it from
 * supplied XML and Export returns it as XML. Changes made through the forwarding members stay in
 * memory until Save, which ResetDoorbellConfigurations, ConfirmDoorbellConfigurations and Import
 * also call. TransportConfigurations checks that a button count and layout were chosen, copies the
 * container plus InputPin into the shared App.ZENVETOConfiguration and plays it as FSK sound. Each
 * load, reset or import swaps in a new container object, so list references taken earlier point to
 * the old one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Xamarin.Forms;
using System.IO;
using System.Text;
using DrabeTro.Resx;

namespace DrabeTro
{
    public class ParametersManager
    {
        /// <summary>
        /// Shared with ParametersContainer, whose constructor uses the file's presence to decide
        /// whether to apply defaults.
        /// </summary>
        public static readonly string SettingsFileName = "ZENVETO_user_settings.xml";

        #region Configuration Members
        private ParametersContainer m_paramsContainer;
        /// <summary>
        /// True after loading an existing file or after any Save, false for a fresh container and
        /// after Reset.
        /// </summary>
        public bool touched;
        /// <summary>
        /// Cleared by Reset and after a successful transport.
        /// </summary>
        public bool isFirstConf;
        /// <summary>
        /// Kept outside the container, so it is not part of the settings file or export; it is
        /// cleared on Reset and Import and sent as param_PIN.
        /// </summary>
        public string InputPin { get; set; }
        public ParametersContainer ParamsCollection { get { return m_paramsContainer; } }

        public int BellButtonCount { get { return m_paramsContainer.BellButtonCount; } }
        public BellControlLayout BellCtrlLayout
        {
            get { return m_paramsContainer.BellCtrlLayout; }
            set { m_paramsContainer.BellCtrlLayout = value; }
        }
        public GeneralParameters GeneralParams
        {
            get { return m_paramsContainer.GeneralParameters; }
            set { m_paramsContainer.GeneralParameters = value; }
        }
        public List<CodeLockItem> CodeLockList { get { return m_paramsContainer.CodeLockList; } }
        public List<BellButtonItem> BellButtonList { get { return m_paramsContainer.BellButtonList; } }
        #endregion

        public ParametersManager()
        {
            IFileManager fileManager = DependencyService.Get<IFileManager>();

            // A file that exists but holds invalid XML makes LoadValue throw out of this
            // constructor.
            if (fileManager.IsWritableFileExists(SettingsFileName))
            {
                LoadValue();
                touched = true;
            }
            else
            {
                m_paramsContainer = new ParametersContainer();
                touched = false;
            }
            
        }


        #region Serialize, deserialize settings file and import/export

        public void LoadValue()
        {
            var serializer = new XmlSerializer(typeof (ParametersContainer));
            string xmlString = DependencyService.Get<IFileManager>().LoadText(SettingsFileName);
            using (TextReader reader = new StringReader(xmlString))
            {
                // Deserializing runs the container constructor while the file exists, so no
                // defaults are set; elements missing from the XML stay null or at their field
                // initializers.
                m_paramsContainer = (ParametersContainer) serializer.Deserialize(reader);
            }
        }

        public void Save()
        {
            touched = true;//edited config, transportation allowed
            var serializer = new XmlSerializer(typeof(ParametersContainer));
            // The XML is built in memory first, and the file is only written once serialization
            // has completed.
            var builder = new StringBuilder();

            using (TextWriter writer = new StringWriter(builder))
            {
                serializer.Serialize(writer, m_paramsContainer);
            }

            DependencyService.Get<IFileManager>().SaveText(SettingsFileName, builder.ToString());
        }

        public void Reset()
        {
            IFileManager fileManager = DependencyService.Get<IFileManager>();
            // Nothing changes if Delete reports failure; on success the new container finds no
            // file and so gets default values.
            if (fileManager.Delete(SettingsFileName))
            {
                m_paramsContainer = new ParametersContainer();
                TransportInfoPinPage.reset();
                InputPin = null;
                touched = false; //reset config, transportation not allowed
                isFirstConf = false;
            }
        }

        /// <summary>
        /// Returns true only when the XML parses and the old settings file is deleted; otherwise
        /// the current container is left as it was.
        /// </summary>
        public bool Import(string xml)
        {
            ParametersContainer newContainer;
            var serializer = new XmlSerializer(typeof(ParametersContainer));

            using (TextReader reader = new StringReader(xml))
            {
                try
                {
                    // DTD processing is prohibited, so imported XML that carries a document type
                    // declaration fails and is rejected.
                    using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    {
                        newContainer = (ParametersContainer) serializer.Deserialize(xmlReader);
                    }
                }
                catch (InvalidOperationException /*ex*/)
                {
                    // XmlSerializer reports every read error, malformed XML and a DTD included,
                    // as InvalidOperationException.
                    newContainer = null;
                }
            }

            if (newContainer != null)
            {
                IFileManager fileManager = DependencyService.Get<IFileManager>();
                if (fileManager.Delete(SettingsFileName))
                {
                    m_paramsContainer = newContainer;
                    InputPin = null;
                    // Save writes the imported settings as the new file and sets touched.
                    Save();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Produces the same XML that Save writes, but returns it instead and leaves touched
        /// unchanged.
        /// </summary>
        public string Export()
        {
            string exportString;
            var serializer = new XmlSerializer(typeof(ParametersContainer));
            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, m_paramsContainer);
                exportString = writer.ToString();
            }
            return exportString;
        }

        #endregion

        #region Main Configure Pages, Layout & General

        public void UpdateBellButtonCount(int theCount) { m_paramsContainer.UpdateBellButtonCount(theCount); }

        public void UpdateBellButtonAtIndex(BellButtonItem theItem, int index)
        {
            m_paramsContainer.UpdateBellButtonAtIndex(theItem, index);
        } 
        #endregion

        #region Bell Button Configure Pages

        public BellButtonItem BellButtonAtIndex(int index)
        {
            // An index outside the list throws ArgumentOutOfRangeException from the List indexer.
            return m_paramsContainer.BellButtonList[index];
        }

        #endregion

        #region Code Lock Configure Pages

        /// <summary>
        /// Replaces an existing slot only; the container ignores out-of-range indices.
        /// </summary>
        public void UpdateNumberLock(CodeLockItem theItem, int index)
        {
            m_paramsContainer.UpdateNumberLockItemAtIndex(theItem, index);
        }

        /// <summary>
        /// The only member here that grows the code lock list.
        /// </summary>
        public void AddNumberLockItem(CodeLockItem theItem)
        {
            m_paramsContainer.CodeLockList.Add(theItem);
        }	

        #endregion

        #region Configure doorbell pages

        public void ResetDoorbellConfigurations()
        {
            // Restores the not-chosen state that HasValidInput rejects, and saves it at once.
            m_paramsContainer.BellButtonCount = -1;
            m_paramsContainer.BellCtrlLayout = BellControlLayout.NotDefined;
            m_paramsContainer.BellButtonList.Clear();
            Save();
        }

        public void ConfirmDoorbellConfigurations()
        {
            // Extra bell button items beyond BellButtonCount are trimmed before the list is saved.
            m_paramsContainer.ConfirmDoorbellConfigurations();
            Save();
        }

        #endregion

        #region validator

        public static bool DigitStringValidator(string input, int minLength, int maxLength)
        {
            // Null or empty input counts as valid before the length check, so with minLength 4 an
            // empty string passes, while "12a" with lengths 1 to 4 fails on 'a'.
            if (string.IsNullOrEmpty(input))
                return true;

            if (input.Length < minLength || input.Length > maxLength)
                return false;

            return input.Cast<char>().All(c => c >= '0' && c <= '9');
        }

        public static bool PhoneNumberStringValidator(string input, int minLength, int maxLength)
        {
            if (string.IsNullOrEmpty(input))
                return true;

            if (input.Length < minLength || input.Length > maxLength)
                return false;

            // Same rules as DigitStringValidator, but '*' and '#' are also accepted, so "*12#"
            // passes for lengths 1 to 4.
            return input.Cast<char>().All(c => (c >= '0' && c <= '9') || c == '*' || c == '#');
        }
        #endregion

        #region To Send ZENVETOConf

        /// <summary>
        /// Fills App.ZENVETOConfiguration from the current container, then plays it as FSK tones.
        /// Nothing is sent if the count or layout has not been chosen.
        /// </summary>
        public void TransportConfigurations()
        {
            if (HasValidInput)
            {
                // The shared configuration is filled first so the bytes played reflect the current
                // container.
                ConvertZENVETOConf();
                SoundPlayer.playFSK(App.ZENVETOConfiguration.toFSKByteArray());
                isFirstConf = false;//first confugaration finished
            }
            else
            {
                // Incomplete settings only raise a warning; nothing is played and isFirstConf is
                // unchanged.
                Application.Current.MainPage.DisplayAlert(AppResources.AlertTitleWarning, AppResources.AlertBodySettingsIncomplete, AppResources.AlertButtonOK);
            }
        }

        private bool HasValidInput
        {
            get
            {
                bool ret = true;

                #region Check [buttoncount] and [control layout] are valid

                // Only the count and layout are checked; a count of 0 passes, while the -1 of a
                // fresh or reset container fails.
                if ((m_paramsContainer.BellButtonCount < 0) || (m_paramsContainer.BellCtrlLayout == BellControlLayout.NotDefined))
                {
                    ret = false;
                }

                #endregion

                return ret;
            }
        }

        private void ConvertZENVETOConf()
        {
            ZENVETOConf conf = App.ZENVETOConfiguration;
            #region Find how many buttons
            int count = DoorbellPageObjectsProvider.CurrentObjectsList
                .FindAll(x => x.ItemType == ButtonLayoutObjectType.Button).Count;
            int maxCount = DoorbellLayoutSelectionProvider.MaxButtonCount;
            #endregion

            // The four-byte sensor area array depends on the count and, for one or two buttons, on
            // whether the layout is FullArea; for example, 2 buttons give {1,1,2,2} with FullArea
            // and {0,0,1,2} otherwise. Any other count leaves param_SensorAreas as it was.
            switch (this.BellButtonCount)
            {
                case 0://0 button
                    conf.param_SensorAreas = new byte[] { 0, 0, 0, 0 };
                    break;
                case 1://1 button
                    if (this.BellCtrlLayout == BellControlLayout.FullArea)
                    {
                        conf.param_SensorAreas = new byte[] { 1, 1, 1, 1 };
                    }
                    else
                    {
                        conf.param_SensorAreas = new byte[] { 0, 0, 0, 1 };
                    }
                    break;
                case 2://2 buttons
                    if (this.BellCtrlLayout == BellControlLayout.FullArea)
                    {
                        conf.param_SensorAreas = new byte[] { 1, 1, 2, 2 };
                    }
                    else
                    {
                        conf.param_SensorAreas = new byte[] { 0, 0, 1, 2 };
                    }
                    break;
                case 3://3 buttons must be quarter layout
                    conf.param_SensorAreas = new byte[] { 0, 1, 2, 3 };
                    break;
                case 4://4 buttons must be quarter layout
                    conf.param_SensorAreas = new byte[] { 1, 2, 3, 4 };
                    break;
                default:
                    break;
            }
            #region convert bell button config
            int tmpNoOfButtons = m_paramsContainer.BellButtonCount;
            // Reads the first BellButtonCount list items, which needs the list to hold at least
            // that many, as UpdateBellButtonCount arranges; buttons are passed numbered from 1.
            for (int i = 0; i < tmpNoOfButtons; i++)
            {
                BellButtonItem oneBellButtonItem = m_paramsContainer.BellButtonList[i];
                ConvertBellButtonItemToZENVETOConf(oneBellButtonItem, i+1);
            }
            #endregion

            #region convert general parameter
            GeneralParameters generalParams = m_paramsContainer.GeneralParameters;
            conf.param_NumberDooropener = generalParams.NumberDoorOpener;
            conf.param_NumberLight = generalParams.NumberLight;
            conf.param_BellOutOnCall = generalParams.BellOutOnCall;

            // In C#'s default unchecked context these (byte) casts keep only the low 8 bits, so a
            // value of 300 becomes 44.
            conf.param_rxgain = (byte)generalParams.Rxgain;
            conf.param_envnoise = Convert.ToByte(generalParams.EnvNoise);
            conf.param_MaximumTalkTime = (byte)generalParams.MaxTalkingTime;
            conf.param_CallSignalingDuration = (byte)generalParams.CallSignalDuration;
            conf.param_CallDelay = (byte)generalParams.CallDelay;
            conf.param_Hook = (byte)generalParams.Hook;
            conf.param_LightDelay = (byte)generalParams.LightDelay;
            conf.param_DoorDelay = (byte)generalParams.DoorDelay;
            conf.param_TalkEndAfterDoorOpen = (byte)generalParams.TalkEndAfterDoorOpen;

            conf.param_SpeakerMute = generalParams.SpeakerMute;
            conf.param_ConnectionTone = m_paramsContainer.GeneralParameters.ConnectionTone;

            conf.param_NewPIN = generalParams.NewPin;
            // The PIN comes from InputPin, not from the stored settings.
            conf.param_PIN = InputPin;
            #endregion

            #region convert code lock
            int tmpNoOfCodeLock = 0;
            // A fresh 10-slot array each time: with no code locks, slot 0 gets an entry with an
            // empty code and the rest stay null; otherwise entry n mirrors list item n and later
            // slots stay null.
            conf.param_Codes = new ZENVETOCode[10];
            if (m_paramsContainer.CodeLockList.Count(e => true)<1)
            {
                conf.param_Codes[tmpNoOfCodeLock] = new ZENVETOCode();
                conf.param_Codes[tmpNoOfCodeLock].code = "";
            }
            else
            {
                foreach (CodeLockItem oneCodeLockItem in m_paramsContainer.CodeLockList)
                {
                    ZENVETOCode tmpOneSingleCodeFunc = new ZENVETOCode();
                    conf.param_Codes[tmpNoOfCodeLock] = tmpOneSingleCodeFunc;

                    tmpOneSingleCodeFunc.code = oneCodeLockItem.Code;
                    // Function item i maps to func and time slot i of the same code.
                    for (int i = 0; i < oneCodeLockItem.FunctionItems.Count; i++)
                    {
                        CodeLockFunctionItem oneFunctionItem = oneCodeLockItem.FunctionItems[i];
                        // A function value of 0 or below is skipped, so that slot keeps the func
                        // and time defaults of ZENVETOCode.
                        if (oneFunctionItem.Function > 0)
                        {
                            tmpOneSingleCodeFunc.func[i] = (byte)oneFunctionItem.Function;
                            tmpOneSingleCodeFunc.time[i] = (byte)(oneFunctionItem.SwitchTime);
                        }
                    }
                    tmpNoOfCodeLock += 1;
                }
            }
            #endregion
        }

        /// <summary>
        /// index is 1-based as passed from ConvertZENVETOConf: the first button writes slot 1 of
        /// the per-button arrays but slot 0 of param_AutomaticDoorOpener.
        /// </summary>
        private void ConvertBellButtonItemToZENVETOConf(BellButtonItem theButtonItem, int index)
        {
            ZENVETOConf conf = App.ZENVETOConfiguration;

            conf.param_Calltarget[index] = theButtonItem.CallTarget;
            conf.param_LightOnButton[index] = theButtonItem.LightOn;
            conf.param_ButtonSound[index] = theButtonItem.Sound;
            conf.param_ButtonSwitchFrequency[index] = (byte)(theButtonItem.SwitchFrequency);
            conf.param_AdditonalBell[index] = theButtonItem.AdditionalBell;
            conf.param_MaximumCallDuration[index] = (byte)theButtonItem.MaxCallDuration;
            // The automatic door opener value is only written for buttons that are not room
            // controls; for room controls that slot keeps its previous value.
            if (!theButtonItem.IsRoomControl && index >= 1)
            {
                conf.param_AutomaticDoorOpener[index - 1] = theButtonItem.DoorOpenerAutomatic;
            }
        }
        #endregion
    }
}
