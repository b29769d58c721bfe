/*
 * Turns fields of received message frames, given as hex text, into readable strings for display.
 * One-byte codes are matched exactly and mapped to fixed Chinese labels. Two-byte numeric fields
 * are optionally byte-swapped, checked against sentinel values, parsed as base 16 and scaled to
 * fixed-decimal text. Runs of bytes become character strings, and three codes are joined into one
 * key for the end-reason tables. The class keeps no state, so each method stands alone. All
 * methods except the two end-reason lookups catch any exception and return "0.0"; unknown codes
 * yield "" or "empty".
 */
using System;
using System.Linq;
using System.Text;

namespace PrivaRel.GB2015p20231101
{
    /// <summary>
    /// Has no fields or instance members; every method is static and works only on its arguments,
    /// so no call depends on an earlier one or on call order.
    /// </summary>
    public class TypeHelper
    {
        /// <summary>
        /// Maps a one-byte code to a label: only "01" and "FF" are known. Anything else, including
        /// null, lowercase "ff" or an unpadded "1", gives an empty string, because the string
        /// comparison is exact and ordinal. Callers of every lookup below must therefore pass two
        /// uppercase hex digits.
        /// </summary>
        internal static String GetTLVersionType(String hex)
        {
            try
            {
                if (hex == "01")
                {
                    return "本文件第8章";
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
        /// Same exact-match scheme as GetTLVersionType, with "01" and "02" as the only recognized
        /// codes, each mapped to a different annex label; all other input returns an empty string.
        /// </summary>
        internal static String GetCPVersionType(String hex)
        {
            try
            {
                if (hex == "01")
                {
                    return "GB/T 18487.5的附录B";
                }
                else if (hex == "02")
                {
                    return "GB/T 18487.5的附录A";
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
        /// Code "00" means no candidate was accepted, "01" through "08" build the label from the
        /// code itself, and every other value returns the literal "empty" rather than an empty
        /// string.
        /// </summary>
        internal static String GetFDCNegoResultType(String hex)
        {
            try
            {
                switch (hex)
                {
                    case "00": return "所有FDC都不支持，本功能模块协商不成功";
                    case "01": 
                    case "02": 
                    case "03": 
                    case "04": 
                    case "05": 
                    case "06": 
                    case "07": 
                    // TrimStart strips leading zeros, so "03" yields a label ending in "FDC=3".
                    // Since "00" is caught by the earlier case, the trim never leaves an empty
                    // number here.
                    case "08": return "协商结果为采用FDC=" +hex.TrimStart(new char[] { '0' });
                    default: return "empty";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Decodes a 16-bit value in tenths. With revByte true the two bytes are swapped before
        /// parsing, so the low byte comes first on input: "AC0D" becomes "0DAC" = 3500, returned as
        /// "350.0".
        /// </summary>
        public static String GetVoltageType(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    // Moves the first two characters to the end. For four characters this swaps
                    // the bytes; for exactly two it leaves the text unchanged, and for fewer than
                    // two Substring throws and the method returns "0.0". Spaces are not removed,
                    // so input must be packed hex.
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // Convert.ToInt32 with base 16 throws on non-hex characters, which lands in the
                // catch. Division by 10f gives one implied decimal place.
                float result = Convert.ToInt32(hex, 16) / 10f;
                // F1 rounds to one decimal and formats with the current culture, so the separator
                // may be a comma rather than a point.
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Same swap, parse and divide-by-ten steps as GetVoltageType, with no sentinel check:
        /// "F401" becomes "01F4" = 500 and returns "50.0", while "FFFF" returns "6553.5".
        /// </summary>
        public static String GetCurrentType(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Identical tenths decoding again: "E803" is swapped to "03E8" = 1000 and returned as
        /// "100.0".
        /// </summary>
        public static String GetPowerType(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Reads a one-byte index as a count of 15-minute slots from midnight and reports both the
        /// raw index and the clock time. "FF" is the invalid marker and is tested before any
        /// parsing.
        /// </summary>
        internal static String PowerProIntType(String hex)
        {
            try
            {
                if (hex == "FF")
                {
                    return "数据无效";
                }
                // Only the time of day of this fixed base is used, so its date part never appears
                // in the output.
                DateTime dt = new DateTime(2023, 1, 1, 0, 0, 0);
                string valtext = Convert.ToInt32(hex, 16).ToString();
                // Index 8 gives 120 minutes and "02:00"; index 95 gives 1425 minutes and "23:45".
                // The HH:mm format drops whole days, so index 96 prints "00:00" and larger values
                // wrap around the clock.
                string dttext = dt.AddMinutes(Convert.ToInt32(hex, 16) * 15).ToString("HH:mm");
                return "时刻编码：" + valtext + "，时间：" + dttext;
            }
            catch
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Parses the whole string as one base-16 number with no byte swap and no sentinel, then
        /// scales by a tenth: "64" = 100 gives "10.0".
        /// </summary>
        public static String GetPowerProType(String hex)
        {
            try
            {
                // Without a swap, multi-byte input is read most significant byte first: "0100" is
                // 256 and gives "25.6".
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Tenths decoding like GetVoltageType, plus two sentinels that return labels instead of
        /// numbers.
        /// </summary>
        public static String GetCapacityType(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // Sentinels are compared after the swap, so raw "FEFF" becomes "FFFE" and hits the
                // second label, while raw "FFFE" becomes "FEFF" and decodes as "6527.9". Lowercase
                // "ffff" misses both checks and decodes to "6553.5".
                if (hex == "FFFF")
                {
                    return "参数无效";
                }
                if (hex == "FFFE")
                {
                    return "数据异常";
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Only "FFFF" after the swap is treated as invalid; every other value is decoded in
        /// tenths, so "E803" gives "100.0" and raw "FEFF" (swapped to "FFFE" = 65534) gives
        /// "6553.4".
        /// </summary>
        public static String GetSOCType(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                if (hex == "FFFF")
                {
                    return "数据无效";
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F1");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Two-valued acknowledgement: "AA" and "FF" map to success and failure labels, anything
        /// else to an empty string.
        /// </summary>
        public static String GetScheACKType(String hex)
        {
            try
            {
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
                    return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Three recognized codes, "00", "AA" and "FF"; unlisted values return an empty string.
        /// </summary>
        public static String GetSupportChargerType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "不支持/不进行立即充电";
                }
                else if (hex == "AA")
                {
                    return "支持/进行立即充电";
                }
                else if (hex == "FF")
                {
                    return "预约成功时发送";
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
        /// Strips spaces, so "00 3C" and "003C" are treated alike, then hands the text to
        /// ExtFun.HexToInt. The integer it returns is printed in decimal with no scaling, swap or
        /// sentinel, and any exception from that call yields "0.0".
        /// </summary>
        public static String GetMTime2Type(String hex)
        {
            try
            {
                hex = hex.Replace(" ", "");
                int time = (ExtFun.HexToInt(hex));
                return time.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Swaps byte order before stripping spaces, so both the swap and the "FFFF" test see the
        /// raw text. Packed "3C00" becomes "003C" before conversion.
        /// </summary>
        public static String GetMTime1Type(String hex, bool revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2)+hex.Substring(0,2);
                }
                // The sentinel matches only packed uppercase input: "FF FF" swaps to " FFFF",
                // fails this test and goes on to conversion as "FFFF".
                if (hex == "FFFF")
                {
                    return "充电机对此内容不做判定";
                }
                else
                {
                    // With spaced input the swap has already moved characters around the space:
                    // "3C 00" becomes " 003C" and then "003C" before ExtFun.HexToInt sees it.
                    hex = hex.Replace(" ", "");
                    return (ExtFun.HexToInt(hex)).ToString();
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Maps "AA" and "FF" to negotiation success and failure; other codes give an empty string.
        /// </summary>
        public static String GetScheNegotype(String hex)
        {
            try
            {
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
        /// Four-state progress code "00" to "03": pending, running, succeeded, failed.
        /// GetCheckType1 numbers its states differently and adds "04" and "FF".
        /// </summary>
        public static String GetCheckType(String hex)
        {
            try
            {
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
        /// Same "00" to "03" numbering as GetCheckType, applied to the discharge states; anything
        /// else returns an empty string.
        /// </summary>
        public static String GetDischargeType(String hex)
        {
            try
            {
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
                else if (hex == "03")
                {
                    return "泄放失败";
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
        /// Only "AA" is meaningful here; every other value, "00" included, returns an empty string.
        /// </summary>
        public static String GetACKCheckType(String hex)
        {
            try
            {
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
        /// Maps "00" to not ready and "01" to ready.
        /// </summary>
        public static String GetReadyType(String hex)
        {
            try
            {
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
        /// Same two codes and the same labels as GetReadyType.
        /// </summary>
        public static String GetPowerSupplyStateType(String hex)
        {
            try
            {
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
        /// Maps "01" to constant current and "02" to constant voltage; "00" is not recognized and
        /// returns an empty string.
        /// </summary>
        public static String GetPowerSupplyModeType(String hex)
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
        /// Reason for a change in output capability: "00" no change, "01" and "02" the two listed
        /// causes, "FF" other.
        /// </summary>
        public static String GetReasonType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "充电机当前输出能力无变化";
                }
                else if (hex == "01")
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
        /// Same code layout as GetReasonType, "00", "01", "02" and "FF", but with labels that refer
        /// to the vehicle.
        /// </summary>
        public static String GetEVReasonType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "车辆当前输出能力无变化";
                }
                else if (hex == "01")
                {
                    return "电量不足";
                }
                else if (hex == "02")
                {
                    return "达到设置输出限值";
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
        /// Only "AA" maps to the end-of-supply label.
        /// </summary>
        public static String GetPowerSupplyEndType(String hex)
        {
            try
            {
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
        /// Same mapping as GetPowerSupplyModeType: "01" constant current, "02" constant voltage.
        /// </summary>
        public static String GetChargeModeType(String hex)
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
        /// "00" maps to vehicle charging and "01" to vehicle discharging.
        /// </summary>
        public static String GetPowerDirection(String hex)
        {
            try
            {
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
        /// "00" is not allowed and "01" allowed; "AA" is not recognized here and gives an empty
        /// string.
        /// </summary>
        internal static String GetEnableType(String hex)
        {
            try
            {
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
        #region ECAN
        /// <summary>
        /// Six-state check code: "00" pending, "01" running, "02" aborted, "03" passed, "04" failed
        /// and "FF" not checked this time. "02" and "03" carry different meanings than in
        /// GetCheckType.
        /// </summary>
        internal static String GetCheckType1(String hex)
        {
            try
            {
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
        /// "00", "01" and "02" select one of three CAN frame format names.
        /// </summary>
        internal static String GetCANType(String hex)
        {
            try
            {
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
        /// "00" means negotiation continues, "01" success and "02" failure.
        /// </summary>
        internal static String GetVersionResultType(String hex)
        {
            try
            {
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
        /// Parses each of the three arguments separately in base 16 and lists them as major, minor
        /// and temporary version numbers: "01", "02", "0A" gives 1, 2 and 10. If any one fails to
        /// parse, the whole result is "0.0", not a partial string.
        /// </summary>
        internal static String GetProtocolVersionType(String hexBYTE1, String hexBYTE2, String hexBYTE3)
        {
            try
            {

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
        /// Copies both arguments into the output as given, with no parsing, so "02" stays "02"
        /// rather than becoming 2.
        /// </summary>
        internal static String GetPhaseType(String hexByte1, String hexByte2)
        {
            try
            {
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
        /// Here "00" means confirmation failed and "01" succeeded, unlike the "AA"/"FF" pairs used
        /// by GetScheACKType.
        /// </summary>
        internal static String GetPhaseACKType(String hex)
        {
            try
            {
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
        /// "00" is no reconnect request, "AA" a request and "FF" invalid.
        /// </summary>
        internal static String GetRepeatType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "不请求重连充电";
                }
                else if (hex == "AA")
                {
                    return "请求重连充电";
                }
                else if (hex == "FF")
                {
                    return "无效";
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
        /// Contact state: "00" open, "AA" closed, "FF" not trustworthy.
        /// </summary>
        internal static String GetContactStatusType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "断开";
                }
                else if (hex == "AA")
                {
                    return "闭合";
                }
                else if (hex == "FF")
                {
                    return "不可信";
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
        /// Lock state with the same code set as GetContactStatusType: "00" unlocked, "AA" locked,
        /// "FF" not trustworthy.
        /// </summary>
        internal static String GetLatchingStatusType(String hex)
        {
            try
            {
                if (hex == "00")
                {
                    return "未锁止";
                }
                else if (hex == "AA")
                {
                    return "锁止";
                }
                else if (hex == "FF")
                {
                    return "不可信";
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
        /// "AA" is a wake-up and "00" is labelled invalid; any other code returns an empty string.
        /// </summary>
        internal static String GetWekeupType(String hex)
        {
            try
            {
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
        /// <summary>
        /// Joins the end type and two reason codes into one six-character key and looks it up in a
        /// fixed table; a miss returns the literal "empty". There is no try block, and since C#
        /// concatenation treats null as empty, a null part shortens the key instead of throwing.
        /// </summary>
        internal static String GetEndCodeAndReasionType_Secc(String hexType, String hexR1, String hexR2)
        {
            // Only the joined text is compared, so each part must be exactly two uppercase hex
            // digits: "01", "02", "FE" gives "0102FE", whereas lowercase "fe" or an unpadded "1"
            // misses every case.
            String bit = hexType + hexR1 + hexR2;
            String text = "empty";
            switch (bit)
            {
                case "010101":
                    text = "中止类型：中止充电，中止原因：充电机正常中止-达到充电机设定的条件中止";
                    break;
                case "010102":
                    text = "中止类型：中止充电，中止原因：充电机正常中止-人工中止";
                    break;
                case "010103":
                    text = "中止类型：中止充电，中止原因：充电机正常中止-预约计划变更";
                    break;
                case "010104":
                    text = "中止类型：中止充电，中止原因：充电机正常中止-充电机已预约，未达到预约启动时间";
                    break;
                case "010201":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-充电机急停开关按下";
                    break;
                case "010202":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-充电机漏电";
                    break;
                case "010203":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-车辆接口断开连接";
                    break;
                case "010204":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-检测点1电压异常";
                    break;
                case "010205":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-车辆插头电子锁异常解锁";
                    break;
                // FE and FF in the last position are the general fault and emergency stop entries
                // of a group; "0307FE" and "0307FF" repeat that pattern.
                case "0102FE":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-故障停机";
                    break;
                case "0102FF":
                    text = "中止类型：中止充电，中止原因：充电机充电故障中止-紧急停机";
                    break;
                case "010301":
                    text = "中止类型：中止充电，中止原因：车辆主动中止-车辆断开S2";
                    break;
                case "010302":
                    text = "中止类型：中止充电，中止原因：车辆主动中止-因车辆发送中止报文中止";
                    break;
                // Timeout entries carry "00" as the final code, so a timeout type with any other
                // final byte falls through to "empty".
                case "020100":
                    text = "中止类型：功能模块信息交互超时，中止原因：功能协商超时-功能协商阶段超时";
                    break;
                case "020200":
                    text = "中止类型：功能模块信息交互超时，中止原因：参数配置超时-参数配置阶段超时";
                    break;
                case "020300":
                    text = "中止类型：功能模块信息交互超时，中止原因：鉴权超时-鉴权阶段超时";
                    break;
                case "020400":
                    text = "中止类型：功能模块信息交互超时，中止原因：预约阶段超时-阶段超时";
                    break;
                case "020500":
                    text = "中止类型：功能模块信息交互超时，中止原因：输出回路检测超时-阶段超时";
                    break;
                case "020600":
                    text = "中止类型：功能模块信息交互超时，中止原因：供电模式超时-阶段超时";
                    break;
                case "020700":
                    text = "中止类型：功能模块信息交互超时，中止原因：预充及能量传输超时-阶段超时";
                    break;
                case "020800":
                    text = "中止类型：功能模块信息交互超时，中止原因：结束超时-阶段超时";
                    break;
                case "030101":
                    text = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-必需项功能模块协商不成功";
                    break;
                case "030102":
                    text = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-功能协商不成功";
                    break;
                case "030201":
                    text = "中止类型：功能模块执行失败，中止原因：参数配置失败-参数不匹配";
                    break;
                case "030301":
                    text = "中止类型：功能模块执行失败，中止原因：鉴权执行失败-鉴权失败";
                    break;
                case "030401":
                    text = "中止类型：功能模块执行失败，中止原因：预约执行失败-预约不允许";
                    break;
                case "030402":
                    text = "中止类型：功能模块执行失败，中止原因：预约执行失败-唤醒不成功";
                    break;
                case "030501":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-充电口电压检测失败";
                    break;
                case "030502":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-粘连检测失败";
                    break;
                case "030503":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-短路检测失败";
                    break;
                case "030504":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-绝缘检测失败";
                    break;
                case "030505":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-泄放失败";
                    break;
                case "030601":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电压过高";
                    break;
                case "030602":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电流过大";
                    break;
                case "030603":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电压不匹配";
                    break;
                case "030604":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电流异常";
                    break;
                case "030605":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-车辆逻辑错误";
                    break;
                case "030606":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-绝缘故障";
                    break;
                case "030607":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-车辆不响应功率调节";
                    break;
                case "030701":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压过高";
                    break;
                case "030702":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流过大";
                    break;
                case "030703":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-预充电压不匹配";
                    break;
                case "030704":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压异常";
                    break;
                case "030705":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流异常";
                    break;
                case "030706":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-充电电缆组件过温";
                    break;
                case "030707":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-车辆逻辑错误";
                    break;
                case "030708":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停总时长超限";
                    break;
                case "030709":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停次数超限";
                    break;
                case "03070A":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停冲突";
                    break;
                case "0307FE":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-故障停机";
                    break;
                case "0307FF":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-紧急停机";
                    break;
                case "040101":
                    text = "中止类型：阶段确认故障，中止原因：阶段确认失败-收到车辆确认结果报文失败";
                    break;
                case "040201":
                    text = "中止类型：阶段确认故障，中止原因：阶段确认超时-车辆确认结果报文超时";
                    break;
                default:
                    break;
            }
            return text;
        }
        /// <summary>
        /// "FE" means unlimited and "FF" invalid; any other byte is printed as its decimal count,
        /// e.g. "03" gives "3" and "FD" gives "253".
        /// </summary>
        internal static String GetRestartNumType(String hex)
        {
            try
            {
                if (hex == "FE")
                {
                    return "次数不限";
                }
                else if (hex == "FF")
                {
                    return "参数无效";
                }
                else
                {
                    // A single byte parses to 0..255, and with FE and FF handled above, the
                    // printed count is at most 253 for two-digit input.
                    return Convert.ToInt32(hex, 16).ToString();
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Decodes a one-byte temperature with an offset of 50: "00" gives "-50", "4B" (75) gives
        /// "25" and "FD" (253) gives "203". "FF" and "FE" are the invalid and abnormal markers and
        /// are tested first.
        /// </summary>
        internal static String GetTempType(String hex)
        {
            try
            {
                if (hex == "FF")
                {
                    return "参数无效";
                }
                else if (hex == "FE")
                {
                    return "数据异常";
                }
                else
                {
                    return (Convert.ToInt32(hex, 16) - 50).ToString();
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// "AA" pauses and "00" resumes; other values give an empty string.
        /// </summary>
        internal static String GetPauseStatusType(String hex)
        {
            try
            {
                if (hex == "AA")
                {
                    return "暂停";
                }
                else if (hex == "00")
                {
                    return "恢复";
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
        /// Same steps as GetMTime2Type: spaces removed, ExtFun.HexToInt applied, result printed in
        /// decimal with no swap or sentinel.
        /// </summary>
        internal static String GetMTime3Type(String hex)
        {
            try
            {
                hex = hex.Replace(" ", "");
                int time = (ExtFun.HexToInt(hex));
                return time.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Uses the same six-character key scheme and "empty" fallback as
        /// GetEndCodeAndReasionType_Secc, but a different table: many shared keys carry different
        /// texts, and coverage differs, e.g. "030402" and "030502" appear only in the other table
        /// while "010206" appears only here.
        /// </summary>
        internal static String GetEndCodeAndReasionType_Evcc(String hexType, String hexR1, String hexR2)
        {
            String bit = hexType + hexR1 + hexR2;
            String text = "empty";
            switch (bit)
            {
                case "010101":
                    text = "中止类型：中止充电，中止原因：车辆正常中止-达到设定中止条件";
                    break;
                case "010102":
                    text = "中止类型：中止充电，中止原因：车辆正常中止-人工中止";
                    break;
                case "010103":
                    text = "中止类型：中止充电，中止原因：车辆正常中止-预约计划变更";
                    break;
                case "010201":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-绝缘故障";
                    break;
                case "010202":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆接口断开连接";
                    break;
                case "010203":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆接口PE触头断路";
                    break;
                case "010204":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-检测点2电压异常";
                    break;
                case "010205":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-检测点3电压异常";
                    break;
                case "010206":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆插头电子锁状态异常";
                    break;
                case "0102FE":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-故障停机";
                    break;
                case "0102FF":
                    text = "中止类型：中止充电，中止原因：车辆充电故障中止-紧急停机";
                    break;
                case "010301":
                    text = "中止类型：中止充电，中止原因：充电机主动中止-充电机断开S1";
                    break;
                case "010302":
                    text = "中止类型：中止充电，中止原因：充电机主动中止-因充电机发送中止报文中止";
                    break;
                case "020100":
                    text = "中止类型：功能模块信息交互超时，中止原因：功能协商超时-功能协商阶段超时";
                    break;
                case "020200":
                    text = "中止类型：功能模块信息交互超时，中止原因：参数配置超时-参数配置阶段超时";
                    break;
                case "020300":
                    text = "中止类型：功能模块信息交互超时，中止原因：鉴权超时-鉴权阶段超时";
                    break;
                case "020400":
                    text = "中止类型：功能模块信息交互超时，中止原因：预约阶段超时-阶段超时";
                    break;
                case "020500":
                    text = "中止类型：功能模块信息交互超时，中止原因：输出回路检测超时-阶段超时";
                    break;
                case "020600":
                    text = "中止类型：功能模块信息交互超时，中止原因：供电模式超时-阶段超时";
                    break;
                case "020700":
                    text = "中止类型：功能模块信息交互超时，中止原因：预充及能量传输超时-阶段超时";
                    break;
                case "020800":
                    text = "中止类型：功能模块信息交互超时，中止原因：结束超时-阶段超时";
                    break;
                case "030101":
                    text = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-必需项功能模块协商不成功";
                    break;
                case "030102":
                    text = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-功能协商不成功";
                    break;
                case "030201":
                    text = "中止类型：功能模块执行失败，中止原因：参数配置失败-参数不匹配";
                    break;
                case "030301":
                    text = "中止类型：功能模块执行失败，中止原因：鉴权执行失败-鉴权失败";
                    break;
                // This single entry combines the two texts that the other table keeps under
                // "030401" and "030402".
                case "030401":
                    text = "中止类型：功能模块执行失败，中止原因：预约执行失败-预约不允许/唤醒不成功";
                    break;
                case "030501":
                    text = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-充电机输出回路检测执行失败";
                    break;
                case "030601":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电压过高";
                    break;
                case "030602":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电流过大";
                    break;
                case "030603":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电压异常";
                    break;
                case "030604":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电流异常";
                    break;
                case "030605":
                    text = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电模块投切失败";
                    break;
                case "030701":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压过高";
                    break;
                case "030702":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流过大";
                    break;
                case "030703":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压异常";
                    break;
                case "030704":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流异常";
                    break;
                case "030705":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-车辆插座过温";
                    break;
                case "030706":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-无法结束";
                    break;
                case "030707":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停总时长超限";
                    break;
                case "030708":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停次数超限";
                    break;
                case "030709":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停冲突";
                    break;
                case "0307FE":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-故障停机";
                    break;
                case "0307FF":
                    text = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-紧急停机";
                    break;
                case "040101":
                    text = "中止类型：阶段确认故障，中止原因：阶段确认失败-阶段确认FC/FDC不符";
                    break;
                case "040201":
                    text = "中止类型：阶段确认故障，中止原因：阶段确认超时-阶段请求报文超时";
                    break;
                default:
                    break;
            }
            return text;
        }
        /// <summary>
        /// "00" means authentication failed and "01" to "03" name the selected FDC; other codes
        /// give an empty string.
        /// </summary>
        internal static String GetSAuthenFDC(String hex)
        {
            try
            {
                switch (hex)
                {
                    case "00": return "鉴权失败";
                    case "01": return "FDC1";
                    case "02": return "FDC2";
                    case "03": return "FDC3";
                    default: return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// "00" is failure and "AA" success; other codes give an empty string.
        /// </summary>
        internal static String GetAuthenResultType(String hex)
        {
            try
            {
                switch (hex)
                {
                    case "00": return "鉴权失败";
                    case "AA": return "鉴权成功";
                    default: return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Unlike the tenths decoders above, revByte defaults to false here, so input is read in
        /// the order given unless the caller asks for a swap. The value is divided by ten but
        /// printed with two decimals: "0064" = 100 gives "10.00".
        /// </summary>
        internal static String GetDrivingRangeType(String hex, Boolean revByte = false)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // Both bytes of "FFFF" are equal, so this sentinel matches whether or not a swap
                // was done.
                if (hex == "FFFF")
                {
                    return "数据无效";
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Same steps and defaults as GetDrivingRangeType, with a different label for "FFFF";
        /// "03E8" gives "100.00".
        /// </summary>
        internal static String GetCycleIndexType(String hex, Boolean revByte = false)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                if (hex == "FFFF")
                {
                    return "参数无效";
                }
                float result = Convert.ToInt32(hex, 16) / 10f;
                return result.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Hundredths instead of tenths, with revByte defaulting to true: raw "E803" swaps to
        /// "03E8" = 1000 and returns "10.00". "FFFF" and "FFFE" after the swap give the invalid and
        /// abnormal labels.
        /// </summary>
        internal static String GetVoltageType2(String hex, Boolean revByte = true)
        {
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                if (hex == "FFFF")
                {
                    return "参数无效";
                }
                if (hex == "FFFE")
                {
                    return "数据异常";
                }
                float result = Convert.ToInt32(hex, 16) / 100f;
                return result.ToString("F2");
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// "00" is not finished and "AA" finished.
        /// </summary>
        internal static String GetCAuthenStatusType(String hex)
        {
            try
            {
                switch (hex)
                {
                    case "00": return "未完成";
                    case "AA": return "完成";
                    default: return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }   
        /// <summary>
        /// "00" means keep waiting and "DD" means waiting is refused; "AA" is not recognized here.
        /// </summary>
        internal static String GetVAuthenStatusType(String hex)
        {
            try
            {
                switch (hex)
                {
                    case "00": return "继续等待";
                    case "DD": return "不同意等待";
                    default: return "";
                }
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Builds a 17-character string, one character per argument. Each argument is parsed as a
        /// single byte, so "41" gives 'A'; a value above "FF" or a non-hex character throws and the
        /// whole result becomes "0.0".
        /// </summary>
        internal static String GetVINType(String byte1, String byte2, String byte3, String byte4, String byte5, String byte6, String byte7, String byte8, String byte9, String byte10, String byte11, String byte12, String byte13, String byte14, String byte15, String byte16, String byte17)
        {
            try
            {
                Byte b1 = Convert.ToByte(byte1, 16);
                Byte b2 = Convert.ToByte(byte2, 16);
                Byte b3 = Convert.ToByte(byte3, 16);
                Byte b4 = Convert.ToByte(byte4, 16);
                Byte b5 = Convert.ToByte(byte5, 16);
                Byte b6 = Convert.ToByte(byte6, 16);
                Byte b7 = Convert.ToByte(byte7, 16);
                Byte b8 = Convert.ToByte(byte8, 16);
                Byte b9 = Convert.ToByte(byte9, 16);
                Byte b10 = Convert.ToByte(byte10, 16);
                Byte b11 = Convert.ToByte(byte11, 16);
                Byte b12 = Convert.ToByte(byte12, 16);
                Byte b13 = Convert.ToByte(byte13, 16);
                Byte b14 = Convert.ToByte(byte14, 16);
                Byte b15 = Convert.ToByte(byte15, 16);
                Byte b16 = Convert.ToByte(byte16, 16);
                Byte b17 = Convert.ToByte(byte17, 16);
                // Casting a byte to Char takes its value as a UTF-16 code unit, so 0x00 to 0xFF
                // map to U+0000 to U+00FF with no text encoding applied; a 00 byte stays in the
                // string as a null character rather than ending it.
                Char c1 = (Char)(b1);
                Char c2 = (Char)(b2);
                Char c3 = (Char)(b3);
                Char c4 = (Char)(b4);
                Char c5 = (Char)(b5);
                Char c6 = (Char)(b6);
                Char c7 = (Char)(b7);
                Char c8 = (Char)(b8);
                Char c9 = (Char)(b9);
                Char c10 = (Char)(b10);
                Char c11 = (Char)(b11);
                Char c12 = (Char)(b12);
                Char c13 = (Char)(b13);
                Char c14 = (Char)(b14);
                Char c15 = (Char)(b15);
                Char c16 = (Char)(b16);
                Char c17 = (Char)(b17);
                // Concatenation keeps argument order, so byte1 becomes the first character.
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString() + c10.ToString() + c11.ToString() + c12.ToString() + c13.ToString() + c14.ToString() + c15.ToString() + c16.ToString() + c17.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Same byte-to-character conversion as GetVINType over nine arguments, giving nine
        /// characters when all parse.
        /// </summary>
        internal static String GetManufacturerIDType(String byte1, String byte2, String byte3, String byte4, String byte5, String byte6, String byte7, String byte8, String byte9)
        {
            try
            {
                Byte b1 = Convert.ToByte(byte1, 16);
                Byte b2 = Convert.ToByte(byte2, 16);
                Byte b3 = Convert.ToByte(byte3, 16);
                Byte b4 = Convert.ToByte(byte4, 16);
                Byte b5 = Convert.ToByte(byte5, 16);
                Byte b6 = Convert.ToByte(byte6, 16);
                Byte b7 = Convert.ToByte(byte7, 16);
                Byte b8 = Convert.ToByte(byte8, 16);
                Byte b9 = Convert.ToByte(byte9, 16);
                Char c1 = (Char)(b1);
                Char c2 = (Char)(b2);
                Char c3 = (Char)(b3);
                Char c4 = (Char)(b4);
                Char c5 = (Char)(b5);
                Char c6 = (Char)(b6);
                Char c7 = (Char)(b7);
                Char c8 = (Char)(b8);
                Char c9 = (Char)(b9);
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Nine-argument copy of the same conversion; trailing 00 bytes are kept rather than
        /// trimmed.
        /// </summary>
        internal static String GetOperatorIDType(String byte1, String byte2, String byte3, String byte4, String byte5, String byte6, String byte7, String byte8, String byte9)
        {
            try
            {
                Byte b1 = Convert.ToByte(byte1, 16);
                Byte b2 = Convert.ToByte(byte2, 16);
                Byte b3 = Convert.ToByte(byte3, 16);
                Byte b4 = Convert.ToByte(byte4, 16);
                Byte b5 = Convert.ToByte(byte5, 16);
                Byte b6 = Convert.ToByte(byte6, 16);
                Byte b7 = Convert.ToByte(byte7, 16);
                Byte b8 = Convert.ToByte(byte8, 16);
                Byte b9 = Convert.ToByte(byte9, 16);
                Char c1 = (Char)(b1);
                Char c2 = (Char)(b2);
                Char c3 = (Char)(b3);
                Char c4 = (Char)(b4);
                Char c5 = (Char)(b5);
                Char c6 = (Char)(b6);
                Char c7 = (Char)(b7);
                Char c8 = (Char)(b8);
                Char c9 = (Char)(b9);
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Same conversion over 26 arguments, giving a 26-character string, or "0.0" if any one
        /// argument is not a valid one-byte hex value.
        /// </summary>
        internal static String GetEquipmentIDType(String byte1, String byte2, String byte3, String byte4, String byte5, String byte6, String byte7, String byte8, String byte9, String byte10, String byte11, String byte12, String byte13, String byte14, String byte15, String byte16, String byte17, String byte18, String byte19, String byte20, String byte21, String byte22, String byte23, String byte24, String byte25, String byte26)
        {
            try
            {
                Byte b1 = Convert.ToByte(byte1, 16);
                Byte b2 = Convert.ToByte(byte2, 16);
                Byte b3 = Convert.ToByte(byte3, 16);
                Byte b4 = Convert.ToByte(byte4, 16);
                Byte b5 = Convert.ToByte(byte5, 16);
                Byte b6 = Convert.ToByte(byte6, 16);
                Byte b7 = Convert.ToByte(byte7, 16);
                Byte b8 = Convert.ToByte(byte8, 16);
                Byte b9 = Convert.ToByte(byte9, 16);
                Byte b10 = Convert.ToByte(byte10, 16);
                Byte b11 = Convert.ToByte(byte11, 16);
                Byte b12 = Convert.ToByte(byte12, 16);
                Byte b13 = Convert.ToByte(byte13, 16);
                Byte b14 = Convert.ToByte(byte14, 16);
                Byte b15 = Convert.ToByte(byte15, 16);
                Byte b16 = Convert.ToByte(byte16, 16);
                Byte b17 = Convert.ToByte(byte17, 16);
                Byte b18 = Convert.ToByte(byte18, 16);
                Byte b19 = Convert.ToByte(byte19, 16);
                Byte b20 = Convert.ToByte(byte20, 16);
                Byte b21 = Convert.ToByte(byte21, 16);
                Byte b22 = Convert.ToByte(byte22, 16);
                Byte b23 = Convert.ToByte(byte23, 16);
                Byte b24 = Convert.ToByte(byte24, 16);
                Byte b25 = Convert.ToByte(byte25, 16);
                Byte b26 = Convert.ToByte(byte26, 16);

                Char c1 = (Char)(b1);
                Char c2 = (Char)(b2);
                Char c3 = (Char)(b3);
                Char c4 = (Char)(b4);
                Char c5 = (Char)(b5);
                Char c6 = (Char)(b6);
                Char c7 = (Char)(b7);
                Char c8 = (Char)(b8);
                Char c9 = (Char)(b9);
                Char c10 = (Char)(b10);
                Char c11 = (Char)(b11);
                Char c12 = (Char)(b12);
                Char c13 = (Char)(b13);
                Char c14 = (Char)(b14);
                Char c15 = (Char)(b15);
                Char c16 = (Char)(b16);
                Char c17 = (Char)(b17);
                Char c18 = (Char)(b18);
                Char c19 = (Char)(b19);
                Char c20 = (Char)(b20);
                Char c21 = (Char)(b21);
                Char c22 = (Char)(b22);
                Char c23 = (Char)(b23);
                Char c24 = (Char)(b24);
                Char c25 = (Char)(b25);
                Char c26 = (Char)(b26);
                return c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString() + c10.ToString() + c11.ToString() + c12.ToString() + c13.ToString() + c14.ToString() + c15.ToString() + c16.ToString() + c17.ToString() + c18.ToString() + c19.ToString() + c20.ToString() + c21.ToString() + c22.ToString() + c23.ToString() + c24.ToString() + c25.ToString() + c26.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        /// <summary>
        /// Uses the same space removal and ExtFun.HexToInt conversion as the time decoders and
        /// prints the integer in decimal, so "03" and "0 3" are handled alike.
        /// </summary>
        internal static String GetFDCType(String hex)
        {
            try
            {
                hex = hex.Replace(" ", "");
                int time = (ExtFun.HexToInt(hex));
                return time.ToString();
            }
            catch
            {
                return "0.0";
            }
        }
        #endregion
    }
}
