/*
 * Recognises text log lines that carry one CAN data frame and turns each into an AscDataRow, then
 * classifies the frame from the fields of its parsed identifier. Callers test a line with IsMatch
 * and then call Parse. Parse splits the line into columns, gets the data bytes with one of two
 * regex extractors, and calls GetMsgType on the new row. For rows classed as LM, a static counter
 * carries the count taken from an opening frame to the frames parsed after it. Parse order
 * therefore matters, across all rows in the process.
 */
using System;
using System.Text.RegularExpressions;
using PrivaRel.GB2015pInterface;
namespace PrivaRel.GB2015p20241017
{
    public class AscDataRow:IDisposable, IAscDataRow
    {
        /// <summary>
        /// Each of these string fields holds the raw column text that Parse split from the line,
        /// with no conversion.
        /// </summary>
        public string Time;
        public string Chn;
        public string ID;
        public string Dir;
        public int DLC;
        public string Data;
        public IID IIDinfo { get; set; }
        /// <summary>
        /// Static, so one value is shared by every row: it is set when an LM frame whose first byte
        /// is "00" is parsed and reused by the LM frames after it.
        /// </summary>
        private static int LM_cnt = 0;
        /// <summary>
        /// Set only when GetMsgType gives LM during Parse; it stays null for every other row.
        /// </summary>
        public LMinfo LMinfo;
        public string AscLine;
        /// <summary>
        /// Private, so rows can only be built through Parse.
        /// </summary>
        private AscDataRow()
        {
        }
        /// <summary>
        /// Accepts two layouts with a single-digit channel, the direction Rx or Tx, the letter d
        /// and a one- or two-character length: one with trailing Length, BitCount and ID fields,
        /// and one that ends after the data bytes.
        /// </summary>
        public static bool IsMatch(string ascLine)
        {
            //08001.499871 2  182                        Rx d 8 F1 92 71 41 00 00 C0 00  Length = 221500 BitCount = 90 ID = 1642634562
            string regstr = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)+(Length)\s+=\s+\d+\s+\w+\s+=\s+\d+\s+(ID)\s+=\s+\-{0,1}\w+";
            if (Regex.IsMatch(ascLine, regstr))
            {
                return true;
            }

            //08199.461245 1  7E0               Tx d 8 F7 01 3E 00 00 00 00 00
            string regstr2 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)*\w{2}\b";
            if (Regex.IsMatch(ascLine, regstr2))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 08001.499871 2  182                        Rx d 8 F1 92 71 41 00 00 C0 00  Length = 221500 BitCount = 90 ID = 1642634562
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private static string GetDataCanoe(string line)
        {
            // Matches "d", the length and the byte pairs only when "Length" follows; the second
            // regex finds the "d 8 " prefix inside that match and everything after it is kept, so
            // the example gives "F1 92 71 41 00 00 C0 00".
            string pattern = @"(d\s+\d{1,2}\s+)(\w{2}\s+)+(?=Length)";
            string regstr = @"(d\s+\d{1,2}\s+)";
            Match matchCut = Regex.Match(line, pattern);
            if (matchCut.Success)
            {
                Match match = Regex.Match(matchCut.Value, regstr);
                int index = match.Index;
                int length = match.Length;
                return matchCut.Value.Substring(index + length).Trim();
            }

            // An empty result tells Parse to try GetDataTmaster.
            return "";
        }
        /// <summary>
        /// 08199.461245 1  7E0               Tx d 8 F7 01 3E 00 00 00 00 00
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private static string GetDataTmaster(string line)
        {
            // Same cut as GetDataCanoe, but the bytes may end the line; the example gives "F7 01
            // 3E 00 00 00 00 00".
            string pattern = @"(d\s+\d{1,2}\s+)(\w{2}\s+)*\w{2}\b";
            string regstr = @"(d\s+\d{1,2}\s+)";
            Match matchCut = Regex.Match(line, pattern);
            if (matchCut.Success)
            {
                Match match = Regex.Match(matchCut.Value, regstr);
                int index = match.Index;
                int length = match.Length;
                return matchCut.Value.Substring(index + length).Trim();
            }

            return "";
        }

