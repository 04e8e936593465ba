/*
 * Parameter type 7 sends a digit string with one payload byte per digit holding its numeric value,
 * so "305" becomes {3, 0, 5}. A string with any non-numeric character fails validate, and the
 * previous Value stays in place.
 */
namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Number Light
    /// Nummernlampe
    /// </summary>
    public class P_NumberLight: FSKParam<string>
    {
        public P_NumberLight() : base()
        {
            paramterType = 7;
        }

        protected override byte[] toByteArray()
        {
            byte[] byteArray = new byte[value.Length];
            byte index = 0;
            foreach (char ch in value)
            {
                byteArray[index] = (byte)char.GetNumericValue(ch);
                index++;
            }
            return byteArray;
        }

        protected override bool validate(string value)
        {
            bool valid = true;

            foreach (char ch in value)
            {
                if (char.GetNumericValue(ch) < 0)
                {
                    valid = false;
                }
            }

            return valid;
        }
    }
}
