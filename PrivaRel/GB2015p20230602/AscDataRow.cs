/*
 * Parses one message line of a CAN log in ASC text form into an AscDataRow and sorts it into a
 * message kind. IsMatch screens a line with two regular expressions. Parse splits the line on
 * whitespace and extracts the data bytes, trying the layout with a Length tail first and the bare
 * layout second. It then decodes the ID and calls GetMsgType. For LM rows a static counter carries
 * from one parsed row to the next, so rows must be parsed in log order.
 */
using PrivaRel.GB2015pInterface;
using System;
using System.Text.RegularExpressions;

namespace PrivaRel.GB2015p20230602
{
    public class AscDataRow : IDisposable, IAscDataRow
    {
        /// <summary>
        /// Private, so rows are built only through Parse, which fills every field that GetMsgType
        /// needs.
        /// </summary>
        private AscDataRow() { }

        /// <summary>
        /// 22.618544 2  1C0               Rx   d 8 C0 00 00 00 00 00 07 00 Length = 139231 BitCount = 111 ID = 448
        /// 16.081356 2  381               Rx   d 4 00 00 00 00 Length = 163861 BitCount = 77 ID = 897
        /// 16.801200 1  10100080          Tx   d 8 FF 01 80 00 00 00 00 40 Length = 970236 BitCount = 142 ID = 268501120x
        /// 16.802173 1  18EAF481          Tx   d 3 01 88 13 Length = 973276 BitCount = 88 ID = 415751297x
        /// </summary>

        //报文结构：时间，通道，ID，方向，报文长度，报文DATA，---时间戳不使用---，BitCount，报文ID（16进，按行自增）
        public string Time;//时间
        public string Chn;//通道
        public string ID;//帧ID
        public string Dir;//Rx 或者 Tx
        public int DLC;
        public string Data;//数据

        //LM报文（标识符4）计数
        private static int LM_cnt = 0;
        /// <summary>
        /// Set only for rows that GetMsgType classes as LM; it stays null for all other rows.
        /// </summary>
        public LMinfo LMinfo;

        /// <summary>
        /// Holds the whole line after trimming, as it was passed to Parse.
        /// </summary>
        public string AscLine;

        //报文ID信息
        public IID IIDinfo { get; set; }//接口实现

