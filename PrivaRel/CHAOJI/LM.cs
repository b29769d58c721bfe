/*
 * Keeps an ordered list of ExcelData entries and, on request, joins the Data text of the entries
 * whose AscData.LMinfo.LM_n is non-zero into one space-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrivaRel.CHAOJI
{
    public class LM
    {
        private readonly List<ExcelData> lsLM = new List<ExcelData>();

        public List<ExcelData> List
        {
            // Returns the internal list itself, so callers can change its contents directly.
            get { return lsLM; }
        }

        #region ...
        public void Clear()
        {
            this.lsLM.Clear();
        }

        /// <summary>
        /// 普通表项
        /// </summary>
        /// <param name="excelData"></param>
        public void Add(ExcelData excelData)
        {
            this.lsLM.Add(excelData);
        }
        /// <summary>
        /// 获取普通表
        /// </summary>
        /// <returns></returns>
        public string GetLMData()
        {
            var sbLM = new StringBuilder();
            var data = string.Empty;
            foreach (var lm in this.lsLM)
            {
                if (lm.AscData.LMinfo.LM_n != 0)
                {
                    // Substring(2) drops the first two characters of Data before trimming, so Data
                    // needs at least two characters.
                    data = lm.AscData.Data.Substring(2).Trim();
                    sbLM.Append(data).Append(" ");
                }
            }
            // Trim removes the trailing separator; with no qualifying entries the result is empty.
            return sbLM.ToString().Trim();
        }
        #endregion
    }
}
