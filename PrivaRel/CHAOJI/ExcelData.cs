/*
 * Turns each parsed AscDataRow into a row of display strings: time, channel, identifier, hex PS
 * and SA, decimal DLC, message type name, and a Name, Kind and Comment chosen by message type.
 * GetComment decodes a payload by its PGI, the first data byte, which PgiHelper maps to a PgiType,
 * and formats each field through TypeHelper. A long message is collected in a static LM buffer
 * from its header frame (LM_n 0) to its last frame (LM_n equal to LM_cnt), and that frame decodes
 * the assembled data. The buffer and AscDataRow's count are shared by every instance, so rows must
 * be parsed one at a time in file order.
 */
using System;
using System.Linq;
using System.Text;

namespace PrivaRel.CHAOJI
{
    /// <summary>
    /// One display row per frame. Every field is text, and the source AscDataRow is kept in AscData
    /// for the name and comment lookups.
    /// </summary>
    public class ExcelData : IDisposable
    {
        public string Time;
        public string Name;
        public string Kind;
        public string Chn;
        public string ID;
        public string Dir;
        public string DLC;
        public string Type;
        public string PS;
        public string SA;
        public string Data;
        public string Comment;
        public AscDataRow AscData;

        private ExcelData()
        {

        }

        /// <summary>
        /// Holds the long message being assembled. It is static, so it is shared by every ExcelData
        /// and persists between files. Parse clears it on each header frame and adds every frame
        /// from there on.
        /// </summary>
        static LM lm = new LM();

