/*
 * Builds the choice lists for device parameters once, in the static constructor, and hands them
 * out by parameter name. Each entry stores a raw value and shows it scaled with a unit, unless a
 * fixed text replaces it. GetItem maps a stored value back to its entry.
 */
using DrabeTro.Resx;
using System.Collections.Generic;
using System.Linq;
using System;

namespace DrabeTro
{
    public static class ParametersSelectionProvider
    {
        /// <summary>
        /// The range includes from and excludes to, and the stored value is i times
        /// selectionValueScale. For example, (0, 19, Seconds, 1, 5) gives the values 0, 5, … 90.
        /// </summary>
        private static List<ParameterSelectionItem> createSelectionList(int from, int to, TimeUnit unit, float scale, int selectionValueScale)
        {
            List<ParameterSelectionItem> returnList = new List<ParameterSelectionItem>();
            for (int i = from; i < to; i++)
            {
                returnList.Add(new ParameterSelectionItem
                {
                    Unit = unit,
                    SelectionValue = i * selectionValueScale,
                    Scale = scale,
                });
            }
            return returnList;
        }

        static ParametersSelectionProvider()
        {
            // Five entries with values 0 to 4: entry 0 reads as not assigned, and entries 1 to 4
            // are numbered.
            SwitchFrequencySlections = createSelectionList(0, 5, TimeUnit.NoUnit, 1, 1);
            SwitchFrequencySlections[0].AdditionalString = AppResources.CodeFunctionNotAssigned;
            for (int i = 1; i < SwitchFrequencySlections.Count(); i++)
            {
                SwitchFrequencySlections[i].AdditionalString = AppResources.SwitchFrequency + " " + i.ToString();
            }

            MaxCallDurationSelections = createSelectionList(0, 19, TimeUnit.Seconds, 1f, 5);
            MaxCallDurationSelections[0].SelectionValue = 1; // since 0 seconds nonsense

            RxgainSelections = createSelectionList(0, 10, TimeUnit.NoUnit, 1f, 1);
            
            MaxTalkingTimeSelections = createSelectionList(0, 10, TimeUnit.Minutes, 1f, 1);
            MaxTalkingTimeSelections[0].AdditionalString = AppResources.MaxTalkingTimeUnlimited;
            MaxTalkingTimeSelections[0].ShortAdditionalStr = AppResources.MaxTalkingTimeUnlimitedShort;

            CallSignalDurationSelections = createSelectionList(0, 19, TimeUnit.Seconds, 1f, 5);
            // Index 18 holds value 90; it keeps that value but shows the manual text instead of
            // seconds.
            CallSignalDurationSelections[18].AdditionalString = AppResources.CallSignalDurationManual;
            CallSignalDurationSelections[18].ShortAdditionalStr = AppResources.CallSignalDurationManualShort;

            // Stored values run from 1 to 9 but display as 0.5 to 4.5 seconds, because the scale
            // is 0.5.
            DelaysSelections = createSelectionList(1, 10, TimeUnit.Seconds, 0.5f, 1);

            TalkEndAfterDoorOpenSelections = createSelectionList(0, 10, TimeUnit.Seconds, 1f, 1);
            // Index 9 (value 9) shows the end-by-sound text instead of 9 seconds.
            TalkEndAfterDoorOpenSelections[9].AdditionalString = AppResources.WaitingTimeDoorOpenerUntilEndBySound;
            TalkEndAfterDoorOpenSelections[9].ShortAdditionalStr = AppResources.WaitingTimeDoorOpenerUntilEndBySoundShort;

            CodeLockTimeSelections = createSelectionList(1, 10, TimeUnit.Seconds, 0.5f, 1);
            
            // Value 0 is not assigned, 1 to 6 are numbered, and 7, 8 and 9 carry the light, door
            // and additional-bell texts.
            CodeLockSwitchFunctionSelection = createSelectionList(0, 10, TimeUnit.NoUnit, 1f, 1);
            CodeLockSwitchFunctionSelection[0].AdditionalString = AppResources.CodeFunctionNotAssigned;
            for (int i = 1; i < 7; i++)
            {
                CodeLockSwitchFunctionSelection[i].AdditionalString = AppResources.SwitchFrequency + " " + i.ToString();
            }
            CodeLockSwitchFunctionSelection[7].AdditionalString = AppResources.SwitchFrequencyLight;
            CodeLockSwitchFunctionSelection[8].AdditionalString = AppResources.SwitchFrequencyDoor;
            CodeLockSwitchFunctionSelection[9].AdditionalString = AppResources.BellItemSettingAdditionalBell;
        }

        /// <summary>
        /// The four delay names share one list instance. Any unknown name gets a new empty list.
        /// </summary>
        public static List<ParameterSelectionItem> GetItems(string parameterName)
        {
            switch (parameterName)
            {
                case "SwitchFrequency":
                    return SwitchFrequencySlections;
                case "Function":
                    return CodeLockSwitchFunctionSelection;
                case "MaxCallDuration":
                    return MaxCallDurationSelections;
                case "Rxgain":
                    return RxgainSelections;
                case "MaxTalkingTime":
                    return MaxTalkingTimeSelections;
                case "CallSignalDuration":
                    return CallSignalDurationSelections;
                case "CallDelay":
                case "LightDelay":
                case "DoorDelay":
                case "Hook":
                    return DelaysSelections;
                case "TalkEndAfterDoorOpen":
                    return TalkEndAfterDoorOpenSelections;
                case "SwitchTime":
                    return CodeLockTimeSelections;
                default:
                    return new List<ParameterSelectionItem>();
            }
        }

        /// <summary>
        /// When the value matches no entry, the first entry is returned. For an unknown parameter
        /// name the list is empty, so First throws InvalidOperationException.
        /// </summary>
        public static ParameterSelectionItem GetItem(int value, string parameterName)
        {
            var items = GetItems(parameterName);
            var first = items.FirstOrDefault(item => item.SelectionValue == value);
            if (first == null)
            {
                first = items.First();
            }
            return first;
        }

        /// <summary>
        /// These lists are filled only in the static constructor. GetItems returns these instances
        /// directly, so an edit made by a caller shows up in every later lookup.
        /// </summary>
        static List<ParameterSelectionItem> SwitchFrequencySlections, MaxCallDurationSelections, RxgainSelections, 
        MaxTalkingTimeSelections, CallSignalDurationSelections, DelaysSelections, TalkEndAfterDoorOpenSelections, 
        CodeLockTimeSelections, CodeLockSwitchFunctionSelection;
    }
}
