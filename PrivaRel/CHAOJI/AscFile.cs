/*
 * Reads an ASC trace file line by line into ExcelData rows. The first four lines must match the
 * expected header in order. The first mismatch stops reading and returns what was collected, which
 * at that point is always an empty list. After the header, each line that AscDataRow.IsMatch
 * accepts is parsed, kept only for four PS values and converted with ExcelData.Parse, whose
 * long-message state depends on this file order. A missing file gives an empty list and any
 * exception gives null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PrivaRel.CHAOJI
{
    public class AscFile
    {
        /// <summary>
        /// Removes every repeated copy of trimString from the start, then from the end, e.g.
        /// Trim("--a--", "-") returns "a". A null or empty trimString returns str unchanged.
        /// </summary>
        string Trim(string str, string trimString)
        {
            if (trimString == null || trimString == "")
            {
                return str;
            }
            else
            {
                int st = -2;
                while (st != -1)
                {
                    st = str.IndexOf(trimString);
                    if (st == 0)
                    {
                        str = str.Substring(trimString.Length);
                    }
                    else
                    {
                        break;
                    }
                }
                int ed = -2;
                while (ed != -1)
                {
                    ed = str.LastIndexOf(trimString);
                    if (ed != -1 && ed == str.Length - trimString.Length)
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
        }

        public List<ExcelData> ParseFile(string ascfile)
        {
            List<ExcelData> rows = new List<ExcelData>();
            try
            {
                if (File.Exists(ascfile))
                {
                    using StreamReader sr = new StreamReader(ascfile, Encoding.Default);
                    int currentRow = 0;

                    string line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Reset for every line; a header row that leaves it false ends the loop.
                        bool chk = false;
                        line = line.Trim();

                        string[] arr = Regex.Split(line, @"\s+");
                        // Row 0 needs at least three tokens with "date" as the first.
                        if (currentRow == 0)
                        {
                            if (arr.Length >= 3)
                            {
                                if (arr[0] == "date")
                                {
                                    chk = true;
                                }
                            }
                            if (!chk)
                            {
                                break;
                            }
                        }

                        // Row 1 must begin with the four tokens "base hex timestamps absolute".
                        if (currentRow == 1)
                        {
                            if (arr.Length >= 4)
                            {
                                if (arr[0] == "base" && arr[1] == "hex" && arr[2] == "timestamps" && arr[3] == "absolute")
                                {
                                    chk = true;
                                }
                            }
                            if (!chk)
                            {
                                break;
                            }
                        }

                        // Row 2 must begin with "internal events logged".
                        if (currentRow == 2)
                        {
                            if (arr.Length >= 3)
                            {
                                if (arr[0] == "internal" && arr[1] == "events" && arr[2] == "logged")
                                {
                                    chk = true;
                                }
                            }
                            if (!chk)
                            {
                                break;
                            }
                        }

                        // Row 3 needs at least three tokens, starting with "//" and "version".
                        if (currentRow == 3)
                        {
                            if (arr.Length >= 3)
                            {
                                if (arr[0] == @"//" && arr[1] == "version")
                                {
                                    chk = true;
                                }
                            }
                            if (!chk)
                            {
                                break;
                            }
                        }

                        // Lines after the header that do not match the data-frame pattern are
                        // skipped, but they still advance currentRow.
                        if (currentRow > 3 && AscDataRow.IsMatch(line))
                        {
                            AscDataRow row = AscDataRow.Parse(line);
                            // Keeps only frames whose PS is 0x56, 0xF4, 0x5F or 0x25.
                            if (row.IDinfo.PS == 86 || row.IDinfo.PS == 244 || row.IDinfo.PS == 95 || row.IDinfo.PS == 37)
                            {
                                ExcelData erow = ExcelData.Parse(row);
                                rows.Add(erow);
                            }
                        }

                        currentRow++;
                    }
                    sr.Close();
                    sr.Dispose();

                    return rows;
                }
                else
                {
                    return rows;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
