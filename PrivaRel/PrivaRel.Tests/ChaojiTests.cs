/*
 * Checks the CHAOJI decoder. Decode runs one trace line through AscDataRow.IsMatch,
 * AscDataRow.Parse and ExcelData.Parse, and DecodeLong feeds every frame from Trace.LongFrames
 * through that path and keeps the last row, which carries the reassembled message. The facts cover
 * a short message, header checking in ParseFile, byte positions of charge parameters and the
 * formatting of power percentages.
 */
using System.IO;
using System.Linq;
using PrivaRel.CHAOJI;
using Xunit;

namespace PrivaRel.Tests
{
    public class ChaojiTests
    {
        /// <summary>
        /// Fails the test at once if the line is not recognised as a data row, so a format problem
        /// is not reported as a decode error.
        /// </summary>
        static ExcelData Decode(string id, string data)
        {
            string line = Trace.Line(id, data);
            Assert.True(AscDataRow.IsMatch(line));
            return ExcelData.Parse(AscDataRow.Parse(line));
        }

        /// <summary>
        /// ToList forces every frame to be decoded in order before Last is taken, because the
        /// earlier frames fill the reassembly buffer.
        /// </summary>
        static ExcelData DecodeLong(string payload)
        {
            return Trace.LongFrames(payload).Select(f => Decode("1834F456x", f)).ToList().Last();
        }

        [Fact]
        public void ShortMessageIsDecoded()
        {
            var row = Decode("1035F456x", "01 01 01 FF FF FF FF FF");
            // For identifier 1035F456x the source address is 0x56 and PS is 0xF4, read from the
            // last two identifier bytes.
            Assert.Equal(("RM", "56", "F4"), (row.Type, row.SA, row.PS));
            Assert.StartsWith("参数组标识:01,", row.Comment);
            Assert.Equal("充电机阶段信息", row.Name);
        }

        [Fact]
        public void ParseFileKeepsVersionFramesAndRejectsAWrongHeader()
        {
            string body = "Begin Triggerblock\n" +
                Trace.Line("0C38255Fx", "01 01 01 00 FF FF FF FF", 0.1) + "\n" +
                Trace.Line("1035F456x", "01 01 01 FF FF FF FF FF", 0.2) + "\n" +
                Trace.Line("18EF1234x", "01 01 01 FF FF FF FF FF", 0.3) + "\n";
            string path = Trace.WriteFile(Trace.Header + body);
            // The 18EF1234x line at 0.3 is expected to produce no row.
            var rows = new AscFile().ParseFile(path);
            Assert.Equal(new[] { "SeccVersion", "RM" }, rows.Select(r => r.Type));
            Assert.Equal("充电机协议版本", rows[0].Name);

            // With the header removed, ParseFile returns nothing even though the body is
            // unchanged.
            File.WriteAllText(path, body);
            Assert.Empty(new AscFile().ParseFile(path));
            File.Delete(path);
        }

        [Fact]
        public void ChargeParametersReadEachFieldFromItsOwnBytes()
        {
            // Little-endian words in tenths: B8 0B is 3000, giving 300.0V, 64 00 is 100, giving
            // 10.0V, D0 07 is 2000, giving 200.0A, and 0A 00 is 10, giving 1.0A.
            var cs1 = DecodeLong("21 A0 0F E8 03 E8 03 00 00 B8 0B 64 00 D0 07 0A 00 01 00 02 00");
            Assert.Contains("充电机最高放电电压:300.0V,充电机最低放电电压:10.0V,充电机最高放电电流:200.0A,充电机最低放电电流:1.0A,", cs1.Comment);
            Assert.EndsWith("充电机电流上调最小速率:257A/s,充电机电流下调最小速率:513A/s,", cs1.Comment);
            // The vehicle fields are read from the same byte positions here: B8 0B gives 300.0V,
            // D0 07 gives 200.0A and 0A 00 gives 1.0A.
            var cs2 = DecodeLong("22 E8 03 A0 0F 00 00 00 00 B8 0B D0 07 0A 00");
            Assert.Contains("车辆最低放电电压:300.0V,车辆最大放电电流:200.0A,车辆最小放电电流:1.0A,", cs2.Comment);
        }

        [Fact]
        public void PowerPercentagesKeepTheirWholeDigits()
        {
            // Percentage bytes are tenths: 0A is 1, 64 is 10, 14 is 2, C8 is 20 and 7D is 125,
            // giving 12.5, and the zero padding prints as 0.
            var row = DecodeLong(Trace.Payload("41 00 00 00 0A 64 00 14 C8 7D", 196));
            Assert.Contains("充电机输出功率百分比:1, 10, 0, 2, 20, 12.5, 0, ", row.Comment);
        }
    }
}
