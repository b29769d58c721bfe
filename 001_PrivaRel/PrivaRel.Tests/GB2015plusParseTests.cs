using PrivaRel.GB2015pInterface;
using Xunit;

// ExcelData keeps the long-message buffer in a static field, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrivaRel.Tests
{
    public class GB2015plusParseTests
    {
        /// <summary>
        /// Runs one trace line through the three calls in the order ShellView.AddMsgData uses.
        /// </summary>
        internal static IExcelData Decode(VersionType type, string line)
        {
            Assert.True(GB2015plusParse.IsMatchAscDataRow(type, line));
            return GB2015plusParse.ExcelDataParse(type, GB2015plusParse.AscDataRowParse(type, line));
        }

        [Fact]
        public void ShortMessageFromChargerIsDecoded()
        {
            var row = Decode(VersionType.GB2015p20241017,
                "   0.300000 1  1035F456x       Rx   d 8 01 01 01 FF FF FF FF FF  Length = 256000 BitCount = 133 ID = 271971414x");
            Assert.Equal("RM", row.Type);
            Assert.Equal("阶段请求报文", row.Name);
            Assert.StartsWith("PGI:01,", row.Comment);
        }
    }
}
