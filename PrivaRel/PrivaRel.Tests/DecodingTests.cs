/*
 * Single-revision checks of individual fields. Each case decodes one short or long message and
 * compares its name or comment prefix, so a wrong label, byte offset or scale shows up as a
 * changed string.
 */
using PrivaRel.GB2015pInterface;
using Xunit;

namespace PrivaRel.Tests
{
    /// <summary>
    /// Field decodes of single revisions, where a wrong label, byte or format shows a wrong value.
    /// </summary>
    public class DecodingTests
    {
        /// <summary>
        /// A0 0F is 4000 little-endian, so a scale of 0.1 gives the expected 400.0V.
        /// </summary>
        [Theory]
        [InlineData("76 A0 0F 00 00 00 00 FF", "充电机充电基本信息（FDC=1）", "PGI:76,充电机当前输出电压:400.0V,")]
        [InlineData("77 01 01 FF FF FF FF FF", "充电机就绪状态报文（FDC=2）", "PGI:77,充电机就绪状态:")]
        [InlineData("7E A0 0F 00 00 00 00 FF", "充电机充放电基本信息报文（FDC=2）", "PGI:7E,当前输出电压:400.0V,")]
        public void GB2015p20221219_NameAndCommentDescribeTheSameMessage(string data, string name, string comment)
        {
            var row = GB2015plusParseTests.Decode(VersionType.GB2015p20221219, Trace.Line("1035F456x", data));
            Assert.Equal(name, row.Name);
            Assert.StartsWith(comment, row.Comment);
        }

        [Fact]
        public void GB2015p20230602_CellVoltageLimitIsReadInHundredths()
        {
            var row = GB2015plusParseTests.DecodeLong(VersionType.GB2015p20230602, "22 00 00 00 00 00 00 00 00 A4 01 00 00");
            Assert.Equal("车辆充电参数报文（FDC=1）", row.Name);
            Assert.Contains("动力蓄电池最小并联单元最高允许电压:4.20V,", row.Comment);
        }

        /// <summary>
        /// The 20221219 layout puts the percentages one byte earlier and is padded to 51 bytes,
        /// while later revisions need a 196-byte payload.
        /// </summary>
        [Theory]
        [InlineData(VersionType.GB2015p20221219, "41 00 00", 51)]
        [InlineData(VersionType.GB2015p20230602, "41 00 00 00", 196)]
        [InlineData(VersionType.GB2015p20231101, "41 00 00 00", 196)]
        [InlineData(VersionType.GB2015p20241017, "41 00 00 00", 196)]
        public void PowerPercentagesKeepTheirWholeDigits(VersionType type, string head, int length)
        {
            // 0A 64 00 14 C8 7D decode as tenths to 1, 10, 0, 2, 20 and 12.5.
            var row = GB2015plusParseTests.DecodeLong(type, Trace.Payload(head + " 0A 64 00 14 C8 7D", length));
            Assert.Contains("充电机输出功率百分比:1, 10, 0, 2, 20, 12.5, 0, ", row.Comment);
        }
    }
}
