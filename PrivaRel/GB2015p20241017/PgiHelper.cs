/*
 * Maps a PGI, given as hex text, an integer or a member name, onto the PgiType enumeration.
 * Conversion failures are caught and returned as Undefine. PgiTypeTitleAttribute tags enumeration
 * members with a kind and a title, and GetName and GetKind read them back by reflection from the
 * member's field.
 */
using System;

namespace PrivaRel.GB2015p20241017
{
    public class PgiHelper
    {
        public static PgiType GetPgiTypeByPGI(string hexPGI)
        {
            try {
                // Removes "0x", so "0x0100" parses to 256; a number not defined in PgiType becomes
                // Undefine.
                hexPGI = hexPGI.Replace("0x", "");
                int i32PGI = Convert.ToInt32(hexPGI, 16);
                if (!Enum.IsDefined(typeof(PgiType), Convert.ToInt32(i32PGI))) {
                    return PgiType.Undefine;
                }
                return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString());
            }
            catch {
                return PgiType.Undefine;
            }
        }

        public static PgiType GetPgiType(int i32PGI)
        {
            try {
                // Enum.Parse would return any integer unchecked, so an unknown number becomes
                // Undefine here first.
                if (!Enum.IsDefined(typeof(PgiType), i32PGI)) {
                    return PgiType.Undefine;
                }
                return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString());
            }
            catch {
                return PgiType.Undefine;
            }
        }
        public static PgiType GetPgiTypeByCode(string msgCode)
        {
            try {
                // Member names match case-sensitively; an unknown name throws and is returned as
                // Undefine.
                return (PgiType)Enum.Parse(typeof(PgiType), msgCode);
            }
            catch {
                return PgiType.Undefine;
            }
        }

    }

    /// <summary>
    /// PGI类型定义特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PgiTypeTitleAttribute : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// 种类
        /// </summary>
        public string Kind { get; private set; }
        /// <summary>
        /// 构造方法
        /// </summary>
        public PgiTypeTitleAttribute(string kind, string title)
        {
            Kind = kind;
            Title = title;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        public static string GetName(PgiType type)
        {
            // Takes the first custom attribute on the field named after the member. A value
            // without a named member, a member without attributes, or a first attribute of another
            // type makes this throw.
            return (type.GetType()
                .GetField(type.ToString())
                .GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Title;
        }

        /// <summary>
        /// 获取种类
        /// </summary>
        public static string GetKind(PgiType type)
        {
            // Same lookup as GetName, returning Kind instead of Title.
            return (type.GetType()
                .GetField(type.ToString())
                .GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Kind;
        }
    }
}
