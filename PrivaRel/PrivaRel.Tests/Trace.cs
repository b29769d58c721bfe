using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PrivaRel.Tests
{
    /// <summary>
    /// Builds trace lines and files in the CANoe layout that the parsers read.
    /// </summary>
    internal static class Trace
    {
        internal const string Header = "date Sun Dec 13 10:00:00.000 am 2026\nbase hex  timestamps absolute\ninternal events logged\n// version 9.0.0\n";

        internal static string Line(string id, string data, double time = 0.1)
        {
            return $"   {time:F6} 1  {id}       Rx   d 8 {data}  Length = 256000 BitCount = 133 ID = 0x";
        }

        /// <summary>
        /// Splits a payload into long-message frames: the header frame 00 with the frame count,
        /// then numbered frames of seven payload bytes each, the last one padded with FF.
        /// </summary>
        internal static List<string> LongFrames(string payload)
        {
            var bytes = payload.Split(' ').ToList();
            int count = (bytes.Count + 6) / 7;
            var frames = new List<string> { $"00 {count:X2} {bytes.Count:X2} 00 FF FF FF FF" };
            for (int n = 1; n <= count; n++)
            {
                var part = bytes.Skip((n - 1) * 7).Take(7).ToList();
                while (part.Count < 7) part.Add("FF");
                frames.Add($"{n:X2} " + string.Join(" ", part));
            }
            return frames;
        }

        internal static string Payload(string head, int length)
        {
            var bytes = head.Split(' ').ToList();
            while (bytes.Count < length) bytes.Add("00");
            return string.Join(" ", bytes);
        }

        internal static string WriteFile(string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".asc");
            File.WriteAllText(path, content);
            return path;
        }
    }
}
