/*
 * Converts PGI hex text, integers or member names to PgiType, falling back to Undefine when
 * parsing fails, and reads the kind and title that PgiTypeTitleAttribute attaches to enum fields.
 */
using System;
using System.Data;

namespace PrivaRel.GB2015p20231101;

public class PgiHelper
{
    public static PgiType GetPgiTypeByPGI(string hexPGI)
    {
        try
        {
            // Removes every "0x", so "0x1F" becomes "1F" and parses to 31; text that is not hex
            // throws, and the catch returns Undefine.
            hexPGI = hexPGI.Replace("0x", "");
            int i32PGI = Convert.ToInt32(hexPGI, 16);
            if (!Enum.IsDefined(typeof(PgiType), i32PGI))
            {
                return PgiType.Undefine;
            }

            return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString());
        }
        catch
        {
            return PgiType.Undefine;
        }

    }
    public static PgiType GetPgiType(int i32PGI)
    {
        try
        {
            // Enum.Parse also accepts numbers with no named member, so those map to Undefine
            // here first.
            if (!Enum.IsDefined(typeof(PgiType), i32PGI))
            {
                return PgiType.Undefine;
            }
            return (PgiType)Enum.Parse(typeof(PgiType), i32PGI.ToString());
        }
        catch
        {
            return PgiType.Undefine;
        }
        
    }
    public static PgiType GetPgiTypeByCode(string msgCode)
    {
        try
        {
            // Enum.Parse is case-sensitive here and also accepts numeric text, returning a number
            // with no named member as that raw value rather than Undefine.
            return (PgiType)Enum.Parse(typeof(PgiType), msgCode);
        }
        catch
        {
            return PgiType.Undefine;
        }
    }
}

[AttributeUsage(AttributeTargets.Field)]
public class PgiTypeTitleAttribute : Attribute
{
    public string Title { get; private set; }

    public string Kind { get; private set; }

    public PgiTypeTitleAttribute(string kind, string title)
    {
        Kind = kind;
        Title = title;
    }
    public static string GetName(PgiType type)
    {
        // Takes the field's first attribute, so a member without attributes, or a value with no
        // named field, throws instead of returning a title.
        PgiTypeTitleAttribute titleInfo = type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute;
        return titleInfo.Title;
    }


    /// <summary>
    /// 返回枚举类型的类别
    /// </summary>
    public static string GetKind(PgiType type)
    {
        // Uses the same lookup as GetName, so the same failures apply.
        PgiTypeTitleAttribute titleInfo = type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute;
        return titleInfo.Kind;
    }

}
