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
            if (trimString == null || trimString == "")
            {
                return str;
            }
            int flag = -2;
            while (flag != -1)
            {
                flag = str.IndexOf(trimString);
                if (flag == 0)
                {
                    str = str.Substring(trimString.Length);
                }
                else
                {
                    break;
                }

            }
            flag = -2;
            while (flag != -1)
            {
                flag = str.LastIndexOf(trimString);
                // The extra flag != -1 check keeps the match from being accepted when trimString
                // is longer than str.
                if (flag != -1 && flag == (str.Length - trimString.Length))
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
                // Encoding.Default is the system ANSI code page, not UTF-8.
                using StreamReader reader = new StreamReader(ascfile, System.Text.Encoding.Default);//默认编码格式
                FileInfo fi = new FileInfo(ascfile);
                double len = fi.Length;//文件字节大小转化
                int totalWordCnt = 0;
                int currentRowEncoding = 0;
                string currentLine = null;

                LM last_lm = new LM();//上一个LM报文

                while ((currentLine = reader.ReadLine()) != null)
                {
                    bool bProcessed = false;
                    // totalWordCnt counts characters before trimming and is not used in the
                    // result.
                    totalWordCnt += currentLine.Length;
                    currentLine = currentLine.Trim();//去掉报文中的“\n”字符串
                    var data = Regex.Split(currentLine, @"\s+"); //解析行内容，以" "分割

                    #region 检查首行格式，不符合则报错退出
                    // The first four lines must be the header "date", "base hex timestamps
                    // absolute", "internal events logged" and "// version", in that order. Any
                    // mismatch stops reading and returns only the rows collected so far, which is
                    // none.
                    if (currentRowEncoding == 0 && data.Length >= 3 && data[0] == "date")
                    {
                        bProcessed = true;
                    }
                    if (currentRowEncoding == 0 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRowEncoding == 1 && data.Length >= 4 && data[0] == "base" && data[1] == "hex" && data[2] == "timestamps" && data[3] == "absolute")
                    {
                        bProcessed = true;
                    }
                    if (currentRowEncoding == 1 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRowEncoding == 2 && data.Length >= 3 && data[0] == "internal" && data[1] == "events" && data[2] == "logged")
                    {
                        bProcessed = true;
                    }
                    if (currentRowEncoding == 2 && !bProcessed)
                    {
                        break;
                    }

                    if (currentRowEncoding == 3 && data.Length >= 3 && data[0] == "//" && data[1] == "version")
                    {
                        bProcessed = true;
                    }
                    if (currentRowEncoding == 3 && !bProcessed)
                    {
                        break;
                    }
                    #endregion

                    //行格式正确，检索到一个目标报文，进行报文解析包装后归类
                    if (currentRowEncoding > 3 && AscDataRow.IsMatch(currentLine))
                    {
                        AscDataRow adr = AscDataRow.Parse(currentLine);

                        //区分主从机的方式需更改，主机的PS应不为244，主机检索SlaveVersion时PS为0x56(86)，SPP_RSP,0x80为长报文格式请求
                        //如何通过长报文格式请求报文区分主从机——至关重要

                        if (adr.IIDinfo.PS == 86 || adr.IIDinfo.PS ==244)//只记录主机长消息请求报文及从机短反馈报文
                        {
                            ExcelData exdata = ExcelData.Parse(adr);
                            exList.Add(exdata);
                        }
                    }
                    currentRowEncoding++;
                }
                reader.Close();
                reader.Dispose();
                return exList;
            }
            catch (Exception)
            {

                // Any exception, including a parse failure on a single line, returns null rather
                // than a partial list, so callers must handle null separately from an empty list.
                return null;
            }
        }

    }
}
