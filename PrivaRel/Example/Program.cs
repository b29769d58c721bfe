/*
 * Command-line runner that decodes a trace file and prints one tab-separated line of time, name,
 * type and comment per decoded row. The first argument picks the decoder: CHAOJI hands the whole
 * file to its own parser, while any other value is read as a VersionType name and each line is
 * passed through match, row parse and ExcelData parse.
 */
using System;
using System.IO;
using PrivaRel.GB2015pInterface;

namespace PrivaRel.Example
{
    /// <summary>
    /// 示例：逐行解析asc文件并打印每一行的Time、Name、Type、Comment
    /// 用法：dotnet run --project PrivaRel/Example -- &lt;VersionType名称|CHAOJI&gt; &lt;file.asc&gt;
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Anything but exactly two arguments prints the usage, listing every VersionType name
            // plus CHAOJI, and exits with 1.
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Example <" + string.Join("|", Enum.GetNames(typeof(VersionType))) + "|CHAOJI> <file.asc>");
                return 1;
            }
            // The CHAOJI path reads the file through ParseFile, which the tests show returns
            // nothing when the header is wrong; the VersionType path below checks no header.
            if (args[0] == "CHAOJI")
            {
                foreach (var row in new PrivaRel.CHAOJI.AscFile().ParseFile(args[1]))
                {
                    Print(row.Time, row.Name, row.Type, row.Comment);
                }
                return 0;
            }
            // 与ShellView.AddMsgData相同：先匹配数据行，再解析行，最后解析为ExcelData
            VersionType type = (VersionType)Enum.Parse(typeof(VersionType), args[0]);
            // Lines are read lazily, and any line that fails IsMatchAscDataRow, such as a Begin
            // Triggerblock line, is skipped without output.
            foreach (string line in File.ReadLines(args[1]))
            {
                if (GB2015plusParse.IsMatchAscDataRow(type, line))
                {
                    IExcelData row = GB2015plusParse.ExcelDataParse(type, GB2015plusParse.AscDataRowParse(type, line));
                    Print(row.Time, row.Name, row.Type, row.Comment);
                }
            }
            return 0;
        }

        /// <summary>
        /// Fields are joined with tabs and given no quoting, so a tab inside a comment would shift
        /// the columns.
        /// </summary>
        static void Print(string time, string name, string type, string comment)
        {
            Console.WriteLine(time + "\t" + name + "\t" + type + "\t" + comment);
        }
    }
}
