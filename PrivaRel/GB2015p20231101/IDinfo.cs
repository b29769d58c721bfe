using PrivaRel.GB2015pInterface;
using System;
using System.Numerics;

namespace PrivaRel.GB2015p20231101
{
    /// <summary>
    /// ID详细信息
    /// </summary>
    public class IDinfo : IID
    {

        private IDinfo() { }

        /// <summary>
        /// 优先级
        /// </summary>
        public int P { get; set; } = 0;
        /// <summary>
        /// 扩展协议数据页
        /// </summary>
        public int EDP { get; set; } = 0;
        /// <summary>
        /// 数据页
        /// </summary>
        public int DP { get; set; } = 0;
        /// <summary>
        /// PDU格式
        /// </summary>
        public int PF { get; set; } = 0;
        /// <summary>
        /// PDU特定
        /// </summary>
        public int PS { get; set; } = 0;
        /// <summary>
        /// 源地址
        /// </summary>
        public int SA { get; set; } = 0;


        /// <summary>
        /// PF is read from characters 2-3, so an ID must already be padded to at least 9
        /// characters; anything shorter yields 0.
        /// </summary>
        static int GetPF(string id)
        {
            var str = "0";
            if (id.Length >= 9)
            {
                str = id.Substring(2, 2);
            }
            return Convert.ToInt32(str, 16);
        }

        static int GetPS(string id)
        {
            var str = "0";
            if (id.Length >= 9)
            {
                str = id.Substring(4, 2);
            }
            return Convert.ToInt32(str, 16);
        }

        static int GetSA(string id)
        {
            var str = "0";
            if (id.Length >= 9)
            {
                str = id.Substring(6, 2);
            }
            return Convert.ToInt32(str, 16);
        }

        /// <summary>
        /// J1939 ID 指定解析
        /// </summary>
        /// <param name="id">9位</param>
        public static IDinfo Parse(string id)
        {

            // The trace writes an extended ID with a trailing "x" and no leading zeros, so nine
            // characters hold eight hex digits; shorter IDs are left-padded, "C38F456x" becomes
            // "0C38F456x", and every field is then read from that padded form.
            if (id.Length < 9)
            {
                id = id.PadLeft(9, '0');
            }
            var pf = GetPF(id);
            var ps = GetPS(id);
            var sa = GetSA(id);
            // The first two hex characters become 8 bits; for "18" that gives "00011000", so P is
            // bits 3-5 (6), EDP is bit 6 (0) and DP is bit 7 (0).
            var str = Convert.ToString(Convert.ToInt32(id.Substring(0, 2), 16), 2).PadLeft(8, '0');


            var bP = Convert.ToInt32(str.Substring(3, 3), 2);
            var bEDP = Convert.ToInt32(str.Substring(6, 1), 2);
            var bDP = Convert.ToInt32(str.Substring(7, 1), 2);
            return new IDinfo() { DP = bDP, EDP = bEDP, P = bP, PF = pf, PS = ps, SA = sa };


          
        }
    }
}
