/*
 * Reads an ASC trace file line by line, checks that its first four lines form the expected header,
 * and turns the frame lines after it into ExcelData records. Each frame line that passes
 * AscDataRow.IsMatch goes through AscDataRow.Parse, is kept only when its PS is 86 or 244, and is
 * then converted by ExcelData.Parse. Lines are handed over in file order, which the long-message
 * counter in AscDataRow depends on. A missing file or a bad header gives an empty list, while any
 * exception gives null.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace PrivaRel.GB2015p20221219
{
    public class AscFile
    {
        /// <summary>  
        /// 去除指定的首尾字符串  
        /// </summary>  
        /// <param name="str">待处理字符串</param>  
        /// <param name="trimString">要去除的字符串</param>  
        /// <returns>处理后的字符串</returns>  
        private string Trim(string str, string trimString)
        {
            // An empty trimString must return early: IndexOf of an empty string is 0, and removing
            // zero characters would loop forever.
            if (trimString == null || trimString == "")
            {
                return str;
            }
            int index = -2;
            while (index != -1)
            {
                index = str.IndexOf(trimString);
                if (index == 0)
                {
                    str = str.Substring(trimString.Length);
                }
                else
                {
                    break;
                }

            }
            index = -2;
            while (index != -1)
            {
                index = str.LastIndexOf(trimString);
                // The extra index != -1 check keeps the match from being accepted when trimString
                // is longer than str.
                if (index != -1 && index == (str.Length - trimString.Length))
                {
                    str = str.Substring(0, str.Length - trimString.Length);
                }
                else
                {
                    break;
                }
            }
            return str;
        }

        //文件解析接口，返回ExcelData的List
        public List<ExcelData> ParseFile(string ascfile)
        {
            List<ExcelData> exList = new List<ExcelData>();
            try
            {
                if (!File.Exists(ascfile))
                {
                    return exList;//文件不存在，返回空列表
                }
                using StreamReader reader = new StreamReader(ascfile, System.Text.Encoding.Default);//默认编码格式
                // Counts every line read, blank ones included, so a blank line among the first
                // four fails the header check.
                int currentRow = 0;
                string currentLine = null;

                while ((currentLine = reader.ReadLine()) != null)
                {
                    bool bProcessed = false;
                    currentLine = currentLine.Trim();//去掉报文中的“\n”字符串
                    var data = Regex.Split(currentLine, @"\s+"); //解析行内容，以" "分割

                    #region 检查首行格式，不符合则报错退出
                    // Rows 0 to 3 must begin with date, base hex timestamps absolute, internal
                    // events logged and // version, in that order; the first row that fails stops
                    // the loop and the returned list is empty.
                    if (currentRow == 0 && data.Length >= 3 && data[0] == "date")
                    {
                        bProcessed = true;
                    }
                    if (currentRow == 0 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRow == 1 && data.Length >= 4 && data[0] == "base" && data[1] == "hex" && data[2] == "timestamps" && data[3] == "absolute")
                    {
                        bProcessed = true;
                    }
                    if (currentRow == 1 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRow == 2 && data.Length >= 3 && data[0] == "internal" && data[1] == "events" && data[2] == "logged")
                    {
                        bProcessed = true;
                    }
                    if (currentRow == 2 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRow == 3 && data.Length >= 3 && data[0] == "//" && data[1] == "version")
                    {
                        bProcessed = true;
                    }
                    if (currentRow == 3 && !bProcessed)
                    {
                        break;
                    }
                    #endregion

                    //行格式正确，检索到一个目标报文，进行报文解析包装后归类
                    if (currentRow > 3 && AscDataRow.IsMatch(currentLine))
                    {
                        // Parse reads tokens by position, so it runs only on lines that IsMatch
                        // accepted.
                        AscDataRow adr = AscDataRow.Parse(currentLine);

                        //区分主从机的方式需更改，主机的PS应不为244，主机检索SlaveVersion时PS为0x56(86)，SPP_RSP,0x80为长报文格式请求
                        //如何通过长报文格式请求报文区分主从机——至关重要

                        if (adr.IIDinfo.PS == 86 || adr.IIDinfo.PS ==244)//只记录主机长消息请求报文及从机短反馈报文
                        {
                            // PS 86 and 244 are the PS values of the two version rules in
                            // GetMsgType. Frames filtered out have still gone through Parse, so an
                            // LM frame dropped here can still update the shared counter.
                            ExcelData exdata = ExcelData.Parse(adr);
                            exList.Add(exdata);
                        }
                    }
                    currentRow++;
                }
                reader.Close();
                reader.Dispose();
                return exList;
            }
            catch (Exception)
            {

                // Null, unlike the empty list of the early returns, means reading or parsing
                // threw, including an exception from Parse on a malformed frame.
                return null;
            }
        }

    }
}
