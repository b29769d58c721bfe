/*
 * Recognizes frame lines of an ASC trace, splits them into time, channel, ID, direction, DLC and
 * data bytes, and classifies each frame by the fields of its decoded identifier. IsMatch is the
 * check a caller runs before Parse, since Parse reads the whitespace-split tokens by position up
 * to index 5. Parse extracts the data bytes with the CANoe pattern first and falls back to the
 * TMaster pattern, then calls GetMsgType, which reads IIDinfo and Data, so both must already be
 * set. For LM frames a static counter carries the count from the last frame whose first byte is 00
 * into later frames, so lines must be parsed in file order.
 */
using PrivaRel.GB2015p20221219;
using PrivaRel.GB2015pInterface;
using System;
using System.Text.RegularExpressions;

namespace PrivaRel.GB2015p20221219
{
    public class AscDataRow : IDisposable, IAscDataRow
    {
        public string Time;
        public string Chn;
        public string ID;
        public string Dir;
        /// <summary>
        /// Parsed from the sixth token as hexadecimal, so a token of 10 gives 16.
        /// </summary>
        public int DLC;
        public string Data;
        /// <summary>
        /// Shared by every instance and never reset here, so its value carries over between files;
        /// Parse overwrites it only on an LM frame whose first data byte is 00.
        /// </summary>
        static int LM_cnt = 0;

        /// <summary>
        /// Set only by Parse for frames classified as LM; null for every other frame.
        /// </summary>
        public LMinfo LMinfo;
        public string AscLine;

        #region 成员的处理
        public IID IIDinfo { get; set; }

        /// <summary>
        /// Both patterns are unanchored, so a match anywhere in the line is enough: the first needs
        /// the CANoe tail with Length, a second key = value pair and ID, while the second needs
        /// only at least one two-character byte after the d and DLC fields.
        /// </summary>
        public static bool IsMatch(string ascLine)
        {
            //CANoe
            var pattern_s = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)+(Length)\s+=\s+\d+\s+\w+\s+=\s+\d+\s+(ID)\s+=\s+\-{0,1}\w+";
            var res = Regex.IsMatch(ascLine, pattern_s);
            if (res)
            {
                return true;
            }

            //    0.042495 3  06602A06             Tx                    6      2     2A 06 00 00 60 66                             Length = 46375000 BitCount = 96 ID = 110174062
            //    0.059494 3  06602A06             Tx                    7      2     2A 06 00 00 60 66 61                          Length = 46375000 BitCount = 96 ID = 110174062x
            //方波信号  TMaster
            //           31.974923 1  SlaveBroadSig_IDValue80_37 Rx         d  2  BC F3
            var pattern_s1 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)*\w{2}\b";
            res = Regex.IsMatch(ascLine, pattern_s1);
            if (res)
            {
                return true;
            }



