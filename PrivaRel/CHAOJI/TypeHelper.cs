/*
 * Converts hex-text fields of decoded protocol messages into display strings. Numeric fields are
 * parsed in base 16, optionally with their two bytes swapped, then scaled by 0.1 and printed with
 * one decimal. Coded fields are matched against fixed two-character uppercase hex codes and mapped
 * to Chinese labels. ASCII fields are rebuilt one character per hex byte. All methods are static
 * and keep no state, so call order never matters. Most of them catch every exception and return
 * "0.0", which is the same text a raw zero produces. Lookups return an empty string or an undefine
 * marker for codes they do not list.
 */
using System;
using System.Linq;
using System.Text;

namespace PrivaRel.CHAOJI
{
    public class TypeHelper
    {
        #region 通用

        /// <summary>
        /// Decodes a field sent low byte first. With revByte true, the leading two hex characters
        /// move to the end before parsing, so "E803" becomes "03E8" = 1000, which the 0.1 scaling
        /// prints as "100.0". With revByte false the text is parsed as given.
        /// </summary>
        public static string GetVoltageType(string hex,bool revByte = true)
        {
            try
            {
                if (revByte == true)
                {
                    // Only the first two characters move, so this is a true byte swap only for
                    // four-character input; "E803" splits into "E8" and "03". A string of exactly
                    // two characters comes back unchanged. A one-character string makes Substring
                    // throw, which ends in the catch.
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // Dividing by 10f gives one implied decimal place. "F1" formats with the current
                // culture, so the decimal separator follows the thread's culture settings.
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                // Any failure, such as non-hex text or a string too short for Substring, yields
                // "0.0", the same text a raw zero produces.
                return "0.0";
            }
        }

        /// <summary>
        /// Uses the same steps as GetVoltageType: optional byte swap, base-16 parse, division by
        /// 10, one decimal. For example, "6400" is swapped to "0064" = 100 and prints "10.0".
        /// </summary>
        public static string GetCurrentType(string hex, bool revByte = true)
        {
            try
            {
                if (revByte == true)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 功率_2字节_字节顺序反转_1bit_0.1kW
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerType(string hex, bool revByte = true)
        {
            try
            {
                // The swap happens only when revByte is true, which is the default. With false,
                // "0190" parses directly to 400 and prints "40.0".
                if (revByte == true)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Unlike the other scaled readers, this method has no byte-swap option. The hex is read
        /// most significant digit first, so "1234" is 4660 and prints "466.0".
        /// </summary>
        public static string GetPowerProType(string hex)
        {
            try
            {
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 容量_容量(ws)_2字节_字节顺序反转_1bit_0.1kWh
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCapacityType(string hex, bool revByte = true)
        {
            try
            {
                if (revByte == true)
                {
                    // With the default swap, "1027" becomes "2710" = 10000, which prints "1000.0".
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// SOC
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSOCType(string hex, bool revByte = true)
        {
            try
            {
                if (revByte == true)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // The SOC uses the same 0.1 scaling, so "E803", swapped to 1000, prints "100.0".
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// AA：确认成功
        /// FF：确认失败
        /// 
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheACKType(string hex)
        {
            try
            {
                // This comparison and those in the other code lookups are exact, case-sensitive
                // string matches. The caller must pass two uppercase hex characters with no spaces
                // or prefix; "aa" or "0xAA" falls through to the empty string.
                if (hex == "AA")
                {
                    return "确认成功";
                }
                else if (hex == "FF")
                {
                    return "确认失败";
                }
                else
                {
                    // A null argument also reaches this branch, because == against a literal is
                    // false for null.
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：不支持立即充电
        /// AA：支持立即充电
        /// 
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSupportChargerType(string hex)
        {
            try
            {
                // Recognises 00, AA and FF; any other code returns an empty string.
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
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：不进行立即充电；
        /// AA：进行立即充电；
        /// FF：确认成功时发送。
        /// 
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSupportChargerType2(string hex)
        {
            // Uses the same three codes as GetSupportChargerType but returns different labels, so
            // the two are not interchangeable.
            try
            {
                if (hex == "00")
                {
                    return "不进行立即充电";
                }
                else if (hex == "AA")
                {
                    return "进行立即充电";
                }
                else if (hex == "FF")
                {
                    return "确认成功时发送";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 秒_2字节
        /// 两个字节拼接起来
        /// </summary>
        /// <param name="hex1"></param>
        /// <param name="hex2"></param>
        /// <returns></returns>
        public static string GetMTimeType(string hex1,string hex2)
        {
            try
            {
                // The two byte strings are joined in the order given, so hex1 forms the leading
                // digits: "01" and "2C" become "012C". Spaces anywhere are removed before the
                // conversion.
                var tmpHex = (hex1 + hex2).Replace(" ", "");
                var result = ExtFun.HexToInt(tmpHex);
                // The integer from ExtFun.HexToInt is returned as decimal text, with no scaling or
                // byte swap.
                return result.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 秒_2字节
        /// 两个字节拼接起来
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime2Type(string hex)
        {
            try
            {
                // Stripping spaces lets a multi-byte field written with separators, such as "01
                // 2C", reach HexToInt as one token. Unlike GetMTimeType, the caller passes the
                // bytes already joined.
                hex = hex.Replace(" ", "");
                var result = ExtFun.HexToInt(hex);
                return result.ToString();
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 分钟-byte1 
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime1Type(string hex)
        {
            try
            {
                // The steps are identical to GetMTime2Type; only the summary differs.
                hex = hex.Replace(" ", "");
                var result = ExtFun.HexToInt(hex);
                return result.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// AA：协商成功
        /// FF：协商失败
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheNegotype(string hex)
        {
            try
            {
                // AA and FF map to success and failure labels; any other text, including
                // lowercase, returns an empty string.
                if (hex == "AA")
                {
                    return "协商成功";
                }
                else if (hex == "FF")
                {
                    return "协商失败";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 检测状态_1字节
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCheckType(string hex)
        {
            try
            {
                // Only 00, 01 and 02 are recognised. GetCheckType1 handles a longer code list.
                if (hex == "00")
                {
                    return "未检测";
                }
                else if (hex == "01")
                {
                    return "检测中";
                }
                else if (hex == "02")
                {
                    return "检测结束";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 泄放
        /// 充电机泄放状态
        /// 00：待泄放；01：泄放中；02：泄放完成
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetDischargeType(string hex)
        {
            try
            {
                // Maps the three discharge states listed in the summary; any other code gives an
                // empty string.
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
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 允许检测标志_1字节
        /// 车辆已检测到充电机连接信号后检测充电机状态
        /// CCS1=0V检测
        /// CCS2=直流供电回路规定的电流≤5A的状态检测
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetACKCheckType(string hex)
        {
            try
            {
                // Only AA has a label; 00 and every other value return an empty string.
                if (hex == "AA")
                {
                    return "确认检测完成";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机就绪状态_1字节
        /// 00：未就绪；
        /// 01：就绪。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReadyType(string hex)
        {
            try
            {
                // 00 and 01 are the only recognised codes.
                if (hex == "00")
                {
                    return "未就绪";
                }
                else if (hex == "01")
                {
                    return "就绪";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 充电模式_1字节
        /// 01：恒流
        /// 02：恒压
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyModeType(string hex)
        {
            try
            {
                // Gives the same mapping as GetChargeModeType: 01 and 02 produce the same two
                // labels.
                if (hex == "01")
                {
                    return "恒流";
                }
                else if (hex == "02")
                {
                    return "恒压";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 停止类型
        /// 1字节
        /// 01：电网原因
        /// 02：充电机原因
        /// FF：其它
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReasonType(string hex)
        {
            try
            {
                // FF maps to a catch-all label, while codes 03 to FE return an empty string.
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
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 供电结束_1字节
        /// AA：结束供电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyEndType(string hex)
        {
            try
            {
                // Only AA has a label; everything else is empty.
                if (hex == "AA")
                {
                    return "结束供电";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 供电模式：1字节
        /// 01：恒流；
        /// 02：恒压。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetChargeModeType(string hex)
        {
            try
            {
                if (hex == "01")
                {
                    return "恒流";
                }
                else if (hex == "02")
                {
                    return "恒压";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }



        /// <summary>
        /// 充放电标志_1字节
        /// 00：车辆充电；
        /// 01：车辆放电。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerDirection(string hex)
        {
            try
            {
                // 00 and 01 select the direction; any other value returns an empty string.
                if (hex == "00")
                {
                    return "车辆充电";
                }
                else if (hex == "01")
                {
                    return "车辆放电";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 停止类型
        /// 1字节
        /// 01：电量不足；
        /// 02：达到设置输出值；
        /// FF：其它。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetEVReasonType(string hex)
        {
            try
            {
                // Shares the 01, 02 and FF codes with GetReasonType but returns different labels,
                // so the two methods are not interchangeable.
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
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：不允许
        /// 01：允许
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEnableType(string hex)
        {
            try
            {
                // 00 and 01 are the only recognised codes.
                if (hex == "00")
                {
                    return "不允许";
                }
                else if (hex == "01")
                {
                    return "允许";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 检测状态
        /// 00：待检测；
        /// 01：检测中；
        /// 02：异常终止；
        /// 03：检测通过；
        /// 04：检测失败；
        /// FF:本次不检测。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCheckType1(string hex)
        {
            try
            {
                // Recognises six codes, 00 to 04 and FF; 05 to FE return an empty string.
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
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 00：CAN2.0；
        /// 01：CAN FD；
        /// 02：CANXL
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCANType(string hex)
        {
            try
            {
                // Recognises 00, 01 and 02; any other code returns an empty string.
                if (hex == "00")
                {
                    return "CAN2.0";
                }
                else if (hex == "01")
                {
                    return "CAN FD";
                }
                else if (hex == "02")
                {
                    return "CANXL";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 版本协商结果_1字节
        /// 00：继续协商；
        /// 01：协商成功；
        /// 02：协商失败。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVersionResultType(string hex)
        {
            try
            {
                // Recognises 00, 01 and 02, so 01 here means success, while GetScheNegotype uses
                // AA for success.
                if (hex == "00")
                {
                    return "继续协商";
                }
                else if (hex == "01")
                {
                    return "协商成功";
                }
                else if (hex == "02")
                {
                    return "协商失败";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 供电设备协议版本_3字节
        /// BYTE1：主版本号（0~255）；
        /// BYTE2：次版本号（0~255）；
        /// BYTE3：临时版本号（0~255）
        /// </summary>
        /// <returns></returns>
        internal static string GetProtocolVersionType(string hexBYTE1, string hexBYTE2, string hexBYTE3)
        {
            try
            {
                var strVersion = new StringBuilder();
                // Each byte string is parsed in base 16 on its own and printed in decimal, so
                // "01", "0A", "00" give "主版本号:1,次版本号:10,临时版本号:0".
                strVersion.Append("主版本号:").Append(Convert.ToInt32(hexBYTE1, 16)).Append(",");
                strVersion.Append("次版本号:").Append(Convert.ToInt32(hexBYTE2, 16)).Append(",");
                strVersion.Append("临时版本号:").Append(Convert.ToInt32(hexBYTE3, 16));
                return strVersion.ToString();
            }
            catch
            {
                // If any of the three bytes fails to parse, the whole result is "0.0" rather than
                // a partial version string.
                return "0.0";
            }
        }

        /// <summary>
        /// 相数_1字节
        /// 充放电机相数取值为1或者3
        /// </summary>
        /// <returns></returns>
        internal static string GetPhaseType(string hexByte1, string hexByte2)
        {
            try
            {
                // The inputs are not parsed or checked. They are copied into the text as given
                // under the labels FC and FDC, so "01" and "03" give "FC:01,FDC:03".
                var strPhase = new StringBuilder();
                strPhase.Append("FC:").Append(hexByte1).Append(",");
                strPhase.Append("FDC:").Append(hexByte2);
                return strPhase.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：确认失败
        /// 01：确认成功
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPhaseACKType(string hex)
        {
            try
            {
                // Here 01 means success and 00 failure, unlike GetScheACKType, which uses AA and
                // FF.
                if (hex == "00")
                {
                    return "确认失败";
                }
                else if (hex == "01")
                {
                    return "确认成功";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：不请求重连充电
        /// AA：请求重连充电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetRepeatType(string hex)
        {
            try
            {
                // Only 00 and AA are recognised; any other value returns an empty string.
                if (hex == "00")
                {
                    return "不请求重连充电";
                }
                else if (hex == "AA")
                {
                    return "请求重连充电";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 接触器状态
        /// 00：打开
        /// AA：闭合
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetContactStatusType(string hex)
        {
            try
            {
                // 00 and AA give the two contactor states; any other value returns an empty
                // string.
                if (hex == "00")
                {
                    return "打开";
                }
                else if (hex == "AA")
                {
                    return "闭合";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：未锁止； 
        /// AA：锁止。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetLatchingStatusType(string hex)
        {
            try
            {
                // 00 and AA give the two lock states; any other value returns an empty string.
                if (hex == "00")
                {
                    return "未锁止";
                }
                else if (hex == "AA")
                {
                    return "锁止";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 1字节
        /// 00：无效；
        /// AA：唤醒。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetWekeupType(string hex)
        {
            try
            {
                // 00 and AA are the only recognised codes.
                if (hex == "00")
                {
                    return "无效";
                }
                else if (hex == "AA")
                {
                    return "唤醒";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        #endregion

        #region 中止报文
        /// <summary>
        /// 中止代码
        /// 1字节
        /// 01：停机；
        /// 02：功能模块通信超时；
        /// 03：执行失败；
        /// 04：其它。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEndCodeType_Secc(string hex)
        {
            // Unlike the try-based lookups, this switch has no exception handler. A null hex
            // matches no case and lands in default.
            switch (hex)
            {
                case "01":
                    return "停机";
                case "02":
                    return "功能模块通信超时";
                case "03":
                    return "执行失败";
                case "04":
                    return "其它";
                default:
                    // Unknown end codes return "undefine", not an empty string.
                    return "undefine";
            }
        }

        /// <summary>
        /// 中止t_6c原因代码解析(Secc)
        /// </summary>
        /// <param name="enCodeType"></param>
        /// <param name="endReasonType"></param>
        /// <returns></returns>
        internal static string GetEndReasonType_Secc(string enCodeType, string endReasonType)
        {
            // A reason code only has meaning together with the end code. The outer switch picks
            // the code family and the inner chain maps the reason within it, so ("02","03") and
            // ("03","03") give different labels.
            switch (enCodeType)
            {
                case "01":
                    if (endReasonType == "01") { return "充电机正常停机"; }
                    else if (endReasonType == "02") { return "充电机（除通信超时以外的）故障停机"; }
                    else if (endReasonType == "03") { return "充电机紧急停机"; }
                    else { return "endReasonType-undefine"; }
                // Reasons 01 to 09 under code 02 label the same nine stages, in the same order, as
                // FC codes 10 to 90 in GetFCType.
                case "02":
                    if (endReasonType == "01") { return "功能协商超时"; }
                    else if (endReasonType == "02") { return "参数配置超时"; }
                    else if (endReasonType == "03") { return "鉴权超时"; }
                    else if (endReasonType == "04") { return "预约超时"; }
                    else if (endReasonType == "05") { return "系统自检超时"; }
                    else if (endReasonType == "06") { return "供电模式超时"; }
                    else if (endReasonType == "07") { return "预充超时"; }
                    else if (endReasonType == "08") { return "服务统计超时"; }
                    else if (endReasonType == "09") { return "服务空闲超时"; }
                    else { return "endReasonType-undefine"; }
                // Code 03 accepts reasons 01 to 0A, one more than code 02. The A in 0A must be
                // uppercase to match.
                case "03":
                    if (endReasonType == "01") { return "功能协商失败"; }
                    else if (endReasonType == "02") { return "参数不匹配"; }
                    else if (endReasonType == "03") { return "鉴权执行失败"; }
                    else if (endReasonType == "04") { return "预约执行失败"; }
                    else if (endReasonType == "05") { return "系统自检失败，如电子锁锁止异常等"; }
                    else if (endReasonType == "06") { return "供电模式执行失败"; }
                    else if (endReasonType == "07") { return "预充失败，如车辆逻辑错误"; }
                    else if (endReasonType == "08") { return "服务统计执行失败"; }
                    else if (endReasonType == "09") { return "服务空闲执行失败"; }
                    else if (endReasonType == "0A") { return "阶段确认失败"; }
                    else { return "endReasonType-undefine"; }
                // Code 04 ignores endReasonType and returns the same label for every reason.
                case "04":
                    return "预留";
                default:
                    // Two separate markers, "enCodeType-undefine" here and
                    // "endReasonType-undefine" in the inner chains, show which input was not
                    // recognised.
                    return "enCodeType-undefine";
            }
        }

        /// <summary>
        /// 中止代码
        /// 1字节
        /// 01：中止充电；
        /// 02：功能模块通信超时；
        /// 03：执行失败；
        /// 04：其它。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEndCodeType_Evcc(string hex)
        {
            // Uses the same codes as GetEndCodeType_Secc; only the label for 01 differs.
            switch (hex)
            {
                case "01":
                    return "中止充电";
                case "02":
                    return "功能模块通信超时";
                case "03":
                    return "执行失败";
                case "04":
                    return "其它";
                default:
                    return "undefine";
            }
        }


        /// <summary>
        /// 中止t_6c原因代码解析
        /// </summary>
        /// <param name="enCodeType"></param>
        /// <param name="endReasonType"></param>
        /// <returns></returns>
        internal static string GetEndReasonType_Evcc(string enCodeType, string endReasonType)
        {
            // Mirrors GetEndReasonType_Secc. Codes 02, 03 and 04 give identical labels; only the
            // three reasons under code 01 differ.
            switch (enCodeType)
            {
                case "01":
                    if (endReasonType == "01") { return "车辆正常停机"; }
                    else if (endReasonType == "02") { return "车辆（除通信超时以外的）故障停机"; }
                    else if (endReasonType == "03") { return "车辆紧急停机"; }
                    else { return "endReasonType-undefine"; }
                case "02":
                    if (endReasonType == "01") { return "功能协商超时"; }
                    else if (endReasonType == "02") { return "参数配置超时"; }
                    else if (endReasonType == "03") { return "鉴权超时"; }
                    else if (endReasonType == "04") { return "预约超时"; }
                    else if (endReasonType == "05") { return "系统自检超时"; }
                    else if (endReasonType == "06") { return "供电模式超时"; }
                    else if (endReasonType == "07") { return "预充超时"; }
                    else if (endReasonType == "08") { return "服务统计超时"; }
                    else if (endReasonType == "09") { return "服务空闲超时"; }
                    else { return "endReasonType-undefine"; }
                case "03":
                    if (endReasonType == "01") { return "功能协商失败"; }
                    else if (endReasonType == "02") { return "参数不匹配"; }
                    else if (endReasonType == "03") { return "鉴权执行失败"; }
                    else if (endReasonType == "04") { return "预约执行失败"; }
                    else if (endReasonType == "05") { return "系统自检失败，如电子锁锁止异常等"; }
                    else if (endReasonType == "06") { return "供电模式执行失败"; }
                    else if (endReasonType == "07") { return "预充失败，如车辆逻辑错误"; }
                    else if (endReasonType == "08") { return "服务统计执行失败"; }
                    else if (endReasonType == "09") { return "服务空闲执行失败"; }
                    else if (endReasonType == "0A") { return "阶段确认失败"; }
                    else { return "endReasonType-undefine"; }
                case "04":
                    return "预留";
                default:
                    return "enCodeType-undefine";
            }
        }

        /// <summary>
        /// 获取FC代码(十六进制)类型
        /// </summary>
        /// <param name="hexFC"></param>
        /// <returns></returns>
        internal static string GetFCType(string hexFC)
        {
            // Matches the function-code byte as two uppercase hex characters.
            switch (hexFC)
            {
                case "10":
                    return "功能协商";
                case "20":
                    return "参数配置";
                case "30":
                    return "鉴权";
                case "40":
                    return "预约";
                case "50":
                    return "系统自检";
                case "60":
                    return "供电模式";
                case "70":
                    return "预充及能量传输";
                case "80":
                    return "服务统计";
                case "90":
                    return "服务空闲";
                default:
                    // Codes that are not listed come back unchanged, so "A5" returns "A5", and a
                    // null input returns null.
                    return hexFC;
            }
        }
        #endregion

        #region 充电起止时间及统计报文
        /// <summary>
        /// 充电倍率
        /// 1字节
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetChargingRateType(string hex)
        {
            try
            {
                hex = hex.Replace(" ", "");
                // Convert.ToInt16 parses base 16 into a short and 1 is added, so "00" gives "1"
                // and "09" gives "10". Four hex digits of 8000 or more parse as negative shorts,
                // so "FFFF" gives -1 + 1 = "0". More than four digits overflow and end in the
                // catch.
                int result = Convert.ToInt16(hex, 16) + 1;
                return result.ToString();
            }
            catch
            {
                // An overflow or non-hex text gives "0.0".
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆识别码
        /// 17字节
        /// 采用ASCII码
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <param name="byte3"></param>
        /// <param name="byte4"></param>
        /// <param name="byte5"></param>
        /// <param name="byte6"></param>
        /// <param name="byte7"></param>
        /// <param name="byte8"></param>
        /// <param name="byte9"></param>
        /// <param name="byte10"></param>
        /// <param name="byte11"></param>
        /// <param name="byte12"></param>
        /// <param name="byte13"></param>
        /// <param name="byte14"></param>
        /// <param name="byte15"></param>
        /// <param name="byte16"></param>
        /// <param name="byte17"></param>
        /// <returns></returns>
        internal static string GetVINType(string byte1, string byte2, string byte3, string byte4,
                                           string byte5, string byte6, string byte7, string byte8,
                                           string byte9, string byte10, string byte11, string byte12,
                                           string byte13, string byte14, string byte15, string byte16,
                                           string byte17)
        {
            try
            {

                // Each argument must be one byte of hex text. Convert.ToByte with base 16 throws
                // for values above FF or for non-hex text, and a single failure makes the whole
                // result "0.0".
                var tmpByte1 = Convert.ToByte(byte1, 16);
                var tmpByte2 = Convert.ToByte(byte2, 16);
                var tmpByte3 = Convert.ToByte(byte3, 16);
                var tmpByte4 = Convert.ToByte(byte4, 16);
                var tmpByte5 = Convert.ToByte(byte5, 16);
                var tmpByte6 = Convert.ToByte(byte6, 16);
                var tmpByte7 = Convert.ToByte(byte7, 16);
                var tmpByte8 = Convert.ToByte(byte8, 16);
                var tmpByte9 = Convert.ToByte(byte9, 16);
                var tmpByte10 = Convert.ToByte(byte10, 16);
                var tmpByte11 = Convert.ToByte(byte11, 16);
                var tmpByte12 = Convert.ToByte(byte12, 16);
                var tmpByte13 = Convert.ToByte(byte13, 16);
                var tmpByte14 = Convert.ToByte(byte14, 16);
                var tmpByte15 = Convert.ToByte(byte15, 16);
                var tmpByte16 = Convert.ToByte(byte16, 16);
                var tmpByte17 = Convert.ToByte(byte17, 16);

                // Convert.ToChar gives the char with the same code as the byte, so "4C" gives "L".
                // Bytes 80 to FF become characters U+0080 to U+00FF, with no multi-byte decoding.
                var tmp1 = Convert.ToChar(tmpByte1);
                var tmp2 = Convert.ToChar(tmpByte2);
                var tmp3 = Convert.ToChar(tmpByte3);
                var tmp4 = Convert.ToChar(tmpByte4);
                var tmp5 = Convert.ToChar(tmpByte5);
                var tmp6 = Convert.ToChar(tmpByte6);
                var tmp7 = Convert.ToChar(tmpByte7);
                var tmp8 = Convert.ToChar(tmpByte8);
                var tmp9 = Convert.ToChar(tmpByte9);
                var tmp10 = Convert.ToChar(tmpByte10);
                var tmp11 = Convert.ToChar(tmpByte11);
                var tmp12 = Convert.ToChar(tmpByte12);
                var tmp13 = Convert.ToChar(tmpByte13);
                var tmp14 = Convert.ToChar(tmpByte14);
                var tmp15 = Convert.ToChar(tmpByte15);
                var tmp16 = Convert.ToChar(tmpByte16);
                var tmp17 = Convert.ToChar(tmpByte17);

                // Characters are joined in parameter order, so byte1 is the first of the 17
                // characters. A 00 byte stays in the result as a NUL character, because nothing is
                // trimmed.
                return tmp1.ToString() + tmp2.ToString() + tmp3.ToString() + tmp4.ToString() +
                      tmp5.ToString() + tmp6.ToString() + tmp7.ToString() + tmp8.ToString() +
                      tmp9.ToString() + tmp10.ToString() + tmp11.ToString() + tmp12.ToString() +
                      tmp13.ToString() + tmp14.ToString() + tmp15.ToString() + tmp16.ToString() +
                      tmp17.ToString();

            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆生产厂商名称（ASCII）
        /// 9字节
        /// 采用ASCII码
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <param name="byte3"></param>
        /// <param name="byte4"></param>
        /// <param name="byte5"></param>
        /// <param name="byte6"></param>
        /// <param name="byte7"></param>
        /// <param name="byte8"></param>
        /// <param name="byte9"></param>
        /// <returns></returns>
        internal static string GetManufacturerIDType(string byte1, string byte2, string byte3, string byte4,
                                                     string byte5, string byte6, string byte7, string byte8,
                                                     string byte9)
        {
            try
            {
                // Uses the same per-byte hex-to-character conversion as GetVINType, here for nine
                // bytes.
                var tmpByte1 = Convert.ToByte(byte1, 16);
                var tmpByte2 = Convert.ToByte(byte2, 16);
                var tmpByte3 = Convert.ToByte(byte3, 16);
                var tmpByte4 = Convert.ToByte(byte4, 16);
                var tmpByte5 = Convert.ToByte(byte5, 16);
                var tmpByte6 = Convert.ToByte(byte6, 16);
                var tmpByte7 = Convert.ToByte(byte7, 16);
                var tmpByte8 = Convert.ToByte(byte8, 16);
                var tmpByte9 = Convert.ToByte(byte9, 16);

                var tmp1 = Convert.ToChar(tmpByte1);
                var tmp2 = Convert.ToChar(tmpByte2);
                var tmp3 = Convert.ToChar(tmpByte3);
                var tmp4 = Convert.ToChar(tmpByte4);
                var tmp5 = Convert.ToChar(tmpByte5);
                var tmp6 = Convert.ToChar(tmpByte6);
                var tmp7 = Convert.ToChar(tmpByte7);
                var tmp8 = Convert.ToChar(tmpByte8);
                var tmp9 = Convert.ToChar(tmpByte9);

                // When every byte parses, the result is exactly nine characters, including padding
                // bytes such as 00 or 20.
                return tmp1.ToString() + tmp2.ToString() + tmp3.ToString() + tmp4.ToString() +
                      tmp5.ToString() + tmp6.ToString() + tmp7.ToString() + tmp8.ToString() +
                      tmp9.ToString();
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 充放设备运营者ID
        /// 9字节
        /// 采用ASCII码
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <param name="byte3"></param>
        /// <param name="byte4"></param>
        /// <param name="byte5"></param>
        /// <param name="byte6"></param>
        /// <param name="byte7"></param>
        /// <param name="byte8"></param>
        /// <param name="byte9"></param>
        /// <returns></returns>
        internal static string GetOperatorIDType(string byte1, string byte2, string byte3, string byte4,
                                                   string byte5, string byte6, string byte7, string byte8,
                                                   string byte9)
        {
            try
            {
                // Uses the same nine-byte conversion as GetManufacturerIDType.
                var tmpByte1 = Convert.ToByte(byte1, 16);
                var tmpByte2 = Convert.ToByte(byte2, 16);
                var tmpByte3 = Convert.ToByte(byte3, 16);
                var tmpByte4 = Convert.ToByte(byte4, 16);
                var tmpByte5 = Convert.ToByte(byte5, 16);
                var tmpByte6 = Convert.ToByte(byte6, 16);
                var tmpByte7 = Convert.ToByte(byte7, 16);
                var tmpByte8 = Convert.ToByte(byte8, 16);
                var tmpByte9 = Convert.ToByte(byte9, 16);

                var tmp1 = Convert.ToChar(tmpByte1);
                var tmp2 = Convert.ToChar(tmpByte2);
                var tmp3 = Convert.ToChar(tmpByte3);
                var tmp4 = Convert.ToChar(tmpByte4);
                var tmp5 = Convert.ToChar(tmpByte5);
                var tmp6 = Convert.ToChar(tmpByte6);
                var tmp7 = Convert.ToChar(tmpByte7);
                var tmp8 = Convert.ToChar(tmpByte8);
                var tmp9 = Convert.ToChar(tmpByte9);

                // Nothing is trimmed, so padding bytes stay in the result.
                return tmp1.ToString() + tmp2.ToString() + tmp3.ToString() + tmp4.ToString() +
                      tmp5.ToString() + tmp6.ToString() + tmp7.ToString() + tmp8.ToString() +
                      tmp9.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充放设备唯一标识
        /// 26字节
        /// 采用ASCII码
        /// </summary>
        /// <param name="byte1_byte26"></param>
        /// <returns></returns>
        internal static string GetEquipmentIDType(string[] byte1_byte26)
        {
            try
            {
                var sbEquID = new StringBuilder();
                // Accepts any number of elements, not just 26: the result has one character per
                // element, and an empty array gives an empty string. A null array makes the
                // foreach throw, which ends in "0.0".
                foreach (var b in byte1_byte26)
                {
                    // One element that fails to parse discards the characters already appended and
                    // returns "0.0".
                    var tmpByte = Convert.ToByte(b, 16);
                    var tmp = Convert.ToChar(tmpByte);
                    sbEquID.Append(tmp);
                }
                return sbEquID.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 功能类型：1字节
        /// 96 功能类型标识
        /// 10（16）:功能协商；
        /// 20（32）:参数配置；
        /// 30（48）:鉴权；
        /// 40（64）:预约；
        /// 50（80）:系统自检；
        /// 60（96）:供电模式；
        /// 70（112）:预充及能量传输；
        /// 80（128）:服务统计；
        /// 90（144）:服务空闲
        /// 99 如果是10（16）,为充电或放电：值为 1：FDC=1(充电); 值为 2：FDC=2(放电)
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetFDCType(string hex)
        {
            try
            {
                // No label lookup happens here. Spaces are removed and the ExtFun.HexToInt result
                // is returned as decimal text; GetFCType gives the function-type label.
                hex = hex.Replace(" ", "");
                int result = ExtFun.HexToInt(hex);
                return result.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 授权鉴权结果_1字节
        /// 00：鉴权成功；
        /// 01：鉴权失败。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetAuthenResultType(string hex)
        {
            try
            {
                // Here 01 is failure and 00 is success, the reverse of GetPhaseACKType.
                if (hex == "01")
                {
                    return "鉴权失败";
                }
                else if (hex == "00")
                {
                    return "鉴权成功";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 鉴权状态_1字节
        /// 00：继续等待；
        /// DD：不同意等待。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVAuthenStatusType(string hex)
        {
            try
            {
                // DD is the only non-zero code recognised; AA or FF return an empty string.
                if (hex == "00")
                {
                    return "继续等待";
                }
                else if (hex == "DD")
                {
                    return "不同意等待";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 时刻编码，每个编码对应15分钟
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string PowerProIntType(string hex)
        {
            try
            {
                // Only the time of day is printed, so the date of this base never reaches the
                // output; it only supplies a midnight start for the minute offset.
                DateTime dt = new DateTime(2023, 1, 1, 0, 0, 0);
                // The code is parsed twice: here for the displayed number and again below for the
                // minute offset.
                var tx = Convert.ToInt32(hex, 16).ToString();
                // Each code step adds 15 minutes from midnight. "04" is 60 minutes, giving
                // "01:00". "5F" is 95 × 15 = 1425 minutes, giving "23:45". "60" (96) reaches the
                // next day and prints "00:00", because only HH:mm is formatted.
                var cs = dt.AddMinutes(Convert.ToInt32(hex, 16) * 15).ToString("HH:mm");
                return "时刻编码：" + tx + "，时间：" + cs;
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 鉴权状态_1字节
        /// 00：开始；
        /// AA：完成。
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCAuthenStatusType(string hex)
        {
            try
            {
                // 00 and AA are the only recognised codes.
                if (hex == "00")
                {
                    return "开始";
                }
                else if (hex == "AA")
                {
                    return "完成";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }


        /// <summary>
        /// 时间_1字节
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetMTime3Type(string hex)
        {
            try
            {
                // Uses the same steps as GetMTime1Type: strip spaces, convert with
                // ExtFun.HexToInt, and return decimal text.
                hex = hex.Replace(" ", "");
                int result = ExtFun.HexToInt(hex);
                return result.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 检测结果
        /// 1字节
        /// 01 成功
        /// 其它 失败
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCheckResult(string hex)
        {
            // Only 01 counts as success. Every other value, including empty, null or a code with a
            // different case, is reported as failure. There is no try block.
            if (hex == "01")
            {
                return "成功";
            }
            else
            {
                return "失败";
            }
        }

        /// <summary>
        /// 暂停充电标志
        /// 1字节
        /// AA 暂停充电
        /// 其它 充电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPauseStatusType(string hex)
        {
            // Only AA reports a pause; any other value, including null, reports charging.
            if (hex == "AA")
            {
                return "暂停充电";
            }
            else
            {
                return "充电";
            }
        }

        /// <summary>
        /// 充电机本次累计供电次数
        /// 2字节
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCircleCount(string hex)
        {
            try
            {
                // The text is parsed in base 16 as given, with no byte swap, then divided by 10,
                // so "000A" gives "1.0".
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Uses the same steps as GetCircleCount: base-16 parse without byte swap, division by 10,
        /// one decimal. For example, "03E8" gives "100.0".
        /// </summary>
        internal static string GetKilometreType(string hex)
        {
            try
            {
                var result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        #endregion
    }
}
