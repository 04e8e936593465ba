/*
 * Describes one selectable value of a parameter and how it is shown. A fixed text is used when one
 * is set; otherwise the value is multiplied by Scale and given a short time unit. The short form
 * prefers its own shorter text, then falls back in the same order.
 */
using DrabeTro.Resx;
using System;

namespace DrabeTro
{
    public class ParameterSelectionItem
    {
        public TimeUnit Unit {get;set;}
        public string AdditionalString {get;set;}
        public int SelectionValue {get;set;}
        public double Scale {get;set;}
        public string ShortAdditionalStr { get; set; }

        public string DisplayString {
            get 
            { 
                // The empty string is reached only when no text is set and Unit is outside the
                // three handled cases.
                return AdditionalString ?? ValueString ?? ""; 
            }
        }
        public string ShortDisplayString
        {
            get
            {
                return ShortAdditionalStr ?? AdditionalString ?? ValueString ?? "";
            }
        }

        private string ValueString {
            get 
            {
                string returnString = null;
                // For example, SelectionValue 3 with Scale 0.5 gives 1.5 plus the short seconds
                // text. Convert.ToString uses the current culture, so the decimal separator can
                // vary.
                double scaledValue = SelectionValue * Scale;
                switch (Unit)
                {
                    case TimeUnit.Seconds:
                        returnString = Convert.ToString(scaledValue) + " " + AppResources.TimeUnitSecondShort;
                        break;
                    case TimeUnit.Minutes:
                        returnString = Convert.ToString(scaledValue) + " " + AppResources.TimeUnitMinuteShort;
                        break;
                    case TimeUnit.NoUnit:
                        returnString = Convert.ToString(scaledValue);
                        break;
                    default:
                        break;
                }
                return returnString;
            }
        }
    }
}
