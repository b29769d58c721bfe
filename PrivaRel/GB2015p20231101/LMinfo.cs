/*
 * Holds an ID string plus the integers LM_n and LM_cnt, all public fields.
 */
namespace PrivaRel.GB2015p20231101
{
    public class LMinfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID=null;
        public int LM_n=0;
        public int LM_cnt = 0;
    }
}
