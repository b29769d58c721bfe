/*
 * Keeps an ordered list of ExcelData segments added by callers and joins their payload text into
 * one space-separated string; List exposes the live list, and Clear empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrivaRel.GB2015p20231101
{
    /// <summary>
    /// 分段短报文
    /// </summary>
    public class LM
    {
        /// <summary>
        /// 清空
        /// </summary>
        public void Clear() {
            lsLM.Clear();
        }
    
        /// <summary>
        /// 报文列表
        /// </summary>
        public List<ExcelData> List {
            get { return lsLM; }
        }
        /// <summary>
        /// 添加报文
        /// </summary>
        public void Add(ExcelData excelData) { 
            lsLM.Add(excelData);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetLMData() { 
            var sbResult = new StringBuilder();
            string tempStr = "";
            foreach (var item in lsLM)
            {
                // Segments whose LM_n is zero add nothing to the joined text.
                if (item.AscData.LMinfo.LM_n == 0)
                    continue;

                // Drops the first two characters of each Data string, so a Data shorter than two
                // characters makes Substring throw.
                tempStr  = item.AscData.Data.Substring(2).Trim();
                sbResult.Append(tempStr).Append(" ");
            }
            return sbResult.ToString().Trim();
        }
        readonly private List<ExcelData> lsLM=new List<ExcelData>();
    }
}
