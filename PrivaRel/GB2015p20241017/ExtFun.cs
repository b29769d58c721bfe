/*
 * Extension methods that parse hexadecimal strings into integers or into zero-padded binary text.
 */
using System;

namespace PrivaRel.GB2015p20241017
{
    public static class ExtFun
    {
        /// <summary>
        /// 方法扩展:指定长度二进制转换
        /// </summary>
        public static string ToBinary(this string hex, int len)
        {
            // For example, "A" with len 8 gives "00001010"; a longer result is not truncated.
            return Convert.ToString(Convert.ToInt32(hex, 16), 2).PadLeft(len, '0');
        }
        public static int HexToInt(this string hex)
        {
            return Convert.ToInt32(hex, 16);
        }
    }
}
