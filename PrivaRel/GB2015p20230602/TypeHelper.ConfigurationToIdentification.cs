/*
 * Turns the hex-text fields of charging-protocol messages into readable labels or numbers for
 * display. Each field arrives as a two-character byte string or as a joined multi-byte string, and
 * each region names the FC and FDC codes its decoders serve. Most methods are lookups: they
 * compare the input with fixed upper-case codes and return a label, or an empty string or the word
 * "empty" when nothing matches. Numeric decoders parse base 16, can swap the two bytes of a
 * four-digit value first, and scale by 10 or 100. Identifier decoders cast each byte to a
 * character and join them in order. No method touches shared state, and each one reports any
 * exception as the text "0.0".
 */
using System;
using System.Text;

namespace PrivaRel.GB2015p20230602
{
    public partial class TypeHelper
    {

        #region 数据解析 参数配置（FC = 37，FDC = 35）
        /// <summary>
        /// 充电机CAN类型
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCANType(string hex)
        {
            // Plain equality lookup in which "00", "01" and "02" select the three bus-type labels.
            // The comparison is ordinal and case-sensitive, so the input must be exactly two hex
            // digits with no spaces. Any other value, null included, falls through to the empty
            // string.
            try
            {
                if (hex == "00")
                {
                    return "CAN2.0B";
                }
                else if (hex == "01")
                {
                    return "CANFD";
                }
                else if (hex == "02")
                {
                    return "CANXL";
                }
                // Unmatched codes give an empty string here, while the stop-record tables use the
                // word "empty" and failures use "0.0". Callers therefore see three different
                // fallback texts from this class.
                return "";
            }
            catch
            {
                // Common fallback of every decoder in this class: a thrown exception is turned
                // into the text "0.0" instead of being propagated.
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 参数配置（FC = 37，FDC = 36）
        /// <summary>
        /// 协议版本号协商结果标志
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVersionResultType(string hex)
        {
            // Maps the negotiation-result byte: "00" means keep negotiating, "01" success and "02"
            // failure. Other codes give an empty string.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 参数配置（FC = 37，FDC = 37）
        /// <summary>
        /// 采用协议校准版本号
        /// </summary>
        /// <returns></returns>
        internal static string GetProtocolVersionType(string hexBYTE1, string hexBYTE2, string hexBYTE3)
        {
            // Each of the three bytes is parsed on its own as base 16 and printed in decimal after
            // its label, in the order major, minor, temporary. For example, "01", "02" and "0A"
            // give 1, 2 and 10.
            try
            {
                var strTypeBuilder = new StringBuilder();
                // Convert.ToInt32 with base 16 accepts lower-case digits and a "0x" prefix, so
                // this parse is more lenient than the exact string comparisons used elsewhere. A
                // null byte is parsed as 0 rather than throwing.
                strTypeBuilder.Append("主版本号:").Append(Convert.ToInt32(hexBYTE1, 16)).Append(",");
                strTypeBuilder.Append("次版本号:").Append(Convert.ToInt32(hexBYTE2, 16)).Append(",");
                strTypeBuilder.Append("临时版本号:").Append(Convert.ToInt32(hexBYTE3, 16));
                return strTypeBuilder.ToString();
            }
            catch
            {
                // One malformed byte makes Convert.ToInt32 throw, and then the whole version text,
                // not just the bad part, is replaced by "0.0".
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段切换确认（FC = 3A，FDC = 32-33）
        /// <summary>
        /// 阶段切换确认
        /// </summary>
        /// <param name="hexByte1"></param>
        /// <param name="hexByte2"></param>
        /// <returns></returns>
        internal static string GetPhaseType(string hexByte1, string hexByte2)
        {
            // Echoes the two confirmed codes as raw hex text without parsing or validating them,
            // so "3A" and "32" give "FC:3A,FDC:32".
            try
            {
                var strTypeBuilder = new StringBuilder();
                strTypeBuilder.Append("FC:").Append(hexByte1).Append(",");
                strTypeBuilder.Append("FDC:").Append(hexByte2);
                return strTypeBuilder.ToString();
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段确认响应（FC = 3B，FD = 32）
        /// <summary>
        /// 需求阶段确认码
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPhaseACKType(string hex)
        {
            // Only "00" (failed) and "01" (succeeded) are recognised confirmation codes.
            // Everything else is empty.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段请求（FC = 3C，FDC = 32）
        /// <summary>
        /// 是否请求重连充电
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetRepeatType(string hex)
        {
            // The reconnect request uses a three-state byte: "00" for no, "AA" for yes and "FF"
            // for invalid. This differs from the 0/1/2 coding of the bus type and negotiation
            // fields above.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段请求（FC = 3C，FDC = 34）
        /// <summary>
        /// 充电机连接与车辆行驶测试程序版本
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCPVersionType(string hex)
        {
            // Codes "01" and "02" choose which annex of GB/T 18487.1 the connection test program
            // follows. Other codes, "00" included, have no label.
            try
            {
                if (hex == "01")
                {
                    return "GB/T 18487.1—2023附录B";
                }
                else if (hex == "02")
                {
                    return "GB/T 18487.1—2023附录K";
                }
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段请求（FC = 3C，FDC = 35）
        /// <summary>
        /// 触头状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetContactStatusType(string hex)
        {
            // Contact state follows the 00/AA/FF pattern: open, closed, not trustworthy.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段请求（FC = 3C，FDC = 36）
        /// <summary>
        /// 电子锁状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetLatchingStatusType(string hex)
        {
            // Uses the same 00/AA/FF pattern as the contact state, here for unlocked, locked and
            // not trustworthy.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 阶段请求（FC = 3C，FDC = 37）
        /// <summary>
        /// 充电模式下唤醒充电机请求
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetWekeupType(string hex)
        {
            // For the wake-up request, "00" is labelled invalid and "AA" means wake. "FF" has no
            // label here, unlike the neighbouring three-state fields.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 中止充电（FC = 3D，FDC = 32）
        /// <summary>
        /// 桩中止类型，中止原因
        /// </summary>
        /// <param name="hexType"></param>
        /// <param name="hexR1"></param>
        /// <param name="hexR2"></param>
        /// <returns></returns>
        internal static string GetEndCodeAndReasionType_Secc(string hexType, string hexR1, string hexR2)
        {
            // Decodes a charger-side stop record. The stop type and two reason bytes are joined
            // into one six-character key and looked up in a fixed table.
            try
            {
                string e = "";
                // The key is built in the order type, first reason, second reason; for example
                // "01", "02", "FE" form "0102FE", the charger fault-stop entry. A null piece
                // concatenates as empty, so it cannot throw, but it shortens the key, which then
                // normally reaches the default.
                switch (hexType + hexR1 + hexR2)
                {
                    // In type 01 keys, the second byte picks the group (01 normal stop, 02 charger
                    // fault, 03 stop started by the vehicle) and the third byte picks the specific
                    // cause.
                    case "010101":
                        e = "中止类型：中止充电，中止原因：充电机正常中止-达到充电机设定的条件中止";
                        break;
                    case "010102":
                        e = "中止类型：中止充电，中止原因：充电机正常中止-人工中止";
                        break;
                    case "010103":
                        e = "中止类型：中止充电，中止原因：充电机正常中止-预约计划变更";
                        break;
                    case "010104":
                        e = "中止类型：中止充电，中止原因：充电机正常中止-充电机已预约，未达到预约启动时间";
                        break;
                    case "010201":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-充电机急停开关按下";
                        break;
                    case "010202":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-充电机漏电";
                        break;
                    case "010203":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-车辆接口断开连接";
                        break;
                    case "010204":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-检测点1电压异常";
                        break;
                    case "010205":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-车辆插头电子锁异常解锁";
                        break;
                    case "0102FE":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-故障停机";
                        break;
                    case "0102FF":
                        e = "中止类型：中止充电，中止原因：充电机充电故障中止-紧急停机";
                        break;
                    case "010301":
                        e = "中止类型：中止充电，中止原因：车辆主动中止-车辆断开S2";
                        break;
                    case "010302":
                        e = "中止类型：中止充电，中止原因：车辆主动中止-因车辆发送中止报文中止";
                        break;
                    // Type 02 keys are timeouts. The second byte names the phase, from 01 function
                    // negotiation to 08 end, and the third byte is always 00.
                    case "020100":
                        e = "中止类型：功能模块信息交互超时，中止原因：功能协商超时-功能协商阶段超时";
                        break;
                    case "020200":
                        e = "中止类型：功能模块信息交互超时，中止原因：参数配置超时-参数配置阶段超时";
                        break;
                    case "020300":
                        e = "中止类型：功能模块信息交互超时，中止原因：鉴权超时-鉴权阶段超时";
                        break;
                    case "020400":
                        e = "中止类型：功能模块信息交互超时，中止原因：预约阶段超时-阶段超时";
                        break;
                    case "020500":
                        e = "中止类型：功能模块信息交互超时，中止原因：输出回路检测超时-阶段超时";
                        break;
                    case "020600":
                        e = "中止类型：功能模块信息交互超时，中止原因：供电模式超时-阶段超时";
                        break;
                    case "020700":
                        e = "中止类型：功能模块信息交互超时，中止原因：预充及能量传输超时-阶段超时";
                        break;
                    case "020800":
                        e = "中止类型：功能模块信息交互超时，中止原因：结束超时-阶段超时";
                        break;
                    // Type 03 keys are execution failures. The second byte again names the phase
                    // (01 to 07) and the third byte the cause. Under phase 07, FE and FF repeat
                    // the fault-stop and emergency-stop pair also found under type 01.
                    case "030101":
                        e = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-必需项功能模块协商不成功";
                        break;
                    case "030102":
                        e = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-功能协商不成功";
                        break;
                    case "030201":
                        e = "中止类型：功能模块执行失败，中止原因：参数配置失败-参数不匹配";
                        break;
                    case "030301":
                        e = "中止类型：功能模块执行失败，中止原因：鉴权执行失败-鉴权失败";
                        break;
                    case "030401":
                        e = "中止类型：功能模块执行失败，中止原因：预约执行失败-预约不允许";
                        break;
                    case "030402":
                        e = "中止类型：功能模块执行失败，中止原因：预约执行失败-唤醒不成功";
                        break;
                    case "030501":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-充电口电压检测失败";
                        break;
                    case "030502":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-粘连检测失败";
                        break;
                    case "030503":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-短路检测失败";
                        break;
                    case "030504":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-绝缘检测失败";
                        break;
                    case "030505":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-泄放失败";
                        break;
                    case "030601":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电压过高";
                        break;
                    case "030602":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电流过大";
                        break;
                    case "030603":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电压不匹配";
                        break;
                    case "030604":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电流异常";
                        break;
                    case "030605":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-车辆逻辑错误";
                        break;
                    case "030606":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-绝缘故障";
                        break;
                    case "030607":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-车辆不响应功率调节";
                        break;
                    case "030701":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压过高";
                        break;
                    case "030702":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流过大";
                        break;
                    case "030703":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-预充电压不匹配";
                        break;
                    case "030704":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压异常";
                        break;
                    case "030705":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流异常";
                        break;
                    case "030706":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-充电电缆组件过温";
                        break;
                    case "030707":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-车辆逻辑错误";
                        break;
                    case "030708":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停总时长超限";
                        break;
                    case "030709":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停次数超限";
                        break;
                    case "03070A":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停冲突";
                        break;
                    case "0307FE":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-故障停机";
                        break;
                    case "0307FF":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-紧急停机";
                        break;
                    // Type 04 keys cover phase confirmation: 0401 is a failed confirmation and
                    // 0402 a timeout.
                    case "040101":
                        e = "中止类型：阶段确认故障，中止原因：阶段确认失败-收到车辆确认结果报文失败";
                        break;
                    case "040201":
                        e = "中止类型：阶段确认故障，中止原因：阶段确认超时-车辆确认结果报文超时";
                        break;
                    // Unknown keys, including lower-case spellings of known ones, give the word
                    // "empty" rather than an empty string.
                    default:
                        e = "empty";
                        break;
                }

                return e;
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
        #region 数据解析 中止充电（FC = 3D，FDC = 33）
        /// <summary>
        /// 再次连接充电允许次数
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetRestartNumType(string hex)
        {
            // "FE" means unlimited and "FF" invalid. Any other value is read as a plain count, so
            // "05" gives "5" and "1A" gives "26".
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
                    // The parse is not limited to one byte, so "0100" would give "256". Text that
                    // is not hex throws and yields "0.0".
                    return Convert.ToInt32(hex, 16).ToString();
                }
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 桩报警温度
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetTempType(string hex)
        {
            // The two special codes here mean something else than in the restart count: "FF" is
            // invalid and "FE" is abnormal data. Any other byte is returned as an unsigned decimal
            // with no offset or unit, so "50" gives "80".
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
                    return Convert.ToInt32(hex, 16).ToString();
                }
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 中止充电（FC = 3D，FDC = 34）
        /// <summary>
        /// 车辆充电协议校准版本
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetTLVersionType(string hex)
        {
            // Only "01" (chapter 21 of GB/T 27930) and "FF" (other) are named. Every other code is
            // empty.
            try
            {
                if (hex == "01")
                {
                    return "GB/T 27930—2023第21章";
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

        #region 数据解析 中止充电（FC = 3D，FDC = 35）
        /// <summary>
        /// 暂停状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetPauseStatusType(string hex)
        {
            // The pause state uses "AA" for paused and "00" for resumed.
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
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 中止充电（FC = 3D，FDC = 36）
        /// <summary>
        /// 辅助数据字段3中存在数据的域段数Mtime2
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetMTime3Type(string hex)
        {
            // Spaces are removed first, so a multi-byte field written as "00 02" reaches HexToInt
            // as "0002". The integer it returns is printed in decimal. A null input throws at
            // Replace and gives "0.0".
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
        #endregion

        #region 数据解析 中止充电（FC = 3E，FDC = 32）
        /// <summary>
        /// 车桩中止类型，车辆中止原因
        /// </summary>
        /// <param name="hexType"></param>
        /// <param name="hexR1"></param>
        /// <param name="hexR2"></param>
        /// <returns></returns>
        internal static string GetEndCodeAndReasionType_Evcc(string hexType, string hexR1, string hexR2)
        {
            // Vehicle-side counterpart of the charger stop-record lookup. It uses the same
            // type/reason/reason key scheme and the same "empty" default, but several identical
            // keys name different causes, so the two tables must stay separate.
            try
            {
                string e = "";
                switch (hexType + hexR1 + hexR2)
                {
                    // Here the type 01 groups are vehicle normal stop, vehicle fault, and a stop
                    // started by the charger, mirroring the charger table from the other side.
                    case "010101":
                        e = "中止类型：中止充电，中止原因：车辆正常中止-达到设定中止条件";
                        break;
                    case "010102":
                        e = "中止类型：中止充电，中止原因：车辆正常中止-人工中止";
                        break;
                    case "010103":
                        e = "中止类型：中止充电，中止原因：车辆正常中止-预约计划变更";
                        break;
                    case "010201":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-绝缘故障";
                        break;
                    case "010202":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆接口断开连接";
                        break;
                    case "010203":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆接口PE触头断路";
                        break;
                    case "010204":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-检测点2电压异常";
                        break;
                    case "010205":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-检测点3电压异常";
                        break;
                    case "010206":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-车辆插头电子锁状态异常";
                        break;
                    case "0102FE":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-故障停机";
                        break;
                    case "0102FF":
                        e = "中止类型：中止充电，中止原因：车辆充电故障中止-紧急停机";
                        break;
                    case "010301":
                        e = "中止类型：中止充电，中止原因：充电机主动中止-充电机断开S1";
                        break;
                    case "010302":
                        e = "中止类型：中止充电，中止原因：充电机主动中止-因充电机发送中止报文中止";
                        break;
                    case "020100":
                        e = "中止类型：功能模块信息交互超时，中止原因：功能协商超时-功能协商阶段超时";
                        break;
                    case "020200":
                        e = "中止类型：功能模块信息交互超时，中止原因：参数配置超时-参数配置阶段超时";
                        break;
                    case "020300":
                        e = "中止类型：功能模块信息交互超时，中止原因：鉴权超时-鉴权阶段超时";
                        break;
                    case "020400":
                        e = "中止类型：功能模块信息交互超时，中止原因：预约阶段超时-阶段超时";
                        break;
                    case "020500":
                        e = "中止类型：功能模块信息交互超时，中止原因：输出回路检测超时-阶段超时";
                        break;
                    case "020600":
                        e = "中止类型：功能模块信息交互超时，中止原因：供电模式超时-阶段超时";
                        break;
                    case "020700":
                        e = "中止类型：功能模块信息交互超时，中止原因：预充及能量传输超时-阶段超时";
                        break;
                    case "020800":
                        e = "中止类型：功能模块信息交互超时，中止原因：结束超时-阶段超时";
                        break;
                    case "030101":
                        e = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-必需项功能模块协商不成功";
                        break;
                    case "030102":
                        e = "中止类型：功能模块执行失败，中止原因：功能协商执行失败-功能协商不成功";
                        break;
                    case "030201":
                        e = "中止类型：功能模块执行失败，中止原因：参数配置失败-参数不匹配";
                        break;
                    case "030301":
                        e = "中止类型：功能模块执行失败，中止原因：鉴权执行失败-鉴权失败";
                        break;
                    // A single key, 030401, covers both a refused reservation and a failed
                    // wake-up, while the charger table splits these into 030401 and 030402.
                    case "030401":
                        e = "中止类型：功能模块执行失败，中止原因：预约执行失败-预约不允许/唤醒不成功";
                        break;
                    // Only one output-circuit failure key, 030501, exists on this side; the
                    // charger table has five (030501 to 030505).
                    case "030501":
                        e = "中止类型：功能模块执行失败，中止原因：输出回路检测失败-充电机输出回路检测执行失败";
                        break;
                    case "030601":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电压过高";
                        break;
                    case "030602":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-电流过大";
                        break;
                    case "030603":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电压异常";
                        break;
                    case "030604":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电电流异常";
                        break;
                    case "030605":
                        e = "中止类型：功能模块执行失败，中止原因：供电模式执行失败-供电模块投切失败";
                        break;
                    case "030701":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压过高";
                        break;
                    case "030702":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流过大";
                        break;
                    case "030703":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电压异常";
                        break;
                    case "030704":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-电流异常";
                        break;
                    case "030705":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-车辆插座过温";
                        break;
                    case "030706":
                        // On this side 030706 means the transfer could not be ended, and the
                        // pause-related causes sit at 030707 to 030709, one lower than in the
                        // charger table.
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-无法结束";
                        break;
                    case "030707":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停总时长超限";
                        break;
                    case "030708":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停次数超限";
                        break;
                    case "030709":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-暂停冲突";
                        break;
                    case "0307FE":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-故障停机";
                        break;
                    case "0307FF":
                        e = "中止类型：功能模块执行失败，中止原因：预充及能量传输失败-紧急停机";
                        break;
                    case "040101":
                        e = "中止类型：阶段确认故障，中止原因：阶段确认失败-阶段确认FC/FDC不符";
                        break;
                    case "040201":
                        e = "中止类型：阶段确认故障，中止原因：阶段确认超时-阶段请求报文超时";
                        break;
                    // Any key not listed gives the word "empty".
                    default:
                        e = "empty";
                        break;
                }

                return e;
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
        #region
        /// <summary>
        /// 鉴权状态
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetSAuthenFDC(string hex)
        {
            // "00" means authentication failed, and "01" to "03" return the label of the
            // authentication FDC in use. Null and any other value return an empty string.
            try
            {
                if (hex != null)
                {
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
                            break;
                    }
                }
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
        #region 数据解析 车辆连接确认（FC=3F,FDC=32）
        /// <summary>
        /// 鉴权结果
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetAuthenResultType(string hex)
        {
            // "00" means authentication failed and "AA" succeeded. Other codes are empty.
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
                return ("0.0");
            }
        }

        /// <summary>
        /// 可续航里程
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetDrivingRangeType(string hex, bool revByte = false)
        {
            // Byte order defaults to unswapped here, unlike the voltage decoders. With revByte
            // set, the first two characters move to the end, so "E803" becomes "03E8".
            try
            {

                if (revByte)
                {
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                // "FFFF" is checked after any swap, so it marks invalid data in either byte order.
                if (hex == "FFFF")
                {
                    return "数据无效";
                }
                // The raw value is in tenths: "03E8" is 1000, which gives "100.00", printed with
                // two decimals.
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F2");
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 总累计车辆充电次数
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCycleIndexType(string hex, bool revByte = false)
        {
            // Uses the same parse as the driving range: an optional byte swap, "FFFF" as the
            // invalid marker, then division by 10 and two decimals, so "0064" gives "10.00".
            try
            {

                if (revByte)
                {
                    // The swap needs at least two characters. A shorter string makes Substring
                    // throw and returns "0.0".
                    hex = hex.Substring(2) + hex.Substring(0, 2);
                }
                if (hex == "FFFF")
                {
                    return "参数无效";
                }
                float tempF = (Convert.ToInt32(hex, 16)) / 10.0f;
                return tempF.ToString("F2");
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 车辆配置（FC=40,FDC=32）
        /// <summary>
        /// 车辆最高允许充电电压
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVoltageType2(string hex, bool revByte = true)
        {
            // Swaps by default, so the caller passes the two bytes as they appear in the message,
            // low byte first; "A00F" becomes "0FA0".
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

                // Raw "FEFF" becomes "FFFE" after the default swap and is reported as abnormal
                // data.
                if (hex == "FFFE")
                {
                    return "数据异常";
                }
                // This field is in hundredths rather than tenths: 0x0FA0 = 4000 gives "40.00".
                float tempF = (Convert.ToInt32(hex, 16)) / 100.0f;
                return tempF.ToString("F2");
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
        #region 数据解析 车辆充电就绪（FC=41,FDC=32）
        /// <summary>
        /// 配置完成标志
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetCAuthenStatusType(string hex)
        {
            // Configuration-complete flag: "00" means not finished and "AA" finished.
            try
            {
                if (hex == "00")
                {
                    return "未完成";
                }
                else if (hex == "AA")
                {
                    return "完成";
                }
                return "";
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// 车辆充电就绪
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        internal static string GetVAuthenStatusType(string hex)
        {
            // The readiness reply uses "00" to keep waiting and "DD" to refuse waiting. "DD" is
            // not used by any other flag in this class.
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
                return ("0.0");
            }
        }
        #endregion

        #region 数据解析 车辆识别(FC=46,FDC=32)

        /// <summary>
        /// EVIN码
        /// </summary>
        /// <returns></returns>
        internal static string GetEVINType(string byte1, string byte2, string byte3,string byte4, string byte5, string byte6,
            string byte7, string byte8, string byte9, string byte10, string byte11, string byte12,
            string byte13, string byte14, string byte15, string byte16, string byte17)
        {
            // Builds the 17-character vehicle identifier from 17 hex byte strings taken in
            // argument order. Each byte is parsed, then cast to the char with the same code, so
            // "41" becomes 'A'.
            try
            {
                // Every byte is parsed before any character is built. One malformed or over-range
                // byte such as "1FF" throws, and the whole identifier becomes "0.0". A null
                // argument parses as 0 and yields a NUL character instead.
                byte c1 = Convert.ToByte(byte1, 16);
                byte c2 = Convert.ToByte(byte2, 16);
                byte c3 = Convert.ToByte(byte3, 16);
                byte c4 = Convert.ToByte(byte4, 16);
                byte c5 = Convert.ToByte(byte5, 16);
                byte c6 = Convert.ToByte(byte6, 16);
                byte c7 = Convert.ToByte(byte7, 16);
                byte c8 = Convert.ToByte(byte8, 16);
                byte c9 = Convert.ToByte(byte9, 16);
                byte c10 = Convert.ToByte(byte10, 16);
                byte c11 = Convert.ToByte(byte11, 16);
                byte c12 = Convert.ToByte(byte12, 16);
                byte c13 = Convert.ToByte(byte13, 16);
                byte c14= Convert.ToByte(byte14, 16);
                byte c15 = Convert.ToByte(byte15, 16);
                byte c16 = Convert.ToByte(byte16, 16);
                byte c17 = Convert.ToByte(byte17, 16);

                // The cast maps 0x00 to 0xFF straight onto U+0000 to U+00FF with no text encoding
                // involved, so bytes above 0x7F become Latin-1 characters.
                char c11_2 = (char)c1;
                char c11_3 = (char)c2;
                char c11_4 = (char)c3;
                char c11_5 = (char)c4;
                char c11_6 = (char)c5;
                char c11_7 = (char)c6;
                char c11_8 = (char)c7;
                char c11_9 = (char)c8;
                char c12_2 = (char)c9;
                char c12_3 = (char)c10;
                char c12_4 = (char)c11;
                char c12_5 = (char)c12;
                char c12_6 = (char)c13;
                char c12_7 = (char)c14;
                char c12_8 = (char)c15;
                char c12_9 = (char)c16;
                char c13_1 = (char)c17;
               
                // Concatenation follows parameter order byte1 to byte17, so callers must pass the
                // bytes in message order. On success the result is always 17 characters long.
                return  c11_2.ToString() + c11_3.ToString() + c11_4.ToString() + c11_5.ToString() + c11_6.ToString() + c11_7.ToString() +
                    c11_8.ToString() + c11_9.ToString() + c12_2.ToString() + c12_3.ToString() + c12_4.ToString() + c12_5.ToString() +
                    c12_6.ToString() + c12_7.ToString() + c12_8.ToString() + c12_9.ToString() + c13_1.ToString();

            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// BMS厂商代码
        /// </summary>
        /// <returns></returns>
        internal static string GetManufacturerIDType(string byte1, string byte2, string byte3, string byte4,
            string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            // Uses the same byte-to-character conversion as the vehicle identifier, here for a
            // nine-byte code.
            try
            {
                byte c1 = Convert.ToByte(byte1, 16);
                byte c2 = Convert.ToByte(byte2, 16);
                byte c3 = Convert.ToByte(byte3, 16);
                byte c4 = Convert.ToByte(byte4, 16);
                byte c5 = Convert.ToByte(byte5, 16);
                byte c6 = Convert.ToByte(byte6, 16);
                byte c7 = Convert.ToByte(byte7, 16);
                byte c8 = Convert.ToByte(byte8, 16);

                byte c9 = Convert.ToByte(byte9, 16);
                char c11_2 = (char)c1;
                char c11_3 = (char)c2;
                char c11_4 = (char)c3;
                char c11_5 = (char)c4;
                char c11_6 = (char)c5;
                char c11_7 = (char)c6;
                char c11_8 = (char)c7;
                char c11_9 = (char)c8;
                char c12 = (char)c9;
                // The nine characters are joined in parameter order, and a NUL from a null or "00"
                // byte stays in the text rather than being trimmed.
                return c11_2.ToString() + c11_3.ToString() + c11_4.ToString() +
                c11_5.ToString() + c11_6.ToString() + c11_7.ToString() + c11_8.ToString() + c11_9.ToString() + c12.ToString();


            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// BMS充电设备接口支持情况
        /// </summary>
        /// <returns></returns>
        internal static string GetFDCSupportType(string byte1, string byte2, string byte3, string byte4,
            string byte5, string byte6, string byte7, string byte8)
        {
            try
            {
                // Each of the eight bytes reports one FDC. Only an exact "00" means unsupported,
                // so any other value, including "FF", lower-case text or null, is shown as
                // supported.
                var strTypeBuilder = new StringBuilder();
                strTypeBuilder.Append("FDC1:").Append(byte1 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC2:").Append(byte2 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC3:").Append(byte3 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC4:").Append(byte4 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC5:").Append(byte5 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC6:").Append(byte6 == "00" ? "不支持" : "支持").Append("，");
                strTypeBuilder.Append("FDC7:").Append(byte7 == "00" ? "不支持" : "支持").Append("，");
                // Entries are separated by a full-width comma, and the last entry has no trailing
                // separator.
                strTypeBuilder.Append("FDC8:").Append(byte8 == "00" ? "不支持" : "支持");
                return strTypeBuilder.ToString();

            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// BMS运营商代码
        /// </summary>
        /// <returns></returns>
        internal static string GetOperatorIDType(string byte1, string byte2, string byte3, string byte4,
            string byte5, string byte6, string byte7, string byte8, string byte9)
        {
            // Nine bytes are turned into characters exactly as in the manufacturer code.
            try
            {
                byte c1 = Convert.ToByte(byte1, 16);
                byte c2 = Convert.ToByte(byte2, 16);
                byte c3 = Convert.ToByte(byte3, 16);
                byte c4 = Convert.ToByte(byte4, 16);
                byte c5 = Convert.ToByte(byte5, 16);
                byte c6 = Convert.ToByte(byte6, 16);
                byte c7 = Convert.ToByte(byte7, 16);
                byte c8 = Convert.ToByte(byte8, 16);

                byte c9 = Convert.ToByte(byte9, 16);
                char c11_2 = (char)c1;
                char c11_3 = (char)c2;
                char c11_4 = (char)c3;
                char c11_5 = (char)c4;
                char c11_6 = (char)c5;
                char c11_7 = (char)c6;
                char c11_8 = (char)c7;
                char c11_9 = (char)c8;

                char c12 = (char)c9;

                return c11_2.ToString() + c11_3.ToString() + c11_4.ToString() +
                c11_5.ToString() + c11_6.ToString() + c11_7.ToString() + c11_8.ToString() + c11_9.ToString() + c12.ToString();

            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// BMS设备编号
        /// </summary>
        /// <returns></returns>
        internal static string GetEquipmentIDType(string byte1, string byte2, string byte3, string byte4,
            string byte5, string byte6, string byte7, string byte8, string byte9, string byte10, string byte11,string byte12,
             string byte13, string byte14, string byte15, string byte16, string byte17, string byte18, string byte19, string byte20
            , string byte21, string byte22, string byte23, string byte24, string byte25, string byte26)
        {
            // Twenty-six bytes become twenty-six characters. The local names number positions in
            // groups (c11_, c12_, c13_, c14_) that do not match the parameter numbers, but c1 to
            // c26 still follow byte1 to byte26.
            try
            {
                byte c1 = Convert.ToByte(byte1, 16);
                byte c2 = Convert.ToByte(byte2, 16);
                byte c3 = Convert.ToByte(byte3, 16);
                byte c4 = Convert.ToByte(byte4, 16);
                byte c5 = Convert.ToByte(byte5, 16);
                byte c6 = Convert.ToByte(byte6, 16);
                byte c7 = Convert.ToByte(byte7, 16);
                byte c8 = Convert.ToByte(byte8, 16);

                byte c9 = Convert.ToByte(byte9, 16);
                byte c10 = Convert.ToByte(byte10, 16);
                byte c11 = Convert.ToByte(byte11, 16);
                byte c12 = Convert.ToByte(byte12, 16);
                byte c13 = Convert.ToByte(byte13, 16);
                byte c14 = Convert.ToByte(byte14, 16);
                byte c15 = Convert.ToByte(byte15, 16);
                byte c16 = Convert.ToByte(byte16, 16);

                byte c17 = Convert.ToByte(byte17, 16);
                byte c18 = Convert.ToByte(byte18, 16);
                byte c19 = Convert.ToByte(byte19, 16);
                byte c20 = Convert.ToByte(byte20, 16);
                byte c21 = Convert.ToByte(byte21, 16);
                byte c22 = Convert.ToByte(byte22, 16);
                byte c23 = Convert.ToByte(byte23, 16);
                byte c24 = Convert.ToByte(byte24, 16);

                byte c25 = Convert.ToByte(byte25, 16);
                byte c26 = Convert.ToByte(byte26, 16);

                char c11_2 = (char)c1;
                char c11_3 = (char)c2;
                char c11_4 = (char)c3;
                char c11_5 = (char)c4;
                char c11_6 = (char)c5;
                char c11_7 = (char)c6;
                char c11_8 = (char)c7;
                char c11_9 = (char)c8;
                char c12_1 = (char)c9;
                char c12_2 = (char)c10;
                char c12_3 = (char)c11;
                char c12_4 = (char)c12;
                char c12_5 = (char)c13;
                char c12_6 = (char)c14;
                char c12_7 = (char)c15;
                char c12_8 = (char)c16;
                char c13_1 = (char)c17;
                char c13_2 = (char)c18;
                char c13_3 = (char)c19;
                char c13_4 = (char)c20;
                char c13_5 = (char)c21;
                char c13_6 = (char)c22;
                char c13_7 = (char)c23;
                char c13_8 = (char)c24;

                char c14_1 = (char)c25;
                char c14_2 = (char)c26;

                // The join runs byte1 to byte26 in order. Every byte, NUL included, adds exactly
                // one character, so a successful result is always 26 characters long.
                return c11_2.ToString() + c11_3.ToString() + c11_4.ToString() + c11_5.ToString() + c11_6.ToString() + c11_7.ToString() + c11_8.ToString() + c11_9.ToString() + c12_1.ToString() +
                     c12_2.ToString() + c12_3.ToString() + c12_4.ToString() + c12_5.ToString() + c12_6.ToString() + c12_7.ToString() + c12_8.ToString() +
                     c13_1.ToString() + c13_2.ToString() + c13_3.ToString() + c13_4.ToString() + c13_5.ToString() + c13_6.ToString() + c13_7.ToString() + c13_8.ToString() +
                     c14_1.ToString() + c14_2.ToString();
            }
            catch
            {
                return ("0.0");
            }
        }

        /// <summary>
        /// Reads an FDC value that may be written with spaces between bytes. Spaces are stripped,
        /// HexToInt converts the remaining digits, and the integer is returned as decimal text.
        /// </summary>
        internal static string GetFDCType(string hex)
        {
            try
            {
                // A null input throws here and is reported as "0.0".
                hex = hex.Replace(" ", "");
                int tempInt = hex.HexToInt();
                return tempInt.ToString();
            }
            catch
            {
                return ("0.0");
            }
        }
        #endregion
    }
}
