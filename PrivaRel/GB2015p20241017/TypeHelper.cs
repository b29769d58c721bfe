/*
 * Turns hex byte text from charging-protocol messages into display strings. Each static method
 * takes one or more hex strings and either matches the code against fixed comparisons or switch
 * cases, or parses it in base 16, scales it and formats it. The class has no fields, so the
 * methods share no state and can be called in any order. The numeric methods mostly follow one
 * path: optionally move the first byte to the end to undo low-byte-first order, test reserved
 * all-ones codes, parse, divide and format. Lookups return an empty string (or the word "empty" in
 * the FDC negotiation and stop-reason methods) for unlisted codes, and every method with a try
 * block returns "0.0" from its catch.
 */
using System;
using System.Linq;
using System.Text;

namespace PrivaRel.GB2015p20241017
{
    /// <summary>
    /// 基于GBT201520241017
    /// </summary>
    public class TypeHelper
    {
        /// <summary>
        /// 转换传输层版本信息类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetTLVersionType(string hex)
        {
            // Matching uses C# string equality, which is ordinal and case-sensitive, so "ff" or "
            // 01" fall through to the empty string. A null argument compares unequal to both codes
            // and also yields "". The same exact-match rule governs every lookup method in this
            // class.
            try
            {
                if (hex == "01") return "本文件第8章";
                if (hex == "FF") return "其它";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换控制导引发送设备版本信息类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCPVersionType(string hex)
        {
            // Only the two listed control-pilot version codes produce text. Any other value,
            // including "00", returns an empty string.
            try
            {
                if (hex == "01") return "GB/T 18487.5中旧版本充电机控制导引电路";
                if (hex == "02") return "GB/T 18487.5";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换功能协商结果类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetFDCNegoResultType(string hex)
        {
            try
            {
                // A null argument goes to the default branch, because a switch on a string has no
                // null case to match.
                switch (hex)
                {
                    case "00":
                        return "所有FDC都不选择，本功能模块协商不成功";
                    case "01":
                    case "02":
                    case "03":
                    case "04":
                    case "05":
                    case "06":
                    case "07":
                    case "08":
                        // TrimStart removes leading zeros only, so "05" becomes "5" and the text
                        // ends in FDC=5. It cannot leave an empty number here, because "00" is
                        // handled by the case above and every listed code has a nonzero second
                        // digit.
                        return "协商结果为采用FDC=" + hex.TrimStart('0');
                    default:
                        // Unlisted codes return the literal word "empty", not the empty string the
                        // other lookups use, so a caller that compares against "" will not catch
                        // them.
                        return "empty";
                }
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换电压类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetVoltageType(string hex, bool revByte = true)
        {
            // Expects a four-character, two-byte hex string such as "E803". With revByte true, the
            // first two characters move to the end, giving "03E8" = 1000, which divided by 10
            // shows as "100.0". Input shorter than two characters makes Substring throw and ends
            // in the catch. Spaces or other non-hex characters make Convert.ToInt32 throw too, so
            // callers must pass bare hex digits.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                // F1 rounds to one decimal using the current culture, so the separator can be a
                // comma on some systems. This method reserves no codes, so "FFFF" parses as 65535
                // and shows "6553.5".
                return d.ToString("F1");
            }
            catch
            {
                // A parse or Substring failure returns "0.0", the same text a real "0000" reading
                // produces, so the result alone does not show which case happened.
                return "0.0";
            }
        }

        /// <summary>
        /// 转换电电流类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetCurrentType(string hex, bool revByte = true)
        {
            // Uses the same rotate, parse and divide-by-ten steps as the voltage conversion. Raw
            // "2C01" becomes "012C" = 300 and shows as "30.0".
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 功率类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetPowerType(string hex, bool revByte = true)
        {
            // The arithmetic matches the current and voltage methods. With revByte false the input
            // is used as written, so "0064" gives 100 / 10 = "10.0". For input longer than four
            // characters, the rotation moves only the first byte to the end and does not reverse
            // all bytes.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 功率曲线时刻点类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string PowerProIntType(string hex)
        {
            try
            {
                // "FF" is tested before any parsing, so it never reaches the time arithmetic.
                if (hex == "FF") return "数据无效";
                // The HH:mm format drops the date part of this fixed midnight base, so only the
                // clock time computed from it appears in the output.
                DateTime dt = new DateTime(2023, 1, 1, 0, 0, 0);

                // The code counts 15-minute slots from midnight. "10" = 16 slots = 240 minutes
                // gives "04:00", and "5F" = 95 slots gives "23:45". Codes from "60" upward pass
                // midnight and wrap: "60" shows "00:00" again.
                string time_index = Convert.ToInt32(hex, 16).ToString();
                string time_val = dt.AddMinutes(Convert.ToInt32(hex, 16) * 15).ToString("HH:mm");
                // Returns both the decimal slot index and the clock time; for "10" the text is
                // "时刻编码：16，时间：04:00".
                return string.Format("时刻编码：{0}，时间：{1}", time_index, time_val);
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换功率类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerProType(string hex)
        {
            // Parses the whole string without byte rotation and divides by 10: "64" = 100 gives
            // "10.0". "FF" is not reserved here and gives "25.5".
            try
            {
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换电池容量类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetCapacityType(string hex, bool revByte = true)
        {
            // Expects two bytes. Rotation happens before the reserved-code tests, so those tests
            // see the big-endian form.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                // Raw "FFFF" matches either way round. Raw "FEFF" rotates to "FFFE" and reports
                // data abnormal, while raw "FFFE" rotates to "FEFF" and is parsed as 65279, shown
                // as "6527.9".
                if (hex == "FFFF") return "参数无效";
                if (hex == "FFFE") return "数据异常";

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                // Other values scale by 10 like voltage: raw "1027" rotates to "2710" = 10000 and
                // shows "1000.0".
                return d.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换SOC类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetSOCType(string hex, bool revByte = true)
        {
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                // Only "FFFF" is reserved after rotation. Raw "E803" becomes 1000 and shows
                // "100.0", and no range check follows, so a rotated "FFFE" still shows "6553.4".
                if (hex == "FFFF") return "数据无效";

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// schacktype
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheACKType(string hex)
        {
            //1.正常类型转换部分
            try
            {
                // Only "AA" and "00" are recognised. Every other byte, including "FF", returns an
                // empty string.
                if (hex == "AA") return "确认成功";
                if (hex == "00") return "确认失败";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 是否立即充电类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSupportChargerType(string hex)
        {
            try
            {
                // Three codes are listed. Lowercase "aa" misses the ordinal match and falls to the
                // default empty string, and a null argument also goes to default.
                switch (hex)
                {
                    case "00":
                        return "不支持/不进行立即充电";
                    case "AA":
                        return "支持/进行立即充电";
                    case "FF":
                        return "预约成功时发送";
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
        /// 预约启动时间类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime2Type(string hex)
        {
            try
            {
                // Spaces are removed first, so a spaced byte list can be handed over as one hex
                // run. No byte rotation happens here, unlike the remaining-time method, so the
                // byte order is whatever ExtFun.HexToInt applies.
                hex = hex.Replace(" ", "");
                // The value from ExtFun.HexToInt is returned in decimal with no scaling and no
                // reserved-code test. Any exception it throws becomes "0.0".
                int sumsecond = ExtFun.HexToInt(hex);
                return sumsecond.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充电剩余时间类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        public static string GetMTime1Type(string hex, bool revByte = true)
        {
            // The rotation runs before spaces are removed, so it treats the first two characters
            // as the low byte. That only lines up when the input is four hex digits with no
            // separators.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                // "FFFF" reads the same in either byte order, so testing it after the rotation
                // still catches the raw reserved value.
                if (hex == "FFFF") return "充电机对此内容不做判定";

                hex = hex.Replace(" ", "");
                // Other values go to ExtFun.HexToInt without scaling. Raw "3C00" is rotated to
                // "003C" before that conversion.
                return ExtFun.HexToInt(hex).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 预约协商类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheNegotype(string hex)
        {
            //1.正常类型转换部分
            try
            {
                // Uses the same AA/00 layout as the schedule acknowledgement, with negotiation
                // success and failure labels instead.
                if (hex == "AA") return "协商成功";
                if (hex == "00") return "协商失败";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 输出回路检测状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCheckType(string hex)
        {
            try
            {
                // Codes 00 to 03 run from waiting, through in progress, to success or failure.
                // Anything above 03 returns an empty string.
                if (hex == "00") return "待检测";
                if (hex == "01") return "检测中";
                if (hex == "02") return "检测成功";
                if (hex == "03") return "检测失败";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 泄放状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetDischargeType(string hex)
        {
            try
            {
                // Uses the same four-step 00 to 03 layout as the output-circuit check, with
                // discharge labels.
                if (hex == "00") return "待泄放";
                if (hex == "01") return "泄放中";
                if (hex == "02") return "泄放完成";
                if (hex == "03") return "泄放失败";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 检测阶段结果确认标志位类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetACKCheckType(string hex)
        {
            try
            {
                // Only AA has a label. "00" returns an empty string, just like an unknown code.
                if (hex == "AA") return "确认检测完成";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 就绪状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReadyType(string hex)
        {
            try
            {
                // AA means ready and 00 means not ready.
                if (hex == "00") return "未就绪";
                if (hex == "AA") return "就绪";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 供电状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyStateType(string hex)
        {
            try
            {
                // Returns exactly the same texts as the ready-state lookup, so the output alone
                // does not show which of the two fields was decoded.
                if (hex == "00") return "未就绪";
                if (hex == "AA") return "就绪";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 供电模式类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyModeType(string hex)
        {
            try
            {
                // 01 is constant current and 02 is constant voltage. The charge-mode lookup
                // further down uses the identical mapping.
                if (hex == "01") return "恒流";
                if (hex == "02") return "恒压";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 调度原因类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReasonType(string hex)
        {
            try
            {
                // Reason codes for a change in the charger's output: 00 no change, 01 grid, 02
                // charger, FF other. Values 03 to FE are unlisted and return an empty string.
                if (hex == "00") return "充电机当前输出能力无变化";
                if (hex == "01") return "电网原因";
                if (hex == "02") return "充电机原因";
                if (hex == "FF") return "其它";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆主要供电原因
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetEVReasonType(string hex)
        {
            try
            {
                // Uses the vehicle-side counterpart of the charger reason table, with the same 00,
                // 01, 02 and FF layout but vehicle-specific texts.
                if (hex == "00") return "车辆当前输出能力无变化";
                if (hex == "01") return "电量不足";
                if (hex == "02") return "达到设置输出限值";
                if (hex == "FF") return "其它";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 是否结束供电类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyEndType(string hex)
        {
            try
            {
                // Only AA, meaning end of supply, is labelled. Every other value returns an empty
                // string.
                if (hex == "AA") return "结束供电";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 恒压/恒流模式类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetChargeModeType(string hex)
        {
            try
            {
                // Same mapping as the supply-mode lookup: 01 constant current, 02 constant
                // voltage.
                if (hex == "01") return "恒流";
                if (hex == "02") return "恒压";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆功率交互方向类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerDirection(string hex)
        {
            try
            {
                // 00 means the vehicle is charging and 01 means it is discharging. Other values
                // return an empty string.
                if (hex == "00") return "车辆充电";
                if (hex == "01") return "车辆放电";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 鉴权使能状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEnableType(string hex)
        {
            try
            {

                // 00 means not allowed and AA means allowed. No other value is labelled.
                if (hex == "00") return "不允许";
                if (hex == "AA") return "允许";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 绝缘检测状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCheckType1(string hex)
        {
            try
            {
                // Insulation check status has six codes: 00 to 04 cover waiting, running, aborted,
                // passed and failed, and FF means no check this time. Here 03 means passed, while
                // GetCheckType uses 02 for success, so the two tables must not be swapped.
                if (hex == "00") return "待检测";
                if (hex == "01") return "检测中";
                if (hex == "02") return "异常中止";
                if (hex == "03") return "检测通过";
                if (hex == "04") return "检测失败";
                if (hex == "FF") return "本次不检测";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 先进告知CAN类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCANType(string hex)
        {
            try
            {
                // Three bus types are listed, 00 to 02. Anything else returns an empty string.
                if (hex == "00") return "CAN2.0";
                if (hex == "01") return "CAN FD";
                if (hex == "02") return "CANXL";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 版本协商结果类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVersionResultType(string hex)
        {
            try
            {
                // 00 means negotiation continues, 01 success and 02 failure.
                if (hex == "00") return "继续协商";
                if (hex == "01") return "协商成功";
                if (hex == "02") return "协商失败";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 协议版本类型
        /// </summary>
        /// <param name="hexBYTE1"></param>
        /// <param name="hexBYTE2"></param>
        /// <param name="hexBYTE3"></param>
        /// <returns></returns>
        internal static string GetProtocolVersionType(string hexBYTE1, string hexBYTE2, string hexBYTE3)
        {
            try
            {
                // Each byte is parsed from hex and appended in decimal: "01", "0A", "00" gives
                // "主版本号:1,次版本号:10,临时版本号:0". A bad byte in any position throws before the builder
                // is returned, so the catch gives "0.0" and never partial text.
                StringBuilder sbr = new StringBuilder();
                sbr.Append("主版本号:").Append(Convert.ToInt32(hexBYTE1, 16)).Append(",");
                sbr.Append("次版本号:").Append(Convert.ToInt32(hexBYTE2, 16)).Append(",");
                sbr.Append("临时版本号:").Append(Convert.ToInt32(hexBYTE3, 16));
                return sbr.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 阶段确认类型
        /// </summary>
        /// <param name="hexByte1"></param>
        /// <param name="hexByte2"></param>
        /// <returns></returns>
        internal static string GetPhaseType(string hexByte1, string hexByte2)
        {
            try
            {
                // Unlike the version builder, both bytes are appended exactly as given, without
                // parsing. ("01", "02") becomes "FC:01,FDC:02", and lowercase or spaced input is
                // kept verbatim.
                StringBuilder sbr = new StringBuilder();
                sbr.Append("FC:").Append(hexByte1).Append(",");
                sbr.Append("FDC:").Append(hexByte2);
                return sbr.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 阶段确认状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPhaseACKType(string hex)
        {
            try
            {
                // 00 means confirmation failed and AA means it succeeded. Other values return an
                // empty string.
                if (hex == "00") return "确认失败";
                if (hex == "AA") return "确认成功";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充电中止后是否请求重连类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetRepeatType(string hex)
        {
            try
            {
                // Uses the same three codes and meanings as the reconnect part of the stop-reason
                // methods, which build their own labelled copy of this mapping.
                if (hex == "00") return "不请求重连充电";
                if (hex == "AA") return "请求重连充电";
                if (hex == "FF") return "无效";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 继电器状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetContactStatusType(string hex)
        {
            try
            {
                // 00 is open and AA is closed. FF marks the reading as untrustworthy rather than
                // as a third relay position.
                if (hex == "00") return "断开";
                if (hex == "AA") return "闭合";
                if (hex == "FF") return "不可信";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 锁止状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetLatchingStatusType(string hex)
        {
            try
            {
                // Uses the same 00/AA/FF layout as the relay status: unlocked, locked,
                // untrustworthy.
                if (hex == "00") return "未锁止";
                if (hex == "AA") return "锁止";
                if (hex == "FF") return "不可信";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 唤醒类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetWekeupType(string hex)
        {
            try
            {
                // 00 is labelled invalid and AA means wake-up. Other values return an empty
                // string.
                if (hex == "00") return "无效";
                if (hex == "AA") return "唤醒";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机中止原因代码和原因类型
        /// </summary>
        /// <param name="hexType"></param>
        /// <param name="hexR1"></param>
        /// <param name="hexR2"></param>
        /// <param name="repeatType"></param>
        /// <returns></returns>
        internal static string GetEndCodeAndReasionType_Secc(string hexType, string hexR1, string hexR2, string repeatType)
        {
            // The three codes are joined with no separator into one key, so each must be exactly
            // two uppercase hex characters for the key to line up: ("01", "02", "0A") forms
            // "01020A". Concatenation treats a null part as empty, which shortens the key so that
            // it matches no case. This method has no try block, and nothing in it throws on bad
            // input.
            string key = hexType + hexR1 + hexR2;

            // Stays as the literal "empty" when the key is not listed, so the result for an
            // unknown code still carries the reconnect text after it.
            string str = "empty";

            switch (key)
            {
                // Group 0101 covers normal stops on the charger side. Each text ends with a comma
                // so the reconnect text can follow directly.
                case "010101":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-达到充电机设定的条件中止,";
                    break;
                case "010102":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-人工中止,";
                    break;
                case "010103":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-预约计划变更,";
                    break;
                case "010104":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-充电机已预约,未达到预约启动时间,";
                    break;
                case "010105":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-因能量调度中止,";
                    break;
                case "010106":
                    str = "中止类型:中止充电,中止原因:充电机正常中止-充电机服务被占用,";
                    break;
                // Group 0102 holds charger fault stops, numbered 01 to 0E, plus FE and FF for
                // fault and emergency shutdown.
                case "010201":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机急停开关按下,";
                    break;
                case "010202":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机漏电,";
                    break;
                case "010203":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-车辆接口断开连接,";
                    break;
                case "010204":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-检测点1电压异常,";
                    break;
                case "010205":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-车辆插头电子锁异常解锁,";
                    break;
                case "010206":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-传输层传输失败,";
                    break;
                case "010207":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电电缆组件过温,";
                    break;
                case "010208":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机计量异常,";
                    break;
                case "010209":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-熔断器故障,";
                    break;
                case "01020A":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机无法提供能量,";
                    break;
                case "01020B":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机系统散热故障,";
                    break;
                case "01020C":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机输入电源故障,";
                    break;
                case "01020D":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-环境温度异常中止,";
                    break;
                case "01020E":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-充电机检修中,";
                    break;
                case "0102FE":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-故障停机,";
                    break;
                case "0102FF":
                    str = "中止类型:中止充电,中止原因:充电机充电故障中止-紧急停机,";
                    break;
                // Group 0103 covers stops started from the vehicle side, by opening S2 or by a
                // stop message.
                case "010301":
                    str = "中止类型:中止充电,中止原因:车辆主动中止-车辆断开S2,";
                    break;
                case "010302":
                    str = "中止类型:中止充电,中止原因:车辆主动中止-因车辆发送中止报文中止,";
                    break;
                // Type 02 is a timeout in one stage. The middle byte names the stage (01 to 08),
                // and the last byte is always 00 in these keys.
                case "020100":
                    str = "中止类型:功能模块信息交互超时,中止原因:功能协商超时-功能协商阶段超时,";
                    break;
                case "020200":
                    str = "中止类型:功能模块信息交互超时,中止原因:参数配置超时-参数配置阶段超时,";
                    break;
                case "020300":
                    str = "中止类型:功能模块信息交互超时,中止原因:鉴权超时-鉴权阶段超时,";
                    break;
                case "020400":
                    str = "中止类型:功能模块信息交互超时,中止原因:预约阶段超时-阶段超时,";
                    break;
                case "020500":
                    str = "中止类型:功能模块信息交互超时,中止原因:输出回路检测超时-阶段超时,";
                    break;
                case "020600":
                    str = "中止类型:功能模块信息交互超时,中止原因:供电模式超时-阶段超时,";
                    break;
                case "020700":
                    str = "中止类型:功能模块信息交互超时,中止原因:预充及能量传输超时-阶段超时,";
                    break;
                case "020800":
                    str = "中止类型:功能模块信息交互超时,中止原因:结束超时-阶段超时,";
                    break;
                // Type 03 is a failure while a module executes. The middle byte names the stage,
                // using the same 01 to 07 numbering as the timeouts, and the last byte names the
                // specific cause.
                case "030101":
                    str = "中止类型:功能模块执行失败,中止原因:功能协商执行失败-必需项功能模块协商不成功,";
                    break;
                case "030102":
                    str = "中止类型:功能模块执行失败,中止原因:功能协商执行失败-功能协商不成功（仅鉴权模块）,";
                    break;
                case "030201":
                    str = "中止类型:功能模块执行失败,中止原因:参数配置失败-参数不匹配,";
                    break;
                case "030301":
                    str = "中止类型:功能模块执行失败,中止原因:鉴权执行失败-鉴权失败,";
                    break;
                case "030401":
                    str = "中止类型:功能模块执行失败,中止原因:预约执行失败-预约不允许,";
                    break;
                case "030402":
                    str = "中止类型:功能模块执行失败,中止原因:预约执行失败-唤醒不成功,";
                    break;
                case "030501":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-充电口电压检测失败,";
                    break;
                case "030502":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-粘连检测失败,";
                    break;
                case "030503":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-短路检测失败,";
                    break;
                case "030504":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-绝缘检测失败,";
                    break;
                case "030505":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-泄放失败,";
                    break;
                case "030601":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-电压过高,";
                    break;
                case "030602":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-电流过大,";
                    break;
                case "030603":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电电压不匹配,";
                    break;
                case "030604":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电电流异常,";
                    break;
                case "030605":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-车辆逻辑错误,";
                    break;
                case "030606":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-绝缘故障,";
                    break;
                case "030607":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-车辆不响应功率调节,";
                    break;
                case "030608":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电时间超时,";
                    break;
                case "030701":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电压过高,";
                    break;
                case "030702":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电流过大,";
                    break;
                case "030703":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-预充电压不匹配,";
                    break;
                case "030704":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电压异常,";
                    break;
                case "030705":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电流异常,";
                    break;
                case "030706":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-车辆逻辑错误,";
                    break;
                case "030707":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停总时长超限,";
                    break;
                case "030708":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停次数超限,";
                    break;
                case "030709":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停冲突,";
                    break;
                // FE and FF close the energy-transfer group as fault and emergency shutdown,
                // matching the end of the 0102 group.
                case "0307FE":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-故障停机,";
                    break;
                case "0307FF":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-紧急停机,";
                    break;
                // Type 04 covers phase confirmation faults: 0401 a failed confirmation and 0402 a
                // timeout.
                case "040101":
                    str = "中止类型:阶段确认故障,中止原因:阶段确认失败-收到车辆确认结果报文失败,";
                    break;
                case "040201":
                    str = "中止类型:阶段确认故障,中止原因:阶段确认超时-车辆确认结果报文超时,";
                    break;
                // An unlisted key leaves the "empty" text in place and raises no exception.
                default:
                    break;
            }

            // The reconnect flag is decoded independently of the key. An unknown or null value
            // leaves this part empty.
            string orderstr = "";
            switch (repeatType)
            {
                case "00":
                    orderstr = "请求重连:不请求重连充电";
                    break;
                case "AA":
                    orderstr = "请求重连:请求重连充电";
                    break;
                case "FF":
                    orderstr = "请求重连:无效";
                    break;
                default:
                    break;
            }

            // Example: ("01", "02", "0A", "AA") returns the 01020A text followed directly by
            // "请求重连:请求重连充电". With an unknown key the output starts with "empty", and the reconnect
            // text follows straight after it with no comma.
            return str + orderstr;
        }

        /// <summary>
        /// 自动充电重启次数类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetRestartNumType(string hex)
        {
            try
            {
                // FE and FF are tested before parsing. Other values are converted to decimal, so
                // "03" gives "3" and "FD" gives "253".
                if (hex == "FE") return "次数不限";
                if (hex == "FF") return "参数无效";

                return Convert.ToInt32(hex, 16).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 电池类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetBatteryType(string hex)
        {
            try
            {
                // Battery chemistries use codes 01 to 08, and FF means other battery. Codes 00 and
                // 09 to FE return an empty string.
                if (hex == "01") return "铅酸电池";
                if (hex == "02") return "镍氢电池";
                if (hex == "03") return "磷酸铁锂电池";
                if (hex == "04") return "锰酸锂电池";
                if (hex == "05") return "钴酸锂电池";
                if (hex == "06") return "三元材料电池";
                if (hex == "07") return "聚合物锂离子电池";
                if (hex == "08") return "钛酸锂电池";
                if (hex == "FF") return "其他电池";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 温度类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetTempType(string hex)
        {
            try
            {
                // FF and FE are reserved. Other bytes carry an offset of 50, so "00" gives -50,
                // "4B" = 75 gives 25 and "FD" = 253 gives 203. The result is a whole number with
                // no decimal part.
                if (hex == "FF") return "参数无效";
                if (hex == "FE") return "数据异常";
                return (Convert.ToInt32(hex, 16) - 50).ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 功率输出暂停状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPauseStatusType(string hex)
        {
            try
            {
                // AA means output is paused and 00 means it has resumed. Other values return an
                // empty string.
                if (hex == "AA") return "暂停";
                if (hex == "00") return "恢复";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 配置预约启动时间
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetMTime3Type(string hex)
        {
            try
            {
                // Same steps as GetMTime2Type: remove spaces, convert with ExtFun.HexToInt, and
                // return decimal text without scaling or reserved codes.
                hex = hex.Replace(" ", "");
                int sumsecond = ExtFun.HexToInt(hex);
                return sumsecond.ToString();
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆主动中止原因代码和车辆报错代码类型
        /// </summary>
        /// <param name="hexType"></param>
        /// <param name="hexR1"></param>
        /// <param name="hexR2"></param>
        /// <param name="repeatType"></param>
        /// <returns></returns>
        internal static string GetEndCodeAndReasionType_Evcc(string hexType, string hexR1, string hexR2, string repeatType)
        {
            // Builds the key the same way as the charger-side method. Several texts differ for the
            // same key, though: 010201 is an insulation fault here but an emergency-stop switch on
            // the charger side. A code must therefore be decoded with the method for the side that
            // reported it.
            string key = hexType + hexR1 + hexR2;

            string str = "empty";

            switch (key)
            {
                // Vehicle normal stops list only codes 01 to 03, while the charger side lists six.
                case "010101":
                    str = "中止类型:中止充电,中止原因:车辆正常中止-达到设定中止条件,";
                    break;
                case "010102":
                    str = "中止类型:中止充电,中止原因:车辆正常中止-人工中止,";
                    break;
                case "010103":
                    str = "中止类型:中止充电,中止原因:车辆正常中止-预约计划变更,";
                    break;
                // Vehicle fault stops run from 01 to 09, plus FE and FF for fault and emergency
                // shutdown.
                case "010201":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-绝缘故障,";
                    break;
                case "010202":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-车辆接口断开连接,";
                    break;
                case "010203":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-车辆接口PE触头断路,";
                    break;
                case "010204":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-检测点2电压异常,";
                    break;
                case "010205":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-检测点3电压异常,";
                    break;
                case "010206":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-车辆插头电子锁状态异常,";
                    break;
                case "010207":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-传输层传输失败,";
                    break;
                case "010208":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-车辆插座过温,";
                    break;
                case "010209":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-车辆接触器故障,";
                    break;
                case "0102FE":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-故障停机,";
                    break;
                case "0102FF":
                    str = "中止类型:中止充电,中止原因:车辆充电故障中止-紧急停机,";
                    break;
                // On the vehicle side, group 0103 describes a stop started by the charger, by
                // opening S1 or by a stop message.
                case "010301":
                    str = "中止类型:中止充电,中止原因:充电机主动中止-充电机断开S1,";
                    break;
                case "010302":
                    str = "中止类型:中止充电,中止原因:充电机主动中止-因充电机发送中止报文中止,";
                    break;
                // The timeout texts for 0201 to 0208 match the charger-side table word for word.
                case "020100":
                    str = "中止类型:功能模块信息交互超时,中止原因:功能协商超时-功能协商阶段超时,";
                    break;
                case "020200":
                    str = "中止类型:功能模块信息交互超时,中止原因:参数配置超时-参数配置阶段超时,";
                    break;
                case "020300":
                    str = "中止类型:功能模块信息交互超时,中止原因:鉴权超时-鉴权阶段超时,";
                    break;
                case "020400":
                    str = "中止类型:功能模块信息交互超时,中止原因:预约阶段超时-阶段超时,";
                    break;
                case "020500":
                    str = "中止类型:功能模块信息交互超时,中止原因:输出回路检测超时-阶段超时,";
                    break;
                case "020600":
                    str = "中止类型:功能模块信息交互超时,中止原因:供电模式超时-阶段超时,";
                    break;
                case "020700":
                    str = "中止类型:功能模块信息交互超时,中止原因:预充及能量传输超时-阶段超时,";
                    break;
                case "020800":
                    str = "中止类型:功能模块信息交互超时,中止原因:结束超时-阶段超时,";
                    break;
                case "030101":
                    str = "中止类型:功能模块执行失败,中止原因:功能协商执行失败-必需项功能模块协商不成功,";
                    break;
                case "030102":
                    str = "中止类型:功能模块执行失败,中止原因:功能协商执行失败-功能协商不成功,";
                    break;
                case "030201":
                    str = "中止类型:功能模块执行失败,中止原因:参数配置失败-参数不匹配,";
                    break;
                case "030301":
                    str = "中止类型:功能模块执行失败,中止原因:鉴权执行失败-鉴权失败,";
                    break;
                case "030401":
                    str = "中止类型:功能模块执行失败,中止原因:预约执行失败-预约不允许,";
                    break;
                case "030402":
                    str = "中止类型:功能模块执行失败,中止原因:预约执行失败-唤醒不成功,";
                    break;
                // Output-circuit failure has a single vehicle-side cause, 030501, where the
                // charger side lists five.
                case "030501":
                    str = "中止类型:功能模块执行失败,中止原因:输出回路检测失败-充电机输出回路检测执行失败,";
                    break;
                case "030601":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-电压过高,";
                    break;
                case "030602":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-电流过大,";
                    break;
                case "030603":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电电压异常,";
                    break;
                case "030604":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电电流异常,";
                    break;
                case "030605":
                    str = "中止类型:功能模块执行失败,中止原因:供电模式执行失败-供电模块投切失败,";
                    break;
                // Numbering in the 0307 group differs from the charger side. Here 030705 means
                // unable to finish and 030706 is the total pause-time limit, which the charger
                // side places at 030707.
                case "030701":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电压过高,";
                    break;
                case "030702":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电流过大,";
                    break;
                case "030703":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电压异常,";
                    break;
                case "030704":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-电流异常,";
                    break;
                case "030705":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-无法结束,";
                    break;
                case "030706":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停总时长超限,";
                    break;
                case "030707":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停次数超限,";
                    break;
                case "030708":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-暂停冲突,";
                    break;
                case "0307FE":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-故障停机,";
                    break;
                case "0307FF":
                    str = "中止类型:功能模块执行失败,中止原因:预充及能量传输失败-紧急停机,";
                    break;
                // Both phase-confirmation texts differ from the charger side: a failure here is an
                // FC/FDC mismatch, and a timeout concerns the phase request message.
                case "040101":
                    str = "中止类型:阶段确认故障,中止原因:阶段确认失败-阶段确认FC/FDC不符,";
                    break;
                case "040201":
                    str = "中止类型:阶段确认故障,中止原因:阶段确认超时-阶段请求报文超时,";
                    break;
                default:
                    break;
            }

            // Reconnect decoding and the final join work as on the charger side, so an unknown
            // flag adds nothing after the reason text.
            string orderstr = "";
            switch (repeatType)
            {
                case "00":
                    orderstr = "请求重连:不请求重连充电";
                    break;
                case "AA":
                    orderstr = "请求重连:请求重连充电";
                    break;
                case "FF":
                    orderstr = "请求重连:无效";
                    break;
                default:
                    break;
            }

            return str + orderstr;
        }

        /// <summary>
        /// 支持的FDC类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetSAuthenFDC(string hex)
        {
            //1.正常类型转换部分
            try
            {
                // 00 means authentication failed, and 01 to 03 name FDC1 to FDC3. Codes 04 and
                // above return an empty string.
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
        /// 鉴权响应类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetAuthenResultType(string hex)
        {
            //1.正常类型转换部分
            try
            {
                // 00 means authentication failed and AA means it succeeded. Other values return an
                // empty string.
                if (hex == "00") return "鉴权失败";
                if (hex == "AA") return "鉴权成功";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换续航里程类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        internal static string GetDrivingRangeType(string hex, bool revByte = false)
        {
            // Unlike most two-byte conversions, revByte defaults to false here, so the bytes are
            // read in written order unless rotation is requested. "FFFF" is reserved. Other values
            // are divided by 10 but printed with two decimals, so "03E8" = 1000 gives "100.00".
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                if (hex == "FFFF") return "数据无效";

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换循环累计次数类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        internal static string GetCycleIndexType(string hex, bool revByte = false)
        {
            // Same steps as the range conversion, including the division by 10 and two-decimal
            // output: "0032" = 50 gives "5.00", and "FFFF" reports invalid.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                if (hex == "FFFF") return "参数无效";

                //然后转int,然后除以10
                float d = Convert.ToInt32(hex, 16) / 10f;
                return d.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 转换电压类型
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="revByte">低位在前</param>
        /// <returns></returns>
        internal static string GetVoltageType2(string hex, bool revByte = true)
        {
            // Differs from GetVoltageType in three ways: FFFF and FFFE are reserved, the divisor
            // is 100, and output has two decimals. Raw "9001" rotates to "0190" = 400 and shows
            // "4.00", while raw "FEFF" rotates to "FFFE" and reports data abnormal.
            try
            {
                //如果低字节在前,倒序
                if (revByte)
                    hex = hex.Substring(2) + hex.Substring(0, 2);

                if (hex == "FFFF") return "参数无效";
                if (hex == "FFFE") return "数据异常";

                //然后转int,然后除以100
                float d = Convert.ToInt32(hex, 16) / 100f;
                return d.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机鉴权完成状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCAuthenStatusType(string hex)
        {
            try
            {
                // 00 means the charger has not finished authentication and AA means it has.
                if (hex == "00") return "未完成";
                if (hex == "AA") return "完成";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// 车辆鉴权继续状态类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVAuthenStatusType(string hex)
        {
            try
            {
                // AA means the vehicle keeps waiting and 00 means it does not agree to wait, so
                // the affirmative code comes first here.
                if (hex == "AA") return "继续等待";
                if (hex == "00") return "不同意等待";
                else return "";
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// VIN类型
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
        internal static string GetVINType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9, string byte10, string byte11, string byte12, string byte13, string byte14, string byte15, string byte16, string byte17)
        {
            try
            {
                // Each of the 17 arguments must be a single byte in hex. Convert.ToByte throws on
                // text above "FF" or on non-hex characters, and one bad byte sends the whole call
                // to the catch.
                byte b1 = Convert.ToByte(byte1, 16);
                byte b2 = Convert.ToByte(byte2, 16);
                byte b3 = Convert.ToByte(byte3, 16);
                byte b4 = Convert.ToByte(byte4, 16);
                byte b5 = Convert.ToByte(byte5, 16);
                byte b6 = Convert.ToByte(byte6, 16);
                byte b7 = Convert.ToByte(byte7, 16);
                byte b8 = Convert.ToByte(byte8, 16);
                byte b9 = Convert.ToByte(byte9, 16);
                byte b10 = Convert.ToByte(byte10, 16);
                byte b11 = Convert.ToByte(byte11, 16);
                byte b12 = Convert.ToByte(byte12, 16);
                byte b13 = Convert.ToByte(byte13, 16);
                byte b14 = Convert.ToByte(byte14, 16);
                byte b15 = Convert.ToByte(byte15, 16);
                byte b16 = Convert.ToByte(byte16, 16);
                byte b17 = Convert.ToByte(byte17, 16);

                //转换成char类型
                char c1 = (char)b1;
                // Casting a byte to char keeps its numeric code, so "41" becomes 'A'. No text
                // encoding is applied: bytes above 7F become Latin-1 range characters without
                // failing, and "00" stays in the string as a NUL character.
                char c2 = (char)b2;
                char c3 = (char)b3;
                char c4 = (char)b4;
                char c5 = (char)b5;
                char c6 = (char)b6;
                char c7 = (char)b7;
                char c8 = (char)b8;
                char c9 = (char)b9;
                char c10 = (char)b10;
                char c11 = (char)b11;
                char c12 = (char)b12;
                char c13 = (char)b13;
                char c14 = (char)b14;
                char c15 = (char)b15;
                char c16 = (char)b16;
                char c17 = (char)b17;

                //返回字符串
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString() + c10.ToString() + c11.ToString() + c12.ToString() + c13.ToString() + c14.ToString() + c15.ToString() + c16.ToString() + c17.ToString();
            }
            catch
            {
                // A failure on any of the 17 bytes discards the bytes already converted and
                // returns "0.0".
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机厂商编码类型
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
        internal static string GetManufacturerIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            try
            {
                // Uses the same byte-to-char conversion as the VIN, over nine bytes. Padding bytes
                // such as "00" or "20" are kept, so a successful result is always nine characters
                // long.
                byte b1 = Convert.ToByte(byte1, 16);
                byte b2 = Convert.ToByte(byte2, 16);
                byte b3 = Convert.ToByte(byte3, 16);
                byte b4 = Convert.ToByte(byte4, 16);
                byte b5 = Convert.ToByte(byte5, 16);
                byte b6 = Convert.ToByte(byte6, 16);
                byte b7 = Convert.ToByte(byte7, 16);
                byte b8 = Convert.ToByte(byte8, 16);
                byte b9 = Convert.ToByte(byte9, 16);

                //转换成char类型
                char c1 = (char)b1;
                char c2 = (char)b2;
                char c3 = (char)b3;
                char c4 = (char)b4;
                char c5 = (char)b5;
                char c6 = (char)b6;
                char c7 = (char)b7;
                char c8 = (char)b8;
                char c9 = (char)b9;

                //返回字符串
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString();
            }
            catch
            {
                // One unparsable byte among the nine yields "0.0" and no partial code.
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机运营商编码类型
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
        internal static string GetOperatorIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            try
            {
                // Same nine-byte, byte-to-char conversion as the manufacturer code, with the same
                // handling of padding and failures.
                byte b1 = Convert.ToByte(byte1, 16);
                byte b2 = Convert.ToByte(byte2, 16);
                byte b3 = Convert.ToByte(byte3, 16);
                byte b4 = Convert.ToByte(byte4, 16);
                byte b5 = Convert.ToByte(byte5, 16);
                byte b6 = Convert.ToByte(byte6, 16);
                byte b7 = Convert.ToByte(byte7, 16);
                byte b8 = Convert.ToByte(byte8, 16);
                byte b9 = Convert.ToByte(byte9, 16);

                //转换成char类型
                char c1 = (char)b1;
                char c2 = (char)b2;
                char c3 = (char)b3;
                char c4 = (char)b4;
                char c5 = (char)b5;
                char c6 = (char)b6;
                char c7 = (char)b7;
                char c8 = (char)b8;
                char c9 = (char)b9;

                //返回字符串
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString();
            }
            catch
            {
                // One bad byte gives "0.0".
                return "0.0";
            }
        }

        /// <summary>
        /// 充电机设备编码类型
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
        /// <param name="byte18"></param>
        /// <param name="byte19"></param>
        /// <param name="byte20"></param>
        /// <param name="byte21"></param>
        /// <param name="byte22"></param>
        /// <param name="byte23"></param>
        /// <param name="byte24"></param>
        /// <param name="byte25"></param>
        /// <param name="byte26"></param>
        /// <returns></returns>
        internal static string GetEquipmentIDType(string byte1, string byte2, string byte3, string byte4, string byte5, string byte6, string byte7, string byte8, string byte9, string byte10, string byte11, string byte12, string byte13, string byte14, string byte15, string byte16, string byte17, string byte18, string byte19, string byte20, string byte21, string byte22, string byte23, string byte24, string byte25, string byte26)
        {
            try
            {
                // The same byte-to-char conversion stretched to 26 arguments. A successful result
                // always has 26 characters, including any NUL or space padding the bytes carry.
                byte b1 = Convert.ToByte(byte1, 16);
                byte b2 = Convert.ToByte(byte2, 16);
                byte b3 = Convert.ToByte(byte3, 16);
                byte b4 = Convert.ToByte(byte4, 16);
                byte b5 = Convert.ToByte(byte5, 16);
                byte b6 = Convert.ToByte(byte6, 16);
                byte b7 = Convert.ToByte(byte7, 16);
                byte b8 = Convert.ToByte(byte8, 16);
                byte b9 = Convert.ToByte(byte9, 16);
                byte b10 = Convert.ToByte(byte10, 16);
                byte b11 = Convert.ToByte(byte11, 16);
                byte b12 = Convert.ToByte(byte12, 16);
                byte b13 = Convert.ToByte(byte13, 16);
                byte b14 = Convert.ToByte(byte14, 16);
                byte b15 = Convert.ToByte(byte15, 16);
                byte b16 = Convert.ToByte(byte16, 16);
                byte b17 = Convert.ToByte(byte17, 16);
                byte b18 = Convert.ToByte(byte18, 16);
                byte b19 = Convert.ToByte(byte19, 16);
                byte b20 = Convert.ToByte(byte20, 16);
                byte b21 = Convert.ToByte(byte21, 16);
                byte b22 = Convert.ToByte(byte22, 16);
                byte b23 = Convert.ToByte(byte23, 16);
                byte b24 = Convert.ToByte(byte24, 16);
                byte b25 = Convert.ToByte(byte25, 16);
                byte b26 = Convert.ToByte(byte26, 16);

                //转换成char类型
                char c1 = (char)b1;
                char c2 = (char)b2;
                char c3 = (char)b3;
                char c4 = (char)b4;
                char c5 = (char)b5;
                char c6 = (char)b6;
                char c7 = (char)b7;
                char c8 = (char)b8;
                char c9 = (char)b9;
                char c10 = (char)b10;
                char c11 = (char)b11;
                char c12 = (char)b12;
                char c13 = (char)b13;
                char c14 = (char)b14;
                char c15 = (char)b15;
                char c16 = (char)b16;
                char c17 = (char)b17;
                char c18 = (char)b18;
                char c19 = (char)b19;
                char c20 = (char)b20;
                char c21 = (char)b21;
                char c22 = (char)b22;
                char c23 = (char)b23;
                char c24 = (char)b24;
                char c25 = (char)b25;
                char c26 = (char)b26;

                //返回字符串
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString() + c10.ToString() + c11.ToString() + c12.ToString() + c13.ToString() + c14.ToString() + c15.ToString() + c16.ToString() + c17.ToString() + c18.ToString() + c19.ToString() + c20.ToString() + c21.ToString() + c22.ToString() + c23.ToString() + c24.ToString() + c25.ToString() + c26.ToString();
            }
            catch
            {
                // Any of the 26 bytes failing to parse returns "0.0".
                return "0.0";
            }
        }

        /// <summary>
        /// FDC类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetFDCType(string hex)
        {
            try
            {
                // Spaces are removed before ExtFun.HexToInt converts the text, and the number
                // comes back as decimal text with no scaling, rotation or reserved codes.
                hex = hex.Replace(" ", "");
                int val = ExtFun.HexToInt(hex);
                return val.ToString();
            }
            catch
            {
                // Any exception from the conversion returns "0.0", the same text used by every
                // other try block in this class.
                return "0.0";
            }
        }
    }
}
