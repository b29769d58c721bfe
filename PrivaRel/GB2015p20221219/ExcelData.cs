/*
 * Turns one parsed ASC CAN row into a row of display strings. It copies the raw columns and
 * formats PS and SA as hex, then uses the message type to fill Name, Kind and a Chinese Comment
 * that decodes the payload field by field. Short messages are decoded directly from their payload,
 * keyed on the PGI in the first data byte. Long messages are collected frame by frame in the
 * static LM buffer, which every Parse call shares; the buffer is cleared at each header frame and
 * decoded when the last frame arrives, so rows must be parsed in log order. Name and Kind come
 * from a PgiType, chosen either from fixed identifier fields or from the PGI, and are read from
 * that enum member's attribute.
 */
using PrivaRel.GB2015pInterface;
using System;
using System.Linq;
using System.Text;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// GB15-20221219的表格数据。
    /// </summary>
    public class ExcelData:IExcelData
    {
        /// <summary>
        /// 创建新实例
        /// </summary>
        /// <param name="ascRow"></param>
        /// <returns></returns>
        public static ExcelData Parse(IAscDataRow ascRow)
        {
            // The row is cast with "as", so a row that is not an AscDataRow gives null here. The
            // initializer below then throws NullReferenceException, which means only rows of this
            // version can be parsed.
            AscDataRow ascData = ascRow as AscDataRow;//ASC数据行
            // Name, Kind and Comment start as empty strings, so any message type the switch does
            // not handle keeps non-null text. This also covers long-message header and middle
            // frames, which never set Name or Kind. Data keeps its space-separated hex byte
            // layout, and every later Split(' ') depends on that.
            ExcelData eData = new ExcelData { AscData = ascData, Chn = ascData.Chn, Comment = "", Data = ascData.Data, Dir = ascData.Dir
                , DLC = ascData.DLC.ToString(), ID = ascData.ID, Name = "",Kind="" };//不要直接用数据来构造ExcelData的实例

            //计算PS SA
            eData.PS = eData.AscData.IIDinfo.PS.ToString("X");
            // ToString("X") gives uppercase hex without zero padding, so SA 86 becomes "56" and SA
            // 5 becomes "5"; PS above is formatted the same way.
            eData.SA = eData.AscData.IIDinfo.SA.ToString("X");

            eData.Time = ascData.Time;

            // Only the message types listed in the switch add Name, Kind or Comment; any other
            // type returns with those three still empty.
            MsgType msgType = ascData.GetMsgType();//当前消息类型
            eData.Type = msgType.ToString();//消息类型

            // The first space-separated token is taken as the PGI. The short-message ACK case and
            // the last long-message frame replace it with a different token further down.
            string hexPGI = ascData.Data.Split(' ')[0].Trim();//数据域的首个字节是PGI

            switch (msgType)
            {
                // Version messages are decoded by fixed byte positions, not by PGI. GetName and
                // GetKind usually resolve them through the identifier check rather than through
                // hexPGI.
                case MsgType.EvccVersion://电动汽车端版本号
                    eData.Comment = eData.GetCommentVersionEvcc();
                    eData.Name = eData.GetName(hexPGI);
                    eData.Kind = eData.GetKind(hexPGI);
                    break;
                case MsgType.SeccVersion://供电设备端版本号
                    eData.Comment = eData.GetCommentVersionSecc();
                    eData.Name = eData.GetName(hexPGI);
                    eData.Kind = eData.GetKind(hexPGI);
                    break;
                // The three long-message control frame types get fixed labels, and their payload
                // is not decoded.
                case MsgType.LM_ACK://长消息的ACK
                case MsgType.LM_NACK:
                case MsgType.LM_EndofACK:
                    eData.Name = "ACK";
                    eData.Kind = "ACK";
                    eData.Comment = "长消息控制帧";
                    break;
                // For ordinary short messages, the whole Data string is decoded: the PGI is token
                // 0 and the fields start at token 1.
                case MsgType.RM://普通短消息
                case MsgType.URM://普通URM
                    eData.Comment = eData.GetComment(eData.Data);
                    eData.Name = eData.GetName(hexPGI);
                    eData.Kind = eData.GetKind(hexPGI);
                    break;
                case MsgType.RM_ACK:
                    // In a short-message ACK the referenced PGI is the third token. Data therefore
                    // needs at least three tokens, or the [2] index throws
                    // IndexOutOfRangeException.
                    hexPGI = ascData.Data.Split(' ')[2].Trim();//数据域的PF...
                    eData.Comment = $"短消息控制帧，PGI={hexPGI}";
                    eData.Name = "ACK";
                    eData.Kind = "ACK";
                    break;
                case MsgType.LM://长消息
                    // A long message without LMinfo is neither buffered nor commented; the row
                    // keeps only its copied columns and empty labels.
                    if (eData.AscData.LMinfo != null)
                    {
                        if (eData.AscData.LMinfo.LM_n == 0)//帧头
                        {
                            eData.Comment = $"帧头,长消息总帧数:{ eData.AscData.LMinfo.LM_cnt}";
                            // Clearing at each header keeps frames of an earlier long message out
                            // of the next one. A frame that arrives without a preceding header is
                            // appended to whatever the buffer already holds.
                            lm.Clear();//帧头清空
                        }
                        // Every frame, the header included, is buffered. GetLMData later skips the
                        // header because its LM_n is 0.
                        lm.Add(eData);
                        // Frames strictly between the header and the last frame get a frame-number
                        // comment only. With LM_cnt 3, frames 1 and 2 are middle frames.
                        if (eData.AscData.LMinfo.LM_n > 0 && eData.AscData.LMinfo.LM_n < eData.AscData.LMinfo.LM_cnt)//帧中
                        {
                            eData.Comment = $"长消息:第{eData.AscData.LMinfo.LM_n}帧";
                        }
                        // The last frame is the one whose LM_n equals LM_cnt. With LM_cnt 3 the
                        // frames are numbered 0 (header), 1, 2 and 3 (last). A frame with LM_n
                        // above LM_cnt is buffered but gets no comment.
                        if (eData.AscData.LMinfo.LM_n == eData.AscData.LMinfo.LM_cnt)//帧尾
                        {
                            // The payloads of the buffered non-header frames are joined in arrival
                            // order into one space-separated byte string.
                            string lmData = lm.GetLMData();//长消息全数据
                            string c = eData.GetComment(lmData);//全部分解
                            // The PGI of an assembled long message is the first token of the
                            // joined payload, not the first token of this frame.
                            hexPGI = lmData.Split(' ')[0].Trim();//长消息内的PGI
                            eData.Comment = $"长消息:第{eData.AscData.LMinfo.LM_n}帧,{c}";//长消息内容
                            eData.Name = eData.GetName(hexPGI);
                            eData.Kind = eData.GetKind(hexPGI);
                        }
                    }
                    break;

            }//End-Switch-case

            // Each call returns a new row. The only state that lasts across calls is the static
            // long-message buffer.
            return eData;
        }//End-Parse

        /// <summary>
        /// GetComment方法：解析Data列的结果--没进行规则转换
        /// </summary>
        /// <param name="data">Data列的结果</param>
        /// <returns></returns>
        private string GetComment(string data)
        {
            // Builds "label:value," pairs for one payload, and each handled PgiType starts with
            // "PGI:<hex>,". A one-byte field reads one token. A two-byte field passes two tokens
            // concatenated in data order, so items[1]="10" and items[2]="27" reach TypeHelper as
            // "1027". Units are appended here, not by TypeHelper. A payload with too few tokens
            // throws IndexOutOfRangeException, which Parse does not catch.
            StringBuilder sb = new StringBuilder();
            string[] items = data.Split(' ');//转成数组
            string hexPGI = items[0].Trim();
            // Undefine, and any type with no case below, matches nothing, so the method returns an
            // empty string.
            PgiType pgiType = PgiHelper.GetPgiTypeByPGI(hexPGI);//当前的PGI类型
            switch (pgiType)
            {
                case PgiType.X1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // X1 passes tokens 1 and 2 together as a single phase value, with an empty
                    // label.
                    sb.Append("").Append(TypeHelper.GetPhaseType(items[1], items[2])).Append(",");
                    break;
                case PgiType.X2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("阶段确认:").Append(TypeHelper.GetPhaseACKType(items[1])).Append(",");
                    break;
                case PgiType.X3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // The end code and reason are taken from tokens 1 to 3.
                    string rtn3 = TypeHelper.GetEndCodeAndReasionType_Secc(items[1], items[2], items[3]);
                    sb.Append(rtn3).Append(",");
                    break;
                case PgiType.X4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // X4 reads the same three tokens as X3 and adds the reconnect flag from token
                    // 4, so it needs five tokens.
                    string rtn4 = TypeHelper.GetEndCodeAndReasionType_Evcc(items[1], items[2], items[3]);
                    sb.Append(rtn4).Append(",");
                    sb.Append("请求重连:").Append(TypeHelper.GetRepeatType(items[4])).Append(",");
                    break;
                case PgiType.X5:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("接触器K1:").Append(TypeHelper.GetContactStatusType(items[1])).Append(",");
                    sb.Append("接触器K2:").Append(TypeHelper.GetContactStatusType(items[2])).Append(",");
                    break;
                case PgiType.X6:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("接触器K5:").Append(TypeHelper.GetContactStatusType(items[1])).Append(",");
                    sb.Append("接触器K6:").Append(TypeHelper.GetContactStatusType(items[2])).Append(",");
                    break;
                case PgiType.X7:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电子锁状态:").Append(TypeHelper.GetLatchingStatusType(items[1])).Append(",");
                    break;
                case PgiType.X8:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机唤醒标识:").Append(TypeHelper.GetWekeupType(items[1])).Append(",");
                    break;
                case PgiType.X9:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆唤醒标识:").Append(TypeHelper.GetWekeupType(items[1])).Append(",");
                    break;
                case PgiType.B1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // B1 reads seven groups of eight tokens (tokens 1 to 56). Each group is shown
                    // by GetStr as an eight-character 0/1 mask, so the payload needs at least 57
                    // tokens.
                    sb.Append("参数配置:").Append(GetStr(items, 1, 8)).Append(",");
                    sb.Append("鉴权:").Append(GetStr(items, 9, 8)).Append(",");
                    sb.Append("预约:").Append(GetStr(items, 17, 8)).Append(",");
                    sb.Append("输出回路检测:").Append(GetStr(items, 25, 8)).Append(",");
                    sb.Append("供电模式:").Append(GetStr(items, 33, 8)).Append(",");
                    sb.Append("预约及能量传输:").Append(GetStr(items, 41, 8)).Append(",");
                    sb.Append("充电结束:").Append(GetStr(items, 49, 8)).Append(",");
                    break;

                case PgiType.B2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // B2 shows seven single tokens as decimal, so "0A" gives 10. A token that is
                    // not hex throws FormatException from HexToInt.
                    sb.Append("参数配置:").Append(( items[1]).HexToInt()).Append(",");
                    sb.Append("鉴权:").Append(( items[2]).HexToInt()).Append(",");
                    sb.Append("预约:").Append(( items[3]).HexToInt()).Append(",");
                    sb.Append("输出回路检测:").Append(( items[4]).HexToInt()).Append(",");
                    sb.Append("供电模式:").Append(( items[5]).HexToInt()).Append(",");
                    sb.Append("预约及能量传输:").Append(( items[6]).HexToInt()).Append(",");
                    sb.Append("充电结束:").Append(( items[7]).HexToInt()).Append(",");
                    break;
                case PgiType.C1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("最高充电输出电压:");
                    // C1 reads four two-byte values from tokens 1 to 8: two voltages, then two
                    // currents.
                    sb.Append(TypeHelper.GetVoltageType(items[1] + items[2],true)).Append("V").Append(",");
                    sb.Append("最低充电输出电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[3] + items[4],true)).Append("V").Append(",");
                    sb.Append("最大充电输出电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[5] + items[6],true)).Append("A").Append(",");
                    sb.Append("最小充电输出电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[7] + items[8],true)).Append("A").Append(",");
                    break;
               
                case PgiType.C2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("最大允许电流:");
                    // C2 reads five two-byte values from tokens 1 to 10: current, voltage, energy,
                    // SOC and present voltage.
                    sb.Append(TypeHelper.GetCurrentType(items[1] + items[2] ,true)).Append("A").Append(",");
                    sb.Append("最高允许电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[3] + items[4] ,true)).Append("V").Append(",");
                    sb.Append("能量:");
                    sb.Append(TypeHelper.GetCapacityType(items[5] + items[6],true)).Append("kWh").Append(",");
                    sb.Append("荷电状态:");
                    sb.Append(TypeHelper.GetSOCType(items[7] + items[8],true)).Append("%").Append(",");
                    sb.Append("当前电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[9] + items[10],true)).Append("V").Append(",");
                    break;
                
                case PgiType.C3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("最高充电输出电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[1] + items[2],true)).Append("V").Append(",");
                    sb.Append("最低充电输出电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[3] + items[4],true)).Append("V").Append(",");
                    sb.Append("最大充电输出电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[5] + items[6],true)).Append("A").Append(",");
                    sb.Append("最小充电输出电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[7] + items[8],true)).Append("A").Append(",");

                    // C3 repeats C1's four charge values from tokens 1 to 8, then reads four
                    // discharge values from tokens 9 to 16.
                    sb.Append("最高允许放电电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[9] + items[10],true)).Append("V").Append(",");
                    sb.Append("机最低允许放电电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[11] + items[12],true)).Append("V").Append(",");
                    sb.Append("最大允许放电电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[13] + items[14],true)).Append("A").Append(",");
                    sb.Append("最小允许放电电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[15] + items[16],true)).Append("A").Append(",");
                    break;
                case PgiType.C4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("最大允许充电总电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[1] + items[2],true)).Append("A").Append(",");
                    sb.Append("最高允许充电总电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[3] + items[4],true)).Append("V").Append(",");
                    sb.Append("最高允许输入总能量:");
                    sb.Append(TypeHelper.GetCapacityType(items[5] + items[6],true)).Append("kWh").Append(",");
                    sb.Append("电池当前荷电状态:");
                    sb.Append(TypeHelper.GetSOCType(items[7] + items[8],true)).Append("%").Append(",");
                    sb.Append("系统当前电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[9] + items[10],true)).Append("V").Append(",");

                    // C4 continues after the five values in tokens 1 to 10 with four discharge
                    // limits in tokens 11 to 18, so it needs 19 tokens.
                    sb.Append("最大允许放电电流:");
                    sb.Append(TypeHelper.GetCurrentType(items[11] + items[12],true)).Append("A").Append(",");
                    sb.Append("最小允许放电总电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[13] + items[14],true)).Append("V").Append(",");
                    sb.Append("最低允许单体电池电压:");
                    sb.Append(TypeHelper.GetVoltageType(items[15] + items[16],true)).Append("V").Append(",");
                    sb.Append("最低允许放电荷电状态:");
                    sb.Append(TypeHelper.GetSOCType(items[17] + items[18],true)).Append("%").Append(",");
                    break;
                case PgiType.D1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机鉴权状态:").Append(TypeHelper.GetCAuthenStatusType(items[1])).Append(",");
                    // D1 reads two single tokens: the authentication status and the waiting time
                    // in minutes.
                    sb.Append("鉴权等待时间（分）:").Append(TypeHelper.GetMTime2Type(items[2])).Append(",");
                    break;
                case PgiType.D2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆扫码/刷卡状态:").Append(TypeHelper.GetVAuthenStatusType(items[1])).Append(",");
                    break;
                case PgiType.D3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(items[1])).Append(",");
                    break;
                case PgiType.D4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // D4 passes tokens 1 to 17 together as one vehicle identification code.
                    sb.Append("车辆识别码（EVIN）:").Append(TypeHelper.GetEVINType(items[1], items[2], items[3], items[4], items[5], items[6], items[7], items[8], items[9], items[10], items[11],
                                items[12], items[13],items[14], items[15], items[16],items[17])).Append(",");
                    break;
                case PgiType.D5:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(items[1])).Append(",");
                    break;
                case PgiType.D6:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(items[1])).Append(",");
                    break;
                case PgiType.D7:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆生产商编码:")
                        .Append(TypeHelper.GetManufacturerIDType(items[1], items[2], items[3], items[4], items[5], items[6], items[7], items[8], items[9])).Append(",");
                    break;
                case PgiType.D8:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电运营商码:")
                        .Append(TypeHelper.GetOperatorIDType(items[1], items[2], items[3], items[4], items[5], items[6], items[7], items[8], items[9])).Append(",");

                    // The operator code uses tokens 1 to 9 and the interface code uses the 26
                    // tokens 10 to 35, so D8 needs 36 tokens.
                    sb.Append("充电设备接口编码:")
                        .Append(TypeHelper.GetEquipmentIDType(items[10], items[11], items[12], items[13], items[14], items[15], 
                        items[16], items[17], items[18], items[19], items[20], items[21], items[22],items[23],
                        items[24], items[25], items[26], items[27], items[28], items[29],
                        items[30], items[31], items[32],items[33],items[34],items[35])).Append(",");
                    break;
                case PgiType.D9:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("鉴权结果:").Append(TypeHelper.GetAuthenResultType(items[1])).Append(",");
                    break;
                case PgiType.D10:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("即将进入本功能模块的新FDC:").Append(TypeHelper.GetFDCType(items[1])).Append(",");
                    break;

                case PgiType.E1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机输出功率:");
                    // The output power is the two-byte value in tokens 1 and 2.
                    sb.Append(TypeHelper.GetPowerType(items[1] + items[2], true)).Append("kW").Append(",");
                    sb.Append("充电机输出功率百分比:");
                    // The 48 percentages occupy tokens 3 to 50, so E1 needs 51 tokens. They are
                    // separated by ", " with a space, unlike the plain "," used elsewhere.
                    for (int i = 0; i < 48; i++)//充电机输出功率百分比，共48项
                    {
                        string strPowerPro = TypeHelper.GetPowerProType(items[3 + i]);//百分比
                        // Trailing zeros, then a trailing dot, are trimmed, so "50.0" shows as "50"
                        // and "12.5" stays "12.5".
                        sb.Append(strPowerPro.TrimEnd('0').TrimEnd('.')).Append(", ");
                    }
                    break;
                case PgiType.E2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机直流预约充电确认:").Append(TypeHelper.GetScheACKType(items[1])).Append(",");
                    sb.Append("支持立即充电:").Append(TypeHelper.GetSupportChargerType(items[2])).Append(",");
                    break;
                case PgiType.E3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // E3 reads two two-byte times, from tokens 1-2 and 3-4, under the same label.
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTime3Type(items[1] + items[2])).Append(",");
                    sb.Append("时间（分）:").Append(TypeHelper.GetMTime3Type(items[3] + items[4])).Append(",");
                    break;
                case PgiType.E4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("预约协商结果:").Append(TypeHelper.GetScheNegotype(items[1])).Append(",");
                    sb.Append("进入立即充电:").Append(TypeHelper.GetSupportChargerType(items[2])).Append(",");
                    break;
                case PgiType.F1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // F1 reads four single status tokens: three check results, then the discharge
                    // status.
                    sb.Append("粘连检测状态:").Append(TypeHelper.GetCheckType(items[1])).Append(",");
                    sb.Append("短路检测状态:").Append(TypeHelper.GetCheckType(items[2])).Append(",");
                    sb.Append("绝缘检测状态:").Append(TypeHelper.GetCheckType(items[3])).Append(",");
                    sb.Append("泄放状态:").Append(TypeHelper.GetDischargeType(items[4])).Append(",");
                    break;
                case PgiType.F2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("确认检测状态:").Append(TypeHelper.GetACKCheckType(items[1])).Append(",");
                    break;
                case PgiType.G1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机供电状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    break;
                case PgiType.G2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆供电状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    break;
                case PgiType.G3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    // G3 reads voltage from tokens 1-2, current from 3-4 and the supply mode from
                    // token 5.
                    sb.Append("电压:").Append(TypeHelper.GetVoltageType(items[1] + items[2],true)).Append("V").Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(items[3] + items[4],true)).Append("A").Append(",");
                    sb.Append("供电模式:").Append(TypeHelper.GetPowerSupplyModeType(items[5])).Append(",");
                    break;
                case PgiType.G4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电流:").Append(TypeHelper.GetCurrentType(items[1] + items[2],true)).Append("A").Append(",");
                    sb.Append("输出能力变化:").Append(TypeHelper.GetReasonType(items[3])).Append(",");
                    break;

                case PgiType.G5:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆结束供电请求:").Append(TypeHelper.GetPowerSupplyEndType(items[1])).Append(",");
                    break;
                case PgiType.H1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    break;
                case PgiType.H2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    // H2 reads the readiness token at position 1, so its voltage starts at token 2
                    // rather than token 1.
                    sb.Append("电压:")
                        .Append(TypeHelper.GetVoltageType(items[2] + items[3],true)).Append("V").Append(",");
                    break;
                case PgiType.H3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电压:")
                        .Append(TypeHelper.GetVoltageType(items[1] + items[2],true)).Append("V").Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[3] + items[4],true)).Append("A").Append(",");
                    sb.Append("充电模式:")
                        .Append(TypeHelper.GetChargeModeType(items[5])).Append(",");
                    break;
                case PgiType.H4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("荷电状态:")
                        .Append(TypeHelper.GetSOCType(items[1] + items[2],true)).Append("%").Append(",");
                    sb.Append("剩余时间分:").Append(TypeHelper.GetMTime1Type(items[3] + items[4])).Append(",");
                    break;
                case PgiType.H5:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[1] + items[2],true)).Append("A").Append(",");
                    sb.Append("输出能力变化原因:").Append(TypeHelper.GetReasonType(items[3])).Append(",");
                    break;
                case PgiType.H7:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机就绪状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    sb.Append("能量传输方向:").Append(TypeHelper.GetPowerDirection(items[2])).Append(",");
                    break;
                case PgiType.H8:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆就绪状态:").Append(TypeHelper.GetReadyType(items[1])).Append(",");
                    sb.Append("电压:")
                        .Append(TypeHelper.GetVoltageType(items[2] + items[3],true)).Append("V").Append(",");
                    break;
                case PgiType.H9:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[1] + items[2],true)).Append("A").Append(",");
                    break;
                case PgiType.H10:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[1] + items[2],true)).Append("A").Append(",");
                    sb.Append("车辆输出变化原因:").Append(TypeHelper.GetEVReasonType(items[3])).Append(",");
                    break;
                case PgiType.H11:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电压:")
                        .Append(TypeHelper.GetVoltageType(items[1] + items[2], true)).Append("V").Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[3] + items[4], true)).Append("A").Append(",");
                    sb.Append("充电模式:")
                        .Append(TypeHelper.GetChargeModeType(items[5])).Append(",");
                    break;
                case PgiType.H12:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("电流:")
                        .Append(TypeHelper.GetCurrentType(items[1] + items[2], true)).Append("A").Append(",");
                    sb.Append("输出能力变化原因:").Append(TypeHelper.GetReasonType(items[3])).Append(",");
                    break;

                case PgiType.H13:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("荷电状态:")
                        .Append(TypeHelper.GetSOCType(items[1] + items[2], true)).Append(",");
                    sb.Append("剩余时间分:").Append(TypeHelper.GetMTime1Type(items[3] + items[4])).Append(",");
                    sb.Append("当前电压:")
                        .Append(TypeHelper.GetVoltageType(items[5] + items[6], true)).Append("V").Append(",");
                    sb.Append("当前充电电流:")
                        .Append(TypeHelper.GetCurrentType(items[7] + items[8], true)).Append("A").Append(",");
                    sb.Append("当前放电电流:")
                        .Append(TypeHelper.GetCurrentType(items[9] + items[10], true)).Append("A").Append(",");
                    sb.Append("最高单体电压:")
                        .Append(TypeHelper.GetVoltageType(items[11] + items[12], true)).Append("V").Append(",");
                    sb.Append("最低单体电压:")
                        .Append(TypeHelper.GetVoltageType(items[13] + items[14], true)).Append("V").Append(",");
                    break;

                case PgiType.H14:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("当前输出电压:")
                        .Append(TypeHelper.GetVoltageType(items[1] + items[2], true)).Append("V").Append(",");
                    sb.Append("当前充电电流:")
                        .Append(TypeHelper.GetCurrentType(items[3] + items[4], true)).Append("A").Append(",");
                    sb.Append("当前放电电流:")
                        .Append(TypeHelper.GetCurrentType(items[5] + items[6], true)).Append("A").Append(",");
                    break;
                // H6 sits after H14; case order has no effect on which case runs.
                case PgiType.H6:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("充电机当前输出电压:")
                        .Append(TypeHelper.GetVoltageType(items[1] + items[2], true)).Append("V").Append(",");
                    sb.Append("充电机当前充电电流:")
                        .Append(TypeHelper.GetCurrentType(items[3] + items[4], true)).Append("A").Append(",");
                    sb.Append("充电机当前放电电流:")
                        .Append(TypeHelper.GetCurrentType(items[5] + items[6], true)).Append("A").Append(",");
                    break;
                case PgiType.I1:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("允许粘连检测:")
                        .Append(TypeHelper.GetEnableType(items[1])).Append(",");
                    break;
                case PgiType.I2:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("车辆粘连检测状态:")
                        .Append(TypeHelper.GetCheckType1(items[1])).Append(",");
                    break;
                case PgiType.I3:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("总充电能量:")
                        .Append(TypeHelper.GetCapacityType(items[1] + items[2], true)).Append("kWh").Append(",");
                    sb.Append("总放电能量:")
                        .Append(TypeHelper.GetCapacityType(items[3] + items[4], true)).Append("kWh").Append(",");
                    break;
                case PgiType.I4:
                    sb.Append("PGI:").Append(hexPGI).Append(",");
                    sb.Append("荷电状态:")
                        .Append(TypeHelper.GetSOCType(items[1] + items[2],true)).Append("%").Append(",");
                    break;

            }//End-switch-case

            // The result ends with a separator, "," or ", " for E1, because each field appends its
            // own trailing separator.
            return sb.ToString();
        }

        /// <summary>
        /// GetName()：获取title。
        /// </summary>
        /// <returns></returns>
        private string GetName(string pgi)
        {
            // Two fixed identifier field sets, written in decimal, override the PGI and select
            // Ver1 or Ver2. Any other identifier falls back to a PGI lookup. GetKind repeats the
            // same conditions, so the two methods must be changed together or Name and Kind will
            // disagree.
            PrivaRel.GB2015pInterface.IID id = this.AscData.IIDinfo;
            PgiType pt = PgiType.Undefine;
            if (id.P == 3 && id.EDP == 0 && id.DP == 0 && id.PF == 56 && id.PS == 244 && id.SA == 86)//供电设备发送，电动汽车确认
            {//Version1
                pt = PgiType.Ver1;
            }
            else if (id.P == 3 && id.EDP == 0 && id.DP == 0 && id.PF == 54 && id.PS == 86 && id.SA == 244)//电动汽车发送，供电设备确认
            {//Version2
                pt = PgiType.Ver2;
            }
            else
            {
                pt = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            // The label comes from the PgiTypeTitleAttribute of the chosen member, so Undefine
            // must also carry that attribute.
            return PgiTypeTitleAttribute.GetName(pt);
        }

        /// <summary>
        /// GetKind()：获取PGI的Kind。
        /// </summary>
        /// <returns></returns>
        private string GetKind(string pgi)
        {
            // The same selection as GetName, returning the Kind text of the member instead of its
            // title.
            PrivaRel.GB2015pInterface.IID id = this.AscData.IIDinfo;
            PgiType pt = PgiType.Undefine;
            if (id.P == 3 && id.EDP == 0 && id.DP == 0 && id.PF == 56 && id.PS == 244 && id.SA == 86)//供电设备发送，电动汽车确认
            {//Version1
                pt = PgiType.Ver1;
            }
                
            else if (id.P == 3 && id.EDP == 0 && id.DP == 0 && id.PF == 54 && id.PS == 86 && id.SA == 244)//电动汽车发送，供电设备确认
            {//Version2
                pt = PgiType.Ver2;
            }
            else
            {
                pt = PgiHelper.GetPgiTypeByPGI(pgi);
            }

            return PgiTypeTitleAttribute.GetKind(pt);
        }

        /// <summary>
        /// GetCommentVersionSecc()：协商版本号报文时，供电设备端。
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionSecc()
        {
            // Reads seven tokens from this row's Data, which Parse sets before calling: CAN type
            // from token 0, result from 1, protocol version from 2 to 4, control pilot version
            // from 5 and transport layer version from 6. Fewer than seven tokens throws
            // IndexOutOfRangeException.
            StringBuilder sb = new StringBuilder();
            string[] items = Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(items[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(items[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(items[2], items[3], items[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(items[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(items[6])).Append(",");
            return sb.ToString();
        }

        /// <summary>
        /// GetCommentVersionEvcc()：协商版本号报文时，电动汽车端。
        /// </summary>
        /// <returns></returns>
        private string GetCommentVersionEvcc()
        {
            // Uses the same seven-token layout, tokens 0 to 6, as the supply-side version comment.
            StringBuilder sb = new StringBuilder();
            string[] items = this.Data.Split(' ');
            sb.Append("CAN类型:").Append(TypeHelper.GetCANType(items[0])).Append(",");
            sb.Append("协商结果:").Append(TypeHelper.GetVersionResultType(items[1])).Append(",");
            sb.Append("协议版本号:").Append(TypeHelper.GetProtocolVersionType(items[2], items[3], items[4])).Append(",");
            sb.Append("控制导引版本:").Append(TypeHelper.GetCPVersionType(items[5])).Append(",");
            sb.Append("传输层版本:").Append(TypeHelper.GetTLVersionType(items[6])).Append(",");
            return sb.ToString();
        }

        /// <summary>
        /// 私有静态成员--长消息信息
        /// </summary>
        private static LM lm = new LM();

        /// <summary>
        /// 返回二进制字符串，数据"00"表示0，其它情况表示1
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string GetStr(string[] arr, int start, int len)
        {
            // Turns len tokens starting at index start into one character each. For
            // ["x","00","01","FF"] with start 1 and len 3, the result is "011".
            StringBuilder sb = new StringBuilder();
            for (var i = 0; i < len; i++)
            {
                // Only the exact text "00" gives 0, so "0" or any other token gives 1.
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
        /// The constructor is private, so instances come only from Parse, where the fields are
        /// filled in a fixed order.
        /// </summary>
        ExcelData()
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
        /// 类型
        /// </summary>
        public string Kind { get; set; }
        /// <summary>
        /// 通道
        /// </summary>
        public string Chn { get; set; }
        /// <summary>
        /// ID地址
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
        /// PS站地址
        /// </summary>
        public string PS { get; set; }
        /// <summary>
        /// SA源地址
        /// </summary>
        public string SA { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 其它数据。
        /// </summary>
        public AscDataRow AscData;
    }
}
