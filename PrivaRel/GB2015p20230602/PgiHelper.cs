using System;

namespace PrivaRel.GB2015p20230602
{
    public class PgiHelper
    {
        /// <summary>
        /// 以16進位顯示的PGI,用來取得PGI類型
        /// </summary>
        /// <param name="hexPGI"></param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByPGI(string hexPGI)
        {
            try
            {
                // Only the "0x" prefix is stripped; any other non-hex text lands in the catch and
                // yields Undefine.
                hexPGI = hexPGI.Replace("0x", "");
                int i32 = Convert.ToInt32(hexPGI, 16); 
                // Checked before parsing because Enum.Parse accepts any numeric string, even one
                // naming no member.
                if (false == Enum.IsDefined(typeof(PgiType), i32))
                {
                    return PgiType.Undefine;
                }
                return (PgiType)Enum.Parse(typeof(PgiType), i32.ToString());
            }
            catch
            {
                return PgiType.Undefine;
            }
        }

        /// <summary>
        /// 以10進位位顯示的PGI,用來取得PGI類型
        /// </summary>
        /// <param name="i32PGI"></param>
        /// <returns></returns>
        public static PgiType GetPgiType(int i32PGI)
        {
            try
            {
                // Enum.Parse does not throw for an undefined number, so an unknown value is
                // checked first and comes back as Undefine.
                if (false == Enum.IsDefined(typeof(PgiType), i32PGI))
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

        /// <summary>
        /// 以訊號代碼取得所在PGI類型
        /// </summary>
        /// <param name="msgCode"></param>
        /// <returns></returns>
        public static PgiType GetPgiTypeByCode(string msgCode)
        {
            try
            {
                // Accepts a member name or a numeric string; unknown names and null fall into the
                // catch.
                return (PgiType)Enum.Parse(typeof(PgiType), msgCode);
            }
            catch
            {
                return PgiType.Undefine;
            }
        }
    }

    /// <summary>
    /// 顯示樣式Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PgiTypeTitleAttribute : Attribute
    {
        public string Title { get; private set; }

        public string Kind { get; private set; }

        /// <summary>
        /// 設定屬性値
        /// </summary>
        /// <param name="kind">PGI類別</param>
        /// <param name="title">PGI名称</param>
        public PgiTypeTitleAttribute(string kind, string title)
        {
            this.Kind = kind;
            this.Title = title;
        }

        /// <summary>
        /// 擷取PGI名稱
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetName(PgiType type)
        {
            //將列舉轉為型別物件，從物件中搜尋欄位，回傳此欄位上自訂屬性 (一個欄位只有一個這種屬性)
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Title;
        }

        /// <summary>
        /// 擷取PGI類別
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetKind(PgiType type)
        {
            //將列舉轉為型別物件，從物件中搜尋欄位，回傳此欄位上自訂屬性 (一個欄位只有一個這種屬性)
            return (type.GetType().GetField(type.ToString()).GetCustomAttributes(false)[0] as PgiTypeTitleAttribute).Kind;
        }
    }
}