        /// <summary>
        /// Neither pattern is anchored, so a match anywhere in the line counts. The first pattern
        /// needs the Length, BitCount and ID tail after the data bytes. The second accepts a line
        /// that ends after its last two-character data token.
        /// </summary>
        public static bool IsMatch(string ascLine)
        {
            string pattern1 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)+(Length)\s+=\s+\d+\s+\w+\s+=\s+\d+\s+(ID)\s+=\s+\-{0,1}\w+";
            if (Regex.IsMatch(ascLine, pattern1)) return true;
            string pattern2 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)*\w{2}\b";
            if (Regex.IsMatch(ascLine, pattern2)) return true;
            return false;
        }

        /// <summary>
        /// Returns the data bytes of a line that has a Length tail, or an empty string when there
        /// is none. The wide match runs from the d marker up to Length. The second match finds the
        /// d and DLC prefix inside it, and only the text after that prefix is kept. For example, 'd
        /// 4 00 00 00 00 Length' gives '00 00 00 00'.
        /// </summary>
        private static string GetDataCanoe(string line)
        {
            string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)+(?=Length)";
            string pattern2 = @"(d\s+\d{1,2}\s+)";
            Match ma = Regex.Match(line, pattern1);
            if (ma.Success)
            {
                Match ma1 = Regex.Match(ma.Value, pattern2);
                int idx = ma1.Index;
                int len = ma1.Length;
                return (ma.Value.Substring(idx + len)).Trim();
            }
            return "";
        }

        /// <summary>
        /// Does the same extraction for lines without a Length tail. The last two-character token
        /// must end at a word boundary, so a longer word such as Length is not swallowed.
        /// </summary>
        private static string GetDataTmaster(string line)
        {
            string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)*\w{2}\b";
            string pattern2 = @"(d\s+\d{1,2}\s+)";
            Match ma = Regex.Match(line, pattern1);
            if (ma.Success)
            {
                Match ma1 = Regex.Match(ma.Value, pattern2);
                int idx = ma1.Index;
                int len = ma1.Length;
                return (ma.Value.Substring(idx + len)).Trim();
            }
            return "";
        }

        /// <summary>
        /// Checks run in order and the first hit wins, so the two version IDs are tested before the
        /// broader PF checks. IIDinfo must already be set. dataList[0] is the first data byte
        /// token, or an empty string when Data is empty, which matches no case.
        /// </summary>
        public MsgType GetMsgType()
        {
            //把报文分为五类：LM、RM、URM、版本报文、其他类型
            MsgType msgType = MsgType.Undefine;
            int PF = IIDinfo.PF;
            int PS = IIDinfo.PS;
            int SA = IIDinfo.SA;
            int P = IIDinfo.P;        
            int EDP = IIDinfo.EDP;    
            int DP = IIDinfo.DP;
            string[] dataList = this.Data.Split(' ');
            //版本报文
            if (P == 3 && EDP == 0 && DP == 0 && PF == 0x38 && PS == 0xf4 && SA == 0x56) msgType = MsgType.SeccVersion;
            else if (P == 3 && EDP == 0 && DP == 0 && PF == 0x36 && PS == 0x56 && SA == 0xf4) msgType = MsgType.EvccVersion;
            //LM报文
            else if (P == 6 && EDP == 0 && DP == 0 && PF == 0x34) msgType = MsgType.LM;
            //RM报文
            else if (P == 3 && DP == 0 && PF == 0x37)
            {
                // The first data byte selects the acknowledgement kind, written with one or two
                // digits.
                switch (dataList[0])
                {
                    case "1":
                    case "01":
                        msgType = MsgType.LM_ACK; break;
                    case "2":
                    case "02":
                        msgType = MsgType.LM_NACK; break;
                    case "3":
                    case "03":
                        msgType = MsgType.LM_EndofACK; break;
                }
                // Reached when the first byte is not 1, 2 or 3. Because EDP is checked only here,
                // a row with a non-zero EDP stays Undefine.
                if (msgType == MsgType.Undefine && P == 3 && EDP == 0 && DP == 0 && PF == 0x37) msgType = MsgType.RM_ACK;
            }
            else if (P == 4 && EDP == 0 && DP == 0 && PF == 0x35) msgType = MsgType.RM;
            //URM报文
            else if (P == 6 && DP == 0 && PF == 0x36) msgType = MsgType.URM;
            return msgType;
        }



        /// <summary>
        /// Field positions assume the order time, channel, ID, direction, d, DLC. fields[5] is read
        /// as hex, so 'd 8' gives a DLC of 8.
        /// </summary>
        public static AscDataRow Parse(string ascLine)
        {
            ascLine = ascLine.Trim();
            string[] fields = Regex.Split(ascLine, @"\s+");
            string data = GetDataCanoe(ascLine);
            if (data == "")
            {
                data = GetDataTmaster(ascLine);
            }
            AscDataRow ascDataRow = new AscDataRow();
            ascDataRow.AscLine = ascLine;
            ascDataRow.Chn = fields[1];
            ascDataRow.Dir = fields[3];
            ascDataRow.Data = data;
            ascDataRow.DLC = Convert.ToInt32(fields[5], 16);
            ascDataRow.ID = fields[2];
            // IIDinfo and Data must be assigned before GetMsgType is called below.
            ascDataRow.IIDinfo = IDinfo.Parse(fields[2]);
            ascDataRow.Time = fields[0];
            //计算LM_cnt
            if (ascDataRow.GetMsgType() == MsgType.LM)
            {
                ascDataRow.LMinfo = new LMinfo();
                ascDataRow.LMinfo.ID = ascDataRow.ID;
                //LM_cnt
                string[] ss = data.Split(' ');
                // A first byte of 00 starts a new count, read from the second byte as hex; other
                // LM rows reuse the last stored value. For example, '00 05 ...' gives LM_cnt 5 and
                // LM_n 0, then '01 ...' gives LM_cnt 5 and LM_n 1. The static value is never reset
                // here, so it carries over between files.
                if (ss[0] == "00")
                {
                    LM_cnt = Convert.ToInt32(ss[1], 16);
                }
                ascDataRow.LMinfo.LM_cnt = LM_cnt;
                ascDataRow.LMinfo.LM_n = Convert.ToInt32(ss[0], 16);
            }
            return ascDataRow;
        }
        #region IDisposable Support

        //用于检测是否存在冗余调用
        private bool disposedValue = false;

        /// <summary>
        /// A call through an IDisposable reference, such as a using statement, reaches the explicit
        /// implementation below instead, and that one does not suppress finalization.
        /// </summary>
        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入 Dispose(bool disposing) 中。
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the instance as disposed; no resources are held, so repeated calls do nothing
        /// more.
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

        //在此处添加此代码以正确实现可处置模式。
        void IDisposable.Dispose()
        {
            // 不要更改此代码。请将清理代码放入 Dispose(bool disposing) 中。
            Dispose(true);
        }

        #endregion
    }
}
