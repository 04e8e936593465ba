/*
 * Holds a code string with three paired function and time bytes.
 */
using System;


namespace DrabeTro
{
    public class ZENVETOCode
    {
        public String code;
        
        public byte[] func = new byte[3];
        public byte[] time = new byte[3];

        public ZENVETOCode()
        {

        }
    }
}
