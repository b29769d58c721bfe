/*
 * Reads a CAN log in ASC text form line by line and turns its message rows into ExcelData records.
 * ParseFile first requires four header lines in order: date, base hex timestamps absolute,
 * internal events logged, and // version. If one is missing it stops and returns the rows
 * collected so far. Later lines that pass AscDataRow.IsMatch are parsed by AscDataRow.Parse and
 * kept only when their PS is 0x56 or 0xF4. A missing file gives an empty list, and any exception
 * gives null.
 */
using PrivaRel.GB2015pInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace PrivaRel.GB2015p20230602
{
    public class AscFile
    {
        /// <summary>
        /// Strips every repeated copy of trimString from both ends of str, so Trim("--a--", "-")
        /// returns "a". A null or empty trimString returns str unchanged.
        /// </summary>
        private string Trim(string str, string trimString)
        {
            if (trimString == null || trimString == "") return str;
            int index = -2;
            while (index != -1)
            {
                index = str.IndexOf(trimString);
                // IndexOf returns -1, or a later position, when no copy sits at the start, and
                // either ends the loop.
                if (index != 0) break;
                str = str.Substring(trimString.Length);
            }

            //去尾的
            int lastIndex = -2;
            while (lastIndex != -1)
            {
                lastIndex = str.LastIndexOf(trimString);
                // Stops unless the last copy ends exactly at the end of the string.
                if ((lastIndex == -1) || (lastIndex != str.Length - trimString.Length)) break;
                str = str.Substring(0, str.Length - trimString.Length);
            }
            return str;
        }

        /// <summary>
        /// 逐行读取CAN日志(.ASC文件)内容进行报文提取
        /// </summary>
        /// <param name="ascfile"></param>
        /// <returns></returns>
        public List<ExcelData> ParseFile(string ascfile)
        {
            List<ExcelData> rows = new List<ExcelData>();
            // Any exception inside, such as a malformed row failing in Parse, discards the
            // collected rows and makes the method return null.
            try
            {
                if (File.Exists(ascfile))
                {
                    using StreamReader file = new StreamReader(ascfile, System.Text.Encoding.Default);
                    int currentRow = 0;
                    string str;

                    while ((str = file.ReadLine()) != null)
                    {
                        bool rslt = false;
                        // Trimming first keeps leading spaces from producing an empty first field
                        // in the split.
                        str = str.Trim();
                        //检测包含date的行，是第0行
                        string[] fields = Regex.Split(str, @"\s+");
                        if (currentRow == 0 && fields.Length >= 3 && fields[0] == "date") rslt = true;
                        // Each header check breaks the loop, so a file without the expected header
                        // returns an empty list rather than null.
                        if (currentRow == 0 && rslt == false) break;
                        //检测包含base hex timestamps absolute的行，是第1行
                        if (currentRow == 1 && fields.Length >= 4 && fields[0] == "base" && fields[1] == "hex" && fields[2] == "timestamps" && fields[3] == "absolute") rslt = true;
                        if (currentRow == 1 && rslt == false) break;
                        //检测包含internal events logged的行，是第2行
                        if (currentRow == 2 && fields.Length >= 3 && fields[0] == "internal" && fields[1] == "events" && fields[2] == "logged") rslt = true;
                        if (currentRow == 2 && rslt == false) break;
                        //检测包含// version的行，是第3行
                        if (currentRow == 3 && fields.Length >= 3 && fields[0] == "//" && fields[1] == "version") rslt = true;
                        if (currentRow == 3 && rslt == false) break;
                        //开始进行报文提取
                        if (currentRow > 3 && AscDataRow.IsMatch(str))
                        {
                            AscDataRow ascDataRow = AscDataRow.Parse(str);
                            if (ascDataRow.IIDinfo.PS == 0x56 || ascDataRow.IIDinfo.PS == 0xF4)//0x56和0xF4分别是EVCC与SECC的源地址
                            {
                                ExcelData excelData = ExcelData.Parse(ascDataRow);
                                rows.Add(excelData);
                            }
                        }
                        currentRow++;
                    }
                    file.Close();
                    file.Dispose();
                }
                else return rows;
            }
            catch (Exception)
            { return null; }
            return rows;
        }
    }
}
