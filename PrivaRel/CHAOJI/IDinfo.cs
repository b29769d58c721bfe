/*
 * Decodes a frame identifier string into P, EDP, DP, PF, PS and SA. The first hex byte holds P,
 * EDP and DP as bits, followed by one byte each for PF, PS and SA.
 */
using System;

namespace PrivaRel.CHAOJI
{
    public class IDinfo
    {
        public int P;
        public int EDP;
        public int DP;
        public int PF;
        public int PS;
        public int SA;

        private IDinfo()
        {

        }

        static int GetPF(string id)
        {
            string pf = "0";
            if (id.Length >= 9)
            {
                pf = id.Substring(2, 2);
            }

            return Convert.ToInt32(pf, 16);
        }

        static int GetPS(string id)
        {
            string ps = "0";
            if (id.Length >= 9)
            {
                ps = id.Substring(4, 2);
            }

            return Convert.ToInt32(ps, 16);
        }

        static int GetSA(string id)
        {
            string sa = "0";
            if (id.Length >= 9)
            {
                sa = id.Substring(6, 2);
            }

            return Convert.ToInt32(sa, 16);
        }

        /// <summary>
        /// Shorter identifiers are left-padded to nine characters, so the getters always read
        /// positions 2 to 7 and the ninth character is never read. For "0C345678x", "0C" is
        /// 00001100, giving P = 3 (bits 3 to 5), EDP = 0 and DP = 0. PF is 0x34 = 52, PS is 0x56 =
        /// 86 and SA is 0x78 = 120.
        /// </summary>
        public static IDinfo Parse(string id)
        {
            if (id.Length < 9)
            {
                id = id.PadLeft(9, '0');
            }

            int pf = GetPF(id);
            int ps = GetPS(id);
            int sa = GetSA(id);
            string b = id.Substring(0, 2);
            string b2 = Convert.ToString(Convert.ToInt32(b, 16), 2).PadLeft(8, '0');
            int P = Convert.ToInt32(b2.Substring(3, 3), 2);
            int EDP = Convert.ToInt32(b2.Substring(6, 1), 2);
            int DP = Convert.ToInt32(b2.Substring(7, 1), 2);
            var item = new IDinfo()
            {
                DP = DP,
                EDP = EDP,
                P = P,
                PF = pf,
                PS = ps,
                SA = sa
            };
            return item;
        }
    }
}
