/*
 * Rules shared by every revision, each run through GB2015plusParse: identifier fields, which lines
 * count as data rows, the control-frame type chosen by the first byte, and the fallback for
 * unknown PGIs. Most cases are theories fed from GB2015plusParseTests.Revisions, and one fact
 * checks PgiHelper.GetPgiType directly in each namespace.
 */
using PrivaRel.GB2015pInterface;
using Xunit;

namespace PrivaRel.Tests
{
    /// <summary>
    /// The rules every revision's AscDataRow and ExcelData rest on, run as GB2015plusParse joins them.
    /// </summary>
    public class RowRulesTests
    {
        [Theory]
        [MemberData(nameof(GB2015plusParseTests.Revisions), MemberType = typeof(GB2015plusParseTests))]
        public void IdentifierIsSplitIntoItsParts(VersionType type)
        {
            // 0x1826F456: bits 26 to 28 of 0x18 give P=6, bits 25 and 24 are 0, and the remaining
            // bytes are PF=0x26, PS=0xF4, SA=0x56.
            IID id = GB2015plusParse.AscDataRowParse(type, Trace.Line("1826F456x", "01 02 03 04 05 06 07 08")).IIDinfo;
            Assert.Equal((6, 0, 0, 0x26, 0xF4, 0x56), (id.P, id.EDP, id.DP, id.PF, id.PS, id.SA));
            // 0x1B sets both low bits, so EDP and DP become 1 while P stays 6.
            id = GB2015plusParse.AscDataRowParse(type, Trace.Line("1B3756F4x", "01 02 03 04 05 06 07 08")).IIDinfo;
            Assert.Equal((6, 1, 1, 0x37, 0x56, 0xF4), (id.P, id.EDP, id.DP, id.PF, id.PS, id.SA));
        }

        [Theory]
        [MemberData(nameof(GB2015plusParseTests.Revisions), MemberType = typeof(GB2015plusParseTests))]
        public void BothLineFormatsMatchAndOtherLinesDoNot(VersionType type)
        {
            Assert.True(GB2015plusParse.IsMatchAscDataRow(type, Trace.Line("1035F456x", "01 01 01 FF FF FF FF FF")));
            // A line without the Length, BitCount and ID suffix must still match, and its Data
            // keeps exactly the eight data bytes.
            string shortLine = "08199.461245 1  1035F456x               Tx d 8 01 01 01 FF FF FF FF FF";
            Assert.True(GB2015plusParse.IsMatchAscDataRow(type, shortLine));
            Assert.Equal("01 01 01 FF FF FF FF FF", GB2015plusParse.ExcelDataParse(type, GB2015plusParse.AscDataRowParse(type, shortLine)).Data);
            Assert.False(GB2015plusParse.IsMatchAscDataRow(type, "Begin Triggerblock Sun Dec 13 10:00:00.000 am 2026"));
            // A remote frame line marked r has no data bytes and must not match.
            Assert.False(GB2015plusParse.IsMatchAscDataRow(type, "   0.100000 1  1035F456x       Rx   r"));
        }

        [Theory]
        [MemberData(nameof(GB2015plusParseTests.Revisions), MemberType = typeof(GB2015plusParseTests))]
        public void ControlFrameKindFollowsFirstByte(VersionType type)
        {
            // Control frames on PF 0x37 take their type from the first byte: 01 is LM_ACK, 02 is
            // LM_NACK and 03 is LM_EndofACK.
            Assert.Equal("LM_ACK", GB2015plusParseTests.Decode(type, Trace.Line("0C3756F4x", "01 02 FF FF FF FF FF FF")).Type);
            Assert.Equal("LM_NACK", GB2015plusParseTests.Decode(type, Trace.Line("0C3756F4x", "02 02 FF FF FF FF FF FF")).Type);
            Assert.Equal("LM_EndofACK", GB2015plusParseTests.Decode(type, Trace.Line("0C3756F4x", "03 FF FF FF FF FF FF FF")).Type);
            // First byte 00 makes it a short-message ACK, and the PGI in the comment comes from
            // the third byte, 0x22.
            var rmAck = GB2015plusParseTests.Decode(type, Trace.Line("0C3756F4x", "00 00 22 FF FF FF FF FF"));
            Assert.Equal(("RM_ACK", "ACK", "短消息控制帧，PGI=22"), (rmAck.Type, rmAck.Name, rmAck.Comment));
        }

        [Theory]
        [MemberData(nameof(GB2015plusParseTests.Revisions), MemberType = typeof(GB2015plusParseTests))]
        public void UnknownPgiIsUndefine(VersionType type)
        {
            // An unassigned PGI still produces an RM row, but with Undefine for both name and kind
            // and an empty comment.
            var row = GB2015plusParseTests.Decode(type, Trace.Line("1035F456x", "FE 01 01 FF FF FF FF FF"));
            Assert.Equal(("RM", "Undefine", "Undefine", ""), (row.Type, row.Name, row.Kind, row.Comment));
        }

        [Fact]
        public void UnknownPgiNumberIsUndefine()
        {
            // GetPgiType falls back to Undefine for an unassigned value, here 0xFE, in each
            // revision's enum and in CHAOJI's.
            Assert.Equal(GB2015p20221219.PgiType.Undefine, GB2015p20221219.PgiHelper.GetPgiType(0xFE));
            Assert.Equal(GB2015p20230602.PgiType.Undefine, GB2015p20230602.PgiHelper.GetPgiType(0xFE));
            Assert.Equal(GB2015p20231101.PgiType.Undefine, GB2015p20231101.PgiHelper.GetPgiType(0xFE));
            Assert.Equal(GB2015p20241017.PgiType.Undefine, GB2015p20241017.PgiHelper.GetPgiType(0xFE));
            Assert.Equal(CHAOJI.PgiType.Undefine, CHAOJI.PgiHelper.GetPgiType(0xFE));
            // A value that is assigned maps to its member: 0x24 gives C4 in the 20230602 revision.
            Assert.Equal(GB2015p20230602.PgiType.C4, GB2015p20230602.PgiHelper.GetPgiType(0x24));
        }
    }
}
