/*
 * Maps a PGI, given as hex text, as an integer or as a member name, to a PgiType, and returns
 * Undefine on any failure. The attribute class then reads the Kind and Title text attached to each
 * enum member by reflection.
 */
using System;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// 帮助类
    /// </summary>
    public   class PgiHelper
    {
        /// <summary>
        /// 获取报文类型
        /// </summary>
        /// <param name="hexPGI">PGI的Hex值。可带0x前缀。</param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByPGI(string hexPGI)
        {
            try
            {
                // Every "0x" in the string is removed, not only a leading one. Null, text that is
                // not hex and values with no defined member all end as Undefine through the check
                // or the catch.
                hexPGI = hexPGI.Replace("0x", "");//去掉前缀

                int i32PGI = Convert.ToInt32(hexPGI, 16);
                if (!Enum.IsDefined(typeof(PgiType), i32PGI))
                { return PgiType.Undefine; }
                else
                { return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString()); }
            }
            catch
            {
                return PgiType.Undefine;
            }
        }

        /// <summary>
        /// 获取报文类型
        /// </summary>
        /// <param name="i32PGI">PGI的整数值。</param>
        /// <returns></returns>
        public static PgiType GetPgiType(int i32PGI)
        {
            try
            {
                // Enum.Parse accepts any numeric string, so a number with no member is turned
                // into Undefine first.
                if (!Enum.IsDefined(typeof(PgiType), i32PGI))
                { return PgiType.Undefine; }
                return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString());
            }
            catch
            {
                return PgiType.Undefine;
            }
        }

        /// <summary>
        /// 根据标号获取字段名
        /// </summary>
        /// <param name="msgCode">消息代码</param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByCode(string msgCode)
        {
            try
            {
                // Enum.Parse is case-sensitive and also accepts numeric text. A number with no
                // matching member is returned cast to PgiType rather than as Undefine.
                return (PgiType)Enum.Parse(typeof(PgiType), msgCode);
            }
            catch
            {
                return PgiType.Undefine;
            }
        }
    }

    /// <summary>
    /// 报文的名称关键词
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PgiTypeTitleAttribute : Attribute
    {
        public string Title { get; private set; }

        public string Kind { get; private set; }

        public PgiTypeTitleAttribute(string kind, string title) { Kind = kind; Title = title; }

        /// <summary>
        /// 获取title
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetName(PgiType type)
        {
            // Reads the first custom attribute of the member's field. A value with no named member
            // makes GetField return null, and a member whose first attribute is not
            // PgiTypeTitleAttribute makes the cast null; both throw NullReferenceException.
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Title;
        }

        /// <summary>
        /// 获取kind
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetKind(PgiType type)
        {
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Kind;
        }
    }
}
