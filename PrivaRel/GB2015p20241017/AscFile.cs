/*
 * Reads a text CAN log and turns the frames that pass its checks into ExcelData rows. ParseFile
 * first checks that the four header lines start with "date", "base hex timestamps absolute",
 * "internal events logged" and "// version", in that order. It stops reading at the first header
 * line that does not fit. Each later line that AscDataRow.IsMatch accepts is parsed, and kept only
 * when its PS field is 0x56 or 0xF4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PrivaRel.GB2015p20241017
{
    public class AscFile
    {
        /// <summary>
        /// Removes repeated copies of trimString from both ends, not single characters; for example
        /// "--a--" with "-" becomes "a". An empty or null trimString leaves str unchanged.
        /// </summary>
        private string Trim(string str, string trimString)
        {
            if (trimString == null || trimString == "")
            {
                return str;
            }
            int position = -2;
            while (position != -1)
            {
                position = str.IndexOf(trimString);
                if (position != 0)
                {
                    break;
                }
                // One copy is cut per pass until str no longer starts with trimString; an emptied
                // str ends the loop because IndexOf then returns -1.
                str = str.Substring(trimString.Length);
            }
            int position2 = -2;
            while (position2 != -1)
            {
                position2 = str.LastIndexOf(trimString);
                if (position2 == -1 || position2 != str.Length - trimString.Length)
                {
                    break;
                }
                str = str.Substring(0, str.Length - trimString.Length);
            }
            return str;
        }
        /// <summary>
        /// Returns an empty list when the file does not exist or a header line fails, and null when
        /// any exception is raised while reading or parsing.
        /// </summary>
        public List<ExcelData> ParseFile(string ascfile)
        {
            List<ExcelData> dataList = new List<ExcelData>();
            string line = null;
            try
            {
                if (!File.Exists(ascfile))
                {
                    return dataList;
                }
                using StreamReader sr = new StreamReader(ascfile, Encoding.Default);

                // Counts every line read, blank ones too, so the header checks depend on exact
                // line positions.
                int currentRow = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    bool flagResult = false;
                    //08783.914764 1  21A               Tx d 8 11 D2 10 00 00 00 00 00  Length = 2027365 BitCount = 74 ID = 538
                    line = line.Trim();
                    string[] sArray = Regex.Split(line, @"\s+");
                    if (currentRow == 0 && sArray.Length >= 3 && sArray[0] == "date")
                    {
                        flagResult = true;
                    }
                    // A failed header line ends the loop before any data row is read, so the list
                    // that is returned is empty.
                    if (currentRow == 0 && !flagResult)
                    {
                        break;
                    }
                    if (currentRow == 1 && sArray.Length >= 4 && sArray[0] == "base" && sArray[1] == "hex" && sArray[2] == "timestamps" && sArray[3] == "absolute")
                    {
                        flagResult = true;
                    }
                    if (currentRow == 1 && !flagResult)
                    {
                        break;
                    }
                    if (currentRow == 2 && sArray.Length >= 3 && sArray[0] == "internal" && sArray[1] == "events" && sArray[2] == "logged")
                    {
                        flagResult = true;
                    }
                    if (currentRow == 2 && !flagResult)
                    {
                        break;
                    }
                    if (currentRow == 3 && sArray.Length >= 3 && sArray[0] == "//" && sArray[1] == "version")
                    {
                        flagResult = true;
                    }
                    if (currentRow == 3 && !flagResult)
                    {
                        break;
                    }
                    // Lines after the header that IsMatch rejects are skipped without stopping the
                    // read.
                    if (currentRow > 3 && AscDataRow.IsMatch(line))
                    {
                        AscDataRow ascCanItem = AscDataRow.Parse(line);
 
                        //08991.474816 1  18FF8634x          Rx   d 8 14 41 41 41 41 41 41 41 41  Length = 238103 BitCount = 129 ID = 427160115 x
                        if (ascCanItem.IIDinfo.PS == 0x56 || ascCanItem.IIDinfo.PS == 0xF4)
                        {
                            ExcelData excelData = ExcelData.Parse(ascCanItem);
                            dataList.Add(excelData);
                        }

                    }
                    currentRow++;
                }

                sr.Close();
                sr.Dispose();
                return dataList;
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
