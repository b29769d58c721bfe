/*
 * String extensions that read a hexadecimal string as a 32-bit integer, either as is or as a
 * zero-padded binary string.
 */
using System;

namespace PrivaRel.GB2015p20230602
{
    public static class ExtFun
    {
        public static string ToBinary(this string hex, int len)
        {
            return System.Convert.ToString(System.Convert.ToInt32(hex, 16), 2).PadLeft(len, '0');
        }

        public static Int32 HexToInt(this string hex)
        {
            return System.Convert.ToInt32(hex, 16);
        }
    }
}