        /// <summary>
        /// Needs IIDinfo and Data to be set, as Parse does before calling it. The branches are
        /// tried in order and the first one that fits wins; a frame that fits none stays Undefine.
        /// </summary>
        public MsgType GetMsgType()
        {
            MsgType msgType = MsgType.Undefine;
            int PF = this.IIDinfo.PF;
            int PS = this.IIDinfo.PS;
            int SA = this.IIDinfo.SA;
            int P = this.IIDinfo.P;
            int EDP = this.IIDinfo.EDP;
            int DP = this.IIDinfo.DP;
            string[] dataParts = this.Data.Split(' ');

            if (P == 3 && EDP == 0 && DP == 0 && PF == 0x38 && PS == 0xF4 && SA == 0x56)
            {
                msgType = MsgType.SeccVersion;
            }
            else if (P == 3 && EDP == 0 && DP == 0 && PF == 0x39 && PS == 0x56 && SA == 0xF4)
            {
                msgType = MsgType.EvccVersion;
            }
            else if (P == 6 && EDP == 0 && DP == 0 && PF == 0x34)
            {
                msgType = MsgType.LM;
            }
            else if (P == 3 && DP == 0 && PF == 0x37)
            {
                // The first data byte picks the acknowledgement kind, and both "1" and "01"
                // spellings are accepted.
                switch (dataParts[0])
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
                    default:
                        break;
                }
                // EDP is not checked by the outer test, so a frame with PF 0x37 and an unknown
                // first byte becomes RM_ACK only when EDP is 0 and otherwise stays Undefine.
                if(msgType==MsgType.Undefine&& P == 3 && EDP == 0 && DP == 0 && PF == 0x37)
                {
                    msgType = MsgType.RM_ACK;
                }
            }
            else if (P == 4 && EDP == 0 && DP == 0 &&  PF == 0x35)
            {
                msgType = MsgType.RM;
            }
            else if(P == 6 && DP == 0 &&  PF == 0x36)
            {
                msgType = MsgType.URM;
            }
            return msgType;
        }
        public static AscDataRow Parse(string ascLine)
        {
            ascLine = ascLine.Trim();
            // After splitting, the columns are [0] time, [1] channel, [2] ID, [3] direction, [4]
            // "d" and [5] length.
            string[] lineParts = Regex.Split(ascLine, @"\s+");
            string data = GetDataCanoe(ascLine);
            if(data == "")
            {
                data = GetDataTmaster(ascLine);
            }
            AscDataRow ascDataRow = new AscDataRow();
            ascDataRow.AscLine = ascLine;
            ascDataRow.Chn = lineParts[1];
            ascDataRow.Dir = lineParts[3];
            ascDataRow.Data = data;
            // The length is read as hex, so "8" gives 8.
            ascDataRow.DLC = Convert.ToInt32(lineParts[5], 16);
            ascDataRow.ID = lineParts[2];
            ascDataRow.IIDinfo = IDinfo.Parse(lineParts[2]);
            ascDataRow.Time = lineParts[0];
            if(ascDataRow.GetMsgType() == MsgType.LM)
            {
                ascDataRow.LMinfo = new LMinfo();
                ascDataRow.LMinfo.ID=ascDataRow.ID;
                string[] parts = data.Split(' ');
                // A first byte of "00" marks the frame that carries the count in its second byte,
                // so the data must then hold at least two bytes. For example "00 05 ..." sets the
                // count to 5 with LM_n 0, and a later "01 ..." gets LM_n 1 with the count still 5.
                if(parts[0] == "00")
                {
                    LM_cnt = Convert.ToInt32(parts[1], 16);
                }
                ascDataRow.LMinfo.LM_cnt = LM_cnt;
                ascDataRow.LMinfo.LM_n = Convert.ToInt32(parts[0], 16);
            }
            return ascDataRow;
        }
        #region IDisposable Support
        private bool disposedValue; // 要检测冗余调用

        /// <summary>
        /// Nothing is released here; only the flag is set.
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

        // 添加此代码以正确实现可处置模式。
        public void Dispose()
        {
            // 请勿更改此代码。将清理代码放入以上 Dispose(bool disposing) 中。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Calls made through an IDisposable reference reach this explicit method rather than the
        /// public Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
        }
    }
}
