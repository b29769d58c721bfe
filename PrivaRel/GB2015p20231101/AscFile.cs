/*
 * Reads a text log file line by line and turns selected data lines into ExcelData rows. The first
 * four lines must pass the header checks below, in order, and the first mismatch stops reading.
 * From the fifth line on, lines that AscDataRow.IsMatch accepts are parsed, and rows whose PS is
 * 0x56 or 0xf4 are converted with ExcelData.Parse. Lines are parsed in file order, which the
 * shared LM count in AscDataRow relies on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;


namespace PrivaRel.GB2015p20231101
{
    public class AscFile
    {


        /// <summary>
        /// 去掉字符串前面的关键字
        /// </summary>
        /// <param name="str"></param>
        /// <param name="trimString"></param>
        /// <returns></returns>
        private String Trim(String str, String trimString)
        {
            if (trimString == null || trimString == "")
            {
                return str;
            }
            // Strips repeated copies of trimString from both ends. With "ababXab" and "ab", the
            // front loop cuts to "abXab" and then "Xab", and stops when IndexOf returns 1. The
            // back loop then cuts the trailing "ab" to leave "X" and stops when LastIndexOf
            // returns -1.
            int index = -2;
            while (index != -1)
            {
                index = str.IndexOf(trimString);
                if (index != 0)
                {
                    break;
                }

                str = str.Substring(trimString.Length);
            }
            index = -2;
            while (index != -1)
            {
                index = str.LastIndexOf(trimString);
                if (index == -1 || index != str.Length - trimString.Length)
                {
                    break;
                }

                str = str.Substring(0, str.Length - trimString.Length);
            }

            return str;
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="ascfile"></param>
        /// <returns></returns>
        public List<ExcelData> ParseFile(String ascfile)
        {
            // Stays empty when the file is missing or the header check fails.
            List<ExcelData> list = new List<ExcelData>();

            
            try
            {
                if (File.Exists(ascfile))
                {
                    using StreamReader reader = new StreamReader(ascfile, System.Text.Encoding.Default);
                    int currentRow = 0;
                    string line = null;
                    #region 解析有效数据
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each of the first four lines must pass its own header test; a failure
                        // breaks out of the loop and leaves the list empty.
                        bool isValidLine = false;
                        line = line.Trim();

                        // Splitting the trimmed line on runs of whitespace lets header words be
                        // compared by position. A blank line yields one empty token and fails
                        // every header test.
                        string[] ss = Regex.Split(line, @"\s+");

                        //排除前面无用行
                        //第0行
                        if ((currentRow == 0) && (ss.Length >= 3) && (ss[0] == "date"))
                        {
                            isValidLine = true;
                        }
                        if ((currentRow == 0) && !isValidLine)
                        {
                            break;
                        }
                        //第1行
                        if ((currentRow == 1) && (ss.Length >= 4) && (ss[0] == "base") && (ss[1] == "hex") && (ss[2] == "timestamps") && ss[3] == "absolute")
                        {
                            isValidLine = true;
                        }
                        if ((currentRow == 1) && !isValidLine)
                        {
                            break;
                        }
                        //第2行
                        if ((currentRow == 2) && (ss.Length >= 3) && (ss[0] == "internal") && (ss[1] == "events") && (ss[2] == "logged"))
                        {
                            isValidLine = true;
                        }
                        if ((currentRow == 2) && !isValidLine)
                        {
                            break;
                        }
                        //第3行
                        if ((currentRow == 3) && (ss.Length >= 3) && (ss[0] == "//") && (ss[1] == "version"))
                        {
                            isValidLine = true;
                        }
                        if ((currentRow == 3) && !isValidLine)
                        {
                            break;
                        }

                        //当第4行之后,有效行数据以0~9开始.

                        if (currentRow > 3 && (AscDataRow.IsMatch(line)))
                        {
                            // Past the header, only lines that IsMatch accepts get here; all other
                            // lines are skipped without error.
                            AscDataRow row = AscDataRow.Parse(line);

                            // 0x56 and 0xf4 are 86 and 244, the same values that GetMsgType tests
                            // for ps and sa.
                            if (row.IIDinfo.PS == 0x56 || row.IIDinfo.PS == 0xf4)
                            {
                                ExcelData ed = ExcelData.Parse(row);
                                list.Add(ed);
                                
                            }                            

                        }


                        // Counts every line read, skipped ones included, so the header checks go
                        // by physical line position.
                        currentRow++;
                    }
                    #endregion

                    #region 关闭

                    // Reached only on success; on an exception the using declaration closes the
                    // file.
                    reader.Close();
                    reader.Dispose();
                    #endregion
                    return list;
                }
            }
            catch (Exception)
            {
                // Any exception while reading or parsing, such as a non-hex length, discards the
                // partial list and returns null. Callers must therefore tell null apart from an
                // empty list.
                return null;
            }

            // Reached when the file does not exist, and returns the empty list.
            return list;

        }

    }
}
