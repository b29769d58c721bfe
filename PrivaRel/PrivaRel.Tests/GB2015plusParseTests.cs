/*
 * Tests for the GB2015plusParse dispatcher across revisions. Decode asserts that a line matches
 * and then chains AscDataRowParse into ExcelDataParse, and DecodeLong builds long-message frames
 * with Trace.LongFrames, decodes them in order under identifier 1834F456x and keeps the final row.
 * Revisions yields every VersionType value for the theories here and in RowRulesTests. Because the
 * frames of one long message are decoded one after another, a test that stops partway or runs
 * beside another would leave the reassembly buffer out of step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // Asserting the match first keeps a format mismatch from surfacing later as a null or
            // wrong row.
            Assert.True(GB2015plusParse.IsMatchAscDataRow(type, line));
            return GB2015plusParse.ExcelDataParse(type, GB2015plusParse.AscDataRowParse(type, line));
        }

        /// <summary>
        /// Decodes every frame of a long message and returns the last row, which carries the decode.
        /// </summary>
        internal static IExcelData DecodeLong(VersionType type, string payload)
        {
            // Only the last frame's row holds the decoded fields; the header and middle rows carry
            // just frame counters.
            return Trace.LongFrames(payload).Select(f => Decode(type, Trace.Line("1834F456x", f))).ToList().Last();
        }

        /// <summary>
        /// Every VersionType value, one revision namespace each.
        /// </summary>
        public static IEnumerable<object[]> Revisions =>
            Enum.GetValues(typeof(VersionType)).Cast<VersionType>().Select(v => new object[] { v });

        [Fact]
        public void ShortMessageFromChargerIsDecoded()
        {
            // A full CANoe line with the Length, BitCount and ID suffix; PGI 01 in the first data
            // byte gives the request-message name.
            var row = Decode(VersionType.GB2015p20241017,
                "   0.300000 1  1035F456x       Rx   d 8 01 01 01 FF FF FF FF FF  Length = 256000 BitCount = 133 ID = 271971414x");
            Assert.Equal("RM", row.Type);
            Assert.Equal("阶段请求报文", row.Name);
            Assert.StartsWith("PGI:01,", row.Comment);
        }

        [Theory]
        [InlineData(VersionType.GB2015p20221219, "充电模式参数配置FDC=1")]
        [InlineData(VersionType.GB2015p20230602, "参数配置")]
        [InlineData(VersionType.GB2015p20231101, "参数配置")]
        [InlineData(VersionType.GB2015p20241017, "参数配置")]
        public void EachRevisionDecodesVersionShortAckAndLongMessage(VersionType type, string longKind)
        {
            // PF 0x38 decodes as the SeccVersion row, whose comment starts with the CAN type.
            var version = Decode(type, Trace.Line("0C38F456x", "01 01 01 01 00 01 01 FF"));
            Assert.Equal("SeccVersion", version.Type);
            Assert.Equal("充电机版本协商", version.Name);
            Assert.StartsWith("CAN类型:CAN", version.Comment);

            // The first three data bytes become the PGI, FC and FDC fields of the comment.
            var shortMsg = Decode(type, Trace.Line("1035F456x", "01 01 01 FF FF FF FF FF"));
            Assert.Equal(("RM", "阶段请求报文", "PGI:01,FC:01,FDC:01,"), (shortMsg.Type, shortMsg.Name, shortMsg.Comment));

            // PF 0x37 marks a control frame; first byte 01 makes it a long-message ACK.
            var ack = Decode(type, Trace.Line("0C3756F4x", "01 02 FF FF FF FF FF FF"));
            Assert.Equal(("LM_ACK", "ACK", "长消息控制帧"), (ack.Type, ack.Name, ack.Comment));

            // Ten payload bytes give (10 + 6) / 7 = 2 data frames, so the header frame reports 2
            // frames in total.
            var frames = Trace.LongFrames("21 A0 0F E8 03 E8 03 00 00 03");
            var rows = frames.Select(f => Decode(type, Trace.Line("1834F456x", f))).ToList();
            // The middle frame gets type LM and an empty name, and only the final frame carries
            // the message name, kind and decoded values.
            Assert.Equal("帧头,长消息总帧数:2", rows[0].Comment);
            Assert.Equal(("LM", "", "长消息:第1帧"), (rows[1].Type, rows[1].Name, rows[1].Comment));
            Assert.Equal("充电机充电参数报文（FDC=1）", rows[2].Name);
            Assert.Equal(longKind, rows[2].Kind);
            Assert.StartsWith("长消息:第2帧,PGI:21,", rows[2].Comment);
            Assert.Contains("400.0V", rows[2].Comment);
            Assert.Contains("100.0A", rows[2].Comment);
        }

        [Fact]
        public void UndefinedVersionTypeIsNotRouted()
        {
            // 99 is not a declared revision, so every dispatcher call returns false or null rather
            // than choosing a decoder.
            var type = (VersionType)99;
            string line = Trace.Line("1035F456x", "01 01 01 FF FF FF FF FF");
            Assert.False(GB2015plusParse.IsMatchAscDataRow(type, line));
            Assert.Null(GB2015plusParse.AscDataRowParse(type, line));
            var row = GB2015plusParse.AscDataRowParse(VersionType.GB2015p20241017, line);
            Assert.Null(GB2015plusParse.ExcelDataParse(type, row));
        }

        [Theory]
        [MemberData(nameof(Revisions))]
        public void SecondLongMessageIsReassembledOnItsOwn(VersionType type)
        {
            // A first message of 16 bytes leaves three frames in the buffer, and this reassembly
            // must not carry any of them into the next message.
            DecodeLong(type, "21 A0 0F E8 03 E8 03 00 00 03 11 22 33 44 55 66");
            // B8 0B is 3000, giving 300.0V, and 10 27 is 10000, giving 1000.0A; any 400.0V in the
            // comment would be data left over from the first message.
            var second = DecodeLong(type, "21 B8 0B E8 03 10 27 00 00 03");
            Assert.StartsWith("长消息:第2帧,PGI:21,", second.Comment);
            Assert.Contains("300.0V", second.Comment);
            Assert.Contains("1000.0A", second.Comment);
            Assert.DoesNotContain("400.0V", second.Comment);
        }
    }
}
