/*
 * Turns one parsed CAN log row into a display row. Parse copies the raw fields, formats the
 * identifier's PS and SA as hex, then branches on the row's message type to fill Name, Kind and a
 * Comment decoded from the space-separated data bytes. GetComment maps the first data token to a
 * PgiType and appends labelled values produced by TypeHelper, while the two version methods decode
 * a fixed version-negotiation layout. A long message spans several rows: one static LM collector,
 * shared by every Parse call, is cleared on the header frame, fed each frame, and read back on the
 * last frame so the whole payload is decoded at once. Because that collector is shared, the frames
 * of one long message must reach Parse in order, with no frames of another long message between
 * them.
 */
using System;
using System.Linq;
using System.Text;
using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20230602
{
    /// <summary>
    /// CAN报文详解对象
    /// </summary>
    public class ExcelData : IExcelData
    {
        /// <summary>
        /// 报文解析前的对象
        /// </summary>
        public AscDataRow AscData;
        /// <summary>
        /// 报文详解对象
        /// </summary>
        private ExcelData()
        {
        }
        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 种类
        /// </summary>
        public string Kind { get; set; }
        /// <summary>
        /// 通道
        /// </summary>
        public string Chn { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public string Dir { get; set; }
        /// <summary>
        /// DLC
        /// </summary>
        public string DLC { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// PS
        /// </summary>
        public string PS { get; set; }
        /// <summary>
        /// SA
        /// </summary>
        public string SA { get; set; }
        /// <summary>
        /// 报文数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 长消息解析
        /// </summary>
        private static LM lm = new LM();
        /// <summary>
        /// 获取PGI的名称
        /// </summary>
        /// <param name="pgi"></param>
        /// <returns></returns>
        private string GetName(string pgi)
        {
            //变通(虚拟VER、国标3和2红黑线反接临时版本处理)
            var iid = AscData.IIDinfo;
            // Picks the PgiType whose title supplies the name. Two exact identifier patterns map
            // straight to Ver1 and Ver2 whatever the data holds, and every other frame is looked
            // up from the PGI token passed in. The two patterns share P, EDP and DP and differ in
            // PF, and the PS and SA values of one are swapped in the other.
            var pgiType = PgiType.Undefine;
            // All six identifier fields must match. A frame that differs in any one of them, for
            // example the same PF and PS with a different SA, falls through to the lookup by PGI.
            if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0x38 && iid.PS == 0xF4 && iid.SA == 0x56)
            {
                pgiType = PgiType.Ver1;
            }
            else if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0x36 && iid.PS == 0x56 && iid.SA == 0xF4)
            {
                pgiType = PgiType.Ver2;
            }
            else
            {
                // The lookup uses only the token passed in. For a long message, Parse passes the
                // first token of the reassembled payload, not the first token of the last frame.
                pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            }
            // Converts the chosen type to its display text through PgiTypeTitleAttribute. GetKind
            // below does the same but reads the kind.
            return PgiTypeTitleAttribute.GetName(pgiType);
        }
        /// <summary>
        /// 获取PGI的种类
        /// </summary>
        /// <param name="pgi"></param>
        /// <returns></returns>
        private string GetKind(string pgi)
        {
            //变通(虚拟VER、国标3和2红黑线反接临时版本处理)
            var iid = AscData.IIDinfo;
            // Runs the same pattern test and PGI lookup as GetName, so both methods reach the same
            // PgiType for a given frame. A change to either pattern has to be made in both
            // methods, or name and kind will disagree.
            var pgiType = PgiType.Undefine;
            if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0x38 && iid.PS == 0xF4 && iid.SA == 0x56)
            {
                pgiType = PgiType.Ver1;
            }
            else if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0x36 && iid.PS == 0x56 && iid.SA == 0xF4)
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
        /// 解析AscRow数据为报文解析数据
        /// </summary>
        /// <param name="ascRow"></param>
        /// <returns></returns>
        public static ExcelData Parse(IAscDataRow ascRow)
        {
            // The as operator yields null when ascRow is some other IAscDataRow implementation.
            // The initializer below then throws NullReferenceException on ascdr.Chn, so only
            // AscDataRow instances can be parsed.
            var ascdr = ascRow as AscDataRow;

            // AscData is assigned in the initializer because GetName and GetKind read
            // AscData.IIDinfo, and the version methods read Data, from this row. Name, Kind and
            // Comment start as empty strings so that rows no branch fills still carry empty text
            // rather than null.
            var row = new ExcelData { AscData = ascdr, Chn = ascdr.Chn, Comment = "", Data = ascdr.Data, Dir = ascdr.Dir, DLC = ascdr.DLC.ToString(), ID = ascdr.ID, Name = "", Kind = "" };
            // PS and SA come from the decoded identifier, not the ID string, formatted as
            // uppercase hex with no padding: 0xF4 gives "F4" and 0x05 gives "5".
            row.PS = row.AscData.IIDinfo.PS.ToString("X");
            row.SA = row.AscData.IIDinfo.SA.ToString("X");
            row.Time = ascdr.Time;
            // The message type from the row drives every branch below. Type stores its enum name
            // as text for display.
            var type = ascdr.GetMsgType();
            row.Type = type.ToString();
            // The first space-separated token of the frame data is taken as the PGI; for "28 02 00
            // 00" it is "28". The RM_ACK branch and the final long-message branch replace it with
            // a different token.
            var pgi = ascdr.Data.Split(' ')[0].Trim();
            // Message types not listed here leave the switch with Name, Kind and Comment still
            // empty.
            switch (type)
            {
                case MsgType.EvccVersion:
                    // Version frames are decoded from the fixed layout of this row's own Data, not
                    // through GetComment. Name and kind still go through the identifier pattern
                    // test.
                    row.Comment = row.GetCommentVersionEvcc();
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                case MsgType.SeccVersion:
                    row.Comment = row.GetCommentVersionSecc();
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                // Long-message flow-control frames get fixed labels, and their data is not
                // decoded.
                case MsgType.LM_ACK:
                case MsgType.LM_NACK:
                case MsgType.LM_EndofACK:
                    row.Name = "ACK";
                    row.Kind = "ACK";
                    row.Comment = "长消息控制帧";
                    break;
                // Single-frame messages are decoded straight from this frame's data, with name and
                // kind taken from its first token.
                case MsgType.RM:
                case MsgType.URM:
                    row.Comment = row.GetComment(row.Data);
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                case MsgType.RM_ACK:
                    // For an acknowledgement, the PGI being acknowledged is the third token (index
                    // 2). Data with fewer than three tokens throws IndexOutOfRangeException here.
                    pgi = ascdr.Data.Split(' ')[2].Trim();
                    row.Comment = "短消息控制帧，PGI=" + pgi;
                    row.Name = "ACK";
                    row.Kind = "ACK";
                    break;
                case MsgType.LM:
                    // A frame typed LM that carries no LMinfo keeps empty Name, Kind and Comment
                    // and is not added to the collector.
                    if (row.AscData.LMinfo != null)
                    {
                        // Frame number 0 is the header. It records the total frame count in the
                        // comment and empties the shared collector, which drops any frames left
                        // from an earlier long message before this one is gathered.
                        if (row.AscData.LMinfo.LM_n == 0)
                        {
                            row.Comment = "帧头,长消息总帧数:" + row.AscData.LMinfo.LM_cnt;
                            lm.Clear();
                        }
                        // Every frame is added after any clearing, the header included. The
                        // collector therefore holds the frames added since the most recent header.
                        lm.Add(row);
                        // Frames numbered strictly between 0 and LM_cnt are middle frames and only
                        // get a sequence label. With LM_cnt 3, frame 0 is the header, frames 1 and
                        // 2 are middle frames and frame 3 is the last, so such a message spans
                        // four rows.
                        if (row.AscData.LMinfo.LM_n > 0 && row.AscData.LMinfo.LM_n < row.AscData.LMinfo.LM_cnt)
                        {
                            row.Comment = string.Format("长消息:第{0}帧", row.AscData.LMinfo.LM_n);
                        }
                        // The frame whose number equals LM_cnt closes the message, and only this
                        // row receives Name and Kind. A header with LM_cnt 0 passes both this test
                        // and the header test, so its header comment is overwritten. A frame
                        // numbered above LM_cnt is added to the collector but changes no field.
                        if (row.AscData.LMinfo.LM_n == row.AscData.LMinfo.LM_cnt)
                        {
                            // GetComment and the line below split the result of GetLMData on
                            // spaces. Its first token is therefore read as the PGI of the whole
                            // message.
                            var data = lm.GetLMData();
                            var msg = row.GetComment(data);
                            // The PGI for name and kind is re-read from the reassembled payload.
                            // It replaces the token taken from this frame's own data at the top of
                            // Parse.
                            pgi = data.Split(' ')[0].Trim();
                            // The last row's comment joins its sequence number with the decoded
                            // text of the entire message.
                            row.Comment = string.Format("长消息:第{0}帧,{1}", row.AscData.LMinfo.LM_n, msg);
                            row.Name = row.GetName(pgi);
                            row.Kind = row.GetKind(pgi);
                        }
                    }
                    break;
            }
            // The row is returned even when no branch filled it. In that case, empty Name, Kind
            // and Comment are the only sign that it was not decoded.
            return row;
        }

        /// <summary>
        /// 获取FDC支持类型
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string GetFDCSupportType(string[] arr, int start, int len)
        {
            // Builds a bit string with one character for each token from arr[start] to arr[start +
            // len - 1]. Only the exact text "00" gives '0', and anything else gives '1', so "0" or
            // "000" count as '1'. For tokens "01 00 02 00 00 00 00 00" with start 0 and len 8, the
            // result is "10100000".
            var sb = new StringBuilder();
            // The caller must supply at least start + len tokens, or IndexOutOfRangeException is
            // thrown.
            for (int i = 0; i < len; i++)
            {
                if (arr[start + i] == "00")
                {
                    sb.Append("0");
                }
                else
                {
                    sb.Append("1");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取报文数据显示值
        /// </summary>
        /// <param name="data">报文数据字符串 如：28 02 00 00 00 00 00 00</param>
        /// <returns></returns>
        private string GetComment(string data)
        {
            var sb = new StringBuilder();
            // Splits on single spaces only, so the fixed indices below assume exactly one space
            // between bytes. A doubled space inserts an empty token and shifts every later field.
            var arr = data.Split(' ');
            var pgi = arr[0].Trim();
            // A PGI with no case below leaves the builder empty, and the method then returns an
            // empty string.
            var pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            // Each case writes "PGI:" and the token, then labelled fields that each end with a
            // comma, so every non-empty result ends with a trailing comma. Every case reads fixed
            // indices, and data shorter than the highest index read throws
            // IndexOutOfRangeException.
            switch (pgiType)
            {
                #region X
                // These single-byte status fields read token 1, and token 2 where a case carries
                // two values, and map the hex text through TypeHelper.
                case PgiType.X1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The phase text from TypeHelper is appended with an empty label, unlike the
                    // other fields.
                    sb.Append("").Append(TypeHelper.GetPhaseType(arr[1], arr[2])).Append(",");
                    break;
                case PgiType.X2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("阶段确认:").Append(TypeHelper.GetPhaseACKType(arr[1])).Append(",");
                    break;
                case PgiType.X3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // End code and reason come from tokens 1 to 3 as one combined text. The SECC
                    // and EVCC cases use different TypeHelper methods over the same positions.
                    var endCode1 = TypeHelper.GetEndCodeAndReasionType_Secc(arr[1], arr[2], arr[3]);
                    sb.Append(endCode1).Append(",");
                    break;
                case PgiType.X4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    var endCode2 = TypeHelper.GetEndCodeAndReasionType_Evcc(arr[1], arr[2], arr[3]);
                    sb.Append(endCode2).Append(",");
                    // Only the EVCC end message reads a fifth token, shown as the reconnect
                    // request.
                    sb.Append("请求重连:").Append(TypeHelper.GetRepeatType(arr[4])).Append(",");
                    break;
                case PgiType.X5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("接触器K1:").Append(TypeHelper.GetContactStatusType(arr[1])).Append(",");
                    sb.Append("接触器K2:").Append(TypeHelper.GetContactStatusType(arr[2])).Append(",");
                    break;
                case PgiType.X6:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("接触器K5:").Append(TypeHelper.GetContactStatusType(arr[1])).Append(",");
                    sb.Append("接触器K6:").Append(TypeHelper.GetContactStatusType(arr[2])).Append(",");
                    break;
                case PgiType.X7:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("电子锁状态:").Append(TypeHelper.GetLatchingStatusType(arr[1])).Append(",");
                    break;
                case PgiType.X8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机唤醒标识:").Append(TypeHelper.GetWekeupType(arr[1])).Append(",");
                    break;
                case PgiType.X9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆唤醒标识:").Append(TypeHelper.GetWekeupType(arr[1])).Append(",");
                    break;
                #endregion
                #region B(0x0B~0X10)
                // B1 covers 56 bytes after the PGI: seven groups of eight tokens starting at
                // indices 1, 9, 17, 25, 33, 41 and 49. Each group is shown as an eight-character
                // bit string, so the data needs at least 57 tokens.
                case PgiType.B1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("参数配置:").Append(GetFDCSupportType(arr, 1, 8)).Append(",");
                    sb.Append("鉴权:").Append(GetFDCSupportType(arr, 9, 8)).Append(",");
                    sb.Append("预约:").Append(GetFDCSupportType(arr, 17, 8)).Append(",");
                    sb.Append("输出回路检测:").Append(GetFDCSupportType(arr, 25, 8)).Append(",");
                    sb.Append("供电模式:").Append(GetFDCSupportType(arr, 33, 8)).Append(",");
                    sb.Append("预约及能量传输:").Append(GetFDCSupportType(arr, 41, 8)).Append(",");
                    sb.Append("结束:").Append(GetFDCSupportType(arr, 49, 8)).Append(",");
                    break;
                // B2 holds one negotiation result byte per function, in tokens 1 to 7, listed in
                // the same order as the B1 groups.
                case PgiType.B2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("参数配置:").Append(TypeHelper.GetFDCNegoResultType(arr[1])).Append(",");
                    sb.Append("鉴权:").Append(TypeHelper.GetFDCNegoResultType(arr[2])).Append(",");
                    sb.Append("预约:").Append(TypeHelper.GetFDCNegoResultType(arr[3])).Append(",");
                    sb.Append("输出回路检测:").Append(TypeHelper.GetFDCNegoResultType(arr[4])).Append(",");
                    sb.Append("供电模式:").Append(TypeHelper.GetFDCNegoResultType(arr[5])).Append(",");
                    sb.Append("预约及能量传输:").Append(TypeHelper.GetFDCNegoResultType(arr[6])).Append(",");
                    sb.Append("结束:").Append(TypeHelper.GetFDCNegoResultType(arr[7])).Append(",");
                    break;
                #endregion
                #region C(0x11~0x15)
                case PgiType.C1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Two-byte values are passed as the two hex tokens concatenated in the order
                    // they appear, so tokens "10" and "27" reach TypeHelper as "1027". Byte order
                    // and scaling are left to TypeHelper, and the unit suffix is appended here.
                    sb.Append("充电机最高充电输出电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机最低充电输出电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("充电机最大充电输出电流:").Append(TypeHelper.GetCurrentType(arr[5] + arr[6], true)).Append("A").Append(",");
                    sb.Append("充电机最小充电输出电流:").Append(TypeHelper.GetCurrentType(arr[7] + arr[8], true)).Append("A").Append(",");
                    sb.Append("充电机支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[9])).Append(",");
                    break;
                case PgiType.C2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆最大允许充电电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");
                    sb.Append("动力蓄电池最小并联单元最高允许电压:").Append(TypeHelper.GetVoltageType2(arr[9] + arr[10], true)).Append("V").Append(",");
                    // The temperature is a single token, and no unit is appended after it.
                    sb.Append("动力蓄电池单体最高允许温度:").Append(TypeHelper.GetTempType(arr[11])).Append(",");
                    sb.Append("车辆支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[12])).Append(",");
                    break;
                case PgiType.C3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机最高充电输出电压值:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机最低充电输出电压值:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("充电机最大充电输出电流值:").Append(TypeHelper.GetCurrentType(arr[5] + arr[6], true)).Append("A").Append(",");
                    sb.Append("充电机最小充电输出电流值:").Append(TypeHelper.GetCurrentType(arr[7] + arr[8], true)).Append("A").Append(",");
                    sb.Append("充电机最高允许放电电压值:").Append(TypeHelper.GetVoltageType(arr[9] + arr[10], true)).Append("V").Append(",");
                    sb.Append("充电机最低允许放电电压值:").Append(TypeHelper.GetVoltageType(arr[11] + arr[12], true)).Append("V").Append(",");
                    sb.Append("充电机最大允许放电电流值:").Append(TypeHelper.GetCurrentType(arr[13] + arr[14], true)).Append("A").Append(",");
                    sb.Append("充电机最小允许放电电流值:").Append(TypeHelper.GetCurrentType(arr[15] + arr[16], true)).Append("A").Append(",");
                    sb.Append("充电机支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[17])).Append(",");
                    break;
                case PgiType.C4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆最大允许充电总电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("整车动力蓄电池当前荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");
                    sb.Append("车辆最大允许放电电流:").Append(TypeHelper.GetCurrentType(arr[9] + arr[10], true)).Append("A").Append(",");
                    sb.Append("车辆最小允许放电电流:").Append(TypeHelper.GetCurrentType(arr[11] + arr[12], true)).Append("A").Append(",");
                    sb.Append("车辆最低允许放电电压:").Append(TypeHelper.GetVoltageType(arr[13] + arr[14], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最高允许电压:").Append(TypeHelper.GetVoltageType2(arr[15] + arr[16], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最低允许电压:").Append(TypeHelper.GetVoltageType2(arr[17] + arr[18], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高允许温度:").Append(TypeHelper.GetTempType(arr[19])).Append(",");
                    // Cycle counts here, and driving range below, pass false as the second
                    // argument, whereas the voltage, current, energy and SOC fields pass true.
                    sb.Append("已进行的充放电循环次数:").Append(TypeHelper.GetCycleIndexType(arr[20] + arr[21], false)).Append("次").Append(",");
                    sb.Append("本次充放电可用的剩余充放电循环次数:").Append(TypeHelper.GetCycleIndexType(arr[22] + arr[23], false)).Append("次").Append(",");
                    sb.Append("本次充放电结束期望的剩余续航里程:").Append(TypeHelper.GetDrivingRangeType(arr[24] + arr[25], false)).Append("km").Append(",");
                    sb.Append("车辆最低允许放电荷电状态:").Append(TypeHelper.GetSOCType(arr[26] + arr[27], true)).Append("%").Append(",");
                    sb.Append("车辆支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[28])).Append(",");
                    break;
                #endregion
                #region D
                case PgiType.D1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机鉴权状态:").Append(TypeHelper.GetCAuthenStatusType(arr[1])).Append(",");
                    // The wait time is one token handled by GetMTime2Type, unlike the two-token
                    // minute fields that GetMTime1Type reads elsewhere.
                    sb.Append("鉴权等待时间（分）:").Append(TypeHelper.GetMTime2Type(arr[2])).Append(",");
                    break;
                case PgiType.D2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆扫码/刷卡状态:").Append(TypeHelper.GetVAuthenStatusType(arr[1])).Append(",");
                    break;
                case PgiType.D3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The EVIN is read from 17 consecutive tokens, indices 1 to 17, so this case
                    // needs at least 18 tokens.
                    sb.Append("车辆识别码（EVIN）:").Append(TypeHelper.GetEVINType(arr[1], arr[2], arr[3], arr[4], arr[5], arr[6],
                        arr[7], arr[8], arr[9], arr[10], arr[11], arr[12], arr[13], arr[14], arr[15], arr[16], arr[17])).Append(",");
                    break;
                case PgiType.D5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D6:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(arr[1])).Append(",");
                    break;
                case PgiType.D7:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The manufacturer code takes nine tokens, indices 1 to 9.
                    sb.Append("车辆生产商编码:").Append(TypeHelper.GetManufacturerIDType(arr[1], arr[2], arr[3],
                        arr[4], arr[5], arr[6], arr[7], arr[8], arr[9])).Append(",");
                    break;
                case PgiType.D8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电运营商码:").Append(TypeHelper.GetOperatorIDType(arr[1], arr[2], arr[3],
                        arr[4], arr[5], arr[6], arr[7], arr[8], arr[9])).Append(",");
                    // After the nine-token operator code, the equipment interface code takes the
                    // next 26 tokens, indices 10 to 35. D8 data therefore needs at least 36
                    // tokens, counting the PGI.
                    sb.Append("充电设备接口编码:").Append(TypeHelper.GetEquipmentIDType(arr[10], arr[11], arr[12],
                        arr[13], arr[14], arr[15], arr[16], arr[17], arr[18], arr[19], arr[20], arr[21], arr[22],
                        arr[23], arr[24], arr[25], arr[26], arr[27], arr[28], arr[29], arr[30], arr[31], arr[32],
                        arr[33], arr[34], arr[35])).Append(",");
                    break;
                case PgiType.D9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D10:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(arr[1])).Append(",");
                    break;
                #endregion
                #region E
                // E1 carries a two-byte power, a start-time code in token 3, and then 192 one-byte
                // percentages in tokens 4 to 195, so it needs at least 196 tokens.
                case PgiType.E1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机输出功率:").Append(TypeHelper.GetPowerType(arr[1] + arr[2], true)).Append("kW").Append(",");
                    sb.Append("充电机输出功率百分比起始时刻编码:").Append(TypeHelper.GetPowerProIntType(arr[3])).Append(",");
                    sb.Append("充电机输出功率百分比:");
                    // The loop count is fixed, so a shorter payload does not stop early; it throws
                    // IndexOutOfRangeException at the first missing index.
                    for (int i = 0; i < 192; i++)
                    {
                        var pro = TypeHelper.GetPowerProType(arr[4 + i]);
                        // Trailing zeros, then a trailing point, are trimmed from each value, so
                        // "10.0" is shown as "10". Entries are separated by ", ".
                        sb.Append(pro.TrimEnd('0').TrimEnd('.')).Append(", ");
                    }
                    break;
                case PgiType.E2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Minute values join two tokens like the other two-byte fields, but
                    // GetMTime1Type takes no second argument.
                    sb.Append("车辆期望开始充电时间（分）:").Append(TypeHelper.GetMTime1Type(arr[1] + arr[2])).Append(",");
                    sb.Append("车辆期望出发时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4])).Append(",");
                    break;
                case PgiType.E3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机预约充电确认:").Append(TypeHelper.GetScheACKType(arr[1])).Append(",");
                    sb.Append("支持立即充电:").Append(TypeHelper.GetSupportChargerType(arr[2])).Append(",");
                    break;
                case PgiType.E4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("预约协商结果:").Append(TypeHelper.GetScheNegotype(arr[1])).Append(",");
                    sb.Append("进入立即充电:").Append(TypeHelper.GetSupportChargerType(arr[2])).Append(",");
                    break;
                #endregion
                #region F
                case PgiType.F1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("粘连检测状态:").Append(TypeHelper.GetCheckType(arr[1])).Append(",");
                    sb.Append("短路检测状态:").Append(TypeHelper.GetCheckType(arr[2])).Append(",");
                    sb.Append("绝缘检测状态:").Append(TypeHelper.GetCheckType(arr[3])).Append(",");
                    sb.Append("泄放状态:").Append(TypeHelper.GetDischargeType(arr[4])).Append(",");
                    break;
                case PgiType.F2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("确认检测状态:").Append(TypeHelper.GetACKCheckType(arr[1])).Append(",");
                    break;
                #endregion
                #region G
                case PgiType.G1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机供电状态:").Append(TypeHelper.GetPowerSupplyStateType(arr[1])).Append(",");
                    break;
                case PgiType.G2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆供电状态:").Append(TypeHelper.GetPowerSupplyStateType(arr[1])).Append(",");
                    break;
                case PgiType.G3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("整车供电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("整车当前最大供电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.G4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("充电机当前输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.G5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆结束供电请求:").Append(TypeHelper.GetPowerSupplyEndType(arr[1])).Append(",");
                    break;
                case PgiType.G6:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前供电电压测量值:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机当前供电电流测量值:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                #endregion
                #region H
                // Several H cases repeat the shape of an earlier case with extra fields; for
                // example, H11 adds total energy and driving range to the two fields of H2.
                case PgiType.H1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.H2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    sb.Append("整车充电系统当前电压:").Append(TypeHelper.GetVoltageType(arr[2] + arr[3], true)).Append("V").Append(",");
                    break;
                case PgiType.H3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("整车充电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("整车充电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    sb.Append("车辆期待的充电模式:").Append(TypeHelper.GetChargeModeType(arr[5])).Append(",");
                    break;
                case PgiType.H4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    sb.Append("剩余估算时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4])).Append(",");
                    break;
                case PgiType.H5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.H6:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前输出电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机当前充电电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.H7:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("动力蓄电池最小并联单元最高电压:").Append(TypeHelper.GetVoltageType2(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最低电压:").Append(TypeHelper.GetVoltageType2(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高温度:").Append(TypeHelper.GetTempType(arr[5])).Append(",");
                    sb.Append("动力蓄电池单体最低温度:").Append(TypeHelper.GetTempType(arr[6])).Append(",");
                    break;
                case PgiType.H8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("次").Append(",");
                    break;
                case PgiType.H9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("次").Append(",");
                    break;
                case PgiType.H10:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("次").Append(",");
                    sb.Append("能量传输方向:").Append(TypeHelper.GetPowerDirection(arr[2])).Append("次").Append(",");
                    break;
                case PgiType.H11:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("次").Append(",");
                    sb.Append("整车充电系统当前电压:").Append(TypeHelper.GetVoltageType(arr[2] + arr[3], true)).Append("V").Append(",");
                    sb.Append("整车当前动力蓄电池总能量:").Append(TypeHelper.GetCapacityType(arr[4] + arr[5], true)).Append("kWh").Append(",");
                    sb.Append("车辆当前续航里程:").Append(TypeHelper.GetDrivingRangeType(arr[6] + arr[7], false)).Append("km").Append(",");
                    break;
                case PgiType.H12:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前需求电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    break;
                case PgiType.H13:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆输出能力变化的原因:").Append(TypeHelper.GetEVReasonType(arr[3])).Append(",");
                    break;
                case PgiType.H14:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("整车充电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("整车充电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    sb.Append("车辆期待的充电模式:").Append(TypeHelper.GetChargeModeType(arr[5])).Append("次").Append(",");
                    break;
                case PgiType.H15:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("充电机当前输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.H16:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    sb.Append("剩余估算时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4])).Append(",");
                    sb.Append("车辆当前续航里程:").Append(TypeHelper.GetDrivingRangeType(arr[5] + arr[6], false)).Append("km").Append(",");
                    break;
                case PgiType.H17:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前输出电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机当前充电电流:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    sb.Append("充电机当前放电电流:").Append(TypeHelper.GetCurrentType(arr[5] + arr[6], true)).Append("A").Append(",");
                    break;
                case PgiType.H18:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("动力蓄电池最小并联单元最高电压:").Append(TypeHelper.GetVoltageType2(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最低电压:").Append(TypeHelper.GetVoltageType2(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高度温度:").Append(TypeHelper.GetTempType(arr[5])).Append(",");
                    sb.Append("动力蓄电池单体最低温度:").Append(TypeHelper.GetTempType(arr[6])).Append(",");
                    break;
                case PgiType.H19:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("次").Append(",");
                    break;
                case PgiType.H20:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("次").Append(",");
                    break;
                #endregion
                #region I
                case PgiType.I1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆粘连检测状态:").Append(TypeHelper.GetCheckType1(arr[1])).Append(",");
                    break;
                case PgiType.I2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("允许进行粘连检测:").Append(TypeHelper.GetEnableType(arr[1])).Append(",");
                    break;
                case PgiType.I3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Charged and discharged energy both use GetCapacityType on tokens 1–2 and
                    // 3–4, the same helper that decodes the vehicle energy limits in C2 and C4.
                    sb.Append("本次总充电能量:").Append(TypeHelper.GetCapacityType(arr[1] + arr[2], true)).Append("kWh").Append(",");
                    sb.Append("本次总放电能量:").Append(TypeHelper.GetCapacityType(arr[3] + arr[4], true)).Append("kWh").Append(",");
                    break;
                case PgiType.I4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆中止时的荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    break;
                    #endregion
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取SECC广播版本数据显示值
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionSecc()
        {
            var sb = new StringBuilder();
            // Reads the Data property, which Parse assigns in its object initializer before
            // calling this method. The layout needs at least seven tokens, indices 0 to 6, and
            // token 0 is decoded as the CAN type rather than treated as a PGI.
            var arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            // The protocol version spans tokens 2 to 4, which are passed as three separate
            // arguments rather than concatenated.
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }
        /// <summary>
        /// 获取EVCC请求版本数据显示值
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionEvcc()
        {
            var sb = new StringBuilder();
            // Reads the same seven positions through the same TypeHelper calls as
            // GetCommentVersionSecc, so EVCC and SECC version rows get the same field labels. Only
            // the MsgType branch in Parse that calls each method tells them apart.
            var arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }
    }
}
