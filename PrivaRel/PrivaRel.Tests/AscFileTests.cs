/*
 * Checks that every revision's AscFile.ParseFile returns only the decodable data rows after a
 * valid header, and returns none when the header differs. Parsers feeds one ParseFile delegate per
 * revision into the single theory, and each run writes a temporary file, parses it twice and
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrivaRel.GB2015pInterface;
using Xunit;

namespace PrivaRel.Tests
{
    public class AscFileTests
    {
        /// <summary>
        /// Four data lines at times 0.1 to 0.4; the line with identifier 18EF1234x at 0.3 is
        /// expected to be left out of the result.
        /// </summary>
        internal static readonly string Body =
            "Begin Triggerblock Sun Dec 13 10:00:00.000 am 2026\n" +
            Trace.Line("0C38F456x", "01 01 01 01 00 01 01 FF", 0.1) + "\n" +
            Trace.Line("1035F456x", "01 01 01 FF FF FF FF FF", 0.2) + "\n" +
            Trace.Line("18EF1234x", "01 01 01 FF FF FF FF FF", 0.3) + "\n" +
            Trace.Line("103556F4x", "02 AA FF FF FF FF FF FF", 0.4) + "\n" +
            "End TriggerBlock\n";

        /// <summary>
        /// Each entry wraps one revision's ParseFile as a delegate, so adding a revision needs only
        /// one more yield here.
        /// </summary>
        public static IEnumerable<object[]> Parsers()
        {
            yield return new object[] { (Func<string, IEnumerable<IExcelData>>)(f => new GB2015p20221219.AscFile().ParseFile(f)) };
            yield return new object[] { (Func<string, IEnumerable<IExcelData>>)(f => new GB2015p20230602.AscFile().ParseFile(f)) };
            yield return new object[] { (Func<string, IEnumerable<IExcelData>>)(f => new GB2015p20231101.AscFile().ParseFile(f)) };
            yield return new object[] { (Func<string, IEnumerable<IExcelData>>)(f => new GB2015p20241017.AscFile().ParseFile(f)) };
        }

        [Theory]
        [MemberData(nameof(Parsers))]
        public void ParseFileReadsTheRowsAfterTheHeader(Func<string, IEnumerable<IExcelData>> parse)
        {
            string path = Trace.WriteFile(Trace.Header + Body);
            var rows = parse(path).ToList();
            // Times come back formatted with six decimals, and only three of the four body lines
            // produce rows.
            Assert.Equal(new[] { "0.100000", "0.200000", "0.400000" }, rows.Select(r => r.Time));
            Assert.Equal(new[] { "SeccVersion", "RM", "RM" }, rows.Select(r => r.Type));
            Assert.Equal("阶段请求报文", rows[1].Name);

            // The one changed header line, which now reads no internal events logged, is enough to
            // make every parser return an empty result.
            File.WriteAllText(path, Trace.Header.Replace("internal events logged", "no internal events logged") + Body);
            Assert.Empty(parse(path));
            File.Delete(path);
        }
    }
}
