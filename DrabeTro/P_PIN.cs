/*
 * Parameter type 4 sends the PIN with one payload byte per digit holding its numeric value, so
 * "1234" becomes {1, 2, 3, 4}. Strings containing any non-numeric character fail validate and
 * leave the previous PIN unchanged.
 */
namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter PIN
    /// PIN
    /// </summary>
    public class P_PIN : FSKParam<string>
    {
        public P_PIN() : base()
        {
            paramterType = 4;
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
