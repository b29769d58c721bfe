/*
 * Holds one data-frame line of an ASC trace, split into fields, with its identifier decoded by
 * IDinfo.Parse. IsMatch tests a line's shape. Parse then splits the line, extracts the payload
 * with GetData and classifies the frame with GetMsgType. For long-message frames Parse also fills
 * LMinfo from a static frame count shared by every row, so lines must be parsed in file order.
 */
using System;
using System.Text.RegularExpressions;

namespace PrivaRel.CHAOJI
{
    public class AscDataRow : IDisposable
    {
        public string Time;
        public string Chn;
        public string ID;
        public string Dir;
        public int DLC;
        public string Data;

        /// <summary>
        /// Frame count of the current long message. A frame whose first byte is "00" sets it, and
        /// later frames reuse it until the next such frame.
        /// </summary>
        static int LM_cnt = 0;


        public IDinfo IDinfo;
        public LMinfo LMinfo;

        public string AscLine;

        private AscDataRow()
        {

        }

        #region IDisposable Support
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// The pattern is unanchored, so the shape may appear anywhere in the line. It is a decimal
        /// timestamp, a one-digit channel, the identifier, Rx or Tx, "d", a one- or two-character
        /// DLC and two-character data bytes. These are followed by "Length = n", another "name = n"
        /// pair and "ID =" with an optional minus sign.
        /// </summary>
        public static bool IsMatch(string ascLine)
        {
            string pattern = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)+(Length)\s+=\s+\d+\s+\w+\s+=\s+\d+\s+(ID)\s+=\s+\-{0,1}\w+";
            if (Regex.IsMatch(ascLine, pattern))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the run from "d &lt;dlc&gt;" up to "Length" and cuts off that prefix, so "d 3 00
        /// 0A 34 Length" yields "00 0A 34". A line with no such run yields an empty string.
        /// </summary>
        static string GetData(string line)
        {
            string pattern = @"(d\s+\d{1,2}\s+)(\w{2}\s+)+(?=Length)";
            string pattern2 = @"(d\s+\d{1,2}\s+)";

            string str0 = Regex.Match(line, pattern).Value;
            Match result2 = Regex.Match(str0, pattern2);
            int idx = result2.Index;
            int len = result2.Length;

            return str0.Substring(idx + len).Trim();
        }

        /// <summary>
        /// The tests run in a fixed order and the first match wins; if none matches, the result
        /// stays Undefine.
        /// </summary>
        public MsgType GetMsgType()
        {
            MsgType msgType = MsgType.Undefine;

            int pf = IDinfo.PF;
            int ps = IDinfo.PS;
            int sa = IDinfo.SA;
            int p = IDinfo.P;
            int edp = IDinfo.EDP;
            int dp = IDinfo.DP;

            string[] arr = Data.Split(' ');

            if (p == 3 && edp == 0 && dp == 0 && pf == 56 && ps == 37 && sa == 95)
            {
                msgType = MsgType.SeccVersion;
            }
            else if (p == 3 && edp == 0 && dp == 0 && pf == 54 && ps == 95 && sa == 37)
            {
                msgType = MsgType.EvccVersion;
            }
            else if (p == 6 && edp == 0 && dp == 0 && pf == 52)
            {
                msgType = MsgType.LM;
            }
            else if (p == 3 && dp == 0 && pf == 55)
            {
                string b0 = arr[0];
                switch (b0)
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

                // With PF 55 and a first byte other than 1, 2 or 3, the frame becomes RM_ACK only
                // if EDP is also 0.
                if (msgType == MsgType.Undefine && p == 3 && edp == 0 && dp == 0 && pf == 55)
                {
                    msgType = MsgType.RM_ACK;
                }
            }
            else if (p == 4 && edp == 0 && dp == 0 && pf == 53)
            {
                msgType = MsgType.RM;
            }
            else if (p == 6 && dp == 0 && pf == 54)
            {
                msgType = MsgType.URM;
            }

            return msgType;
        }

        public static AscDataRow Parse(string ascLine)
        {
            ascLine = ascLine.Trim();
            // Token order follows the shape IsMatch checks: time, channel, identifier, direction,
            // the "d" marker, then the DLC. The DLC is read as hex, so "A" gives 10.
            string[] splits = Regex.Split(ascLine, @"\s+");
            string data = GetData(ascLine);

            AscDataRow item = new AscDataRow();
            item.AscLine = ascLine;
            item.Chn = splits[1];
            item.Dir = splits[3];
            item.Data = data;
            item.DLC = Convert.ToInt32(splits[5], 16);
            item.ID = splits[2];
            item.IDinfo = IDinfo.Parse(splits[2]);
            item.Time = splits[0];

            if (item.GetMsgType() == MsgType.LM)
            {
                item.LMinfo = new LMinfo();
                item.LMinfo.ID = item.ID;
                var arr = data.Split(' ');
                // A first byte of "00" marks the header frame, whose second byte is the count,
                // e.g. "00 05" sets 5. LM_n is the first byte read as hex, so the header is frame
                // 0.
                if (arr[0] == "00")
                {
                    LM_cnt = Convert.ToInt32(arr[1], 16);
                }
                item.LMinfo.LM_cnt = LM_cnt;
                item.LMinfo.LM_n = Convert.ToInt32(arr[0], 16);
            }

            return item;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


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
        #endregion

        void IDisposable.Dispose()
        {
            Dispose(true);
        }
    }
}
