/*
 * Collects spreadsheet rows keyed by their LM_n sequence number, keeping only the first row for
 * each number. It then joins the rows' data into one space-separated string in insertion order.
 * LMinfo holds the ID, sequence number and count fields that the rows carry.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PrivaRel.GB2015p20241017
{
    public class LM
    {
        public void Clear()
        {
            this.lsLM.Clear();
        }
        public List<ExcelData> List
        {
            get {
                return this.lsLM;
            }
        }
        public void Add(ExcelData excelData)
        {
            // Linear scan: a later row whose LM_n is already present is dropped, so the first one
            // wins.
            bool find = false;
            foreach (ExcelData ed in this.lsLM) {
                if (ed.AscData.LMinfo.LM_n == excelData.AscData.LMinfo.LM_n) {
                    find = true;
                    break;
                }
            }
            if (!find) {
                this.lsLM.Add(excelData);
            }
        }
        public string GetLMData()
        {
            StringBuilder sb = new StringBuilder();
            string str = "";
            foreach (ExcelData ed in this.lsLM) {
                // Rows numbered 0 are skipped. Each other row drops the first two characters of
                // its Data before joining.
                if(ed.AscData.LMinfo.LM_n != 0) {
                    str = ed.AscData.Data.Substring(2).Trim();
                    sb.Append(str).Append(" ");
                }
            }
            return sb.ToString().Trim();
        }
        private readonly List<ExcelData> lsLM = new List<ExcelData>();
    }
    public class LMinfo
    {
        public string ID;
        public int LM_n;
        public int LM_cnt;
    }
}
