/*
 * Holds the frames of the long message being assembled. ExcelData.Parse owns one static instance,
 * clears it at each header and adds every frame. GetLMData joins the payloads of the non-header
 * frames in insertion order, not by frame number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// 长消息
    /// </summary>
    public class LM
    {
        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            lsLM.Clear();
        }
        /// <summary>
        /// 返回长消息数据
        /// </summary>
        public List<ExcelData> List { get { return lsLM; } }

        /// <summary>
        /// 私有成员
        /// </summary>
        private readonly List<ExcelData> lsLM = new List<ExcelData>();

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="excelData"></param>
        public void Add(ExcelData excelData)
        {
            lsLM.Add(excelData);
        }

        /// <summary>
        /// 返回长消息数据，详见数据格式
        /// </summary>
        /// <returns></returns>
        public string GetLMData()
        {
            StringBuilder sb = new StringBuilder();
            string data = "";
            foreach (var item in lsLM)
            {
                if (item.AscData.LMinfo.LM_n != 0)
                {
                    // The first two characters, the frame's leading byte, are dropped. "02 CC DD"
                    // gives "CC DD", so frames "01 AA BB" and "02 CC DD" join to "AA BB CC DD".
                    // Each buffered item needs non-null LMinfo.
                    data = item.AscData.Data.Substring(2).Trim();
                    sb.Append(data).Append(" ");
                }
            }
            return sb.ToString().Trim();
        }
    } // Class-LM
}
