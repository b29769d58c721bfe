/*
 * Splits a hexadecimal identifier into fields. The first byte yields a three-bit priority and two
 * single bits, and the next three bytes yield PF, PS and SA. The constructor is private, so
 * instances come only from Parse. Parse pads short input to nine characters, so the three byte
 * readers always take real substrings instead of falling back to 0.
 */
using System;
using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20241017
{
    public class IDinfo : IID
    {
        private IDinfo() { }
        /// <summary>
        /// 优先级（去掉EDP+DP等于优先级）
        /// </summary>
        public int P { get; set; }
        public int EDP { get; set; }
        public int DP { get; set; }
        /// <summary>
        /// Reads characters 2–3 as a hex byte; GetPS and GetSA do the same with the next two pairs.
        /// Input shorter than nine characters yields 0.
        /// </summary>
        private static int GetPF(string id)
        {
            string strValue = "0";
            if (id.Length >= 9) {
                strValue = id.Substring(2, 2);
            }
            return Convert.ToInt32(strValue, 16);
        }
        private static int GetPS(string id)
        {
            string strValue = "0";
            if (id.Length >= 9) {
                strValue = id.Substring(4, 2);
            }
            return Convert.ToInt32(strValue, 16);
        }
        private static int GetSA(string id)
        {
            string strValue = "0";
            if (id.Length >= 9) {
                strValue = id.Substring(6, 2);
            }
            return Convert.ToInt32(strValue, 16);
        }
        /// <summary>
        /// ID信息
        /// </summary>
        /// <param name="id">ID(16进制字符)</param>
        public static IDinfo Parse(string id)
        {
            if (id.Length < 9) {
                // Left-padding to nine characters (eight hex digits and the trace's trailing "x")
                // lets short identifiers keep their low bytes aligned; "C38F456x" becomes
                // "0C38F456x".
                id = id.PadLeft(9, '0');
            }
            int PF = GetPF(id);
            int PS = GetPS(id);
            int SA = GetSA(id);
            // For example, a leading "0C" becomes "00001100": bits 3–5 "011" give P=3, bit 6 gives
            // EDP=0 and bit 7 gives DP=0. Bits 0–2 are never read.
            string bits = Convert.ToString(Convert.ToInt32(id.Substring(0, 2), 16), 2).PadLeft(8, '0');
            int pri = Convert.ToInt32(bits.Substring(3, 3), 2);
            int edp = Convert.ToInt32(bits.Substring(6, 1), 2);
            int dp = Convert.ToInt32(bits.Substring(7, 1), 2);
            return new IDinfo() { DP = dp, EDP = edp, P = pri, PF = PF, PS = PS, SA = SA };
        }
        /// <summary>
        /// PDU格式（可用于区分PDU1/PDU2）
        /// </summary>
        public int PF { get; set; }
        public int PS { get; set; }
        public int SA { get; set; }
    }
}
