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
        /// Removes repeated whole copies of trimString from both ends, not single characters; a
        /// null or empty trimString returns str unchanged.
        /// </summary>
        private string Trim(string str, string trimString)
        {
            if (trimString == null || trimString == "") return str;
            int tmp = -2;
            while (tmp != -1)
            {
                tmp = str.IndexOf(trimString);
                if (tmp != 0) break;
                str = str.Substring(trimString.Length);
            }

            //去尾的
            int tmp1 = -2;
            while (tmp1 != -1)
            {
                tmp1 = str.LastIndexOf(trimString);
                if ((tmp1 == -1) || (tmp1 != str.Length - trimString.Length)) break;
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
            List<ExcelData> myDATA = new List<ExcelData>();
            try
            {
                if (File.Exists(ascfile))
                {
                    using StreamReader file = new StreamReader(ascfile, System.Text.Encoding.Default);
                    FileInfo f = new FileInfo(ascfile);
                    long length = f.Length;
                    int ReadCount = 0;
                    int lin = 0;
                    string str;
                    LM lMInfo = new LM();

                    while ((str = file.ReadLine()) != null)
                    {
                        bool rslt = false;
                        // ReadCount is the total characters read before trimming, and length is
                        // the file size; neither is used to limit the loop.
                        ReadCount += str.Length;
                        str = str.Trim();
                        //检测包含date的行，是第0行
                        string[] tmp = Regex.Split(str, @"\s+");
                        // The first four lines must be the header lines date, "base hex timestamps
                        // absolute", "internal events logged" and "// version", in that order; any
                        // mismatch stops reading and returns only the rows collected so far.
                        if (lin == 0 && tmp.Length >= 3 && tmp[0] == "date") rslt = true;
                        if (lin == 0 && rslt == false) break;
                        //检测包含base hex timestamps absolute的行，是第1行
                        if (lin == 1 && tmp.Length >= 4 && tmp[0] == "base" && tmp[1] == "hex" && tmp[2] == "timestamps" && tmp[3] == "absolute") rslt = true;
                        if (lin == 1 && rslt == false) break;
                        //检测包含internal events logged的行，是第2行
                        if (lin == 2 && tmp.Length >= 3 && tmp[0] == "internal" && tmp[1] == "events" && tmp[2] == "logged") rslt = true;
                        if (lin == 2 && rslt == false) break;
                        //检测包含// version的行，是第3行
                        if (lin == 3 && tmp.Length >= 3 && tmp[0] == "//" && tmp[1] == "version") rslt = true;
                        if (lin == 3 && rslt == false) break;
                        //开始进行报文提取
                        if (lin > 3 && AscDataRow.IsMatch(str))
                        {
                            AscDataRow ascDataRow = AscDataRow.Parse(str);
                            // Only frames whose PS is one of the two station addresses are
                            // exported; every other frame is dropped.
                            if (ascDataRow.IIDinfo.PS == 0x56 || ascDataRow.IIDinfo.PS == 0xF4)//0x56和0xF4分别是EVCC与SECC的源地址
                            {
                                ExcelData excelData = ExcelData.Parse(ascDataRow);
                                myDATA.Add(excelData);
                            }
                        }
                        lin++;
                    }
                    file.Close();
                    file.Dispose();
                }
                else return myDATA;
            }
            catch (Exception)
            { return null; }
            return myDATA;
        }
    }
}
