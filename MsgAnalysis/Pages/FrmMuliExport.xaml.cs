/*
 * Converts a batch of *.asc log files into one .xlsx workbook each. The user adds files to lstAsc
 * and picks an export folder. Export then copies the list and runs a background task that tries
 * three header layouts in a fixed order for each file. It keeps the rows GB2015plusParse accepts
 * whose PS is one of four values and writes them, with a fill colour per row, to a workbook named
 * after the source file. Progress and the final list of failed files go back to the window through
 * its Dispatcher, and VersionMan.VersionType is passed to every parse call.
 */
using PrivaRel;
using PrivaRel.GB2015pInterface;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using NPOI.XSSF.UserModel;
using System.IO;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using MessageBox = System.Windows.MessageBox;

namespace MsgAnalysis.Pages
{
    /// <summary>
    /// FrmMuliExport.xaml 的交互逻辑
    /// </summary>
    public partial class FrmMuliExport : Window
    {
        public FrmMuliExport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the distinct folders of the added files; it only decides when the export folder
        /// box is refilled.
        /// </summary>
        List<string> lsSourceFloders = new List<string>();
        private void BtnAppend_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "*.asc|*.asc";
            ofd.Title = "请选择要导出的asc文件（可多选）";
            ofd.Multiselect = true;
            // ShowDialog returns a nullable bool, so only a confirmed selection (true) adds files.
            if(ofd.ShowDialog()==true)
            {
                foreach (var name in ofd.FileNames)
                {
                    // There is no duplicate check here: a file picked twice is listed and exported
                    // twice, and both exports write the same output file.
                    lstAsc.Items.Add(name);
                    var folder = System.IO.Path.GetDirectoryName(name);
                    // Only a folder not seen before moves the export folder box. Picking files
                    // from D:\a and then D:\b leaves it showing D:\b, and picking again from D:\a
                    // leaves it unchanged.
                    if(!this.lsSourceFloders.Contains(folder))
                    {
                        this.lsSourceFloders.Add(folder);
                        txtExportFolder.Text = folder;
                    }
                }
            }
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // The export folder box keeps its text after clearing.
            lstAsc.Items.Clear();
            lsSourceFloders.Clear();
        }
        /// <summary>
        /// 解析CANoe产生的*.asc文件
        /// </summary>
        /// <param name="ascfile"></param>
        /// <param name="lsRowDatas"></param>
        /// <returns></returns>
        public bool ParseCANoeAscFile(string ascfile, List<IExcelData> lsRowDatas)
        {
            // Stays true unless a header line fails its check or reading stops on an exception, so
            // a file shorter than the header still counts as valid.
            bool bp = true;
            // Expects four header lines ('date …', 'base hex timestamps absolute', 'internal
            // events logged', '// version …') and reads data rows only from the fifth line on. It
            // returns false for a missing file, a header mismatch or a read error, which makes
            // BtnExport try the next layout. Rows are only added after every header line has
            // passed, so a header mismatch leaves lsRowDatas as it was.
            if (!System.IO.File.Exists(ascfile))
            {
                return false;
            }

            try
            {
                using System.IO.StreamReader sr = new System.IO.StreamReader(ascfile, Encoding.Default);
                int index = 0;
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    bool valid = false;
                    line = line.Trim();
                    // Splitting runs of whitespace after Trim gives tokens with no empty entries.
                    // An empty line yields one empty token, which fails any header check.
                    var arrayItem = Regex.Split(line, @"\s+");
                    if (index == 0)//////第1行 date
                    {
                        // Only the first token must be 'date'; the rest of the line just has to
                        // supply two more tokens.
                        if (arrayItem.Length >= 3 && arrayItem[0] == "date")
                        {
                            valid = true;
                        }
                        if (index == 0 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }

                    if (index == 1)//////第2行 base hex timestamps absolute
                    {
                        if (arrayItem.Length >= 4 && arrayItem[0] == "base" && arrayItem[1] == "hex" && arrayItem[2] == "timestamps" && arrayItem[3] == "absolute")
                        {
                            valid = true;
                        }
                        if (index == 1 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }

                    if (index == 2)//////第3行 内部事件
                    {
                        // A 'no internal events logged' line fails here because its first token is
                        // 'no', which is how a second-version file is rejected by this layout.
                        if (arrayItem.Length >= 3 && arrayItem[0] == "internal" && arrayItem[1] == "events" && arrayItem[2] == "logged")
                        {
                            valid = true;
                        }
                        if (index == 2 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }
                    if (index == 3)//////第4行 版本
                    {
                        // Tokens after 'version' are not compared, so any version text passes as
                        // long as there is at least one.
                        if (arrayItem.Length >= 3 && arrayItem[0] == "//" && arrayItem[1] == "version")
                        {
                            valid = true;
                        }
                        if (index == 3 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }
                    // Lines the row matcher does not accept are skipped without affecting the
                    // result.
                    if (index > 3 && GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, line))
                    {
                        IAscDataRow dataRow = GB2015plusParse.AscDataRowParse(VersionMan.VersionType, line);
                        // Only these four PS values become spreadsheet rows; any other PS value is
                        // dropped without affecting the result.
                        if (dataRow.IIDinfo.PS == 0X56 || dataRow.IIDinfo.PS == 0XF4 || dataRow.IIDinfo.PS == 0X5F || dataRow.IIDinfo.PS == 0X25)
                        {
                            try
                            {
                                // A row that cannot be converted is dropped silently, and reading
                                // continues with the next line.
                                IExcelData excelData = GB2015plusParse.ExcelDataParse(VersionMan.VersionType, dataRow);
                                lsRowDatas.Add(excelData);
                            }
                            catch (Exception excetion)
                            {
                            }
                        }
                    }
                    index++;
                }
                sr.Close();
                sr.Dispose();
                return bp;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 解析通用工具产生的1.0版本*.asc文件
        /// </summary>
        /// <param name="ascfile"></param>
        /// <param name="lsRowDatas"></param>
        /// <returns></returns>
        public bool ParseTMaster1AscFile(string ascfile, List<IExcelData> lsRowDatas)
        {
            // Same scan as ParseCANoeAscFile, but with a single header line, 'base hex timestamps
            // absolute', and data rows from the second line on. A file that begins with 'date'
            // fails at its first line, before any row is read.
            bool bp = true;
            if (!System.IO.File.Exists(ascfile))
            {
                return false;
            }
            try
            {
                using System.IO.StreamReader sr = new StreamReader(ascfile, Encoding.Default);
                int index = 0;
                string line = null;

                while ((line = sr.ReadLine()) != null)
                {
                    bool valid = false;
                    line = line.Trim();
                    var arrayItem = Regex.Split(line, @"\s+");
                    if (index == 0)//////第1行 base hex timestamps absolute
                    {
                        if (arrayItem.Length >= 4 && arrayItem[0] == "base" && arrayItem[1] == "hex" && arrayItem[2] == "timestamps" && arrayItem[3] == "absolute")
                        {
                            valid = true;
                        }
                        if (index == 0 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }
                    // From the second line on, every line is offered to the row matcher, with the
                    // same PS filter as the other layouts.
                    if (index >= 1 && GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, line))
                    {
                        IAscDataRow dataRow = GB2015plusParse.AscDataRowParse(VersionMan.VersionType, line);
                        if (dataRow.IIDinfo.PS == 0X56 || dataRow.IIDinfo.PS == 0XF4 || dataRow.IIDinfo.PS == 0X5F || dataRow.IIDinfo.PS == 0X25)
                        {
                            try
                            {
                                IExcelData excelData = GB2015plusParse.ExcelDataParse(VersionMan.VersionType, dataRow);
                                lsRowDatas.Add(excelData);
                            }
                            catch (Exception excetion)
                            {
                            }
                        }
                    }
                    index++;
                }
                sr.Close();
                sr.Dispose();
                return bp;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 解析通用工具产生的2.0版本*.asc文件
        /// </summary>
        /// <param name="ascfile"></param>
        /// <param name="lsRowDatas"></param>
        /// <returns></returns>
        public bool ParseTMaster2AscFile(string ascfile, List<IExcelData> lsRowDatas)
        {
            // Same scan with three header lines, 'date …', 'base hex timestamps absolute' and 'no
            // internal events logged', then data rows from the fourth line on. It is the last
            // layout tried, so its result decides whether the file is reported as failed.
            bool bp = true;
            if (!System.IO.File.Exists(ascfile))
            {
                return false;
            }
            try
            {
                using System.IO.StreamReader sr = new System.IO.StreamReader(ascfile, Encoding.Default);
                int index = 0;
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    bool valid = false;
                    line = line.Trim();
                    var arrayItem = Regex.Split(line, @"\s+");
                    if (index == 0)//////第1行 date
                    {
                        if (arrayItem.Length >= 3 && arrayItem[0] == "date")
                        {
                            valid = true;
                        }
                        if (index == 0 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }

                    if (index == 1)//////第2行 base hex timestamps absolute
                    {
                        if (arrayItem.Length >= 4 && arrayItem[0] == "base" && arrayItem[1] == "hex" && arrayItem[2] == "timestamps" && arrayItem[3] == "absolute")
                        {
                            valid = true;
                        }
                        if (index == 1 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }

                    if (index == 2)//////第3行 内部事件
                    {
                        // Four tokens are required here. A file with 'no internal events logged'
                        // as its third line is rejected by the CANoe check at that line and by the
                        // first-version check at its first line, and is accepted only here.
                        if (arrayItem.Length >= 4 && arrayItem[0] == "no" && arrayItem[1] == "internal" && arrayItem[2] == "events"&& arrayItem[3] == "logged")
                        {
                            valid = true;
                        }
                        if (index == 2 && !valid)
                        {
                            bp = false;
                            break;
                        }
                    }
                    if (index >= 3 && GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, line))
                    {
                        IAscDataRow dataRow = GB2015plusParse.AscDataRowParse(VersionMan.VersionType, line);
                        if (dataRow.IIDinfo.PS == 0X56 || dataRow.IIDinfo.PS == 0XF4 || dataRow.IIDinfo.PS == 0X5F || dataRow.IIDinfo.PS == 0X25)
                        {
                            try
                            {
                                IExcelData excelData = GB2015plusParse.ExcelDataParse(VersionMan.VersionType, dataRow);
                                lsRowDatas.Add(excelData);
                            }
                            catch (Exception excetion)
                            {
                            }
                        }
                    }
                    index++;
                }
                sr.Close();
                sr.Dispose();
                return bp;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // The folder is read once on the UI thread, and the task uses this copy.
            string exportFolder = txtExportFolder.Text;
            // Checked only at the start; if the folder disappears later, each write fails and that
            // file is reported.
            if(!System.IO.Directory.Exists(exportFolder))
            {
                MessageBox.Show("导出目录不存在，请重新选择！");
                return;
            }
            // lstAsc is copied into plain strings because the task runs off the UI thread and must
            // not touch WPF controls.
            List<string> ls = new List<string>();
            foreach (var item in lstAsc.Items)
            {
                ls.Add(item.ToString());
            }

            // Filled only by the task and read inside the final Invoke, which runs after the loop,
            // so it is never used from two threads at once.
            List<string> lsFailFiles = new List<string>();
            Task task = new Task(() =>
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    var fileName = ls[i];
                    List<IExcelData> lsRowDatas = new List<IExcelData>();
                    // The output keeps the source file's base name: D:\log\run1.asc with export
                    // folder E:\out becomes E:\out\run1.xlsx. Same-named files from different
                    // folders therefore write to the same path, and the later one replaces the
                    // earlier.
                    var exportFile = System.IO.Path.Combine(exportFolder, System.IO.Path.GetFileNameWithoutExtension(fileName) + ".xlsx");

                    // Layouts are tried in the order CANoe, first version, second version. The
                    // first one that returns true wins, and lsRowDatas is shared by all three
                    // attempts.
                    bool bp = ParseCANoeAscFile(fileName, lsRowDatas);
                    if (!bp)
                    {
                        bp = ParseTMaster1AscFile(fileName, lsRowDatas);
                    }
                    if (!bp)
                    {
                        bp = ParseTMaster2AscFile(fileName, lsRowDatas);
                    }

                    //导出到excel
                    try
                    {
                        int j = 0;
                        // The workbook is written even when no layout matched, so a failed file
                        // may still leave an .xlsx holding only the header and whatever rows were
                        // collected.
                        XSSFWorkbook xlsx = new XSSFWorkbook();
                        ISheet dataSheet = xlsx.CreateSheet("sheet1");
                        IRow ihead = dataSheet.CreateRow(0);
                        ihead.CreateCell(0).SetCellValue("Time");
                        ihead.CreateCell(1).SetCellValue("Name");
                        ihead.CreateCell(2).SetCellValue("Chn");
                        ihead.CreateCell(3).SetCellValue("ID");
                        ihead.CreateCell(4).SetCellValue("Dir");
                        ihead.CreateCell(5).SetCellValue("DLC");
                        ihead.CreateCell(6).SetCellValue("Type");
                        ihead.CreateCell(7).SetCellValue("PS");
                        ihead.CreateCell(8).SetCellValue("SA");
                        ihead.CreateCell(9).SetCellValue("Data");
                        ihead.CreateCell(10).SetCellValue("Comment");
                        // Widths are in 1/256 of a character: 20*8*16 = 2560 gives 10 characters,
                        // 8*8*16 = 1024 gives 4, and the Comment column's 300*8*16 = 38400 gives
                        // 150.
                        dataSheet.SetColumnWidth(0, 20 * 8 * 16);
                        dataSheet.SetColumnWidth(1, 12 * 8 * 16);
                        dataSheet.SetColumnWidth(2, 8 * 8 * 16);
                        dataSheet.SetColumnWidth(3, 20 * 8 * 16);
                        dataSheet.SetColumnWidth(4, 8 * 8 * 16);
                        dataSheet.SetColumnWidth(5, 8 * 8 * 16);
                        dataSheet.SetColumnWidth(6, 28 * 8 * 16);
                        dataSheet.SetColumnWidth(7, 10 * 8 * 16);
                        dataSheet.SetColumnWidth(8, 10 * 8 * 16);
                        dataSheet.SetColumnWidth(9, 50 * 8 * 16);
                        dataSheet.SetColumnWidth(10, 300 * 8 * 16);


                        // Two fill styles are created once per workbook and shared by all rows:
                        // this one for rows whose SA is "F4", the next one for every other row.
                        var cellStyle = (XSSFCellStyle)xlsx.CreateCellStyle();
                        cellStyle.FillPattern = FillPattern.SolidForeground;
                        var xssfColor = new NPOI.XSSF.UserModel.XSSFColor();
                        byte[] rgb = new byte[] { 250, 200, 200 };
                        xssfColor.SetRgb(rgb);
                        cellStyle.SetFillForegroundColor(xssfColor);


                        var cellStyle1 = (XSSFCellStyle)xlsx.CreateCellStyle();
                        cellStyle1.FillPattern = FillPattern.SolidForeground;
                        var xssfColor1 = new NPOI.XSSF.UserModel.XSSFColor();
                        byte[] rgb1 = new byte[] { 210, 240, 240 };
                        xssfColor1.SetRgb(rgb1);
                        cellStyle1.SetFillForegroundColor(xssfColor1);
                        foreach (var rowdata in lsRowDatas)
                        {
                            // Row 0 holds the header, so the j-th data row goes to sheet row j +
                            // 1.
                            IRow iRow = dataSheet.CreateRow(j + 1);
                            iRow.CreateCell(0).SetCellValue(rowdata.Time);
                            iRow.CreateCell(1).SetCellValue(rowdata.Name);
                            iRow.CreateCell(2).SetCellValue(rowdata.Chn);
                            iRow.CreateCell(3).SetCellValue(rowdata.ID);
                            iRow.CreateCell(4).SetCellValue(rowdata.Dir);
                            iRow.CreateCell(5).SetCellValue(rowdata.DLC);
                            iRow.CreateCell(6).SetCellValue(rowdata.Type);
                            iRow.CreateCell(7).SetCellValue(rowdata.PS);
                            iRow.CreateCell(8).SetCellValue(rowdata.SA);
                            iRow.CreateCell(9).SetCellValue(rowdata.Data);
                            iRow.CreateCell(10).SetCellValue(rowdata.Comment);

                            // This is an exact, case-sensitive string match, so an SA of "f4" gets
                            // the second style.
                            if (rowdata.SA == "F4")
                            {
                                // Cells lists the eleven cells just created, indexed 0 to 10 like
                                // the columns, and each one gets the same fill.
                                iRow.Cells[0].CellStyle = cellStyle;
                                iRow.Cells[1].CellStyle = cellStyle;
                                iRow.Cells[2].CellStyle = cellStyle;
                                iRow.Cells[3].CellStyle = cellStyle;
                                iRow.Cells[4].CellStyle = cellStyle;
                                iRow.Cells[5].CellStyle = cellStyle;
                                iRow.Cells[6].CellStyle = cellStyle;
                                iRow.Cells[7].CellStyle = cellStyle;
                                iRow.Cells[8].CellStyle = cellStyle;
                                iRow.Cells[9].CellStyle = cellStyle;
                                iRow.Cells[10].CellStyle = cellStyle;
                            }
                            else
                            {
                                iRow.Cells[0].CellStyle = cellStyle1;
                                iRow.Cells[1].CellStyle = cellStyle1;
                                iRow.Cells[2].CellStyle = cellStyle1;
                                iRow.Cells[3].CellStyle = cellStyle1;
                                iRow.Cells[4].CellStyle = cellStyle1;
                                iRow.Cells[5].CellStyle = cellStyle1;
                                iRow.Cells[6].CellStyle = cellStyle1;
                                iRow.Cells[7].CellStyle = cellStyle1;
                                iRow.Cells[8].CellStyle = cellStyle1;
                                iRow.Cells[9].CellStyle = cellStyle1;
                                iRow.Cells[10].CellStyle = cellStyle1;
                            }
                            
                            j++;
                        }

                        using FileStream fs = System.IO.File.Create(exportFile);
                        xlsx.Write(fs);
                        fs.Close();
                        fs.Dispose();
                        xlsx.Clear();
                    }
                    catch (Exception exception)
                    {
                        // A write failure overrides a successful parse, so the file is reported
                        // even though its rows were read.
                        bp = false;
                    }
                    // A file that no layout read to its end, or that could not be written, is
                    // reported at the end.
                    if (!bp)
                    {
                        lsFailFiles.Add(fileName);
                    }
                    // Invoke blocks until the label is updated, so it shows the current i: with
                    // three files it reads 1/3, 2/3, then 3/3.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        lblExportProcess.Content = $"导出进度：{i + 1}/{ls.Count}";
                    }));
                    System.Threading.Thread.Sleep(10);
                }
                // Reported after every file is attempted; failed files are named.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    MessageBox.Show(lsFailFiles.Count == 0 ? "导出成功！" : "导出失败：\r\n" + string.Join("\r\n", lsFailFiles));
                }));
            });
            // Starting the task returns control to the UI at once, so the window stays usable
            // while files are converted.
            task.Start();
        }

        private void BtnSelFloder_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            // The chosen path replaces the box only on OK; cancelling keeps the folder set by the
            // last file pick.
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtExportFolder.Text = fbd.SelectedPath;
            }
        }
    }
}
