/*
 * Holds an ID string and two integer fields, LM_n and LM_cnt.
 */
namespace PrivaRel.CHAOJI
{
    public class LMinfo
    {
        public string ID;

        public int LM_n;

        public int LM_cnt;
    }
}
