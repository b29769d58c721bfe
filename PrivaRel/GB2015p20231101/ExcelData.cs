/*
 * Turns one parsed CAN log row into a display record: channel, identifier, direction, length,
 * addresses, time, message type, a name, a kind and a Chinese text description of the payload.
 * Parse is the only way to create one. It copies the row's fields, then picks a branch by message
 * type and calls GetComment or a version decoder; these split the space-separated data and pass
 * single tokens or joined token pairs to TypeHelper. GetName and GetKind classify the message by
 * exact identifier fields first, then by its PGI token. Long messages span several rows. Their
 * frames are gathered in one static buffer shared by every call, so rows must be parsed in log
 * order, one message sequence at a time.
 */
using System;using System.Collections.Generic;using System.IO;using System.Linq;using System.Text;using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20231101{public class ExcelData : IExcelData{public AscDataRow AscData;private static LM lm = new LM();

        /// <summary>
        /// 报文名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 报文类型 LM SM
        /// </summary>
        public string Kind { get; set; }
        /// <summary>
        /// 通道号
        /// </summary>
        public string Chn { get; set; }
        /// <summary>
        /// 报文ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public string Dir { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public string DLC { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 目的地址
        /// </summary>
        public string PS { get; set; }
        /// <summary>
        /// 源地址
        /// </summary>
        public string SA { get; set; }
        /// <summary>
        /// The payload as space-separated tokens, copied from the source row. Every decoder here
        /// indexes into its Split(' ') form, so tokens must be separated by exactly one space.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Copied unchanged from the source row's Time in Parse.
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// Private so that instances come only from Parse, which sets every property. It also sets
        /// AscData, which GetName, GetKind and the long-message branch read through IIDinfo and
        /// LMinfo.
        /// </summary>
        private ExcelData(){ }


        /// <summary>
        /// Resolves the message's PgiType and returns its display name. Two identifier patterns are
        /// checked first. P 3, EDP 0 and DP 0 with PF 0x38, PS 0xF4 and SA 0x56 gives Ver1. The
        /// same P, EDP and DP with PF 0x36 and PS and SA swapped gives Ver2. Any other identifier
        /// falls back to a lookup on the pgi token. GetKind repeats this exact classification, so a
        /// change to one must be made in both.
        /// </summary>
        private string GetName(string pgi){var ids = this.AscData.IIDinfo;
            var type = PgiType.Undefine;
            // The identifier checks take precedence over the pgi token, so a frame matching either
            // pattern is classified by its identifier whatever its first data token holds.
            if (ids.P == 3 && ids.EDP == 0 && ids.DP == 0 && ids.PF == 0x38 && ids.PS == 0xf4 && ids.SA == 0x56) {
                type = PgiType.Ver1;
            } else if (ids.P == 3 && ids.EDP == 0 && ids.DP == 0 && ids.PF == 0x36 && ids.PS == 0x56 && ids.SA == 0xf4) {
                type = PgiType.Ver2;
            } else {
                // Only reached when neither identifier pattern matches; the result depends
                // entirely on the pgi text the caller passes.
                type = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            // The resolved type, including Undefine if nothing matched, is turned into text by
            // PgiTypeTitleAttribute.GetName.
            return PgiTypeTitleAttribute.GetName(type);
        }private string GetKind(string pgi)
        {var ids = this.AscData.IIDinfo;
            var type = PgiType.Undefine;
            if (ids.P == 3 && ids.EDP == 0 && ids.DP == 0 && ids.PF == 0x38 && ids.PS == 0xf4 && ids.SA == 0x56) {
                type =  PgiType.Ver1;
            } else if (ids.P == 3 && ids.EDP == 0 && ids.DP == 0 && ids.PF == 0x36 && ids.PS == 0x56 && ids.SA == 0xf4) {
                type = PgiType.Ver2;
            } else {
                type = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            return PgiTypeTitleAttribute.GetKind(type);
        }


        /// <summary>
        /// Builds a record from one log row. The argument must be an AscDataRow: the as-cast yields
        /// null for any other IAscDataRow, and the first member access then throws
        /// NullReferenceException. Data is set in the initializer, before the switch, because the
        /// version decoders read this.Data rather than taking a parameter.
        /// </summary>
        public static ExcelData Parse(IAscDataRow ascRow)
        {var asc = ascRow as AscDataRow;var row = new ExcelData(){ AscData = asc ,
                
                Chn = asc.Chn, 
                Comment = "", 
                Data = asc.Data, 
                Dir = asc.Dir, 
                DLC = asc.DLC.ToString(), 
                ID = asc.ID, Name = "", 
                Kind = "" };
            // PS and SA are written as uppercase hexadecimal without zero padding, so 0xF4 becomes
            // "F4" and 5 becomes "5".
            row.PS = row.AscData.IIDinfo.PS.ToString("X");
            row.SA = row.AscData.IIDinfo.SA.ToString("X");
            row.Time = asc.Time;
            //根据msgtype ，提取自己想要的comment
            var msgtype = asc.GetMsgType();

            
            // Type holds the enum member name of the message type, not its number.
            row.Type = msgtype.ToString();
            // The PGI defaults to the first token of this row's own data. For a long message it is
            // replaced by the first token of the reassembled data, and for RM_ACK by the third
            // token. Split(' ') keeps empty entries, so a doubled space would shift every index.
            var pgi = asc.Data.Split(' ')[0].Trim();

            // Message types with no case here leave Comment, Name and Kind as the empty strings
            // set in the initializer.
            switch (msgtype)
            {
                /**
                 * 获得通讯版本号
                 */
                case MsgType.EvccVersion:
                    // Version frames are decoded positionally from the whole data field and get no
                    // PGI prefix in their comment. Name and Kind still go through GetName and
                    // GetKind, where the identifier checks can override the pgi token.
                    row.Comment = row.GetCommentVersionEvcc();
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                // SECC version frames take the same path as EVCC ones through a separate decoder
                // with an identical layout.
                case MsgType.SeccVersion:
                    row.Comment = row.GetCommentVersionSecc();
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                // The three long-message control frame types share one fixed label. Their payload
                // and pgi are not decoded.
                case MsgType.LM_ACK:
                case MsgType.LM_NACK:
                case MsgType.LM_EndofACK:
                    row.Name = "ACK";
                    row.Kind = "ACK";
                    row.Comment = "长消息控制帧";
                    break;
                /**
                 * 获得应答类型，PGI都是在数据域的第一个字节的
                 */
                case MsgType.RM:
                case MsgType.URM:
                    // Single-frame messages carry the PGI in their first data token. The whole
                    // data field goes to GetComment, which re-reads that token itself.
                    row.Comment = row.GetComment(row.Data);
                    row.Name = row.GetName(pgi);
                    row.Kind = row.GetKind(pgi);
                    break;
                case MsgType.RM_ACK:
                    // The acknowledged PGI sits in the third token, so the data needs at least
                    // three tokens here. It is only echoed in the comment and not decoded further.
                    pgi = asc.Data.Split(' ')[2].Trim();
                    row.Comment = "短消息控制帧，PGI=" + pgi;
                    row.Name = "ACK";
                    row.Kind = "ACK";
                    break;
                
                case MsgType.LM:

                    // LMinfo holds the frame number LM_n and the total LM_cnt, and frame 0 is the
                    // header. Example with LM_cnt 3: frame 0 clears the shared buffer and is added
                    // with a header comment. Frames 1 and 2 are added and labelled. Frame 3 is
                    // added and triggers decoding of everything collected. If LMinfo is null, the
                    // row keeps empty Comment, Name and Kind and is not buffered.
                    if (row.AscData.LMinfo != null)
                    {
                        if (row.AscData.LMinfo.LM_n == 0)
                        {
                            // The header comment reports the total frame count LM_cnt.
                            row.Comment = "帧头,长消息总帧数:" + row.AscData.LMinfo.LM_cnt;
                            // Clearing on the header discards any partial message left by a
                            // sequence that never reached its last frame. It runs before Add so
                            // that the header itself is kept.
                            lm.Clear();
                        }
                        // Every frame, header included, is added to the static buffer, which
                        // outlives this call. A frame arriving without a preceding header is
                        // appended to whatever the buffer already holds.
                        lm.Add(row);
                        // Middle frames get only a counter comment, such as "长消息:第2帧" for frame 2.
                        // Their Name and Kind stay empty.
                        if (row.AscData.LMinfo.LM_n>0 && row.AscData.LMinfo.LM_n<row.AscData.LMinfo.LM_cnt)
                        {
                            row.Comment = string.Format("长消息:第{0}帧", row.AscData.LMinfo.LM_n);
                        }

                        // On the last frame the buffer assembles the full payload, which is
                        // decoded as for a single-frame message, and only this row gets a Name and
                        // Kind. If LM_cnt is 0, the header is also the last frame, so its header
                        // comment is overwritten here.
                        if (row.AscData.LMinfo.LM_n==row.AscData.LMinfo.LM_cnt)
                        {
                            //数据解析要放在这里。
                            var data = lm.GetLMData();
                            // Decodes the reassembled data, not row.Data, because only the
                            // combined payload holds all the fields.
                            var c = row.GetComment(data);
                            // The PGI for naming comes from the first token of the reassembled
                            // payload, since the last frame's own data need not start with it.
                            pgi = data.Split(' ')[0].Trim();
                            // For example, frame 3 whose payload decodes to "PGI:X," gives
                            // "长消息:第3帧,PGI:X,". If GetComment finds no matching type, the text
                            // ends at "长消息:第3帧,".
                            row.Comment = string.Format("长消息:第{0}帧,{1}", row.AscData.LMinfo.LM_n, c);
                            row.Name = row.GetName(pgi);
                            row.Kind = row.GetKind(pgi);
                        }
                    }
                    break;
            }
            return row;} 

        /// <summary>
        /// Maps len tokens starting at arr[start] to a bit string, one character per token in
        /// order: "0" for a token exactly equal to "00" and "1" for anything else. Example: tokens
        /// 01 00 00 02 00 00 00 00 give "10010000". start + len must not exceed arr.Length, or
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private string GetFDCSupportType(string[] arr, int start ,int len) {
            var sb = new StringBuilder();
            for (var i = 0;i< len;i++) {
                if (arr[start + i] == "00") {
                    sb.Append("0");
                } else {
                    sb.Append("1");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 匹配数据，并返回解析结果
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetComment(string data)
        {var sb = new StringBuilder();
            var arr = data.Split(' ');
            var pgi = arr[0].Trim();
            // Unlike GetName, the type here depends on the PGI token alone; the identifier fields
            // play no part.
            var type = PgiHelper.GetPgiTypeByPGI(pgi);
            switch (type)
            {
                case PgiType.X1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The phase comes from two tokens, and its label is empty, so the text follows
                    // the comma directly.
                    sb.Append("").Append(TypeHelper.GetPhaseType(arr[1], arr[2])).Append(",");
                    break;
                case PgiType.X2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("阶段确认:").Append(TypeHelper.GetPhaseACKType(arr[1])).Append(",");
                    break;
                case PgiType.X3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The end code and reason are built from three tokens. X4 reads the same three
                    // positions through the EVCC variant and adds a reconnect flag from arr[4].
                    var str1 = TypeHelper.GetEndCodeAndReasionType_Secc(arr[1], arr[2], arr[3]);
                    sb.Append(str1).Append(",");
                    break;
                case PgiType.X4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    var str2 = TypeHelper.GetEndCodeAndReasionType_Evcc(arr[1], arr[2], arr[3]);
                    sb.Append(str2).Append(",");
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
                case PgiType.B1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Seven groups of eight tokens, arr[1] to arr[56], are each shown as an
                    // eight-character bit string from GetFDCSupportType. Group n (counting from 0)
                    // starts at 1 + 8 × n, so the fifth group, n = 4, starts at 33.
                    sb.Append("参数配置:").Append(GetFDCSupportType(arr,1,8)).Append(",");
                    sb.Append("鉴权:").Append(GetFDCSupportType(arr,9,8)).Append(",");
                    sb.Append("预约:").Append(GetFDCSupportType(arr,17,8)).Append(",");
                    sb.Append("输出回路检测:").Append(GetFDCSupportType(arr,25,8)).Append(",");
                    sb.Append("供电模式:").Append(GetFDCSupportType(arr, 33, 8)).Append(",");
                    sb.Append("预约及能量传输:").Append(GetFDCSupportType(arr, 41, 8)).Append(",");
                    sb.Append("充电结束:").Append(GetFDCSupportType(arr, 49, 8)).Append(",");
                    break;
                case PgiType.B2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The same seven labels as B1, but one token each, arr[1] to arr[7], decoded
                    // as a negotiation result instead of a bit string.
                    sb.Append("参数配置:").Append(TypeHelper.GetFDCNegoResultType(arr[1])).Append(",");
                    sb.Append("鉴权:").Append(TypeHelper.GetFDCNegoResultType(arr[2])).Append(",");
                    sb.Append("预约:").Append(TypeHelper.GetFDCNegoResultType(arr[3])).Append(",");
                    sb.Append("输出回路检测:").Append(TypeHelper.GetFDCNegoResultType(arr[4])).Append(",");
                    sb.Append("供电模式:").Append(TypeHelper.GetFDCNegoResultType(arr[5])).Append(",");
                    sb.Append("预约及能量传输:").Append(TypeHelper.GetFDCNegoResultType(arr[6])).Append(",");
                    sb.Append("充电结束:").Append(TypeHelper.GetFDCNegoResultType(arr[7])).Append(",");
                    break;
                case PgiType.C1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Two-token values are passed as the two tokens joined in payload order, so
                    // "A0" and "0F" become "A00F". TypeHelper does the conversion, and the unit is
                    // appended here, outside it.
                    sb.Append("充电机最高充电输出电压:").Append(TypeHelper.GetVoltageType(arr[1]+arr[2],true)).Append("V").Append(",");
                    sb.Append("充电机最低充电输出电压:").Append(TypeHelper.GetVoltageType(arr[3]+arr[4],true)).Append("V").Append(",");
                    sb.Append("充电机最大充电输出电流:").Append(TypeHelper.GetCurrentType(arr[5]+arr[6],true)).Append("A").Append(",");
                    sb.Append("充电机最小充电输出电流:").Append(TypeHelper.GetCurrentType(arr[7]+arr[8],true)).Append("A").Append(",");
                    sb.Append("充电机支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[9])).Append(",");
                    break;
                case PgiType.C2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆最大允许充电电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");
                    // This field uses GetVoltageType2 rather than GetVoltageType, as do the other
                    // parallel-unit voltage fields in C4, H7 and H18.
                    sb.Append("动力蓄电池最小并联单元最高允许电压:").Append(TypeHelper.GetVoltageType2(arr[9] + arr[10], true)).Append("V").Append(",");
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
                    // The cycle counts and range pass false as the second argument, unlike the
                    // other two-token fields here. The cycle counts also get no unit text.
                    sb.Append("已进行的充放电循环次数:").Append(TypeHelper.GetCycleIndexType(arr[20] + arr[21], false)).Append("").Append(",");
                    sb.Append("本次充放电可用的剩余充放电循环次数:").Append(TypeHelper.GetCycleIndexType(arr[22] + arr[23], false)).Append("").Append(",");
                    sb.Append("本次充放电结束期望的剩余续航里程:").Append(TypeHelper.GetDrivingRangeType(arr[24] + arr[25], false)).Append("km").Append(",");
                    sb.Append("车辆最低允许放电荷电状态:").Append(TypeHelper.GetSOCType(arr[26] + arr[27], true)).Append("%").Append(",");
                    sb.Append("车辆支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[28])).Append(",");
                    break;

                case PgiType.D1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机鉴权状态:").Append(TypeHelper.GetCAuthenStatusType(arr[1])).Append(",");
                    // The waiting time is a single token, arr[2], unlike the two-token times in
                    // E2, H4 and H16.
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
                    // Tokens arr[1] to arr[17] are handed together to GetVINType, which builds the
                    // whole identification code.
                    sb.Append("车辆识别码（EVIN）:").Append(TypeHelper.GetVINType(
                        arr[1], arr[2], arr[3], arr[4],
                        arr[5], arr[6], arr[7], arr[8],
                        arr[9], arr[10], arr[11], arr[12],
                        arr[13], arr[14], arr[15], arr[16], arr[17])).Append(",");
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
                    // Nine tokens, arr[1] to arr[9], form the manufacturer code.
                    sb.Append("车辆生产商编码:").Append(TypeHelper.GetManufacturerIDType(
                        arr[1], arr[2], arr[3],
                        arr[4], arr[5], arr[6],
                        arr[7], arr[8], arr[9])).Append(",");
                    break;
                case PgiType.D8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The operator code uses arr[1] to arr[9], and the equipment code that follows
                    // uses the 26 tokens arr[10] to arr[35]. Both are fixed positions, so the
                    // payload must have at least 36 tokens.
                    sb.Append("充电运营商码:").Append(TypeHelper.GetOperatorIDType(
                        arr[1], arr[2], arr[3],
                        arr[4], arr[5], arr[6],
                        arr[7], arr[8], arr[9])).Append(",");
                    sb.Append("充电设备接口编码:").Append(TypeHelper.GetEquipmentIDType(
                        arr[10], arr[11], arr[12], arr[13],
                        arr[14], arr[15], arr[16], arr[17],
                        arr[18], arr[19], arr[20], arr[21],
                        arr[22], arr[23], arr[24], arr[25],
                        arr[26], arr[27], arr[28], arr[29],
                        arr[30], arr[31], arr[32], arr[33],
                        arr[34], arr[35]
                        )).Append(",");
                    break;
                case PgiType.D9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D3, D5 and D9 share one layout, so their output text differs only in the PGI
                    // token.
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D10:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D6 and D10 share one layout, reading the new FDC from arr[1].
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(arr[1])).Append(",");
                    break;
                case PgiType.E1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Power is a two-token value, and the start-time code that follows is the
                    // single token arr[3]. The percentage list begins at arr[4].
                    sb.Append("充电机输出功率:").Append(TypeHelper.GetPowerType(arr[1] + arr[2], true)).Append("kW").Append(",");
                    sb.Append("充电机输出功率百分比起始时刻编码:").Append(TypeHelper.PowerProIntType(arr[3])).Append(",");
                    // The label is appended without a trailing comma because the percentage values
                    // follow it directly.
                    sb.Append("充电机输出功率百分比:");
                    // This message always reads 192 percentage bytes starting at arr[4], so the
                    // data must contain at least 196 items. Each value has trailing '0's, then a
                    // trailing '.', removed, so "10.0" is shown as "10".
                    for (var i = 0; i < 192; i++) {
                        var v = TypeHelper.GetPowerProType(arr[4+i]);
                        // Each value is followed by ", " with a space, unlike the other fields, so
                        // this message's text ends in ", ".
                        sb.Append(v.TrimEnd('0').TrimEnd('.')).Append(", ");
                    }
                    break;
                case PgiType.E2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Both times are two-token values read as minutes. The labels carry the unit,
                    // so none is appended.
                    sb.Append("车辆期望开始充电时间（分）:").Append(TypeHelper.GetMTime1Type(arr[1] + arr[2], true)).Append(",");
                    sb.Append("车辆期望出发时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4], true)).Append(",");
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
                case PgiType.F1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Three check states come from arr[1] to arr[3] through GetCheckType. The
                    // discharge state at arr[4] uses its own decoder.
                    sb.Append("粘连检测状态:").Append(TypeHelper.GetCheckType(arr[1])).Append(",");
                    sb.Append("短路检测状态:").Append(TypeHelper.GetCheckType(arr[2])).Append(",");
                    sb.Append("绝缘检测状态:").Append(TypeHelper.GetCheckType(arr[3])).Append(",");
                    sb.Append("泄放状态:").Append(TypeHelper.GetDischargeType(arr[4])).Append(",");
                    break;
                case PgiType.F2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("确认检测状态:").Append(TypeHelper.GetACKCheckType(arr[1])).Append(",");
                    break;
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
                    sb.Append("整车供电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2],true)).Append("V").Append(",");
                    sb.Append("整车当前最大供电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    break;
                case PgiType.G4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    // G4, H5 and H15 share this layout: a two-token current and a one-token reason
                    // through GetReasonType.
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
                    sb.Append("剩余估算时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4], true)).Append(",");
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
                    // H8, H9, H19 and H20 all decode just a pause status from arr[1], so only the
                    // PGI token tells their text apart.
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H10:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("").Append(",");
                    // H10 adds the energy transfer direction from arr[2] after the ready state.
                    sb.Append("能量传输方向:").Append(TypeHelper.GetPowerDirection(arr[2])).Append("").Append(",");
                    break;
                case PgiType.H11:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("").Append(",");
                    sb.Append("整车充电系统当前电压:").Append(TypeHelper.GetVoltageType(arr[2] + arr[3], true)).Append("V").Append(",");
                    sb.Append("整车当前动力蓄电池总能量:").Append(TypeHelper.GetCapacityType(arr[4] + arr[5], true)).Append("kWh").Append(",");
                    // The driving range passes false, as in C4 and H16, and is suffixed with km.
                    sb.Append("车辆当前续航里程:").Append(TypeHelper.GetDrivingRangeType(arr[6] + arr[7], false)).Append("km").Append(",");
                    break;
                case PgiType.H12:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前需求电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    break;
                case PgiType.H13:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    // The reason here uses GetEVReasonType, not the GetReasonType used by the
                    // charger-side messages G4, H5 and H15.
                    sb.Append("车辆输出能力变化的原因:").Append(TypeHelper.GetEVReasonType(arr[3])).Append(",");
                    break;
                case PgiType.H14:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("整车充电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("整车充电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    sb.Append("车辆期待的充电模式:").Append(TypeHelper.GetChargeModeType(arr[5])).Append("").Append(",");
                    break;
                case PgiType.H15:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机当前最大输出电流能力:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("充电机当前输出能力变化原因:").Append(TypeHelper.GetReasonType(arr[3])).Append(",");
                    break;
                case PgiType.H16:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    sb.Append("剩余估算时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4], true)).Append(",");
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
                    // Same layout as H7: two two-token voltages, then single-token maximum and
                    // minimum temperatures at arr[5] and arr[6].
                    sb.Append("动力蓄电池单体最高度温度:").Append(TypeHelper.GetTempType(arr[5])).Append(",");
                    sb.Append("动力蓄电池单体最低温度:").Append(TypeHelper.GetTempType(arr[6])).Append(",");
                    break;
                case PgiType.H19:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H20:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.I1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Uses GetCheckType1, not the GetCheckType used by F1.
                    sb.Append("车辆粘连检测状态:").Append(TypeHelper.GetCheckType1(arr[1])).Append(",");
                    break;
                case PgiType.I2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("允许进行粘连检测:").Append(TypeHelper.GetEnableType(arr[1])).Append(",");
                    break;
                case PgiType.I3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Two two-token energy values, for charging and discharging, each suffixed
                    // with kWh.
                    sb.Append("本次总充电能量:").Append(TypeHelper.GetCapacityType(arr[1] + arr[2], true)).Append("kWh").Append(",");
                    sb.Append("本次总放电能量:").Append(TypeHelper.GetCapacityType(arr[3] + arr[4], true)).Append("kWh").Append(",");
                    break;
                case PgiType.I4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆中止时的荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    break;
                
            }

            // Empty when the PGI matched no case. Otherwise the text ends with the separator of
            // its last field.
            return sb.ToString();
        }


        /// <summary>
        /// 生成SECC握手报文的描述
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionSecc()
        {
            // Decodes a version frame positionally from this.Data. Token 0 is the CAN type and
            // token 1 the negotiation result. Tokens 2 to 4 form the protocol version, and tokens
            // 5 and 6 give the control pilot and transport layer versions. The data needs at least
            // seven tokens, and Parse must set Data before calling.
            var sb = new StringBuilder();var arr = this.Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[2],arr[3],arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }
        /// <summary>
        /// 生成EVCC握手报文的描述
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionEvcc()
        {
            // Identical in body to GetCommentVersionSecc; only the Parse case that calls it
            // differs. A change to the frame layout has to be made in both.
            var sb = new StringBuilder();var arr = this.Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }


    }}
