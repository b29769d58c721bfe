/*
 * Recognizes one text line of a CAN trace log, splits it into its fields and classifies the frame
 * from the fields of its parsed identifier. IsMatch accepts two layouts: one where the data bytes
 * are followed by Length, a second name = number pair and ID, and one that ends with the data
 * bytes. Parse extracts the bytes with the first layout's pattern and falls back to the second. It
 * then fills the fields, parses the identifier into IIDinfo and calls GetMsgType. For LM frames it
 * records a count kept in a static field shared by every row, so rows must be parsed in log order.
 */
using System;
using System.Text.RegularExpressions;

using PrivaRel.GB2015pInterface;
namespace PrivaRel.GB2015p20231101
{
    public class AscDataRow:IDisposable,IAscDataRow
    {
        public string Time;
         public string Chn;
         public string ID;
         public string Dir;
         public int DLC;
         public string Data;
         /// <summary>
         /// Last count read from an LM frame whose first data byte is "00". Because it is static,
         /// it carries over between Parse calls to every later LM row until another "00" frame
         /// replaces it.
         /// </summary>
         private static int LM_cnt = 0;
         public LMinfo LMinfo;

         public string AscLine;


         #region IAscDataRow Members

         public IID IIDinfo
         {
             get;
             set;
         }
         
         #endregion
         #region 解析处理

         /// <summary>
         /// Private, so rows can be created only through Parse.
         /// </summary>
         private AscDataRow()
         { }

         public static bool IsMatch(string ascLine)
         {
             //CANoe log的News格式

             string pattern1 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)+(Length)\s+=\s+\d+\s+\w+\s+=\s+\d+\s+(ID)\s+=\s+\-?\w+";



             // First layout: timestamp, single-digit channel, identifier, Rx or Tx, "d", a one- or
             // two-character length, two-character byte tokens, then Length = n, a second name = n
             // pair and ID = value.
             if (Regex.IsMatch(ascLine, pattern1))
             {
                 return true;
             }


             //Tmaster log的格式

             string pattern2 = @"\d+\.\d+\s+\d\s+\w+\s+((Rx)|(Tx))\s+d\s+(\w|\d){1,2}\s+(\w{2}\s+)*\w{2}\b";



             // Second layout: the same prefix and byte tokens with nothing required after them.
             // Regex.IsMatch searches anywhere in the line, so trailing text does not stop a
             // match.
             if (Regex.IsMatch(ascLine, pattern2))
             {
                 return true;
             }


             return false;


         }

        /// <summary>
        /// 获取交流桩的数据
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
         private static string GetDataCanoe(string line)
         {

             // Takes everything from "d <len>" up to the word Length. For "... Rx d 8 00 0A 11
             // Length = 100 ..." the match is "d 8 00 0A 11 ", and cutting off the "d 8 " prefix
             // that pattern2 finds leaves "00 0A 11".
             string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)+(?=Length)";

             string pattern2 = @"(d\s+\d{1,2}\s+)";

             Match match = Regex.Match(line, pattern1);

             if (match.Success)
             {
                 Match prefix = Regex.Match(match.Value, pattern2);

                 // prefix.Index is measured inside match.Value, so Substring(index + length) drops
                 // everything up to and including the prefix.
                 int index = prefix.Index;

                 int length = prefix.Length;


                 return match.Value.Substring(index + length).Trim();
             }


