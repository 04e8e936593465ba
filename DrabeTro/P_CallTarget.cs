/*
 * Parameter type 5 encodes a dialing string for one of five slots: the payload starts with the
 * slot Index, then one byte per character, digits as their value, '*' as 10 and '#' as 11. Strings
 * holding any other character fail validate and leave Value unchanged.
 */
namespace DrabeTro
{
    /// <summary>
    /// ZENVETO Parameter Call Target
    /// </summary>
    public class P_CallTarget : FSKParam<string>
    {
        //--- Fields ---
        private byte index = 0;

        //--- Properties ---
        public byte Index
        {
            get { return index; }
            set
            {
                // Indices of 5 or more are ignored and the previous slot is kept; a byte is never
                // negative, so the lower test always holds.
                if (value < 5 && value >= 0) index = value;
            }
        }

        //--- Constructors ---
        public P_CallTarget() : base()
        {
            paramterType = 5;
        }

        protected override byte[] toByteArray()
        {
            // Example: Index 2, value "1*#" gives {2, 1, 10, 11}, and the length byte is 4.
            byte[] byteArray = new byte[value.Length + 1];
            byteArray[0] = Index;

            byte internalIndex = 0;
            foreach (char ch in value)
            {
                if (char.GetNumericValue(ch) > -1)
                {
                    byteArray[internalIndex + 1] = (byte)char.GetNumericValue(ch);
                }else if (ch == '#')
                {
                    byteArray[internalIndex + 1] = 11;
                }else if (ch == '*')
                {
                    byteArray[internalIndex + 1] = 10;
                }
                internalIndex++;
            }
            return byteArray;
        }

        protected override bool validate(string value)
        {
            bool valid = true;
            
            foreach(char ch in value)
            {
                if (char.GetNumericValue(ch) < 0 && ch != '#' && ch != '*')
                {
                    valid = false;
                }
            }
            return valid;
        }
    }
}
