/*
 * Splits a hexadecimal identifier into numeric fields. Parse left-pads input shorter than nine
 * characters, then reads the first byte (two hex digits) as a bit field for P, EDP and DP, and the
 * next three bytes as PF, PS and SA. The constructor is private, so instances come only from
 * Parse.
 */
using System;

namespace PrivaRel.GB2015p20230602
{
    public class IDinfo : PrivaRel.GB2015pInterface.IID
    {
        private IDinfo() { }

        public int     P { get; set; }
        public int   EDP { get; set; }
        public int    DP { get; set; }
        public int    PF { get; set; }
        public int    PS { get; set; }
        public int    SA { get; set; }

        private static int GetPF(string id)
        {
            string strPF = "0";
            // Parse pads before calling this, so the length check always passes and the "0"
            // fallback is not reached from there.
            if (id.Length >= 9)
            {
                strPF = id.Substring(2, 2);
            }
            return Convert.ToInt32(strPF, 16);
        }

        private static int GetPS(string id)
        {
            string strPS = "0";
            if (id.Length >= 9)
            {
                strPS = id.Substring(4, 2);
            }
            return Convert.ToInt32(strPS, 16);
        }

        private static int GetSA(string id)
        {
            string strSA = "0";
            if (id.Length >= 9)
            {
                strSA = id.Substring(6, 2);
            }
            return Convert.ToInt32(strSA, 16);
        }

        public static IDinfo Parse(string id)
        {
            // Padding to nine characters keeps every Substring call in range; characters after
            // index 7 are not read.
            if (id.Length < 9) 
            { 
                id = id.PadLeft(9, '0');
            }

            var PF = GetPF(id);
            var PS = GetPS(id);
            var SA = GetSA(id);

            // Example: first byte "18" is 24, binary 00011000; bits 3 to 5 give P = 6, bit 6 gives
            // EDP = 0, bit 7 gives DP = 0.
            var   strP = Convert.ToString(Convert.ToInt32(id.Substring(0, 2), 16), 2).PadLeft(8, '0');
             int    p = Convert.ToInt32(strP.Substring(3,3), 2);
             int  edp = Convert.ToInt32(strP.Substring(6,1), 2);
             int   dp = Convert.ToInt32(strP.Substring(7,1), 2);
            return new IDinfo()
            {
                P = p,
                EDP = edp,
                DP = dp,
                PF = PF,
                PS = PS,
                SA = SA
            };
        }
    }
}
