/*
 * Holds a list of ExcelData rows. GetLMData joins with spaces the Data text, minus its first two
 * characters, of each row whose LMinfo.LM_n is nonzero. LMinfo carries an ID and two counters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PrivaRel.GB2015p20230602
{
    public class LM
    {
        readonly List<ExcelData> lsLM = new List<ExcelData>();
        public void Clear() { lsLM.Clear(); }
        public List<ExcelData> List { get { return this.lsLM; } }
        public void Add(ExcelData excelData) { lsLM.Add(excelData); }

        public string GetLMData() {
            
            StringBuilder sb = new StringBuilder();
            string str = "";
            foreach (var item in lsLM)
            {
                if (item.AscData.LMinfo.LM_n != 0)
                {
                    str = item.AscData.Data.Substring(2).Trim();
                    sb.Append(str).Append(" ");
                }
            }
            // The final Trim drops the trailing space; with no matching rows the result is empty.
            return sb.ToString().Trim();
        }
    }

    public class LMinfo
    {
        public string ID;
        public int LM_n = 0;
        public int LM_cnt = 0;
    }
}
