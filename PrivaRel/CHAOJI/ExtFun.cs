/*
 * Extension methods that parse hex text to an int or to zero-padded binary, e.g. "0C" with 8 gives
 * "00001100".
 */
using System;

namespace PrivaRel.CHAOJI
{
    public static class ExtFun
    {
        public static string ToBinary(this string hex, int len)
        {
            return Convert.ToString(Convert.ToInt32(hex, 16), 2).PadLeft(len, '0');
        }

        public static int HexToInt(this string hex)
        {
            return Convert.ToInt32(hex, 16);
        }
    }
}
