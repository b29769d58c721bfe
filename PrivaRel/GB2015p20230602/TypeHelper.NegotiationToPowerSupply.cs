/*
 * Decodes the hex-text fields of the function-negotiation, scheduling, output-circuit check and
 * power-supply messages into display strings. Status and flag decoders compare the input with
 * fixed upper-case codes and return a label, or, when nothing matches, an empty string (the word
 * "empty" for the negotiation result). Quantity decoders parse base 16, can swap the two bytes of
 * a four-digit value first, divide by 10 and print one decimal; capacity also recognises FFFF and
 * FFFE as markers, and state of charge recognises FFFF. Each method stands alone and turns any
 * exception into the text "0.0".
 */
using System;

namespace PrivaRel.GB2015p20230602
{
    public partial class TypeHelper
    {

        #region  数据解析 功能协商和桩功能参数配置（FC=32，FDC=32）
        /// <summary>
        /// 功能协商结果标志
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetFDCNegoResultType(string hex)
        {
            // "00" means no FDC is supported. "01" to "08" report the chosen FDC number, with
            // TrimStart('0') dropping the leading zero so "05" ends in "FDC=5". Null or any other
            // code, "09" and "10" included, returns "empty".
            try
            {
                if (hex != null)
                {
                    switch (hex)
                    {
                        case "00":
                            return "所有FDC都不支持，本功能模块协商不成功";
                        case "01":
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                        case "06":
                        case "07":
                        case "08":
                            return "协商结果为采用FDC=" + hex.TrimStart('0');
                        default:
                            break;
                    }
                }
                return "empty";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region  数据解析 功能协商和桩功能参数配置（FC=33，FDC=33）
        /// <summary>
        /// 电压类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetVoltageType(string hex, bool revByte = true)
        {
            // The byte swap is on by default: "A00F" becomes "0FA0" = 4000, which divided by 10
            // gives "400.0". No marker codes are checked, so "FFFF" prints as "6553.5". A string
            // under two characters or invalid hex returns "0.0".
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 电流类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCurrentType(string hex, bool revByte = true)
        {
            // Uses the same swap, scale and one-decimal format as the voltage decoder; raw "F401"
            // becomes "01F4" = 500, giving "50.0".
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 功率类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerType(string hex, bool revByte = true)
        {
            // Uses arithmetic identical to the voltage and current decoders, and no unit is
            // appended.
            try
            {
                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 功率调节间隔
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPowerProIntType(string hex)
        {
            // "FF" marks invalid data. Any other byte is a time-slot code counted in 15-minute
            // steps from midnight.
            try
            {
                if (hex == "FF")
                {
                    return "数据无效";
                }
                // Only the time of day of this fixed base is used, because the "HH:mm" format
                // drops the date.
                DateTime time = new DateTime(2024, 01, 01);
                var tempInt = (Convert.ToInt32(hex, 16)).ToString();
                // The code is multiplied by 15 and added as minutes: "05" gives 75 minutes, so the
                // text shows code 5 and time 01:15. Code 0x60 (96) reaches 24 hours and prints as
                // 00:00.
                var timeStr = time.AddMinutes(Convert.ToInt32(hex, 16) * 15).ToString("HH:mm");
                return "时刻编码：" + tempInt + "，时间：" + timeStr;
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 功率调节精度
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerProType(string hex)
        {
            // A single value with no byte swap and no marker codes: "0A" = 10 gives "1.0".
            try
            {
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 电池标定容量
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCapacityType(string hex, bool revByte = true)
        {
            // Markers are tested after the optional swap. With the default swap, raw "FFFF" is
            // invalid and raw "FEFF" becomes "FFFE", reported as abnormal data. Other values are
            // tenths, so "E803" becomes "03E8" = 1000, giving "100.0".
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
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 最大荷电状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSOCType(string hex, bool revByte = true)
        {
            // Only "FFFF" is a marker here, and other values are tenths; raw "E803" becomes 1000
            // and prints as "100.0".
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
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F1");
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region  数据解析 预约和桩同时唤醒（FC=34，FDC=34）
        /// <summary>
        /// 预约计划确认码
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheACKType(string hex)
        {
            // The plan confirmation uses "AA" for success and "FF" for failure rather than 00/01.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 是否支持立即充电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetSupportChargerType(string hex)
        {
            // Three codes are recognised, "00", "AA" and "FF", each with its own label. Anything
            // else returns an empty string.
            try
            {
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
                return ("0.0");
            }
        }

        /// <summary>
        /// 辅助数据字段2中存在数据的域段数Mtime2
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime2Type(string hex)
        {
            // Spaces are stripped so that a spaced multi-byte field reaches HexToInt as one run of
            // digits. The resulting integer is printed in decimal, and a null input gives "0.0".
            try
            {
                hex = hex.Replace(" ", "");
                int tempInt = hex.HexToInt();
                return tempInt.ToString();
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 辅助数据字段1中存在数据的域段数Mtime1
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetMTime1Type(string hex)
        {
            try
            {
                // The "FFFF" marker is compared before spaces are removed, so only the compact
                // form returns the label. "FF FF" goes on to HexToInt instead.
                if (hex == "FFFF")
                {
                    return "充电机对此内容不做判定";
                }
                else
                {
                    hex = hex.Replace(" ", "");
                    int tempInt = hex.HexToInt();
                    return tempInt.ToString();
                }
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region  数据解析 预约和桩同时唤醒（FC=34，FDC=35）
        /// <summary>
        /// 预约计划确认码
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetScheNegotype(string hex)
        {
            // The schedule negotiation result uses "AA" for success and "FF" for failure.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 输出回路检测（FC = 35，FDC = 32）
        /// <summary>
        /// 检测状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetCheckType(string hex)
        {
            // Check progress codes "00" to "03" mean waiting, running, passed and failed.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 输出回路检测（FC = 35，FDC = 33）
        /// <summary>
        /// 泄放状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetDischargeType(string hex)
        {
            // Discharge progress uses the same "00" to "03" sequence: waiting, discharging, done,
            // failed.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 输出回路检测（FC = 35，FDC = 36）
        /// <summary>
        /// 检测完成标志
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetACKCheckType(string hex)
        {
            // Only "AA" is meaningful. Every other value, "00" included, returns an empty string.
            try
            {
                if (hex == "AA")
                {
                    return "确认检测完成";
                }
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 输出回路检测（FC = 35，FDC = 39）
        /// <summary>
        /// 充电机就绪状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReadyType(string hex)
        {
            // "00" means the charger is not ready and "01" ready.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 供电模式（FC = 36，FDC = 32）
        /// <summary>
        /// 充电机供电就绪状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyStateType(string hex)
        {
            // The supply-ready state uses the same "00"/"01" coding as the charger readiness
            // above.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 供电模式（FC = 36，FDC = 33）
        /// <summary>
        /// 充电机供电模式
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyModeType(string hex)
        {
            // Supply mode: "01" is constant current and "02" constant voltage. "00" has no label.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion


        #region 数据解析 供电模式（FC = 36，FDC = 36）
        /// <summary>
        /// 充电机供电原因
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetReasonType(string hex)
        {
            // Charger-side reason for a change in output: "00" no change, "01" grid, "02" charger,
            // "FF" other.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 车辆供电原因
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetEVReasonType(string hex)
        {
            // Vehicle-side counterpart with the same code set but vehicle causes: "00" no change,
            // "01" low charge, "02" output limit reached, "FF" other.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 供电模式（FC = 36，FDC = 39）
        /// <summary>
        /// 供电结束确认码
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerSupplyEndType(string hex)
        {
            // Only "AA", meaning end of supply, is recognised.
            try
            {
                if (hex == "AA")
                {
                    return "结束供电";
                }
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 供电模式（FC = 36，FDC = 64）
        /// <summary>
        /// 车辆充电模式与车桩协调结果
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetChargeModeType(string hex)
        {
            // Uses the same "01"/"02" constant-current/constant-voltage coding as the charger
            // supply mode.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 能量传输方向
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetPowerDirection(string hex)
        {
            // "00" means the vehicle is charging and "01" discharging.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解查 输出回路检测（FC = 35，FDC = 37）
        /// <summary>
        /// 驱动控制供电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetEnableType(string hex)
        {
            // Drive-control supply permission: "00" means not allowed and "01" allowed.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 输出回路检测（FC = 35，FDC = 38）
        /// <summary>
        /// 绝缘检测状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCheckType1(string hex)
        {
            // Insulation check states: "00" waiting, "01" running, "02" aborted, "03" passed, "04"
            // failed and "FF" not checked this time. "02" and "03" mean something different here
            // than in the output-circuit check decoder.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
    }
}