            return false;
        }


        /// <summary>
        /// Returns the bytes between the d-and-DLC prefix and the word Length: for d 8 2A 06 00
        /// Length = 5 the match is d 8 2A 06 00 plus a space, the prefix ends at offset 4, and the
        /// result is 2A 06 00. Returns empty when no Length follows the bytes.
        /// </summary>
        private static string GetDataCanoe(string line)
        {
            string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)+(?=Length)";
            var pattern2 = @"(d\s+\d{1,2}\s+)";
            var data = Regex.Match(line, pattern1);
            if (data.Success)
            {
                var start = Regex.Match(data.Value, pattern2);
                var index = start.Index;
                var length = start.Length;
                return data.Value.Substring(index + length).Trim();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 检索TMaster，改报文，结尾没有标识符，数据10个字符，如3F 00 00 00 00，则无Length等部分
        /// </summary>
        private static string GetDataTmaster(string line)
        {
            // Same prefix stripping as GetDataCanoe, but the bytes may end the line: d  2  BC F3
            // yields BC F3.
            string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)*\w{2}\b";
            var pattern2 = @"(d\s+\d{1,2}\s+)";
            var data = Regex.Match(line, pattern1);
            if (data.Success)
            {
                var start = Regex.Match(data.Value, pattern2);
                var index = start.Index;
                var length = start.Length;
                return data.Value.Substring(index + length).Trim();
            }
            else
            {
                return "";
            }

        }


        /// <summary>
        /// Tests the identifier fields in a fixed order and stops at the first rule that fits; if
        /// none fits the result stays Undefine.
        /// </summary>
        public MsgType GetMsgType()
        {
            MsgType msgType = MsgType.Undefine;
            //Get messagetype from IID information.
            int PF = IIDinfo.PF;
            int PS = IIDinfo.PS;
            int SA = IIDinfo.SA;
            int P = IIDinfo.P;
            int EDP = IIDinfo.EDP;
            int DP = IIDinfo.DP;

            // Only the first element is read; because Data is trimmed it is the first byte, or
            // empty when Data is empty.
            var dataList = Data.Split(' ');//解析数据域字符串，以" "分割,Length为数据域的加载长度


            //判断版本号
            if (P == 3 && EDP == 0 && DP == 0 && PF == 0x38 && PS == 244 && SA == 0x56)//slave to master，从机如何检索master版本号
            {
                // The two version rules differ only by PS and SA swapping between 244 and 0x56.
                msgType = MsgType.SeccVersion;
            }
            else if (P == 3 && EDP == 0 && DP == 0 && PF == 0x36 && PS == 0x56 && SA == 244)//master to slave，主机检索从机版本号
            {
                msgType = MsgType.EvccVersion;
            }
            else if (P == 6 && EDP == 0 && DP == 0 && PF == 0x34)//主机发送长报文
            {
                msgType = MsgType.LM;

            }
            else if (P == 3 && DP == 0 && PF == 0x37)//主机连续传输反馈,Byte为00，79配置字表一
            {
                string fir_num = dataList[0];

                switch (fir_num)
                {
                    case "1":
                    case "01":
                        msgType = MsgType.LM_ACK;
                        break;
                    case "2":
                    case "02":
                        msgType = MsgType.LM_NACK;
                        break;
                    case "3":
                    case "03":
                        msgType = MsgType.LM_EndofACK;
                        break;
                }

                // The outer branch does not require EDP to be 0, so with EDP 1 and a first byte
                // other than 1 to 3 the result stays Undefine; with EDP 0 and, say, a first byte
                // of 00 it becomes RM_ACK.
                if (msgType == MsgType.Undefine)
                {
                    if (P == 3 && EDP == 0 && DP == 0 && PF == 0x37)//主机短反馈  
                    {
                        msgType = MsgType.RM_ACK;
                    }
                }
            }
            else if (P == 4 && EDP == 0 && DP == 0 && PF == 0x35)//从机短数据
            {
                msgType = MsgType.RM;
            }

            else if (P == 6 && DP == 0 && PF == 0x36)//TMaster采用的方波信号模式
            {
                // EvccVersion also uses PF 0x36, but it needs P 3; this rule needs P 6 and ignores
                // EDP, PS and SA.
                msgType = MsgType.URM;
            }

            return msgType;
        }

        #endregion

        #region 数据部分处理
        /// <summary>
        /// Expects a line already accepted by IsMatch; token 4, the d marker, is skipped.
        /// </summary>
        public static AscDataRow Parse(string ascLine)
        {
            //移出行首或者行尾多余的" "
            ascLine = ascLine.Trim();

            var ary = Regex.Split(ascLine, @"\s+"); //解析行内容，以" "分割
            var data = ""; //报文数据

            //Canoe24帧：0.041996 3 06542406 Tx d 6 2 2A 06 00 00 60 66 Length = 46375000 BitCount = 48 ID = 110173446x，MasterVersionRequest数据帧数据域应为2A 06 00 00 60 66
            //otherwise误输出为60 66 Length = 46375000，故此处先按CANoe格式提取数据域，提取不到再按TMaster格式提取
            data = GetDataCanoe(ascLine);
            if (data == "")
                data = GetDataTmaster(ascLine);


            var exData = new AscDataRow();
            exData.AscLine = ascLine;
            exData.Chn = ary[1];
            exData.Dir = ary[3];
            exData.Data = data;
            exData.DLC = Convert.ToInt32(ary[5], 16); //规定ASC文件数据为16进制(LIN13必须)
            exData.ID = ary[2];
            // GetMsgType below reads IIDinfo, so this must be set before that call.
            exData.IIDinfo = IDinfo.Parse(ary[2]);
            exData.Time = ary[0];

            if (exData.GetMsgType() == MsgType.LM)
            {
                exData.LMinfo = new LMinfo();
                exData.LMinfo.ID = exData.ID;

                var dataList = data.Split(' ');//解析数据域字符串，以" "分割

                // A first byte of 00 marks the frame carrying the count in its second byte: 00 0A
                // sets LM_cnt to 10, and a later frame 01 ... keeps that 10 and gets LM_n 1. A 00
                // frame with a single data byte throws on dataList[1].
                if (dataList[0] == "00")
                {
                    LM_cnt = Convert.ToInt32(dataList[1], 16);//计数单元第一配置字，长报文表二
                }
                exData.LMinfo.LM_cnt = LM_cnt;
                exData.LMinfo.LM_n = Convert.ToInt32(dataList[0], 16);//数据单元配置字，长报文表一
            }

            return exData;
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Private, so instances come only from Parse.
        /// </summary>
        private AscDataRow()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources, so disposing only records the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        ~AscDataRow()
        {
            Dispose(false);
        }

        /// <summary>
        /// Calls made through an IDisposable reference, including a using statement, reach this
        /// explicit implementation instead of the public Dispose, so SuppressFinalize is not called
        /// on that path.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
        }



        #endregion
    }
}