        /// <summary>
        /// Version frames with P 3, EDP 0, DP 0 and either PF 56, PS 37, SA 95 or PF 54, PS 95, SA
        /// 37 map straight to Ver1 and Ver2. These are the same tests GetMsgType uses for
        /// SeccVersion and EvccVersion. Any other frame is looked up by its PGI string through
        /// PgiHelper, and the name comes from PgiTypeTitleAttribute.
        /// </summary>
        string GetName(string pgi)
        {
            IDinfo IDinfo = AscData.IDinfo;

            PgiType pgiType = PgiType.Undefine;

            if (IDinfo.P == 3 && IDinfo.EDP == 0 && IDinfo.DP == 0 && IDinfo.PF == 56 && IDinfo.PS == 37 && IDinfo.SA == 95)
            {
                pgiType = PgiType.Ver1;
            }
            else if (IDinfo.P == 3 && IDinfo.EDP == 0 && IDinfo.DP == 0 && IDinfo.PF == 54 && IDinfo.PS == 95 && IDinfo.SA == 37)
            {
                pgiType = PgiType.Ver2;
            }
            else
            {
                pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            return PgiTypeTitleAttribute.GetName(pgiType);
        }

        /// <summary>
        /// Uses the same conditions as GetName, so Kind and Name are taken from the same PgiType
        /// for a given frame.
        /// </summary>
        string GetKind(string pgi)
        {
            IDinfo IDinfo = AscData.IDinfo;

            PgiType pgiType = PgiType.Undefine;

            if (IDinfo.P == 3 && IDinfo.EDP == 0 && IDinfo.DP == 0 && IDinfo.PF == 56 && IDinfo.PS == 37 && IDinfo.SA == 95)
            {
                pgiType = PgiType.Ver1;
            }
            else if (IDinfo.P == 3 && IDinfo.EDP == 0 && IDinfo.DP == 0 && IDinfo.PF == 54 && IDinfo.PS == 95 && IDinfo.SA == 37)
            {
                pgiType = PgiType.Ver2;
            }
            else
            {
                pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            return PgiTypeTitleAttribute.GetKind(pgiType);
        }
        /// <summary>
        /// Copies the raw fields, fills the derived ones, then chooses Name, Kind and Comment by
        /// message type.
        /// </summary>
        public static ExcelData Parse(AscDataRow asc)
        {
            ExcelData item = new ExcelData();
            item.AscData = asc;
            item.Chn = asc.Chn;
            // Comment, Name and Kind start empty, so types with no case below, and the middle
            // frames of a long message, keep empty text.
            item.Comment = "";
            item.Data = asc.Data;
            item.Dir = asc.Dir;
            // DLC was parsed from hex, so a frame whose DLC token is "A" shows "10".
            item.DLC = asc.DLC.ToString();
            item.ID = asc.ID;
            item.Name = "";
            item.Kind = "";
            // PS and SA are shown as uppercase hex without padding, e.g. 86 gives "56" and 5 gives
            // "5".
            item.PS = item.AscData.IDinfo.PS.ToString("X");
            item.SA = item.AscData.IDinfo.SA.ToString("X");
            item.Time = asc.Time;

            MsgType mt = asc.GetMsgType();
            // Type holds the enum name, e.g. "LM_ACK" or "Undefine".
            item.Type = mt.ToString();

            // By default the PGI is the first payload byte; the RM_ACK case and the last
            // long-message frame replace it.
            string pgi = asc.Data.Split(' ')[0].Trim();

            switch (mt)
            {
                case MsgType.EvccVersion:
                    item.Comment = item.GetCommentVersionEvcc();
                    item.Name = item.GetName(pgi);
                    item.Kind = item.GetKind(pgi);
                    break;
                case MsgType.SeccVersion:
                    item.Comment = item.GetCommentVersionSecc();
                    item.Name = item.GetName(pgi);
                    item.Kind = item.GetKind(pgi);
                    break;
                // Long-message control frames get fixed text and no payload decoding.
                case MsgType.LM_ACK:
                case MsgType.LM_NACK:
                case MsgType.LM_EndofACK:
                    item.Name = "ACK";
                    item.Kind = "ACK";
                    item.Comment = "长消息控制帧";
                    break;
                case MsgType.RM:
                case MsgType.URM:
                    item.Comment = item.GetComment(item.Data);
                    item.Name = item.GetName(pgi);
                    item.Kind = item.GetKind(pgi);
                    break;
                // For a short-message acknowledgement, the acknowledged PGI is the third payload
                // byte and appears only in the comment.
                case MsgType.RM_ACK:
                    pgi = asc.Data.Split(' ')[2].Trim();
                    item.Comment = "短消息控制帧，PGI=" + pgi;
                    item.Name = "ACK";
                    item.Kind = "ACK";
                    break;
                case MsgType.LM:
                    // The LM_n and LM_cnt tests are independent. A header with a count of 0 first
                    // clears the buffer, and because 0 equals 0 it is then also decoded as the
                    // final frame, which replaces its header comment.
                    if (item.AscData.LMinfo != null)
                    {
                        // The header resets the buffer before it is added, so frames left over
                        // from an unfinished earlier message are dropped.
                        if (item.AscData.LMinfo.LM_n == 0)
                        {
                            item.Comment = "帧头,长消息总帧数:" + item.AscData.LMinfo.LM_cnt.ToString();
                            lm.Clear();
                        }

                        // Every frame from the header on is added, the final one included, before
                        // GetLMData is read.
                        lm.Add(item);

                        // Middle frames get only a position comment; Name and Kind stay empty
                        // until the last frame.
                        if (item.AscData.LMinfo.LM_n > 0 && item.AscData.LMinfo.LM_n < item.AscData.LMinfo.LM_cnt)
                        {
                            item.Comment = string.Format("长消息:第{0}帧", item.AscData.LMinfo.LM_n);
                        }
                        // On the last frame, e.g. frame 5 of 5, the data returned by
                        // lm.GetLMData() is decoded like a single-frame payload. Its first byte
                        // then supplies the PGI for Name and Kind.
                        if (item.AscData.LMinfo.LM_n == item.AscData.LMinfo.LM_cnt)
                        {
                            var data = lm.GetLMData();
                            var com = item.GetComment(data);
                            pgi = data.Split(' ')[0].Trim();
                            // The final frame's comment combines its frame number with the decoded
                            // message.
                            item.Comment = string.Format("长消息:第{0}帧,{1}", item.AscData.LMinfo.LM_n, com);
                            item.Name = item.GetName(pgi);
                            item.Kind = item.GetKind(pgi);
                        }
                    }
                    break;
                default:
                    break;
            }

            return item;
        }

        /// <summary>
        /// Converts len hex bytes starting at arr[start] to decimal text, joins them, and emits one
        /// FDC entry per resulting digit. A '0' digit means not supported and any other digit means
        /// supported. For "01", "00", "0A" the text is "1010", giving FDC1 supported, FDC2 not,
        /// FDC3 supported and FDC4 not. The entry count follows the digit count, not len, and
        /// entries are written with no separator.
        /// </summary>
        string GetFDCSupportType(string[] arr, int start, int len)
        {
            string buffer = "";
            for (int i = 0; i < len; i++)
            {
                // Convert.ToInt32 with base 16 throws FormatException on a token that is not hex.
                buffer += Convert.ToInt32(arr[start + i], 16).ToString();
            }

            StringBuilder sb = new StringBuilder();
            int j = 1;
            foreach (var b in buffer)
            {
                sb.Append(string.Format("FDC{0}:{1}", j, b == '0' ? "不支持" : "支持"));
                j++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits a space-separated payload: arr[0] is the PGI, and arr[1] onward are the fields
        /// for its PgiType, each formatted by TypeHelper and appended as "label:value,". Two-byte
        /// values are passed as their two hex tokens concatenated in frame order. An unknown PGI
        /// returns an empty string. A payload shorter than the indexes a case reads throws
        /// IndexOutOfRangeException, which ParseFile turns into a null result.
        /// </summary>
        string GetComment(string data)
        {
            StringBuilder sb = new StringBuilder();
            string[] arr = data.Split(' ');
            string pgi = arr[0].Trim();
            
            PgiType pt = PgiHelper.GetPgiTypeByPGI(pgi);
            switch (pt)
            {
                case PgiType.GG1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("功能代码:").Append(TypeHelper.GetFCType(arr[1])).Append(",");
                    sb.Append("功能描述码:").Append(TypeHelper.GetFDCType(arr[2])).Append(",");
                    break;
                case PgiType.GG2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("阶段确认:").Append(TypeHelper.GetPhaseACKType(arr[1])).Append(",");
                    break;
                case PgiType.GG3:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // Both the stop type and the stop reason depend on arr[1]; the reason also
                    // uses arr[2].
                    sb.Append("充电机中止类型:").Append(TypeHelper.GetEndCodeType_Secc(arr[1])).Append(",");
                    sb.Append("充电机中止原因:").Append(TypeHelper.GetEndReasonType_Secc(arr[1], arr[2])).Append(",");
                    break;
                case PgiType.GG4:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("车辆中止类型:").Append(TypeHelper.GetEndCodeType_Evcc(arr[1])).Append(",");
                    sb.Append("车辆中止原因:").Append(TypeHelper.GetEndReasonType_Evcc(arr[1], arr[2])).Append(",");
                    break;
                case PgiType.GG5:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("接触器状态C1:").Append(TypeHelper.GetContactStatusType(arr[1])).Append(",");
                    sb.Append("接触器状态C2:").Append(TypeHelper.GetContactStatusType(arr[2])).Append(",");
                    break;
                case PgiType.GG6:
                    // GG6 has the same layout as GG5, but for contactors C5 and C6.
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("接触器状态C5:").Append(TypeHelper.GetContactStatusType(arr[1])).Append(",");
                    sb.Append("接触器状态C6:").Append(TypeHelper.GetContactStatusType(arr[2])).Append(",");
                    break;
                case PgiType.GG7:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电子锁状态:").Append(TypeHelper.GetLatchingStatusType(arr[1])).Append(",");
                    break;

                // Seven groups of eight bytes start at 1, 9, 17, 25, 33, 41 and 49, so GN1 needs
                // at least 57 tokens.
                case PgiType.GN1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("鉴权功能:").Append(GetFDCSupportType(arr, 1, 8)).Append(",");
                    sb.Append("预约功能:").Append(GetFDCSupportType(arr, 9, 8)).Append(",");
                    sb.Append("系统自检功能:").Append(GetFDCSupportType(arr, 17, 8)).Append(",");
                    sb.Append("供电模式功能:").Append(GetFDCSupportType(arr, 25, 8)).Append(",");
                    sb.Append("预充及能量传输功能:").Append(GetFDCSupportType(arr, 33, 8)).Append(",");
                    sb.Append("服务统计功能:").Append(GetFDCSupportType(arr, 41, 8)).Append(",");
                    sb.Append("服务空闲功能:").Append(GetFDCSupportType(arr, 49, 8)).Append(",");
                    break;
                case PgiType.GN2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // GN2 carries one byte per function, shown as a decimal number, so "0A" is
                    // shown as 10.
                    sb.Append("鉴权功能FDC:").Append(arr[1].HexToInt()).Append(",");
                    sb.Append("预约功能FDC:").Append(arr[2].HexToInt()).Append(",");
                    sb.Append("系统自检功能FDC:").Append(arr[3].HexToInt()).Append(",");
                    sb.Append("的供电模式功能FDC:").Append(arr[4].HexToInt()).Append(",");
                    sb.Append("预充及能量传输功能FDC:").Append(arr[5].HexToInt()).Append(",");
                    sb.Append("服务统计功能FDC:").Append(arr[6].HexToInt()).Append(",");
                    sb.Append("服务空闲功能FDC:").Append(arr[7].HexToInt()).Append(",");
                    break;

                // Ten two-byte fields occupy arr[1] to arr[20], so CS1 needs 21 tokens; each pair
                // is passed as one four-character hex string.
                case PgiType.CS1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("充电机最高输出电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机最低输出电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("充电机最大输出电流:").Append(TypeHelper.GetCurrentType(arr[5] + arr[6], true)).Append("A").Append(",");
                    sb.Append("充电机最小输出电流:").Append(TypeHelper.GetCurrentType(arr[7] + arr[8], true)).Append("A").Append(",");

                    sb.Append("充电机最高放电电压:").Append(TypeHelper.GetVoltageType(arr[9] + arr[10], true)).Append("V").Append(",");
                    sb.Append("充电机最低放电电压:").Append(TypeHelper.GetVoltageType(arr[11] + arr[12], true)).Append("V").Append(",");
                    sb.Append("充电机最高放电电流:").Append(TypeHelper.GetCurrentType(arr[13] + arr[14], true)).Append("A").Append(",");
                    sb.Append("充电机最低放电电流:").Append(TypeHelper.GetCurrentType(arr[15] + arr[16], true)).Append("A").Append(",");

                    sb.Append("充电机电流上调最小速率:").Append(TypeHelper.GetChargingRateType(arr[17] + arr[18])).Append("A/s").Append(",");
                    sb.Append("充电机电流下调最小速率:").Append(TypeHelper.GetChargingRateType(arr[19] + arr[20])).Append("A/s").Append(",");
                    break;
                // CS2 reads seven two-byte fields, arr[1] to arr[14].
                case PgiType.CS2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("车辆最高允许充电电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");

                    sb.Append("车辆最低放电电压:").Append(TypeHelper.GetVoltageType(arr[9] + arr[10], true)).Append("V").Append(",");
                    sb.Append("车辆最大放电电流:").Append(TypeHelper.GetCurrentType(arr[11] + arr[12], true)).Append("A").Append(",");
                    sb.Append("车辆最小放电电流:").Append(TypeHelper.GetCurrentType(arr[13] + arr[14], true)).Append("A").Append(",");
                    break;

                case PgiType.JQ1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("充电机鉴权状态:").Append(TypeHelper.GetCAuthenStatusType(arr[1])).Append(",");
                    // This time value is passed as two separate bytes, arr[2] and arr[3], rather
                    // than as one concatenated string.
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTimeType(arr[2], arr[3])).Append(",");
                    break;
                case PgiType.JQ2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // JQ2, JQ3 and JQ6 each decode only the byte at arr[1]; JQ3 and JQ6 use the
                    // same result decoder.
                    sb.Append("车辆等待鉴权响应: ").Append(TypeHelper.GetVAuthenStatusType(arr[1])).Append(",");
                    break;
                case PgiType.JQ3:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    break;
                case PgiType.JQ5:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // The seventeen bytes arr[1] to arr[17] are passed one by one.
                    sb.Append("车辆识别码（EVIN）:").Append(TypeHelper.GetVINType(arr[1], arr[2], arr[3], arr[4], arr[5], arr[6], arr[7], arr[8], arr[9], arr[10], arr[11], arr[12], arr[13], arr[14], arr[15], arr[16], arr[17])).Append(",");
                    break;
                case PgiType.JQ6:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    break;
                case PgiType.JQ4:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    break;

                case PgiType.YY1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("充电机输出功率:").Append(TypeHelper.GetPowerType(arr[1] + arr[2], true)).Append("kW").Append(",");
                    sb.Append("充电机输出功率百分比起始时刻编码:").Append(TypeHelper.PowerProIntType(arr[3])).Append(",");
                    sb.Append("充电机输出功率百分比:");
                    // The 192 percentage bytes sit at arr[4] to arr[195], so YY1 needs at least
                    // 196 tokens. These entries end with ", " rather than ",".
                    for (int i = 0; i < 192; i++)
                    {
                        string s = TypeHelper.GetPowerProType(arr[4 + i]);
                        // Strips trailing zeros, then a trailing dot, so "50.0" becomes "50" and
                        // "0.0" becomes "0".
                        sb.Append(s.TrimEnd('0').TrimEnd('.')).Append(", ");
                    }
                    break;
                case PgiType.YY2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // YY2 and YY4 each decode two single bytes, arr[1] and arr[2], with different
                    // decoders.
                    sb.Append("充电机预约充电确认: ").Append(TypeHelper.GetScheACKType(arr[1])).Append(",");
                    sb.Append("支持立即充电:").Append(TypeHelper.GetSupportChargerType(arr[2])).Append(",");
                    break;
                case PgiType.YY3:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // Here each pair is passed higher index first, arr[2] then arr[1], the reverse
                    // of the order used for the voltage and current pairs.
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTime2Type(arr[2] + arr[1])).Append(",");
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTime2Type(arr[4] + arr[3])).Append(",");
                    break;
                case PgiType.YY4:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("预约协商结果:").Append(TypeHelper.GetScheNegotype(arr[1])).Append(",");
                    sb.Append("进入立即充电:").Append(TypeHelper.GetSupportChargerType2(arr[2])).Append(",");
                    break;
                case PgiType.ZJ1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // ZJ1 and ZJ2 each read three one-byte fields, arr[1] to arr[3].
                    sb.Append("粘连检测状态:").Append(TypeHelper.GetCheckType(arr[1])).Append(",");
                    sb.Append("短路检测状态:").Append(TypeHelper.GetCheckType(arr[2])).Append(",");
                    sb.Append("绝缘检测状态:").Append(TypeHelper.GetCheckType(arr[3])).Append(",");
                    break;
                case PgiType.ZJ2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("粘连检测结果:").Append(TypeHelper.GetCheckResult(arr[1])).Append(",");
                    sb.Append("短路检测结果:").Append(TypeHelper.GetCheckResult(arr[2])).Append(",");
                    sb.Append("绝缘检测结果:").Append(TypeHelper.GetCheckResult(arr[3])).Append(",");
                    break;
                case PgiType.GD1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("充电机供电状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.GD2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("车辆供电状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.GD3:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.GD4:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    // GD4's third byte goes through GetReasonType, as it does in YC5 and YC13.
                    sb.Append("输出能力变化:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.GD5:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("车辆结束供电请求:").Append(TypeHelper.GetPowerSupplyEndType(arr[1])).Append(",");
                    break;
                case PgiType.YC1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.YC2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[3])).Append(",");
                    break;
                case PgiType.YC3:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    // YC3 reads two two-byte values and then a mode byte, arr[1] to arr[5].
                    sb.Append("充电模式:").Append(TypeHelper.GetChargeModeType(arr[5])).Append(",");
                    break;
                case PgiType.YC4:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTimeType(arr[3], arr[4])).Append(",");
                    break;
                case PgiType.YC5:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.YC6:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // YC6 and YC7 decode arr[1] the same way.
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append(",");
                    break;
                case PgiType.YC7:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append(",");
                    break;
                case PgiType.YC8:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("放电就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.YC9:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("放电就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    // YC9 reads eleven bytes after the PGI: one status byte and five two-byte
                    // values.
                    sb.Append("整车当前动力蓄电池系统总能量: ").Append(TypeHelper.GetCapacityType(arr[2] + arr[3], true)).Append("kWh").Append(",");
                    // The cycle counts and mileage are passed without the extra true argument that
                    // the voltage, current, SOC and capacity calls receive.
                    sb.Append("参与循环次数:").Append(TypeHelper.GetCircleCount(arr[4] + arr[5])).Append("").Append(",");
                    sb.Append("剩余循环次数:").Append(TypeHelper.GetCircleCount(arr[6] + arr[7])).Append("").Append(",");
                    sb.Append("里程:").Append(TypeHelper.GetKilometreType(arr[8] + arr[9])).Append("km").Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[10] + arr[11], true)).Append("V").Append(",");
                    break;
                case PgiType.YC10:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.YC11:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    // YC11 adds a time given as two separate bytes, arr[5] and arr[6].
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTimeType(arr[5], arr[6])).Append(",");
                    break;
                case PgiType.YC12:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append(",");
                    sb.Append("里程:").Append(TypeHelper.GetKilometreType(arr[3] + arr[4])).Append("km").Append(",");
                    break;
                case PgiType.YC13:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.YC14:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.TJ1:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    // TJ1 and TJ2 each read a single two-byte value from arr[1] and arr[2].
                    sb.Append("能量:").Append(TypeHelper.GetCapacityType(arr[1] + arr[2], true)).Append("kWh").Append(",");
                    break;
                case PgiType.TJ2:
                    sb.Append("参数组标识:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    break;
                default:
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// The SeccVersion frame carries the CAN type in arr[0] and the protocol version in arr[1]
        /// to arr[3].
        /// </summary>
        string GetCommentVersionSecc()
        {
            StringBuilder sb = new StringBuilder();
            string[] arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[1], arr[2], arr[3])).Append(",");
            return sb.ToString();
        }

        /// <summary>
        /// The EvccVersion frame has a negotiation result at arr[1], which moves the protocol
        /// version to arr[2] to arr[4].
        /// </summary>
        string GetCommentVersionEvcc()
        {
            StringBuilder sb = new StringBuilder();
            string[] arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            return sb.ToString();
        }


        #region IDisposable Support
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// Only sets the flag; the class holds nothing to release, so a second call does nothing
        /// further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }


        /// <summary>
        /// This is an explicit interface implementation, so Dispose is reachable only through an
        /// IDisposable reference.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
