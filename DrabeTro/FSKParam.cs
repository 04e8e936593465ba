/*
 * Base for parameters that serialize into a framed record: type byte, length byte, payload from
 * toByteArray, then a checksum byte. Subclasses set paramterType in their constructor, and the
 * Value setter silently drops any value their validate rejects.
 */
using System.Collections.Generic;

namespace DrabeTro
{
    public abstract class FSKParam<T>
    {
        protected byte paramterType = 0;
        protected T value;

        public T Value
        {
            get { return value; }
            set
            {
                if (validate(value)) this.value = value;
            }
        }

        protected abstract byte[] toByteArray();

        protected virtual bool validate(T value)
        {
            return true;
        }

        protected byte checksum()
        {
            byte[] valueAsArray = toByteArray();
            // Two's-complement checksum over type, length and payload. Example: type 8, payload
            // {1}: 8+1+1=10, negated gives low byte 0xF6, and 10+0xF6 wraps to 0 mod 256.
            int crc = paramterType + (byte)valueAsArray.Length;
            foreach (int val in valueAsArray){
                crc += val;
            }
            crc = ~crc;
            crc++;
            return (byte)crc;
        }

        public List<byte> toFSKByteList()
        {
            List<byte> byteList = new List<byte>();

            byte[] valueAsArray = toByteArray();

            byteList.Add(paramterType);
            byteList.Add((byte) valueAsArray.Length);
            byteList.AddRange(valueAsArray);
            byteList.Add(checksum());
            return byteList;
        }
    }
}
