using System;

namespace PrivaRel.CHAOJI
{
    public class PgiHelper
    {
        /// <summary>
        /// 获取PGi类型
        /// </summary>
        /// <param name="hexPGI"></param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByPGI(string hexPGI)
        {
            try
            {
                // Only the lowercase "0x" prefix is removed here.
                hexPGI = hexPGI.Replace("0x", "");
                var i32PGI = Convert.ToInt32(hexPGI, 16);

                // Enum.Parse accepts any numeric string, even one no member has, so this check is
                // what turns unknown PGIs into Undefine.
                if (!Enum.IsDefined(typeof(PgiType), i32PGI))
                {
                    return PgiType.Undefine;
                }
                return (PgiType)Enum.Parse(typeof(PgiType), Convert.ToString(i32PGI));
            }
            catch
            {
                // Null, empty and non-hex input all end here as Undefine.
                return PgiType.Undefine;
            }
        }
        /// <summary>
        /// 获取PGi类型
        /// </summary>
        /// <param name="i32PGI"></param>
        /// <returns></returns>
        public static PgiType GetPgiType(int i32PGI)
        {
            try
            {
                // The IsDefined check turns a number that names no member into Undefine, not
                // that raw value cast to PgiType.
                if (!Enum.IsDefined(typeof(PgiType), i32PGI))
                {
                    return PgiType.Undefine;
                }
                return (PgiType)Enum.Parse(typeof(PgiType), Convert.ToString(i32PGI));
            }
            catch
            {
                return PgiType.Undefine;
            }
        }
        /// <summary>
        /// 获取PGi类型
        /// </summary>
        /// <param name="msgCode"></param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByCode(string msgCode)
        {
            try
            {
                // This accepts a member name (case-sensitive) or a numeric string. Null or an
                // unknown name gives Undefine.
                return (PgiType)Enum.Parse(typeof(PgiType), msgCode);
            }
            catch
            {
                return PgiType.Undefine;
            }
        }
    }
}
