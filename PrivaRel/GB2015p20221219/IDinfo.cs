/*
 * Splits a hex CAN identifier string into its priority, data page and address fields. The string
 * is left-padded with zeros to at least nine characters. The top byte, characters 0 and 1,
 * supplies P, EDP and DP through its bit pattern. Characters 2-3, 4-5 and 6-7 give PF, PS and SA,
 * and any character after the eighth is not read.
 */
using System;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// IDinfo实例
    /// </summary>
    public class IDinfo: PrivaRel.GB2015pInterface.IID
    {
        private IDinfo()
        {

        }


        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static IDinfo Parse(string id)
        {
            // Padding keeps the fixed character offsets valid for short identifiers: "56F4"
            // becomes "0000056F4". Longer strings are not trimmed, and offsets still count from
            // the left.
            if(id.Length<9)//不足9位
            { id = id.PadLeft(9, '0'); }
            int PF = GetPF(id);
            int PS = GetPS(id);
            int SA = GetSA(id);
            string str0 = Convert.ToString(Convert.ToInt32(id.Substring(0, 2), 16), 2).PadLeft(8, '0');//高8位二进制串
            // The top byte is written as eight binary digits. Digits 3 to 5 give P, digit 6 gives
            // EDP and digit 7 gives DP. For top byte "18" the digits are 00011000, so P is 6, EDP
            // is 0 and DP is 0.
            int P = Convert.ToInt32(str0.Substring(3, 3), 2);
            int EDP = Convert.ToInt32(str0.Substring(6, 1), 2);
            int DP = Convert.ToInt32(str0.Substring(7, 1), 2);
            return new IDinfo { DP = DP, EDP = EDP, P = P, PF = PF, PS = PS, SA = SA };
        }//End-Parse

        private static int GetPF(string id)
        {
            string strPF = "0";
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

        /// <summary>
        /// P，数据优先权
        /// </summary>
        public int P { get; set; }
        /// <summary>
        /// 扩展数据页
        /// </summary>
        public int EDP { get; set; }
        /// <summary>
        /// 数据页
        /// </summary>
        public int DP { get; set; }
        /// <summary>
        /// PF，PDU格式（PF>=240时，PS为组扩展,为广播报文）
        /// </summary>
        public int PF { get; set; }
        /// <summary>
        /// PS，目标地址之PDU特定
        /// </summary>
        public int PS { get; set; }
        /// <summary>
        /// SA，源地址
        /// </summary>
        public int SA { get; set; }
    }
}
