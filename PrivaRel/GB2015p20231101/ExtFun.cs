/*
 * Extension helpers that parse hex text as a 32-bit integer, optionally returned as zero-padded
 * binary text.
 */
using System;
namespace PrivaRel.GB2015p20231101;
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