             // An empty result makes Parse try the second layout's extractor.
             return "";
            

         }

        /// <summary>
        /// 这个是直流桩的格式
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
         private static string GetDataTmaster(string line)
         {

             // Same extraction without the Length anchor: it takes the byte tokens after "d <len>"
             // up to the last two-character token that ends at a word boundary.
             string pattern1 = @"(d\s+\d{1,2}\s+)(\w{2}\s+)*\w{2}\b";

             string pattern2 = @"(d\s+\d{1,2}\s+)";
             Match match = Regex.Match(line, pattern1);

             if (match.Success)
             {
                 Match prefix = Regex.Match(match.Value, pattern2);

                 int index = prefix.Index;

                 int length = prefix.Length;


                 return match.Value.Substring(index + length).Trim();
             }


             return "";
             
         }

        public MsgType GetMsgType()
        {

            MsgType type = MsgType.Undefine;
            //公共信息
            int pf = this.IIDinfo.PF;
            int ps = this.IIDinfo.PS;

            int sa = this.IIDinfo.SA;

            int p = this.IIDinfo.P;

            int edp = this.IIDinfo.EDP;

            int dp = this.IIDinfo.DP;

            // Data must be non-null; an empty Data still gives one empty element, so dataList[0] is
            // safe.
            string[] dataList = this.Data.Split(' ');



            // The checks run in order and the first hit wins; all compare decimal values. For
            // example, pf 56, ps 244 and sa 86 give SeccVersion, while pf 54, ps 86 and sa 244
            // give EvccVersion.
            if (p == 3 && edp == 0 && dp == 0 && pf == 56 && ps == 244 && sa == 86)
            {
                type = MsgType.SeccVersion;
            }
            else if (p == 3 && edp == 0 && dp == 0 && pf == 54 && ps == 86 && sa == 244)
            {
                type = MsgType.EvccVersion;
            }
            else if (p == 6 && edp == 0 && dp == 0 && pf == 52)
            {
                type = MsgType.LM;
            }
            else if (p == 3 && dp == 0 && pf == 55)
            {
                // This branch ignores edp. The first data token, written with one or two digits,
                // selects LM_ACK, LM_NACK or LM_EndofACK.
                switch (dataList[0])
                {
                    case "1":
                    case "01":
                        {
                            type = MsgType.LM_ACK;
                            break;
                        }
                    case "2":
                    case "02":
                        {
                            type = MsgType.LM_NACK;
                            break;
                        }
                    case "3":
                    case "03":
                        {
                            type = MsgType.LM_EndofACK;
                            break;
                        }
                    default:
                        break;
                }

                // Any other first token becomes RM_ACK only when edp is 0. For example, a first
                // token of "05" with edp 1 leaves the type Undefine.
                if (type == MsgType.Undefine)
                {
                    if (p == 3 && edp == 0 && dp == 0 && pf == 55)
                    {
                        type = MsgType.RM_ACK;
                    }

                }
            }
            else if (p == 4 && edp == 0 && dp == 0 && pf == 53)
            {
                type = MsgType.RM;
            }
            else if (p == 6 && dp == 0 && pf == 54)
            {
                type = MsgType.URM;
            }
          

            return type;
        }

         /// <summary>
         /// 解析出单行记录
         /// </summary>
         /// <param name="ascLine"></param>
         /// <returns></returns>
         public static AscDataRow Parse(string ascLine)
         {
             // Expects a line that IsMatch accepts, so that indexes 0 to 5 of values hold time,
             // channel, identifier, direction, "d" and the hex length.
             ascLine = ascLine.Trim();
             string[] values = Regex.Split(ascLine, @"\s+");

             string data = GetDataCanoe(ascLine);

             if (data == "")
             {
                 data = GetDataTmaster(ascLine);
             }

             AscDataRow row = new AscDataRow();
             row.AscLine = ascLine;

             row.Chn = values[1];
             row.Dir = values[3];
             row.Data = data;
             // The length is read as hex, so a length token that is not hex throws
             // FormatException.
             row.DLC = Convert.ToInt32(values[5],16);
             row.ID = values[2];

             // IIDinfo must be set before GetMsgType runs, because GetMsgType reads its fields.
             row.IIDinfo = IDinfo.Parse(values[2]);


             row.Time = values[0];

             if (row.GetMsgType() == MsgType.LM)
             {
                 row.LMinfo = new LMinfo();
                 row.LMinfo.ID = row.ID;

                 string[] dataList = data.Split(' ');

                 // A first byte of "00" loads the shared count from the second byte, read as hex,
                 // so such a frame needs a second byte. Other LM frames reuse the last count. For
                 // example, "00 05 ..." followed by "02 ..." gives LM_cnt 5 for both rows and LM_n
                 // 0 and then 2.
                 if (dataList[0] == "00")
                 {
                     LM_cnt = Convert.ToInt32(dataList[1], 16);
                 }
                 row.LMinfo.LM_cnt = LM_cnt;
                 row.LMinfo.LM_n = Convert.ToInt32(dataList[0], 16);

             }

             return row;
             
         }

       

         #endregion

         #region IDisposable Members

         public void Dispose()
         {
             // 不要更改此代码。请将清理代码放入以上 Dispose(bool disposeing) 中。
             Dispose(true);
             System.GC.SuppressFinalize(this);
         }

         //释放非托管资源
         protected virtual void Dispose(bool disposing)
         {
             // Only records that disposal happened; the row holds nothing else to release.
             if (!disposedValue)
             {
                 disposedValue = true;
             }
         }

         ~AscDataRow()
         {
             // 请勿更改此代码。请将清理代码放入以上 Dispose(bool disposing) 中。
             Dispose(false);
         }

         #region IDisposable Members

         void IDisposable.Dispose()
         {
             Dispose(true);
         }

         #endregion
         private bool disposedValue;

         #endregion
    }
}
