/*
 * String extensions that read hex text as an Int32, either as a number or as a zero-padded binary
 * string: "0A" with len 8 gives "00001010".
 */
using System;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExtFun
    {
        public static string ToBinary(this string hex, int len)
        {
            return Convert.ToString(Convert.ToInt32(hex, 16), 2).PadLeft(len, '0');
        }

        //HEX转整数
        public static int HexToInt(this string hex)
        {
            return Convert.ToInt32(hex, 16);
        }
    }
}
