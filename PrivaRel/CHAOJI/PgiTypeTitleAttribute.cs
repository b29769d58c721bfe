/*
 * Stores a kind code and a title on each PgiType enum field and reads them back through
 * reflection, so callers can turn an enum value into either string.
 */
using System;

namespace PrivaRel.CHAOJI
{
    /// <summary>
    /// 资产上报PGI报文，用于指示PGI报文类型的定义与格式的编码
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PgiTypeTitleAttribute : Attribute
    {
        public string Title { private set; get; }

        public string Kind { private set; get; }

        public PgiTypeTitleAttribute(string kind, string title)
        {
            Kind = kind;
            Title = title;
        }

        public static string GetName(PgiType type)
        {
            // Reads the field's first custom attribute; a field with no attributes, or whose first
            // attribute is of another type, makes this line throw.
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Title;
        }

        public static string GetKind(PgiType type)
        {
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Kind;
        }
    }
}
