/*
 * Routes parsing calls to one of four protocol-version namespaces chosen by a VersionType value,
 * so callers can work through IAscDataRow and IExcelData without naming a version. Each method
 * switches on the same four values and passes its arguments unchanged to the matching static
 * method. Any other value gives null, or false for the match check.
 */
using _20231101 = PrivaRel.GB2015p20231101;

using _20221219 = PrivaRel.GB2015p20221219;

using _20230602 = PrivaRel.GB2015p20230602;

using _20241017 = PrivaRel.GB2015p20241017;


namespace PrivaRel.GB2015pInterface
{
   public class GB2015plusParse
   {

       /// <summary>
       /// Returns null for a VersionType that is not listed, so callers must check the result
       /// before using it.
       /// </summary>
       public static IExcelData ExcelDataParse(VersionType type, IAscDataRow asc)
       {
           switch (type)
           {
               case VersionType.GB2015p20231101:
                   {
                       return _20231101.ExcelData.Parse(asc);
                   }
               case VersionType.GB2015p20221219:
                   {
                       return _20221219.ExcelData.Parse(asc);
                   }
               case VersionType.GB2015p20230602:
                   {
                       return _20230602.ExcelData.Parse(asc);
                   }
               case VersionType.GB2015p20241017:
                   {
                       return _20241017.ExcelData.Parse(asc);
                   }
               default:
                   {
                       return null;
                   }               
           }

       }

       /// <summary>
       /// Does not check the line first. Callers should call IsMatchAscDataRow with the same type
       /// beforehand, because the 20231101 Parse reads fixed field positions and hex values and
       /// throws on lines it cannot split that way.
       /// </summary>
       public static IAscDataRow AscDataRowParse(VersionType type,string ascLine)
       {
           switch(type)
           {
               case VersionType.GB2015p20231101:
                   {
                       return _20231101.AscDataRow.Parse(ascLine);
                   }
               case VersionType.GB2015p20221219:
                   {
                      return _20221219.AscDataRow.Parse(ascLine);
                   }
               case VersionType.GB2015p20230602:
                   {
                       return _20230602.AscDataRow.Parse(ascLine);
                   }
               case VersionType.GB2015p20241017:
                   { 
                       return _20241017.AscDataRow.Parse(ascLine);
                   }
               default:
                   {
                       return null;
                   }
           }
       }


       /// <summary>
       /// Lets callers test a line against a version's layouts before parsing it. An unknown type
       /// returns false, so no line is parsed for it.
       /// </summary>
       public static bool IsMatchAscDataRow(VersionType type, string ascFileLine)
       {
           switch (type)
           {
               case VersionType.GB2015p20231101:
                   {
                       return _20231101.AscDataRow.IsMatch(ascFileLine);
                   }
               case VersionType.GB2015p20221219:
                   {
                       return _20221219.AscDataRow.IsMatch(ascFileLine);
                   }
               case VersionType.GB2015p20230602:
                   {
                       return _20230602.AscDataRow.IsMatch(ascFileLine);
                   }
               case VersionType.GB2015p20241017:
                   {
                       return _20241017.AscDataRow.IsMatch(ascFileLine);
                   }
               default:
                   {
                       return false;
                   }
           }
       }


   }
}
