/*
 * Turns single fields of charging-protocol messages, given as hexadecimal text, into readable
 * strings. All members are static and share no state, so they can be called in any order and from
 * any thread. There are four groups. Lookups map a one-byte code to a fixed label. Numeric readers
 * can swap a two-byte little-endian value and scale it by one tenth. Identifier readers join
 * single hex bytes into a character string. Two decoders combine a stop type and two reason bytes
 * into one sentence. Every method wraps its body in a catch that returns "0.0".
 */
using System;
using System.Text;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// Lookup methods compare the whole argument with exact uppercase two-character codes, while
    /// numeric and identifier methods parse the text as base 16, which accepts either letter case.
    /// </summary>
    public class TypeHelper
    {
        #region 辅助
        /// <summary>
        /// 获取【协议版本类型】
        //  //——若为00H：GB/T 20234.3-2011
        //  //——若为01H：GB/T 18487.1-2015 附录B（2015）
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCPVersionType(string hex)
        {
            // Codes are matched with ordinal, case-sensitive string equality, so "01" matches but
            // "1", " 01" or null do not.
            try
            {
                if (hex == "00")
                {
                    return "GB/T 20234.3-2011";
                }
                else if (hex == "01")
                {
                    return "GB/T 18487.1-2015 附录B（2015）";
                }
                else if (hex == "02")
                {
                    return "GB/T 18487.1-202X 附录B";
                }
                else if (hex == "03")
                {
                    return "GB/T 18487.1-202X 附录D";
                }
                // Any code not listed above, such as "04", falls through to an empty string rather
                // than to the "0.0" fallback.
                return "";
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【充电通讯协议协议版本】
        //——若为01H：GB/T 27930—202X 第9章
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetTLVersionType(string hex)
        {
            // Only code 01 is recognised; 00 and every other value return an empty string.
            try
            {
                if (hex == "01")
                {
                    return "GB/T 27930—202X 第9章";
                }

                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【CP连接确认的类型状态】
        //00H 开始 
        //AAH 完成
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCAuthenStatusType(string hex)
        {
            // Two codes are listed, 00 for started and AA for finished; because the match is
            // case-sensitive, a lowercase "aa" returns an empty string.
            try
            {
                if (hex == "00")
                {
                    return "开始";
                }
                else if (hex == "AA")
                {
                    return "完成";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 获取【充电鉴权确认的类型状态】
        //00H 继续等待
        //DDH 不同意等待
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVAuthenStatusType(string hex)
        {
            // 00 means keep waiting and DD means waiting is refused; every other value, including
            // null, returns an empty string.
            try
            {
                if (hex == "00")
                {
                    return "继续等待";
                }
                else if (hex == "DD")
                {
                    return "不同意等待";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【认证结果类型】
        //00H：鉴权失败
        //AAH：鉴权成功
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetAuthenResultType(string hex)
        {
            // AA maps to success and 00 to failure; any other byte is not counted as failure but
            // returns an empty string, so an empty result carries no verdict.
            try
            {
                if (hex == "00")
                {
                    return "鉴权失败";
                }
                else if (hex == "AA")
                {
                    return "鉴权成功";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【VIN码验证结果文件生成命令码】
        //00H：鉴权失败
        //01H：FDC1——安全单元类型检测
        //02H：FDC2——安全单元认证检测
        //03H：FDC3——安全单元及通讯完整性检测
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetSAuthenFDC(string hex)
        {
            try
            {
                // 00 returns the authentication-failure label, while 01 to 03 return only the
                // short FDC names without their descriptions; anything else, such as "04", returns
                // an empty string.
                switch (hex)
                {
                    case "00":
                        return "鉴权失败";
                    case "01":
                        return "FDC1";
                    case "02":
                        return "FDC2";
                    case "03":
                        return "FDC3";
                    default:
                        return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【当前故障诊断中心类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetFDCType(string hex)
        {
            try
            {
                // Spaces are removed first so a multi-byte field written as "00 01" is handled as
                // one number; a null argument makes Replace throw, and the catch turns that into
                // "0.0".
                hex = hex.Replace(" ", "");
                // The conversion itself is left to ExtFun.HexToInt and its result is returned as
                // decimal text; any exception raised there also becomes "0.0".
                return ExtFun.HexToInt(hex).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【制造商代码类型】
        /// 说明：-当制造商在PKI中只有厂商ID，无公司或企业机构名称时，只需发送厂商ID标识内容，不足补零。
        /// 9字节中有效长度:表示厂商在PKI中的机构名称的字节长度，不足补00H。
        /// 
        /// </summary>
        /// <param name="byte1">厂商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte2">厂商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte3">厂商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte4">厂商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte5">在PKI系统中厂商机构名称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte6">在PKI系统中厂商机构名称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte7">在PKI系统中厂商机构名称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte8">在PKI系统中厂商机构名称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte9">在PKI系统中厂商机构名称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <returns></returns>
        internal static string GetManufacturerIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            try
            {
                // Each argument must be one byte in hex, 00 to FF; a value such as "100" overflows
                // a byte and a non-hex character fails to parse, and either one sends the whole
                // result to "0.0".
                byte hiByte = Convert.ToByte(byte1, 16);
                byte lowByte = Convert.ToByte(byte2, 16);
                byte un2hiByte = Convert.ToByte(byte3, 16);
                byte un2lowByte = Convert.ToByte(byte4, 16);
                byte un3hiByte = Convert.ToByte(byte5, 16);
                byte un3lowByte = Convert.ToByte(byte6, 16);
                byte un4hiByte = Convert.ToByte(byte7, 16);
                byte un4lowByte = Convert.ToByte(byte8, 16);
                byte un5lowByte = Convert.ToByte(byte9, 16);

                // Each byte is cast straight to a char, so 00H padding stays in the result as
                // U+0000 characters, and bytes above 7F become U+0080 to U+00FF instead of being
                // decoded as UTF-8. Example: "41","42","43" followed by six "00" gives "ABC" plus
                // six NUL characters, nine in all.
                return ((char)hiByte).ToString() +
                       ((char) lowByte).ToString()+
                       ((char)un2hiByte).ToString()+
                       ((char)un2lowByte).ToString()+
                       ((char)un3hiByte).ToString()+
                       ((char)un3lowByte).ToString()+
                       ((char)un4hiByte).ToString()+
                       ((char)un4lowByte).ToString()+
                       ((char)un5lowByte).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【运营商代码类型】
        /// 说明：-当唯一标识只有运营商ID，无公司或企业机构名称时，只需发送ID标识内容，不足补零。
        /// -9字节中有效长度:表示公司或企业机构英文全称的字节长度，不足补00H。
        /// 当运营商在PKI中只有运营商ID，无公司或企业机构名称时， 只需发送运营商ID标识内容，不足补零。
        /// 9字节中有效长度:表示运营商在PKI中的机构名称的字节长度，不足补00H。
        /// </summary>
        /// <param name="byte1">运营商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte2">运营商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte3">运营商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte4">运营商ID(由4字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte5">公司或企业机构英文全称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte6">公司或企业机构英文全称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte7">公司或企业机构英文全称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte8">公司或企业机构英文全称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <param name="byte9">公司或企业机构英文全称(由5字节16进制ASCII码组成,不足补00H)</param>
        /// <returns></returns>
        internal static string GetOperatorIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            try
            {
                // This uses the same nine-byte conversion as the manufacturer code: the four ID
                // bytes and the five name bytes are joined in argument order with no separator,
                // and no padding is trimmed.
                byte hiByte = Convert.ToByte(byte1, 16);
                byte lowByte = Convert.ToByte(byte2, 16);
                byte un2hiByte = Convert.ToByte(byte3, 16);
                byte un2lowByte = Convert.ToByte(byte4, 16);
                byte un3hiByte = Convert.ToByte(byte5, 16);
                byte un3lowByte = Convert.ToByte(byte6, 16);
                byte un4hiByte = Convert.ToByte(byte7, 16);
                byte un4lowByte = Convert.ToByte(byte8, 16);
                byte un5lowByte = Convert.ToByte(byte9, 16);

                // On success the result always has exactly nine characters, because every padding
                // byte is kept as a character.
                return ((char)hiByte).ToString() +
                       ((char)lowByte).ToString() +
                       ((char)un2hiByte).ToString() +
                       ((char)un2lowByte).ToString() +
                       ((char)un3hiByte).ToString() +
                       ((char)un3lowByte).ToString() +
                       ((char)un4hiByte).ToString() +
                       ((char)un4lowByte).ToString() +
                       ((char)un5lowByte).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充电连接器编号类型】
        /// </summary>
        /// <param name="byte1">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte2">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte3">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte4">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte5">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte6">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte7">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte8">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte9">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte10">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte11">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte12">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte13">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte14">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte15">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte16">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte17">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte18">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte19">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte20">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte21">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte22">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte23">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte24">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte25">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte26">(由6字节ASCII码组成,不足补00H)</param>
        /// <returns></returns>
        internal static string GetEquipmentIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9, string byte10, string byte11, string byte12, string byte13, string byte14, string byte15, string byte16, string byte17, string byte18, string byte19, string byte20, string byte21, string byte22, string byte23, string byte24, string byte25, string byte26)
        {
            try
            {
                // All 26 arguments are parsed one by one as single hex bytes; one bad argument
                // anywhere makes the whole field come back as "0.0" rather than as a partial
                // string.
                byte hiByte = Convert.ToByte(byte1, 16);
                byte lowByte = Convert.ToByte(byte2, 16);
                byte un2hiByte = Convert.ToByte(byte3, 16);
                byte un2lowByte = Convert.ToByte(byte4, 16);
                byte un3hiByte = Convert.ToByte(byte5, 16);
                byte un3lowByte = Convert.ToByte(byte6, 16);
                byte un4hiByte = Convert.ToByte(byte7, 16);
                byte un4lowByte = Convert.ToByte(byte8, 16);
                byte un5lowByte = Convert.ToByte(byte9, 16);
                byte un6lowByte = Convert.ToByte(byte10, 16);
                byte un7lowByte = Convert.ToByte(byte11, 16);
                byte un8lowByte = Convert.ToByte(byte12, 16);
                byte un9lowByte = Convert.ToByte(byte13, 16);
                byte un10lowByte = Convert.ToByte(byte14, 16);
                byte un11lowByte = Convert.ToByte(byte15, 16);
                byte un12lowByte = Convert.ToByte(byte16, 16);
                byte un13lowByte = Convert.ToByte(byte17, 16);
                byte un14lowByte = Convert.ToByte(byte18, 16);
                byte un15lowByte = Convert.ToByte(byte19, 16);
                byte un16lowByte = Convert.ToByte(byte20, 16);
                byte un17lowByte = Convert.ToByte(byte21, 16);
                byte un18lowByte = Convert.ToByte(byte22, 16);
                byte un19lowByte = Convert.ToByte(byte23, 16);
                byte un20lowByte = Convert.ToByte(byte24, 16);
                byte un21lowByte = Convert.ToByte(byte25, 16);
                byte un22lowByte = Convert.ToByte(byte26, 16);

                // The 26 characters are joined in argument order, byte1 first; trailing 00H
                // padding survives as NUL characters, so the returned length is always 26 on
                // success.
                return ((char)hiByte).ToString() +
                       ((char)lowByte).ToString() +
                       ((char)un2hiByte).ToString() +
                       ((char)un2lowByte).ToString() +
                       ((char)un3hiByte).ToString() +
                       ((char)un3lowByte).ToString() +
                       ((char)un4hiByte).ToString() +
                       ((char)un4lowByte).ToString() +
                       ((char)un5lowByte).ToString() +
                       ((char)un6lowByte).ToString() +
                       ((char)un7lowByte).ToString() +
                       ((char)un8lowByte).ToString() +
                       ((char)un9lowByte).ToString() +
                       ((char)un10lowByte).ToString() +
                       ((char)un11lowByte).ToString() +
                       ((char)un12lowByte).ToString() +
                       ((char)un13lowByte).ToString() +
                       ((char)un14lowByte).ToString() +
                       ((char)un15lowByte).ToString() +
                       ((char)un16lowByte).ToString() +
                       ((char)un17lowByte).ToString() +
                       ((char)un18lowByte).ToString() +
                       ((char)un19lowByte).ToString() +
                       ((char)un20lowByte).ToString() +
                       ((char)un21lowByte).ToString() +
                       ((char)un22lowByte).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充电设备id类型】
        /// </summary>
        /// <param name="byte1">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte2">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte3">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte4">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte5">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte6">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte7">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte8">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte9">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte10">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte11">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte12">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte13">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte14">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte15">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte16">(由6字节ASCII码组成,不足补00H)</param>
        /// <param name="byte17">(由6字节ASCII码组成,不足补00H)</param>
        /// <returns></returns>
        internal static string GetEVINType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9, string byte10, string byte11, string byte12, string byte13, string byte14, string byte15, string byte16, string byte17)
        {
            try
            {
                // Seventeen arguments are parsed exactly as in the other identifier readers; any
                // argument outside 00 to FF, or not valid hex, aborts the whole conversion.
                byte hiByte = Convert.ToByte(byte1, 16);
                byte lowByte = Convert.ToByte(byte2, 16);
                byte un2hiByte = Convert.ToByte(byte3, 16);
                byte un2lowByte = Convert.ToByte(byte4, 16);
                byte un3hiByte = Convert.ToByte(byte5, 16);
                byte un3lowByte = Convert.ToByte(byte6, 16);
                byte un4hiByte = Convert.ToByte(byte7, 16);
                byte un4lowByte = Convert.ToByte(byte8, 16);
                byte un5lowByte = Convert.ToByte(byte9, 16);
                byte un6lowByte = Convert.ToByte(byte10, 16);
                byte un7lowByte = Convert.ToByte(byte11, 16);
                byte un8lowByte = Convert.ToByte(byte12, 16);
                byte un9lowByte = Convert.ToByte(byte13, 16);
                byte un10lowByte = Convert.ToByte(byte14, 16);
                byte un11lowByte = Convert.ToByte(byte15, 16);
                byte un12lowByte = Convert.ToByte(byte16, 16);
                byte un13lowByte = Convert.ToByte(byte17, 16);


                // This produces a 17-character string in argument order; for example, leading
                // bytes "41","42" become "AB" as its first two characters. Padding bytes are not
                // stripped.
                return ((char)hiByte).ToString() +
                       ((char)lowByte).ToString() +
                       ((char)un2hiByte).ToString() +
                       ((char)un2lowByte).ToString() +
                       ((char)un3hiByte).ToString() +
                       ((char)un3lowByte).ToString() +
                       ((char)un4hiByte).ToString() +
                       ((char)un4lowByte).ToString() +
                       ((char)un5lowByte).ToString() +
                       ((char)un6lowByte).ToString() +
                       ((char)un7lowByte).ToString() +
                       ((char)un8lowByte).ToString() +
                       ((char)un9lowByte).ToString() +
                       ((char)un10lowByte).ToString() +
                       ((char)un11lowByte).ToString() +
                       ((char)un12lowByte).ToString() +
                       ((char)un13lowByte).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【电压类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">是否反转（小端：反转之后代表高位）默认反转</param>
        /// <returns></returns>
        public static string GetVoltageType(string hex, bool revByte = true)
        {
            try
            {
                // With revByte true the field is read as little-endian: the first byte moves after
                // the second, so "E803" becomes "03E8". With more than four digits only the first
                // byte moves to the end. With fewer than two characters Substring throws and the
                // result is "0.0".
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }

                // The value is parsed as base 16 and divided by 10, one tenth per unit, so "03E8"
                // is 1000 and gives 100.0. Four hex digits reach at most FFFF (65535), which gives
                // 6553.5; eight digits with the top bit set parse as a negative Int32.
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                // F1 always writes one decimal place and uses the current culture's decimal
                // separator; a parse failure also returns "0.0", which looks the same as a real
                // zero reading in a culture that uses a period.
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【电流类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">是否反转（小端：反转之后代表高位）默认反转</param>
        /// <returns></returns>
        public static string GetCurrentType(string hex, bool revByte = true)
        {
            try
            {
                // This uses the same little-endian swap as voltage when revByte is true; pass
                // false when the field is already high byte first, e.g. "0064" read unswapped is
                // 100 and gives 10.0.
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // The value is scaled by one tenth, as voltage is: "E803" with the default swap
                // becomes 1000 and returns 100.0. No offset is subtracted, so a four-digit field
                // never gives a negative result.
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【功率类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">是否反转（小端：反转之后代表高位）默认反转</param>
        /// <returns></returns>
        public static string GetPowerType(string hex, bool revByte = true)
        {
            try
            {
                // The swap and scaling match the voltage and current readers, but each has its own
                // copy of the code, so a change to one does not reach the others.
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // Example: "8813" swaps to "1388", which is 5000 and returns 500.0.
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充电机兀干驶率值】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerProType(string hex)
        {
            try
            {
                // Unlike its neighbours this reader has no revByte option and never swaps, so a
                // two-byte field is read high byte first: "03E8" gives 100.0, while "E803" gives
                // 59395 and returns 5939.5.
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【容量类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">是否反转（小端：反转之后代表高位）默认反转</param>
        /// <returns></returns>
        public static string GetCapacityType(string hex, bool revByte = true)
        {
            try
            {
                // A one-byte field such as "64" is not changed by the swap, because Substring(2)
                // is empty; it reads as 100 and returns 10.0.
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【SOC类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">是否反转（小端：反转之后代表高位）默认反转</param>
        /// <returns></returns>
        public static string GetSOCType(string hex, bool revByte = true)
        {
            try
            {
                // SOC is also scaled by one tenth, so "E803" swaps to 1000 and returns 100.0;
                // there is no range check, and "FFFF" returns 6553.5.
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float ret = (Convert.ToInt32(hex, 16)) / 10.0f;
                return ret.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        ///  //充电调度结束ACK类型
        /// «充电终止确认回复»
        //——若BYTE1为AAH，则确认成功；
        //——若BYTE1为FFH，则确认失败
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheACKType(string hex)
        {
            try
            {
                // Only AA and FF are recognised; the match is exact and case-sensitive, so any
                // other byte returns an empty string rather than a failure label.
                if (hex == "AA")
                {
                    return "确认成功";
                }
                else if (hex == "FF")
                {
                    return "确认失败";
                }

                return "";
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 获取【是否支持立即充电类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSupportChargerType(string hex)
        {
            try
            {
                // Three codes are listed, 00, AA and FF; every other value returns an empty
                // string.
                if (hex == "00")
                {
                    return "不支持立即充电";
                }
                else if (hex == "AA")
                {
                    return "支持立即充电";
                }
                else if (hex == "FF")
                {
                    return "确认成功";
                }

                return "";
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【累计计时器（充电桩GUN2大功率充电模块）类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime2Type(string hex)
        {
            try
            {
                // Spaces are stripped so a spaced multi-byte dump parses as one number.
                hex = hex.Replace(" ", "");
                // The spaceless text goes through ExtFun.HexToInt and is returned as plain decimal
                // text with no scaling, unlike the voltage family; a null argument already fails
                // at Replace and returns "0.0".
                int ret = ExtFun.HexToInt(hex);
                return ret.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取累计计时器（充电桩GUN1小功率充电模块）类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime1Type(string hex)
        {
            try
            {
                // This works the same way as GetMTime2Type: spaces are removed before conversion,
                // so "00 01 00" is handled as "000100".
                hex = hex.Replace(" ", "");
                // No byte swap is applied, so ExtFun.HexToInt receives the bytes in the order they
                // appear in the text.
                int ret = ExtFun.HexToInt(hex);
                return ret.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【协商结果】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheNegotype(string hex)
        {
            try
            {
                // AA and FF are the only recognised results; any other byte, such as 00, returns
                // an empty string.
                if (hex == "AA")
                {
                    return "协商成功";
                }
                else if (hex == "FF")
                {
                    return "协商失败";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【检测结果】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCheckType(string hex)
        {
            try
            {
                // Four states, 00 to 03, run from pending to failed. The same codes mean other
                // things in GetCheckType1, where 02 is an abnormal abort, so each field must use
                // its own table.
                if (hex == "00")
                {
                    return "待检测";
                }
                else if (hex == "01")
                {
                    return "检测中";
                }
                else if (hex == "02")
                {
                    return "检测成功";
                }
                else if (hex == "03")
                {
                    return "检测失败";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【泄放结果】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetDischargeType(string hex)
        {
            try
            {
                // Codes 00 to 02 map to pending, in progress and complete; there is no failure
                // code, so 03 returns an empty string.
                if (hex == "00")
                {
                    return "待泄放";
                }
                else if (hex == "01")
                {
                    return "泄放中";
                }
                else if (hex == "02")
                {
                    return "泄放完成";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【输出回路检测结果确认回复ACK】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetACKCheckType(string hex)
        {
            try
            {
                // Only AA is recognised; any other value, FF included, gives an empty string
                // rather than a negative acknowledgement.
                if (hex == "AA")
                {
                    return "确认检测完成";
                }

                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充电机状态】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReadyType(string hex)
        {
            try
            {
                // 00 means not ready and 01 ready; anything else returns an empty string.
                if (hex == "00")
                {
                    return "未就绪";
                }
                else if (hex == "01")
                {
                    return "就绪";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充电机28供电模式】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyModeType(string hex)
        {
            try
            {
                // 01 is constant current and 02 constant voltage; 00 is not listed and returns an
                // empty string, as in GetChargeModeType, which uses the same table.
                if (hex == "01")
                {
                    return "恒流";
                }
                else if (hex == "02")
                {
                    return "恒压";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【原因类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReasonType(string hex)
        {
            try
            {
                // Codes 01, 02 and FF are recognised; codes 03 to FE return an empty string
                // instead of falling into the "other" label, which needs FF exactly.
                if (hex == "01")
                {
                    return "电网原因";
                }
                else if (hex == "02")
                {
                    return "充电机原因";
                }
                else if (hex == "FF")
                {
                    return "其它";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【充电机停止充电】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyEndType(string hex)
        {
            try
            {
                // Only AA produces the end-of-supply label; 00 and all other values return an
                // empty string.
                if (hex == "AA")
                {
                    return "结束供电";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【车辆充电模式】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetChargeModeType(string hex)
        {
            try
            {
                // This is the same two-entry table as GetPowerSupplyModeType, kept as a separate
                // method so the two fields can diverge.
                if (hex == "01")
                {
                    return "恒流";
                }
                else if (hex == "02")
                {
                    return "恒压";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【充放电方向】类型
        //00H：车辆 BMS 发起的充电过程（默认方式）
        //01H：车辆 BMS 发起的放电过程
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerDirection(string hex)
        {
            try
            {
                // 00 is vehicle charging and 01 vehicle discharging; codes above 01 are not
                // treated as charging by default but return an empty string.
                if (hex == "00")
                {
                    return "车辆充电";
                }
                else if (hex == "01")
                {
                    return "车辆放电";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【车辆停止充电原因】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetEVReasonType(string hex)
        {
            try
            {
                // 01, 02 and FF map to labels; as in GetReasonType, only FF exactly gives "other",
                // and any other unknown code gives an empty string.
                if (hex == "01")
                {
                    return "电量不足";
                }
                else if (hex == "02")
                {
                    return "达到设置输出值";
                }
                else if (hex == "FF")
                {
                    return "其它";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【是否允许类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEnableType(string hex)
        {
            try
            {
                // 00 is not allowed and 01 allowed; other nonzero values are not treated as true
                // and return an empty string.
                if (hex == "00")
                {
                    return "不允许";
                }
                else if (hex == "01")
                {
                    return "允许";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// 获取【检测结论】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCheckType1(string hex)
        {
            try
            {
                // Six codes are listed, 00 to 04 plus FF for "not tested this time"; codes 05 to
                // FE return an empty string.
                if (hex == "00")
                {
                    return "待检测";
                }
                else if (hex == "01")
                {
                    return "检测中";
                }
                else if (hex == "02")
                {
                    return "异常中止";
                }
                else if (hex == "03")
                {
                    return "检测通过";
                }
                else if (hex == "04")
                {
                    return "检测失败";
                }
                else if (hex == "FF")
                {
                    return "本次不检测";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【CAN消息收发类型】
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCANType(string hex)
        {
            try
            {
                // Three transport types, 00 to 02, are listed, and each label is returned
                // verbatim, e.g. "01" gives "CAN FD"; any other code returns an empty string.
                if (hex == "00") {
                    return "CAN2.0";
                }else if (hex == "01") {
                    return "CAN FD";
                }else if (hex == "02") {
                    return "CANXL";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// This maps a negotiation result byte: 00 means keep negotiating, 01 success and 02
        /// failure. Success is 01 here while GetScheNegotype uses AA, so the two tables are not
        /// interchangeable.
        /// </summary>
        internal static string GetVersionResultType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "继续协商";
                }else if (hex == "01") {
                    return "协商成功";
                }else if (hex == "02") {
                    return "协商失败";
                }

                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【协议版本类型】
        /// </summary>
        /// <param name="hexBYTE1"></param>
        /// <param name="hexBYTE2"></param>
        /// <param name="hexBYTE3"></param>
        /// <returns></returns>
        internal static string GetProtocolVersionType(string hexBYTE1, string hexBYTE2, string hexBYTE3)
        {
            try
            {
                // Each byte is parsed as base 16 and written as decimal, e.g. "01","02","0A" gives
                // major 1, minor 2, temporary 10 in that order; if any byte fails to parse, the
                // partial text is dropped and "0.0" is returned.
                StringBuilder sb = new StringBuilder();
                sb.Append("主版本号:").Append(Convert.ToInt32(hexBYTE1, 16)).Append(",");
                sb.Append("次版本号:").Append(Convert.ToInt32(hexBYTE2, 16)).Append(",");
                sb.Append("临时版本号:").Append(Convert.ToInt32(hexBYTE3, 16));
                return sb.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Both arguments are copied into the text without parsing, so the values appear exactly as
        /// given, e.g. "02","01" gives "FC:02,FDC:01"; a null argument adds nothing after its
        /// label.
        /// </summary>
        internal static string GetPhaseType(string hexByte1, string hexByte2)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("FC:").Append(hexByte1).Append(",");
                sb.Append("FDC:").Append(hexByte2);
                return sb.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Here 00 is a failed confirmation and 01 a successful one, unlike GetScheACKType, which
        /// uses FF and AA for the same labels.
        /// </summary>
        internal static string GetPhaseACKType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "确认失败";
                }else if (hex == "01") {
                    return "确认成功";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 00 means no reconnect request and AA a request; other values give an empty string.
        /// </summary>
        internal static string GetRepeatType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "不请求重连充电";
                }else if (hex == "AA") {
                    return "请求重连充电";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 00 maps to open and AA to closed; any other value, such as FF, returns an empty string
        /// rather than a guessed state.
        /// </summary>
        internal static string GetContactStatusType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "打开";
                }else if (hex == "AA") {
                    return "闭合";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 00 is unlocked and AA locked; other values return an empty string.
        /// </summary>
        internal static string GetLatchingStatusType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "未锁止";
                }else if (hex == "AA") {
                    return "锁止";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Only AA gives the wake-up label and 00 is labelled invalid; every other value returns an
        /// empty string.
        /// </summary>
        internal static string GetWekeupType(string hex)
        {
            try
            {
                if (hex == "00") {
                    return "无效";
                }else if (hex == "AA") {
                    return "唤醒";
                }
                return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Decodes a stop record from three bytes. The type picks a group, the first reason picks a
        /// stage or cause within it, and the second reason picks a detail. Each level is looked up
        /// only under the branch above it, and an unlisted code leaves its slot empty rather than
        /// failing.
        /// </summary>
        internal static string GetEndCodeAndReasionType_Secc(string hexType, string hexR1, string hexR2)
        {
            try
            {
                // The three slots start empty and stay empty when no branch matches, so the final
                // format always produces a sentence, even for wholly unknown input.
                string sbType = "";
                string sbR1 = "";
                string sbR2 = "";

                // Type 01 covers normal stops, fault stops and stops started by the vehicle, told
                // apart by the first reason byte.
                if (hexType == "01")//中止充电
                {
                    sbType = "中止充电";
                    if (hexR1 == "01") //正常中止
                    {
                        sbR1 = "正常中止";
                        // Detail codes 01 and 03 both produce the normal-end label, so the
                        // returned text alone cannot tell them apart.
                        if (hexR2 == "01") //充电桩充电完成停止
                        {
                            sbR2 = "正常结束";
                        }
                        else if (hexR2 == "02")//人工中止
                        {
                            sbR2 = "人工中止";
                        }
                        else if (hexR2 == "03")//充电机剩余电量降至20%时终止充电
                        {
                            sbR2 = "正常结束";
                        }
                    }
                    else if (hexR1 == "02")//故障中止
                    {
                        sbR1 = "故障中止";
                        // Fault details 01 to 05 plus FE and FF are listed; 06 to FD leave the
                        // detail slot empty.
                        if (hexR2 == "01")
                        {
                            sbR2 = "充电机急停开关按下";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "充电机漏电";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "车辆接口断开连接";
                        }
                        else if (hexR2 == "04")
                        {
                            sbR2 = "检测点1电压异常";
                        }
                        else if (hexR2 == "05")
                        {
                            sbR2 = "车辆插头电子锁异常解锁";
                        }
                        else if (hexR2 == "FE")
                        {
                            sbR2 = "其它故障停机";
                        }
                        else if (hexR2 == "FF")
                        {
                            sbR2 = "紧急停机";
                        }
                    }
                    else if (hexR1 == "03")//车辆主动中止
                    {
                        sbR1 = "车辆主动中止";

                        if (hexR2 == "01")
                        {
                            sbR2 = "车辆断开S2";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "因车辆发送中止报文中止";
                        }
                    }
                }
                // The type checks are separate if statements rather than an else-if chain, but
                // each tests a different code, so at most one block runs per call.
                if (hexType == "02")//交互超时
                {
                    sbType = "交互超时";
                    // For stages 01 to 04 only detail 00 is named; any other detail leaves the
                    // detail slot empty.
                    if (hexR1 == "01")
                    {
                        sbR1 = "功能协商超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "02")
                    {
                        sbR1 = "参数配置超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "03")
                    {
                        sbR1 = "鉴权超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "04")
                    {
                        sbR1 = "预约超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "05")
                    {
                        sbR1 = "输出回路检测超时";
                        // From stage 05 on, detail 00 is a stage timeout and any other value, even
                        // an undefined one, counts as a message timeout; e.g. "02","05","03" gives
                        // the output-circuit-check stage with the message-timeout detail.
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "06")
                    {
                        sbR1 = "供电模式超时";

                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "07")
                    {
                        sbR1 = "预充及能量传输超时";

                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "08")
                    {
                        sbR1 = "充电结束超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                }
                // Type 03 lists one failure cause per stage, 01 to 07; stages 01 to 04 name only
                // detail 01.
                if (hexType == "03")//执行失败
                {
                    sbType = "执行失败";
                    if (hexR1 == "01")
                    {
                        sbR1 = "功能协商执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "功能协商不成功";
                        }
                    }
                    else if (hexR1 == "02")
                    {
                        sbR1 = "参数配置失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "充电参数不匹配";
                        }
                    }
                    else if (hexR1 == "03")
                    {
                        sbR1 = "鉴权执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "鉴权失败";
                        }
                    }
                    else if (hexR1 == "04")
                    {
                        sbR1 = "预约执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "预约不允许";
                        }
                    }
                    else if (hexR1 == "05")
                    {
                        sbR1 = "输出回路检测失败";
                        // Output-circuit-check failures use details 01 to 05, one per check step;
                        // other details leave the slot empty.
                        if (hexR2 == "01")
                        {
                            sbR2 = "充电口电压检测失败";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "粘连检测失败";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "短路检测失败";
                        }
                        else if (hexR2 == "04")
                        {
                            sbR2 = "绝缘检测失败";
                        }
                        else if (hexR2 == "05")
                        {
                            sbR2 = "泄放失败";
                        }
                    }
                    else if (hexR1 == "06")
                    {
                        sbR1 = "供电模式执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "供电电压不匹配";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "供电电流异常";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "车辆逻辑错误";
                        }
                    }
                    else if (hexR1 == "07")
                    {
                        sbR1 = "预充及能量传输失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "预充电压不匹配";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "电压不匹配";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "电流异常";
                        }
                        else if (hexR2 == "04")
                        {
                            sbR2 = "充电连接器过温";
                        }
                        else if (hexR2 == "05")
                        {
                            sbR2 = "车辆逻辑错误";
                        }
                        else if (hexR2 == "FE")
                        {
                            sbR2 = "其它故障停机";
                        }
                        else if (hexR2 == "FF")
                        {
                            sbR2 = "紧急停机";
                        }
                    }
                }
                // Type FF sets only the type label; both reason slots stay empty even if the
                // reason bytes carry values.
                if (hexType == "FF")//其它
                {
                    sbType = "其它";
                }

                // Example: type "FF" with any reasons gives "中止类型：其它,中止原因：--"; the labels use
                // full-width colons, and a double hyphen separates the two reason slots.
                return string.Format("中止类型：{0},中止原因：{1}--{2}", sbType, sbR1, sbR2);
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 获取【累计计时器（充电机充电模块）】类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetMTime3Type(string hex)
        {
            try
            {
                // Same space-stripping as the other cumulative timers.
                hex = hex.Replace(" ", "");
                // As with the other timers, the text goes to ExtFun.HexToInt without a byte swap
                // and is returned unscaled as decimal.
                int ret = ExtFun.HexToInt(hex);
                return ret.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// This has the same three-level layout and output format as GetEndCodeAndReasionType_Secc,
        /// but several tables differ, so the same bytes can give different text; e.g.
        /// "01","02","01" gives 绝缘故障 here but 充电机急停开关按下 there.
        /// </summary>
        internal static string GetEndCodeAndReasionType_Evcc(string hexType, string hexR1, string hexR2)
        {
            try
            {
                string sbType = "";
                string sbR1 = "";
                string sbR2 = "";

                if (hexType == "01")//中止充电
                {
                    sbType = "中止充电";
                    if (hexR1 == "01") //正常中止
                    {
                        sbR1 = "正常中止";
                        if (hexR2 == "01") //充电桩充电完成停止
                        {
                            sbR2 = "正常结束";
                        }
                        else if (hexR2 == "02")//人工中止
                        {
                            sbR2 = "人工中止";
                        }
                        else if (hexR2 == "03")//充电机剩余电量降至20%时终止充电
                        {
                            sbR2 = "正常结束";
                        }
                    }
                    else if (hexR1 == "02")//车辆充电故障中止
                    {
                        // Under reason 02 the details cover insulation, interface disconnection,
                        // PE pin breakage and detection points 2 and 3, which differ from the
                        // fault set listed in _Secc.
                        sbR1 = "车辆充电故障中止";
                        if (hexR2 == "01")
                        {
                            sbR2 = "绝缘故障";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "车辆接口断开连接";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "车辆接口PE断针";
                        }
                        else if (hexR2 == "04")
                        {
                            sbR2 = "检测点2电压异常";
                        }
                        else if (hexR2 == "05")
                        {
                            sbR2 = "检测点3电压异常";
                        }
                        else if (hexR2 == "FE")
                        {
                            sbR2 = "其它故障停机";
                        }
                        else if (hexR2 == "FF")
                        {
                            sbR2 = "紧急停机";
                        }
                    }
                    else if (hexR1 == "03")//充电机主动中止
                    {
                        // Reason 03 here names stops started by the charger, in the slot where
                        // _Secc names stops started by the vehicle; both have details 01 and 02.
                        sbR1 = "充电机主动中止";
                        if (hexR2 == "01")
                        {
                            sbR2 = "充电机断开S1";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "因充电机发送中止报文中止";
                        }
                    }
                }

                // The type 02 timeout table matches _Secc entry for entry, including the rule that
                // stages 05 to 08 report any nonzero detail as a message timeout.
                if (hexType == "02")//交互超时
                {
                    sbType = "交互超时";
                    if (hexR1 == "01")
                    {
                        sbR1 = "功能协商超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "02")
                    {
                        sbR1 = "参数配置超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "03")
                    {
                        sbR1 = "鉴权超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "04")
                    {
                        sbR1 = "预约超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                    }
                    else if (hexR1 == "05")
                    {
                        sbR1 = "输出回路检测超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "06")
                    {
                        sbR1 = "供电模式超时";

                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "07")
                    {
                        sbR1 = "预充及能量传输超时";

                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                    else if (hexR1 == "08")
                    {
                        sbR1 = "充电结束超时";
                        if (hexR2 == "00")
                        {
                            sbR2 = "阶段超时";
                        }
                        else
                        {
                            sbR2 = "阶段报文超时";
                        }
                    }
                }

                if (hexType == "03")//执行失败
                {
                    // The type 03 label differs from the one in _Secc, so identical bytes produce
                    // a different first field in the sentence.
                    sbType = "功能模块执行失败";
                    if (hexR1 == "01")
                    {
                        sbR1 = "功能协商执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "功能协商不成功";
                        }
                    }
                    else if (hexR1 == "02")
                    {
                        sbR1 = "参数配置失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "充电参数不匹配";
                        }
                    }
                    else if (hexR1 == "03")
                    {
                        sbR1 = "鉴权执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "鉴权失败";
                        }
                    }
                    else if (hexR1 == "04")
                    {
                        sbR1 = "预约执行失败";
                        if (hexR2 == "01")
                        {
                            sbR2 = "预约不允许";
                        }
                    }
                    else if (hexR1 == "05")
                    {
                        sbR1 = "输出回路检测失败";
                        // For output-circuit-check failures only detail FF is named, with a
                        // reserved label; details 01 to 05, which _Secc names, leave the slot
                        // empty here.
                        if (hexR2 == "FF")
                        {
                            sbR2 = "预留";
                        }
                    }
                    else if (hexR1 == "06")
                    {
                        sbR1 = "供电模式执行失败";
                        // Stage 06 details differ from _Secc: 02 here is a module switching
                        // failure and 03 the current fault, so detail codes are not shared between
                        // the two decoders.
                        if (hexR2 == "01")
                        {
                            sbR2 = "供电电压不匹配";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "供电模块投切失败";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "供电电流异常";
                        }
                    }
                    else if (hexR1 == "07")
                    {
                        sbR1 = "预充及能量传输失败";
                        // Stage 07 details 01 to 04 differ from those in _Secc, while FE and FF
                        // keep the same labels in both.
                        if (hexR2 == "01")
                        {
                            sbR2 = "电压异常";
                        }
                        else if (hexR2 == "02")
                        {
                            sbR2 = "电流过大";
                        }
                        else if (hexR2 == "03")
                        {
                            sbR2 = "车辆插座过温故障";
                        }
                        else if (hexR2 == "04")
                        {
                            sbR2 = "无法结束";
                        }
                        else if (hexR2 == "FE")
                        {
                            sbR2 = "其它故障停机";
                        }
                        else if (hexR2 == "FF")
                        {
                            sbR2 = "紧急停机";
                        }
                    }
                }
                // As in _Secc, type FF ignores both reason bytes and leaves their slots empty.
                if (hexType == "FF")//其它
                {
                    sbType = "其它";
                }

                // The format string is the same as in _Secc, so callers can split both results the
                // same way on the full-width colons and the double hyphen.
                return string.Format("中止类型：{0},中止原因：{1}--{2}", sbType, sbR1, sbR2);
            }
            catch
            {
                return "0.0";
            }
        }
        #endregion
    }
}
