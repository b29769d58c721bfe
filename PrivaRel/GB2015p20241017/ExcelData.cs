/*
 * Turns one parsed trace row into a display row of text columns for a spreadsheet-style export.
 * Parse copies the raw columns, formats the identifier fields as hex and asks the row for its
 * message type. It then fills Name, Kind and Comment: version frames and short messages are
 * decoded at once, and control frames get fixed text. Long-message frames are collected in one
 * static buffer shared by every call; when the last frame arrives, the joined payload is decoded
 * like a short message. GetComment maps the first payload token to a PGI type and decodes each
 * later token by its position through TypeHelper, so rows of one long message must be parsed in
 * order, one call after another.
 */
using System;
using System.Linq;
using System.Text;
using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20241017
{
    /// <summary>
    /// Instances come only from Parse, since the default constructor is private. Each one keeps its
    /// source row in AscData so that GetName and GetKind can read the row's identifier fields after
    /// construction.
    /// </summary>
    public class ExcelData : IExcelData
    {
        /// <summary>
        /// 隐藏缺省构造函数
        /// </summary>
        private ExcelData() { }

        /// <summary>
        /// ASC数据行列对象
        /// </summary>
        public AscDataRow AscData;

        #region 字段

        /// <summary>
        /// 时间戳
        /// </summary>
        public String Time { get; set; }

        /// <summary>
        /// 数据名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public String Kind { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        public String Chn { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public String ID { get; set; }

        /// <summary>
        /// 传输方向
        /// </summary>
        public String Dir { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public String DLC { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// 解析后的PS
        /// </summary>
        public String PS { get; set; }

        /// <summary>
        /// 解析后的SA
        /// </summary>
        public String SA { get; set; }

        /// <summary>
        /// 收发数据
        /// </summary>
        public String Data { get; set; }

        /// <summary>
        /// 解析后的备注
        /// </summary>
        public String Comment { get; set; }

        /// <summary>
        /// 获取数据名称
        /// </summary>
        /// <returns></returns>
        private string GetName(string pgi)
        {
            // 获得To EVCC和From EVCC的中文标题
            IID iid = AscData.IIDinfo;
            PgiType pgiType = PgiType.Undefine;
            // Two fixed identifier patterns are tested before any PGI lookup. Both need P equal to
            // 3 and EDP and DP equal to 0; they differ in PF, and their PS and SA values are
            // swapped. A match decides the type whatever the payload holds, so the pgi argument is
            // ignored for these frames.
            if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0b0011_1000 && iid.PS == 0b1111_0100 && iid.SA == 0b0101_0110)
            {
                pgiType = PgiType.Ver1;
            }
            else if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0b0011_1001 && iid.PS == 0b0101_0110 && iid.SA == 0b1111_0100)
            {
                pgiType = PgiType.Ver2;
            }
            else
            {
                // Any other identifier falls back to the first payload token. An empty or unknown
                // token is handed to PgiHelper as it is, and whatever type comes back, Undefine
                // included, is passed on to the title lookup.
                pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            }
            // The display title comes from the attribute on the chosen enum member, so a title
            // change is made in PgiTypeTitleAttribute data rather than in this method.
            return PgiTypeTitleAttribute.GetName(pgiType);
        }

        /// <summary>
        /// 获取本PGI的数据大类
        /// </summary>
        /// <param name="pgi"></param>
        /// <returns></returns>
        private string GetKind(string pgi)
        {
            // 获得To EVCC和From EVCC的大类
            IID iid = AscData.IIDinfo;
            PgiType pgiType = PgiType.Undefine;
            // These are the same identifier tests and fallback as in GetName, repeated here. A
            // change to either pattern must be made in both methods, or Name and Kind of one row
            // will describe different types.
            if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0b0011_1000 && iid.PS == 0b1111_0100 && iid.SA == 0b0101_0110)
            {
                pgiType = PgiType.Ver1;
            }
            else if (iid.P == 3 && iid.EDP == 0 && iid.DP == 0 && iid.PF == 0b0011_1001 && iid.PS == 0b0101_0110 && iid.SA == 0b1111_0100)
            {
                pgiType = PgiType.Ver2;
            }
            else
            {
                pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            }
            // Returns the category from the same enum attribute that supplies the title in
            // GetName.
            return PgiTypeTitleAttribute.GetKind(pgiType);
        }

        /// <summary>
        /// 将AscDataRow解析成ExcelData
        /// </summary>
        /// <param name="ascRow"></param>
        /// <returns></returns>
        public static ExcelData Parse(IAscDataRow ascRow)
        {
            // ascRow must be an AscDataRow. For any other implementation the as-cast yields null,
            // and the object initializer throws NullReferenceException on its first read. Name,
            // Kind and Comment start as empty strings, so a row whose type has no case below still
            // exports blank cells.
            AscDataRow ascData = ascRow as AscDataRow;
            ///初始化数据
            ExcelData excelRow = new ExcelData()
            {
                AscData = ascData,
                Chn = ascData.Chn,
                Comment = "",
                Data = ascData.Data,
                Dir = ascData.Dir,
                DLC = ascData.DLC.ToString(),
                ID = ascData.ID,
                Name = "",
                Kind = ""
            };
            // PS and SA are written as upper-case hex without padding: a value of 10 becomes "A",
            // not "0A". Both come from the row's own identifier, not from the payload.
            excelRow.PS = excelRow.AscData.IIDinfo.PS.ToString("X");
            excelRow.SA = excelRow.AscData.IIDinfo.SA.ToString("X");
            // Time is copied unchanged; DLC above is the only copied column that is converted,
            // through ToString.
            excelRow.Time = ascData.Time;

            ///解析具体数据    
            // 判断数据类型
            MsgType msgType = ascData.GetMsgType();
            // Type holds the enum member's name, so renaming a MsgType member changes the exported
            // text.
            excelRow.Type = msgType.ToString();
            // The PGI is the first space-separated payload token. For an empty Data string, Split
            // returns one empty token, so pgi is "". Several spaces in a row produce empty tokens,
            // which shift every later index in GetComment.
            string pgi = ascData.Data.Split(' ')[0].Trim();
            // There is no default branch. Any message type not listed leaves Name, Kind and
            // Comment as the empty strings set above, with only Type filled.
            switch (msgType)
            {
                // Version frames are decoded by a fixed seven-token layout that does not depend on
                // the PGI. Their Name and Kind come from the identifier patterns in GetName and
                // GetKind when one matches, and from the PGI otherwise.
                case MsgType.EvccVersion:       // 充电机版本请求报文
                    excelRow.Comment = excelRow.GetCommentVersionEvcc(); // 解析数据
                    excelRow.Name = excelRow.GetName(pgi); // 获得PGI的数据名称
                    excelRow.Kind = excelRow.GetKind(pgi); // 获得PGI的数据大类
                    break;
                // Decoded with GetCommentVersionSecc, whose layout matches the EVCC variant token
                // for token.
                case MsgType.SeccVersion:       // 电动汽车版本请求响应报文
                    // 直接解析数据
                    excelRow.Comment = excelRow.GetCommentVersionSecc();
                    // 获得PGI的数据名称
                    excelRow.Name = excelRow.GetName(pgi);
                    // 获得PGI的数据大类
                    excelRow.Kind = excelRow.GetKind(pgi);
                    break;
                // The three control-frame types share one fixed label, and their payload is not
                // decoded at all.
                case MsgType.LM_ACK:           // 长消息控制帧-准备
                case MsgType.LM_NACK:           // 长消息控制帧-退出
                case MsgType.LM_EndofACK:           // 长消息控制帧-完成
                    excelRow.Name = "ACK";
                    excelRow.Kind = "ACK";
                    excelRow.Comment = "长消息控制帧";
                    break;
                // Short messages carry the whole payload in one frame. The full Data string
                // therefore goes to GetComment, and the PGI is its first token.
                case MsgType.RM:              // 短消息
                case MsgType.URM:           // A/B接口用-短消息
                    excelRow.Comment = excelRow.GetComment(excelRow.Data); // 解析
                    excelRow.Name = excelRow.GetName(pgi); // 获得PGI的数据名称
                    excelRow.Kind = excelRow.GetKind(pgi); // 获得PGI的数据大类
                    break;
                case MsgType.RM_ACK:
                    // For this acknowledgement, the PGI being acknowledged is read from the third
                    // token (index 2). Data needs at least three tokens, or this line throws
                    // IndexOutOfRangeException. The PGI appears only in the comment, while Name
                    // and Kind stay "ACK".
                    pgi = ascData.Data.Split(' ')[2].Trim(); // 取第三字节
                    excelRow.Comment = "短消息控制帧，PGI=" + pgi;
                    excelRow.Name = "ACK";
                    excelRow.Kind = "ACK";
                    break;
                case MsgType.LM:            // 长消息帧
                    // Without LMinfo the frame cannot be placed in a sequence. Name, Kind and
                    // Comment stay empty, and the shared buffer is left untouched.
                    if (excelRow.AscData.LMinfo != null)
                    {
                        // 接收
                        if (excelRow.AscData.LMinfo.LM_n == 0)
                        {
                            excelRow.Comment = "帧头,长消息总帧数:"
                                + excelRow.AscData.LMinfo.LM_cnt.ToString();
                            // Frame number 0 starts a new sequence. Clearing the static buffer
                            // drops any unfinished earlier message, so a header seen in the middle
                            // of a sequence discards the frames collected so far.
                            lm.Clear(); // 清空原有数据
                        }
                        // Every frame, header and final frame included, is appended in arrival
                        // order. GetLMData later joins this buffer, so frames parsed out of order,
                        // or interleaved with another long message, corrupt the result.
                        lm.Add(excelRow); // 添加数据
                        // Intermediate frames, with 0 < LM_n < LM_cnt, get only a position label.
                        // With LM_cnt 3, frames 0, 1, 2 and 3 are labelled as the header, 第1帧 and
                        // 第2帧, and frame 3 gets the decoded text.
                        if (excelRow.AscData.LMinfo.LM_n > 0 &&
                            excelRow.AscData.LMinfo.LM_n < excelRow.AscData.LMinfo.LM_cnt)
                        {
                            excelRow.Comment = string.Format("长消息:第{0}帧", excelRow.AscData.LMinfo.LM_n);
                        }
                        // The frame whose number equals the total completes the message. If LM_cnt
                        // is 0, the header frame also meets this test: it is cleared, added and
                        // decoded in the same call, and its header comment is overwritten.
                        if (excelRow.AscData.LMinfo.LM_n == excelRow.AscData.LMinfo.LM_cnt)
                        {
                            // 合成
                            var arraydata = lm.GetLMData();
                            // The joined payload is decoded exactly like a short message, so its
                            // first token must be the PGI.
                            var cmt = excelRow.GetComment(arraydata);
                            // Name and Kind are looked up from the joined payload's first token
                            // rather than from this frame's own Data. Header and intermediate
                            // frames keep an empty Name and Kind.
                            pgi = arraydata.Split(' ')[0].Trim();
                            // The final frame's comment keeps its position label and appends the
                            // decoded text, for example "长消息:第3帧,PGI:..." when LM_cnt is 3.
                            excelRow.Comment = string.Format("长消息:第{0}帧,{1}", excelRow.AscData.LMinfo.LM_n, cmt);
                            excelRow.Name = excelRow.GetName(pgi); // 获得PGI的数据名称
                            excelRow.Kind = excelRow.GetKind(pgi); // 获得PGI的数据大类
                        }
                    }

                    break;
            }

            // The row is returned even when nothing was decoded, so callers get blank text columns
            // rather than null.
            return excelRow;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 获取FDC支持类型
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string GetFDCSupportType(string[] arr, int start, int len)
        {
            StringBuilder sb = new StringBuilder();
            // Emits one character per token: "0" for a token that is exactly "00", and "1" for
            // anything else. For the tokens 00 01 00 FF, read from start with len 4, the result is
            // "0101". The comparison is on text, so "0" or " 00" counts as 1. start + len must not
            // run past the array end.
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
        /// Data解析
        /// 返回的是短消息中的Data解析，需要注意长消息部分是由应用进行的分拆
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetComment(string data)
        {
            // 初始化解析结果
            StringBuilder sb = new StringBuilder();

            // 解析PGI
            string[] arr = data.Split(' ');
            // Tokens are used by position: index 0 is the PGI, and each case reads fixed later
            // indices. A payload shorter than its case expects throws IndexOutOfRangeException,
            // and extra tokens are ignored.
            string pgi = arr[0].Trim();
            PgiType pgiType = PgiHelper.GetPgiTypeByPGI(pgi);
            // A type with no case, Undefine included, appends nothing, and the method returns "".
            // Every case starts with the "PGI:xx," prefix, and most fields end with a comma.
            switch (pgiType)
            {
                case PgiType.X1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The phase text is built from two tokens, arr[1] and arr[2], and is appended
                    // after an empty label.
                    sb.Append("").Append(TypeHelper.GetPhaseType(arr[1], arr[2])).Append(",");
                    break;
                case PgiType.X2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("阶段确认:").Append(TypeHelper.GetPhaseACKType(arr[1])).Append(",");
                    break;
                case PgiType.X3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Tokens 1 to 4 go to one helper that returns the end code and reason text
                    // together. X4 uses the EVCC variant of the same helper on the same positions.
                    string strR3 = TypeHelper.GetEndCodeAndReasionType_Secc(arr[1], arr[2], arr[3], arr[4]);
                    sb.Append(strR3).Append(",");
                    break;
                case PgiType.X4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    string strR4 = TypeHelper.GetEndCodeAndReasionType_Evcc(arr[1], arr[2], arr[3], arr[4]);
                    sb.Append(strR4).Append(",");
                    break;
                case PgiType.X5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // X5 and X6 decode the same two token positions with the same status helper
                    // and differ only in the contactor labels they print.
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
                    // X8 and X9 share one wake-up decoder on token 1; only the label says which
                    // side the flag belongs to.
                    sb.Append("充电机唤醒标识:").Append(TypeHelper.GetWekeupType(arr[1])).Append(",");
                    break;
                case PgiType.X9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆唤醒标识:").Append(TypeHelper.GetWekeupType(arr[1])).Append(",");
                    break;
                case PgiType.B1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // B1 has seven groups of eight tokens each, at indices 1-8, 9-16 and so on up
                    // to 49-56, so the payload needs 57 tokens. Each group becomes an
                    // eight-character 0/1 string from GetFDCSupportType.
                    sb.Append("参数配置:").Append(GetFDCSupportType(arr, 1, 8)).Append(",");
                    sb.Append("鉴权:").Append(GetFDCSupportType(arr, 9, 8)).Append(",");
                    sb.Append("预约:").Append(GetFDCSupportType(arr, 17, 8)).Append(",");
                    sb.Append("输出回路检测:").Append(GetFDCSupportType(arr, 25, 8)).Append(",");
                    sb.Append("供电模式:").Append(GetFDCSupportType(arr, 33, 8)).Append(",");
                    sb.Append("预约及能量传输:").Append(GetFDCSupportType(arr, 41, 8)).Append(",");
                    sb.Append("充电结束:").Append(GetFDCSupportType(arr, 49, 8)).Append(",");
                    break;
                case PgiType.B2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // B2 uses the same seven headings as B1 but with one token per heading, at
                    // indices 1 to 7, each decoded as a negotiation result.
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
                    // Two-byte quantities are passed as their two hex tokens joined in payload
                    // order, so tokens "E8" and "03" become "E803", with the flag true. The helper
                    // decides the scaling, and the unit is appended here as plain text.
                    sb.Append("充电机最高充电输出电压:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("充电机最低充电输出电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("充电机最大充电输出电流:").Append(TypeHelper.GetCurrentType(arr[5] + arr[6], true)).Append("A").Append(",");
                    sb.Append("充电机最小充电输出电流:").Append(TypeHelper.GetCurrentType(arr[7] + arr[8], true)).Append("A").Append(",");
                    // The restart count is a single token at index 9, so C1 needs at least ten
                    // tokens.
                    sb.Append("充电机支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[9])).Append(",");
                    break;
                case PgiType.C2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // C2 reads five two-token fields at indices 1-10, then single-token
                    // temperature, battery type and restart count at 11, 12 and 13.
                    sb.Append("车辆最大允许充电电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");
                    sb.Append("动力蓄电池最小并联单元最高允许电压:").Append(TypeHelper.GetVoltageType2(arr[9] + arr[10], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高允许温度:").Append(TypeHelper.GetTempType(arr[11])).Append(",");
                    sb.Append("电池类型:").Append(TypeHelper.GetBatteryType(arr[12])).Append(",");
                    sb.Append("车辆支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[13])).Append(",");
                    break;
                case PgiType.C3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // C3 repeats the C1 charge limits at 1-8, adds four discharge limits at 9-16,
                    // and moves the restart count to index 17.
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
                    // C4 reads indices up to 29, so the payload needs 30 tokens. The single-token
                    // temperature at 19 sits between the two-token fields, so every later
                    // two-token field starts at an even index.
                    sb.Append("车辆最大允许充电总电流:").Append(TypeHelper.GetCurrentType(arr[1] + arr[2], true)).Append("A").Append(",");
                    sb.Append("车辆最高允许充电总电压:").Append(TypeHelper.GetVoltageType(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("车辆最高允许输入总能量:").Append(TypeHelper.GetCapacityType(arr[5] + arr[6], true)).Append("kWh").Append(",");
                    sb.Append("整车动力蓄电池当前荷电状态:").Append(TypeHelper.GetSOCType(arr[7] + arr[8], true)).Append("%").Append(",");

                    sb.Append("车辆最大允许放电电流:").Append(TypeHelper.GetCurrentType(arr[9] + arr[10], true)).Append("A").Append(",");
                    sb.Append("车辆最小允许放电电流:").Append(TypeHelper.GetCurrentType(arr[11] + arr[12], true)).Append("A").Append(",");
                    sb.Append("车辆最低允许放电电压:").Append(TypeHelper.GetVoltageType(arr[13] + arr[14], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最高允许电压:")
                        .Append(TypeHelper.GetVoltageType2(arr[15] + arr[16], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最低允许电压:")
                        .Append(TypeHelper.GetVoltageType2(arr[17] + arr[18], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高允许温度:").Append(TypeHelper.GetTempType(arr[19])).Append(",");
                    // Cycle counts and driving range are decoded with revByte false, unlike the
                    // voltage, current, energy and SOC fields, which pass true (low byte first).
                    sb.Append("已进行的充放电循环次数:")
                        .Append(TypeHelper.GetCycleIndexType(arr[20] + arr[21], false)).Append("").Append(",");
                    sb.Append("本次充放电可用的剩余充放电循环次数:")
                        .Append(TypeHelper.GetCycleIndexType(arr[22] + arr[23], false)).Append("").Append(",");
                    sb.Append("本次充放电结束期望的剩余续航里程:")
                        .Append(TypeHelper.GetDrivingRangeType(arr[24] + arr[25], false)).Append("km").Append(",");
                    sb.Append("车辆最低允许放电荷电状态:")
                        .Append(TypeHelper.GetSOCType(arr[26] + arr[27], true)).Append("%").Append(",");
                    // Battery type and restart count come last, as single tokens at 28 and 29.
                    sb.Append("电池类型:").Append(TypeHelper.GetBatteryType(arr[28])).Append(",");
                    sb.Append("车辆支持重新启动次数:").Append(TypeHelper.GetRestartNumType(arr[29])).Append(",");
                    break;
                case PgiType.D1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D1 reads a status at index 1 and a one-token waiting time at index 2. The
                    // time is decoded with GetMTime2Type, unlike the two-token times elsewhere,
                    // which use GetMTime1Type.
                    sb.Append("充电机鉴权状态:").Append(TypeHelper.GetCAuthenStatusType(arr[1])).Append(",");
                    sb.Append("鉴权等待时间（分）:").Append(TypeHelper.GetMTime2Type(arr[2])).Append(",");
                    break;
                case PgiType.D2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆扫码/刷卡状态:").Append(TypeHelper.GetVAuthenStatusType(arr[1])).Append(",");
                    break;
                case PgiType.D3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D3, D5 and D9 produce identical text from tokens 1 and 2; only the PGI
                    // prefix tells them apart.
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // The vehicle identifier is passed as 17 separate tokens at indices 1 to 17,
                    // so the payload needs 18 tokens.
                    sb.Append("车辆识别码（EVIN）:").Append(TypeHelper.GetVINType(arr[1], arr[2], arr[3], arr[4], arr[5], arr[6], arr[7], arr[8], arr[9], arr[10], arr[11], arr[12], arr[13], arr[14], arr[15], arr[16], arr[17])).Append(",");
                    break;
                case PgiType.D5:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(arr[1])).Append(",");
                    sb.Append("成功鉴权方式:").Append(TypeHelper.GetSAuthenFDC(arr[2])).Append(",");
                    break;
                case PgiType.D6:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D6 and D10 decode the same single FDC token and print the same text.
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(arr[1])).Append(",");
                    break;
                case PgiType.D7:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Nine tokens, at indices 1 to 9, are passed separately to the
                    // manufacturer-code helper.
                    sb.Append("车辆生产商编码:").Append(TypeHelper.GetManufacturerIDType(
                        arr[1], arr[2], arr[3], arr[4], arr[5], arr[6], arr[7], arr[8], arr[9]
                        )).Append(",");
                    break;
                case PgiType.D8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // D8 carries two codes back to back: nine tokens at 1-9 for the operator code
                    // and 26 tokens at 10-35 for the equipment code, so the payload needs 36
                    // tokens.
                    sb.Append("充电运营商码:")
                          .Append(TypeHelper.GetOperatorIDType(arr[1], arr[2], arr[3], arr[4], arr[5], arr[6], arr[7], arr[8], arr[9])).Append(",");
                    sb.Append("充电设备接口编码:")
                          .Append(TypeHelper.GetEquipmentIDType(arr[10], arr[11], arr[12], arr[13], arr[14], arr[15], arr[16], arr[17], arr[18], arr[19]
                    , arr[20], arr[21], arr[22], arr[23], arr[24], arr[25], arr[26], arr[27], arr[28], arr[29]
                    , arr[30], arr[31], arr[32], arr[33], arr[34], arr[35])).Append(",");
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
                case PgiType.E1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // E1 starts with a two-token power value at 1-2 and a one-token start-time
                    // code at 3.
                    sb.Append("充电机输出功率:").Append(TypeHelper.GetPowerType(arr[1] + arr[2], true)).Append("kW").Append(",");
                    sb.Append("充电机输出功率百分比起始时刻编码:").Append(TypeHelper.PowerProIntType(arr[3])).Append(",");
                    sb.Append("充电机输出功率百分比:");
                    // Then 192 percentage tokens follow at indices 4 to 195, one per loop pass, so
                    // the payload needs 196 tokens. The heading before the loop has no comma of
                    // its own.
                    for (int i = 0; i < 192; i++)
                    {
                        // Each token is converted on its own by GetPowerProType, and the trimming
                        // below acts on that returned text.
                        string strPro = TypeHelper.GetPowerProType(arr[4 + i]);
                        // Trailing zeros, then the decimal point, are trimmed from each entry.
                        // Entries are separated by ", " rather than the "," used elsewhere.
                        sb.Append(strPro.TrimEnd('0').TrimEnd('.')).Append(", ");
                    }
                    break;
                case PgiType.E2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Both times are two-token values, at 1-2 and 3-4, read with the same flag
                    // true that the voltages use.
                    sb.Append("车辆期望开始充电时间（分）:").Append(TypeHelper.GetMTime1Type(arr[1] + arr[2], true)).Append(",");
                    sb.Append("车辆期望出发时间（分）:").Append(TypeHelper.GetMTime1Type(arr[3] + arr[4], true)).Append(",");
                    break;
                case PgiType.E3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // E3 and E4 both decode token 2 with GetSupportChargerType and differ in the
                    // helper used for token 1.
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
                    // The three check states at 1-3 share one decoder, and token 4 is read as a
                    // discharge state.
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
                    // G1 and G2 decode token 1 with the same power-supply-state helper.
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
                    // G4, H5 and H15 read the same layout: a two-token current at 1-2 and a reason
                    // at 3 from GetReasonType. H13 uses the same positions but decodes the reason
                    // with GetEVReasonType.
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
                case PgiType.H1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    break;
                case PgiType.H2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append(",");
                    // H2 and H11 both start with a ready state at 1 and a voltage at 2-3. H11 adds
                    // energy at 4-5 and range at 6-7.
                    sb.Append("整车充电系统当前电压:").Append(TypeHelper.GetVoltageType(arr[2] + arr[3], true)).Append("V").Append(",");
                    break;
                case PgiType.H3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("整车充电电压需求:").Append(TypeHelper.GetVoltageType(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("整车充电电流需求:").Append(TypeHelper.GetCurrentType(arr[3] + arr[4], true)).Append("A").Append(",");
                    // H3 and H14 share one layout: voltage at 1-2, current at 3-4 and charge mode
                    // at 5.
                    sb.Append("车辆期待的充电模式:").Append(TypeHelper.GetChargeModeType(arr[5])).Append(",");
                    break;
                case PgiType.H4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // H4 and H16 share SOC at 1-2 and remaining time at 3-4; H16 adds range at
                    // 5-6.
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
                    // H7 and H18 share one layout: two two-token voltages, then two single-token
                    // temperatures at 5 and 6.
                    sb.Append("动力蓄电池最小并联单元最高电压:").Append(TypeHelper.GetVoltageType2(arr[1] + arr[2], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池最小并联单元最低电压:").Append(TypeHelper.GetVoltageType2(arr[3] + arr[4], true)).Append("V").Append(",");
                    sb.Append("动力蓄电池单体最高温度:").Append(TypeHelper.GetTempType(arr[5])).Append(",");
                    sb.Append("动力蓄电池单体最低温度:").Append(TypeHelper.GetTempType(arr[6])).Append(",");
                    break;
                case PgiType.H8:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // H8, H9, H19 and H20 all decode token 1 as a pause status and print identical
                    // text.
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H9:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H10:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("").Append(",");
                    // H10 reads a ready state at 1 and the energy direction at 2.
                    sb.Append("能量传输方向:").Append(TypeHelper.GetPowerDirection(arr[2])).Append("").Append(",");
                    break;
                case PgiType.H11:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(arr[1])).Append("").Append(",");
                    sb.Append("整车充电系统当前电压:").Append(TypeHelper.GetVoltageType(arr[2] + arr[3], true)).Append("V").Append(",");
                    sb.Append("整车当前动力蓄电池总能量:").Append(TypeHelper.GetCapacityType(arr[4] + arr[5], true)).Append("kWh").Append(",");
                    // Range is read with the flag false, as in C4 and H16, while the other
                    // two-token fields in this case pass true.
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
                    // H17 extends the H6 layout with a discharge current at 5-6.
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
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.H20:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("暂停状态:").Append(TypeHelper.GetPauseStatusType(arr[1])).Append("").Append(",");
                    break;
                case PgiType.I1:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // I1 uses GetCheckType1, a different helper from the GetCheckType used by F1.
                    sb.Append("车辆粘连检测状态:").Append(TypeHelper.GetCheckType1(arr[1])).Append(",");
                    break;
                case PgiType.I2:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("允许进行粘连检测:").Append(TypeHelper.GetEnableType(arr[1])).Append(",");
                    break;
                case PgiType.I3:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    // Charged and discharged energy are two-token values, at 1-2 and 3-4.
                    sb.Append("本次总充电能量:").Append(TypeHelper.GetCapacityType(arr[1] + arr[2], true)).Append("kWh").Append(",");
                    sb.Append("本次总放电能量:").Append(TypeHelper.GetCapacityType(arr[3] + arr[4], true)).Append("kWh").Append(",");
                    break;
                case PgiType.I4:
                    sb.Append("PGI:").Append(pgi).Append(",");
                    sb.Append("车辆中止时的荷电状态:").Append(TypeHelper.GetSOCType(arr[1] + arr[2], true)).Append("%").Append(",");
                    break;
            }

            // 返回解析结果
            return sb.ToString();
        }

        /// <summary>
        /// 解析充电机版本请求报文为SECC
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionSecc()
        {
            //初始化解析结果
            StringBuilder sb = new StringBuilder();
            // Reads the instance's Data rather than a parameter, so it only works after Parse has
            // copied the payload. Tokens 0 to 6 are read, so at least seven are required.
            string[] arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            // The protocol version is formed from three tokens, 2 to 4, and its label ends in a
            // dash instead of a colon.
            sb.Append("协议版本号-").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }

        /// <summary>
        /// 解析充电机版本请求报文为EVCC
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionEvcc()
        {
            //初始化解析结果
            StringBuilder sb = new StringBuilder();
            // Same seven-token layout and output as GetCommentVersionSecc. The two methods produce
            // identical text for identical data, so a layout change belongs in both.
            string[] arr = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(arr[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(arr[1])).Append(",");
            sb.Append("协议版本号-").Append(TypeHelper.GetProtocolVersionType(arr[2], arr[3], arr[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(arr[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(arr[6])).Append(",");
            return sb.ToString();
        }

        #endregion

        #region 静态变量

        /// <summary>
        /// One buffer is shared by all Parse calls for as long as the type is loaded, and it is
        /// cleared only when a frame numbered 0 arrives. It holds ExcelData rows, which keep their
        /// AscData, and GetLMData joins them when the last frame is seen.
        /// </summary>
        static LM lm = new LM();

        #endregion
    }
}
