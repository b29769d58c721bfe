namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// 长消息分析结果
    /// </summary>
    public class LMinfo
    {
        /// <summary>
        /// LM的ID
        /// </summary>
        public string ID;
        /// <summary>
        /// 长消息帧编号
        /// </summary>
        public int LM_n ;
        /// <summary>
        /// 总分帧
        /// </summary>
        public int LM_cnt;
    }
}
