/*
 * Collects protocol rows from two sources and shows them in one DataGrid. The first source is live
 * text sent to this window as WM_SETTEXT messages. The second is .asc log files loaded through
 * LoadFile, which tries three header layouts in turn. The WndProc hook only queues live strings,
 * and tmrReadData drains them every 200 ms into AddMsgData. Every accepted row lands in
 * AllMsgList, and Serach copies it into FindMsgList and prunes it by the search text and the four
 * ls*Filter lists, switching CurrentDataTypeSel and the grid's ItemsSource between the two
 * collections. Rows can be time-compared, copied or exported, and every parse call reads its
 * layout from the shared VersionMan.VersionType.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Windows;
using PrivaRel.GB2015pInterface;
using MsgAnalysis.Models;
using System.Linq;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Windows.Interop;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;

namespace MsgAnalysis.Pages
{
    public partial class ShellView : Window
    {
        /// <summary>
        /// Applied as the title by ShellView_Loaded and compared with App.Title2015pOfflineParse
        /// there to decide whether the window opens straight in file mode, so it must be set before
        /// the window loads.
        /// </summary>
        public static string MainWindowTitle = "";
        /// <summary>
        /// Chooses what CurrentMsgList returns: All is the full AllMsgList, Find is the pruned
        /// FindMsgList built by Serach.
        /// </summary>
        public enum CurrentDataType
        {
            All,
            Find
        }
        /// <summary>
        /// InitializeComponent builds the XAML controls; the message hook waits for
        /// OnSourceInitialized and the timers and menu events for ShellView_Loaded.
        /// </summary>
        public ShellView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Auto-scroll flag copied from chAutoEnd and read by TmrScoll_Tick; clicking or scrolling
        /// the grid unticks the checkbox.
        /// </summary>
        private bool isAutoEnd = false;
        /// <summary>
        /// Set only by Serach; it starts as All, so before any search CurrentMsgList is AllMsgList.
        /// </summary>
        private CurrentDataType CurrentDataTypeSel;
        /// <summary>
        /// Every accepted row, live or from a file, is appended here, and each new row's DeltaTime
        /// is measured against the last row already in this collection.
        /// </summary>
        private ObservableCollection<MsgInfo> AllMsgList { get; set; } = new ObservableCollection<MsgInfo>();
        /// <summary>
        /// Rebuilt from AllMsgList by each filtering Serach call; rows added to AllMsgList
        /// afterwards do not show up here until Serach runs again.
        /// </summary>
        private ObservableCollection<MsgInfo> FindMsgList { get; set; } = new ObservableCollection<MsgInfo>();

        /// <summary>
        /// Checked values per category, maintained by CboxFilter_Checked; an empty list means that
        /// category does not filter. In Serach, values within one list are OR-ed and the lists are
        /// AND-ed.
        /// </summary>
        List<string> lsKindFilter = new List<string>();
        List<string> lsNameFilter = new List<string>();
        List<string> lsIDFilter = new List<string>();
        List<string> lsDirFilter = new List<string>();

        /// <summary>
        /// Path of the last loaded .asc file; it becomes the default export file name and is
        /// reloaded by the color dialog.
        /// </summary>
        public string AscFilePath { get; set; }
        /// <summary>
        /// 当前消息集
        /// </summary>
        public ObservableCollection<MsgInfo> CurrentMsgList
        {
            get
            {
                // Expand, Clear and Export act on this collection, so in Find mode they touch only
                // the filtered rows; Clear then leaves AllMsgList intact.
                if (this.CurrentDataTypeSel == CurrentDataType.All)
                {
                    return this.AllMsgList;
                }
                else if (this.CurrentDataTypeSel == CurrentDataType.Find)
                {
                    return this.FindMsgList;
                }
                else
                {
                    return this.AllMsgList;
                }
            }
        }

        /// <summary>
        /// 当前显示的DataGrid控件
        /// </summary>
        public System.Windows.Controls.DataGrid CurrentMsgGrid
        {
            get
            {
                // Every branch returns grdAllMsgList, so Copy reads the selection from the single
                // grid whatever CurrentDataTypeSel is.
                if (this.CurrentDataTypeSel == CurrentDataType.All)
                {
                    return this.grdAllMsgList;
                }
                else if (this.CurrentDataTypeSel == CurrentDataType.Find)
                {
                    return this.grdAllMsgList;
                }
                else
                {
                    return this.grdAllMsgList;
                }
            }
        }


        /// <summary>
        /// 查找消息集
        /// </summary>
        private void Serach()
        {
            // With no search text and no checked values there is nothing to prune, so the grid is
            // pointed back at the full list.
            if (string.IsNullOrWhiteSpace(this.txtSerach.Text) && lsKindFilter.Count == 0 &&
                this.lsNameFilter.Count == 0 && this.lsIDFilter.Count == 0 && this.lsDirFilter.Count == 0)
            {
                this.CurrentDataTypeSel = CurrentDataType.All;
                // Setting ItemsSource to null first forces the grid to rebind even when the same
                // collection is assigned again.
                this.grdAllMsgList.ItemsSource = null;
                this.grdAllMsgList.ItemsSource = this.AllMsgList;
            }
            else
            {
                this.CurrentDataTypeSel = CurrentDataType.Find;
                // FindMsgList starts as a copy of every row and each active criterion below
                // removes what it rejects, so the criteria combine with AND.
                this.FindMsgList.Clear();
                foreach (var i in this.AllMsgList)
                    this.FindMsgList.Add(i);

                if (!string.IsNullOrWhiteSpace(this.txtSerach.Text))
                {
                    // ToArray takes a snapshot because removing items from an ObservableCollection
                    // while enumerating it would throw.
                    foreach (var i in this.FindMsgList.ToArray())
                    {
                        // Case-insensitive substring test against MsgInfo.ToString(), the same
                        // text Copy puts on the clipboard; a search for "abc" keeps a row whose
                        // text contains "ABC".
                        if (!i.ToString().ToLower().Contains(this.txtSerach.Text.ToLower()))
                            this.FindMsgList.Remove(i);
                    }
                }
                // A row survives a category when its value equals any checked entry, compared
                // exactly with List.Contains; with Kind {A, B} and Dir {X} checked, a row needs
                // Kind A or B and also Dir X.
                if (lsKindFilter.Count >= 1)
                {
                    foreach (var i in this.FindMsgList.ToArray())
                    {
                        if (!lsKindFilter.Contains(i.Kind))
                        {
                            this.FindMsgList.Remove(i);
                        }
                    }
                }
                if (lsNameFilter.Count >= 1)
                {
                    foreach (var i in this.FindMsgList.ToArray())
                    {
                        if (!lsNameFilter.Contains(i.Name))
                        {
                            this.FindMsgList.Remove(i);
                        }
                    }
                }
                if (lsIDFilter.Count >= 1)
                {
                    foreach (var i in this.FindMsgList.ToArray())
                    {
                        if (!lsIDFilter.Contains(i.ID))
                        {
                            this.FindMsgList.Remove(i);
                        }
                    }
                }
                if (lsDirFilter.Count >= 1)
                {
                    foreach (var i in this.FindMsgList.ToArray())
                    {
                        if (!lsDirFilter.Contains(i.Dir))
                        {
                            this.FindMsgList.Remove(i);
                        }
                    }
                }
                this.grdAllMsgList.ItemsSource = null;
                this.grdAllMsgList.ItemsSource = this.FindMsgList;
            }
        }

        /// <summary>
        /// Rebuilds all four filter menus from the distinct Kind, Name, ID and Dir values now in
        /// AllMsgList, one unchecked CheckBox per value in order of first appearance, skipping
        /// blank values. It resets the header colors but not the ls*Filter lists, so callers clear
        /// those lists first, as LoadFile does.
        /// </summary>
        private void InitMenu()
        {
            this.mnuKind.Items.Clear(); this.mnuKind.Foreground = Brushes.Black;
            var kinds = this.AllMsgList.GroupBy(g => g.Kind).Select(x => x.Key).ToArray();
            foreach (var item in kinds)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                System.Windows.Controls.CheckBox cbox = new System.Windows.Controls.CheckBox();
                // Tag names the category CboxFilter_Checked switches on and Content is the value
                // it stores; AppendMenu builds its boxes the same way so its duplicate check
                // compares like with like.
                cbox.Tag = "Kind";
                cbox.Height = 26;
                cbox.MinWidth = 160;
                cbox.Content = item;
                cbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                cbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                // One handler serves both Checked and Unchecked; it tells them apart by reading
                // IsChecked.
                cbox.Checked += new RoutedEventHandler(this.CboxFilter_Checked);
                cbox.Unchecked += new RoutedEventHandler(this.CboxFilter_Checked);
                this.mnuKind.Items.Add(cbox);
            }
            this.mnuName.Items.Clear(); this.mnuName.Foreground = Brushes.Black;
            var names = this.AllMsgList.GroupBy(g => g.Name).Select(x => x.Key).ToArray();
            foreach (var item in names)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                System.Windows.Controls.CheckBox cbox = new System.Windows.Controls.CheckBox();
                cbox.Tag = "Name";
                cbox.Height = 26;
                cbox.MinWidth = 160;
                cbox.Content = item;
                cbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                cbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                cbox.Checked += new RoutedEventHandler(this.CboxFilter_Checked);
                cbox.Unchecked += new RoutedEventHandler(this.CboxFilter_Checked);
                this.mnuName.Items.Add(cbox);
            }
            this.mnuID.Items.Clear(); this.mnuID.Foreground = Brushes.Black;
            var ids = this.AllMsgList.GroupBy(g => g.ID).Select(x => x.Key).ToArray();
            foreach (var item in ids)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                System.Windows.Controls.CheckBox cbox = new System.Windows.Controls.CheckBox();
                cbox.Tag = "ID";
                cbox.Height = 26;
                cbox.MinWidth = 160;
                cbox.Content = item;
                cbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                cbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                cbox.Checked += new RoutedEventHandler(this.CboxFilter_Checked);
                cbox.Unchecked += new RoutedEventHandler(this.CboxFilter_Checked);
                this.mnuID.Items.Add(cbox);
            }
            this.mnuDir.Items.Clear(); this.mnuDir.Foreground = Brushes.Black;
            var dirs = this.AllMsgList.GroupBy(g => g.Dir).Select(x => x.Key).ToArray();
            foreach (var item in dirs)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                System.Windows.Controls.CheckBox cbox = new System.Windows.Controls.CheckBox();
                cbox.Tag = "Dir";
                cbox.Height = 26;
                cbox.MinWidth = 160;
                cbox.Content = item;
                cbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                cbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                cbox.Checked += new RoutedEventHandler(this.CboxFilter_Checked);
                cbox.Unchecked += new RoutedEventHandler(this.CboxFilter_Checked);
                this.mnuDir.Items.Add(cbox);
            }
        }

        /// <summary>
        /// Filters are applied only when a submenu closes, so ticking several boxes costs one
        /// Serach; errors go to tbSelItemsInfo instead of escaping the event.
        /// </summary>
        private void Mnu_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                Serach();
            }
            catch(Exception ex)
            {
                this.tbSelItemsInfo.Text = "serach error:" + ex.Message;
            }
        }

        /// <summary>
        /// Keeps the ls*Filter lists in step with the checkboxes: a ticked box adds its Content to
        /// the list named by its Tag, once only, and an unticked box removes it. The category
        /// header turns red while its list is non-empty. No search runs here; Mnu_SubmenuClosed
        /// does that. Any exception is swallowed.
        /// </summary>
        private void CboxFilter_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                var cbox = sender as CheckBox;
                string strValue = cbox.Content.ToString();
                string strTag = cbox.Tag.ToString();
                switch (strTag)
                {
                    case "Kind":
                        {
                            if (cbox.IsChecked == true)
                            {
                                // An already present value is left alone, so each value is held
                                // once and a single Remove clears it.
                                if (lsKindFilter.Contains(strValue)) { }
                                else
                                {
                                    lsKindFilter.Add(strValue);
                                }
                            }
                            else
                            {
                                // Remove on a value that is not in the list changes nothing.
                                lsKindFilter.Remove(strValue);
                            }
                            if (lsKindFilter.Count >= 1)
                            {
                                this.mnuKind.Foreground = Brushes.Red;
                            }
                            else
                            {
                                this.mnuKind.Foreground = Brushes.Black;
                            }
                            break;
                        }
                    case "Name":
                        {
                            if (cbox.IsChecked == true)
                            {
                                if (lsNameFilter.Contains(strValue)) { }
                                else
                                {
                                    lsNameFilter.Add(strValue);
                                }
                            }
                            else
                            {
                                lsNameFilter.Remove(strValue);
                            }
                            if (lsNameFilter.Count >= 1)
                            {
                                this.mnuName.Foreground = Brushes.Red;
                            }
                            else
                            {
                                this.mnuName.Foreground = Brushes.Black;
                            }
                            break;
                        }
                    case "ID":
                        {
                            if (cbox.IsChecked == true)
                            {
                                if (lsIDFilter.Contains(strValue)) { }
                                else
                                {
                                    lsIDFilter.Add(strValue);
                                }
                            }
                            else
                            {
                                lsIDFilter.Remove(strValue);
                            }
                            if (lsIDFilter.Count >= 1)
                            {
                                this.mnuID.Foreground = Brushes.Red;
                            }
                            else
                            {
                                this.mnuID.Foreground = Brushes.Black;
                            }
                            break;
                        }
                    case "Dir":
                        {
                            if (cbox.IsChecked == true)
                            {
                                if (lsDirFilter.Contains(strValue)) { }
                                else
                                {
                                    lsDirFilter.Add(strValue);
                                }
                            }
                            else
                            {
                                lsDirFilter.Remove(strValue);
                            }
                            if (lsDirFilter.Count >= 1)
                            {
                                this.mnuDir.Foreground = Brushes.Red;
                            }
                            else
                            {
                                this.mnuDir.Foreground = Brushes.Black;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The value the next Expand command gives every row; it flips after each use, so the first
        /// click expands all rows and the second collapses them.
        /// </summary>
        private bool isExpand = true;
        private void ShellView_Loaded(object sender, RoutedEventArgs e)
        {
            // While isSetTitle is true the WndProc hook steps aside, so the WM_SETTEXT caused by
            // changing Title is applied as the title instead of being queued as message data.
            this.isSetTitle = true;
            this.Title = MainWindowTitle;
            this.lblTitle.Content = Title;
            this.isSetTitle = false;

            // Starts in live mode: only the real-time panel is visible, which is also the
            // condition TmrReadData_Tick checks before accepting rows.
            this.spnlSelItemsInfo.Visibility = System.Windows.Visibility.Hidden;
            this.spnlTimeSub.Visibility = System.Windows.Visibility.Hidden;
            this.spnlFileMsg.Visibility = System.Windows.Visibility.Hidden;
            this.spnlRealTimeMsg.Visibility = System.Windows.Visibility.Visible;
            this.grdAllMsgList.ItemsSource = this.AllMsgList;
            // Both are WinForms timers, so their Tick handlers run on the UI thread and may update
            // the grid and the collections directly.
            this.tmrReadData.Interval = 200;
            this.tmrReadData.Tick += TmrReadData_Tick;
            this.tmrReadData.Start();

            this.tmrScoll.Interval = 90;
            this.tmrScoll.Tick += TmrScoll_Tick;
            this.tmrScoll.Start();

            this.mnuKind.SubmenuClosed += this.Mnu_SubmenuClosed;
            this.mnuName.SubmenuClosed += this.Mnu_SubmenuClosed;
            this.mnuID.SubmenuClosed += this.Mnu_SubmenuClosed;
            this.mnuDir.SubmenuClosed += this.Mnu_SubmenuClosed;

            // In the offline title variant the auto-scroll option is hidden and
            // btnRealChangeToFile is pushed through Button_Click, which acts on that button's
            // CommandParameter and never reads the null event args.
            if(MainWindowTitle==App.Title2015pOfflineParse)
            {
                this.spnlAutoEnd.Visibility = System.Windows.Visibility.Hidden;
                Button_Click(this.btnRealChangeToFile, null);
            }
        }

        /// <summary>
        /// Every 90 ms, while auto-scroll is on and the grid holds more than 30 rows, brings the
        /// last row into view; with 30 rows or fewer nothing scrolls.
        /// </summary>
        private void TmrScoll_Tick(object sender, EventArgs e)
        {
            if (isAutoEnd && grdAllMsgList.Items.Count > 30)
            {
                this.grdAllMsgList.ScrollIntoView(grdAllMsgList.Items[grdAllMsgList.Items.Count - 1]);
            }
        }

        /// <summary>
        /// tmrReadData drains the queue every 200 ms and tmrScoll drives auto-scroll every 90 ms;
        /// both start in ShellView_Loaded and stop in OnClosing.
        /// </summary>
        System.Windows.Forms.Timer tmrReadData = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer tmrScoll = new System.Windows.Forms.Timer();
        /// <summary>
        /// Raw strings taken from WM_SETTEXT by WndProc and waiting for TmrReadData_Tick; each
        /// access is made under lock(queue).
        /// </summary>
        Queue<string> queue = new Queue<string>();

        /// <summary>
        /// Copies and empties the queue under the lock, then parses outside it, so WndProc waits
        /// only for the copy. One string may carry several rows separated by commas: ",r1,,r2,"
        /// trims to "r1,,r2" and splits into "r1", "" and "r2", and the blank piece is skipped.
        /// Rows drained while the real-time panel is hidden are discarded, not kept for later.
        /// </summary>
        private void TmrReadData_Tick(object sender, EventArgs e)
        {

            string[] strArr = new string[0];
            List<string> lsRow = new List<string>();
            //取出数据
            lock (queue)
            {
                strArr = queue.ToArray();
                queue.Clear();
            }
            foreach (string str in strArr)
            {
                lsRow.AddRange(str.Trim(',').Split(new char[] { ',' }));
            }
            foreach (string str in lsRow)
            {
                if (!string.IsNullOrWhiteSpace(str)&& this.spnlRealTimeMsg.Visibility==Visibility.Visible)
                {
                    this.AddMsgData(str);
                }
            }
        }
        /// <summary>
        /// Parses one row in the layout chosen by VersionMan.VersionType and keeps it only when it
        /// matches the row pattern and its PS is in the listed set. Unlike the three file parsers,
        /// this set also accepts 255. Exceptions from the parse calls are not caught here and reach
        /// the caller.
        /// </summary>
        public void AddMsgData(string content)
        {
            if (PrivaRel.GB2015pInterface.GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, content))
            {
                IAscDataRow rowinfo = PrivaRel.GB2015pInterface.GB2015plusParse.AscDataRowParse(VersionMan.VersionType, content);
                if (rowinfo.IIDinfo.PS == 86 || rowinfo.IIDinfo.PS == 244 ||
                        rowinfo.IIDinfo.PS == 95 || rowinfo.IIDinfo.PS == 37 || rowinfo.IIDinfo.PS == 255)//PS:56H,f4H, 5fH, 25H,ffH
                {
                    MsgInfo info = new MsgInfo(PrivaRel.GB2015pInterface.GB2015plusParse.ExcelDataParse(VersionMan.VersionType, rowinfo));

                    // DeltaTime is the gap to the row stored just before: a last DoubleTime of
                    // 10.250 and a new one of 10.300 give 0.050. The very first row keeps its
                    // default value.
                    if (this.AllMsgList.Count >= 1)
                    {
                        info.DeltaTime = info.DoubleTime - this.AllMsgList.Last().DoubleTime;
                    }
                    // Only AllMsgList grows, so while a search is active the grid shows
                    // FindMsgList and the new row stays hidden until Serach runs again.
                    this.AllMsgList.Add(info);
                    // Each new value appears at once as an unchecked menu entry, so live data
                    // extends the filter menus without a full InitMenu.
                    AppendMenu(this.mnuKind, info.Kind, "Kind");
                    AppendMenu(this.mnuName, info.Name, "Name");
                    AppendMenu(this.mnuID, info.ID, "ID");
                    AppendMenu(this.mnuDir, info.Dir, "Dir");
                }
            }
        }
        /// <summary>
        /// 为菜单追加一个项
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        private void AppendMenu(MenuItem menuItem, string text, string tag)
        {
            // Adds one unchecked filter CheckBox to menuItem unless text is blank or equals the
            // Content of an existing item. The foreach casts every item to CheckBox, so these
            // menus must hold only CheckBoxes, as InitMenu and this method build them. The
            // duplicate scan is linear in the menu size on every call.
            List<string> subMenuContents = new List<string>();
            foreach (System.Windows.Controls.CheckBox item in menuItem.Items)
            {
                subMenuContents.Add(item.Content.ToString());
            }
            if (!subMenuContents.Contains(text) &&
                !string.IsNullOrWhiteSpace(text)
                )
            {
                System.Windows.Controls.CheckBox cbox = new System.Windows.Controls.CheckBox();
                cbox.Tag = tag;
                cbox.Height = 26;
                cbox.MinWidth = 160;
                cbox.Content = text;
                cbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                cbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                cbox.Checked += new RoutedEventHandler(this.CboxFilter_Checked);
                cbox.Unchecked += new RoutedEventHandler(this.CboxFilter_Checked);
                menuItem.Items.Add(cbox);
            }
        }

        /// <summary>
        /// The HwndSource exists only once the native window has been created, so the message hook
        /// is attached here and not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource hWndSource = PresentationSource.FromVisual(this) as HwndSource;
            if (hWndSource != null)
            {
                hWndSource.AddHook(WndProc);
            }
        }

        /// <summary>
        /// Windows message id for setting a window's text; its lParam points to the new text.
        /// </summary>
        const int WM_SETTEXT = 0x000C;
        private bool isSetTitle = false;
        /// <summary>
        /// Turns WM_SETTEXT into a data channel: the text is read from lParam as a UTF-16 string
        /// and queued, and handled is set true so the title stays as it is. Blank text is dropped.
        /// While isSetTitle is set the hook steps aside so the window can change its own title.
        /// Other messages pass through untouched.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (isSetTitle) return hwnd;
            if (msg == WM_SETTEXT)
            {
                handled = true;
                string data = Marshal.PtrToStringUni(lParam);
                if (!string.IsNullOrWhiteSpace(data))
                {
                    lock (queue)
                    {
                        queue.Enqueue(data);
                    }
                }
            }
            return hwnd;
        }

        /// <summary>
        /// Stops both timers and then ends the whole process with exit code 0 through
        /// Environment.Exit, so closing this window ends the application whatever else is open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            tmrReadData.Stop();
            tmrScoll.Stop();
            base.OnClosing(e);
            Application.Current.Shutdown();
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Maps combo index 0 to 3 onto the shared VersionMan.VersionType used by every parse call;
        /// any other index leaves it unchanged. Rows already loaded are not parsed again.
        /// </summary>
        private void CbxVersion_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.cbxVersion.SelectedIndex == 0)
            {
                VersionMan.VersionType = VersionType.GB2015p20221219;
            }
            else if (this.cbxVersion.SelectedIndex == 1)
            {
                VersionMan.VersionType = VersionType.GB2015p20230602;
            }
            else if (this.cbxVersion.SelectedIndex == 2)
            {
                VersionMan.VersionType = VersionType.GB2015p20231101;
            }
            else if (this.cbxVersion.SelectedIndex == 3)
            {
                VersionMan.VersionType = VersionType.GB2015p20241017;
            }
        }

        /// <summary>
        /// Copies the checkbox state into isAutoEnd for TmrScoll_Tick to read.
        /// </summary>
        private void ChAutoEnd_Checked(object sender, RoutedEventArgs e)
        {
            isAutoEnd = chAutoEnd.IsChecked.Value;
        }

        private void grdAllMsgList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Any click in the grid turns auto-scroll off so the chosen rows stay in view. It then
        /// hides both info panels and shows the one that fits the selection size; a single selected
        /// row shows neither.
        /// </summary>
        private void grdAllMsgList_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.chAutoEnd.IsChecked = false;
            try
            {
                this.spnlTimeSub.Visibility = System.Windows.Visibility.Hidden;
                this.spnlSelItemsInfo.Visibility = System.Windows.Visibility.Hidden;
                // Two rows give the time difference second minus first in SelectedItems order, so
                // it can be negative; rows at 12.500 and 12.750 give 0.250 s and 250.000 ms.
                if (this.grdAllMsgList.SelectedItems.Count == 2)
                {
                    this.spnlTimeSub.Visibility = System.Windows.Visibility.Visible;
                    MsgInfo m1 = this.grdAllMsgList.SelectedItems[0] as MsgInfo;
                    MsgInfo m2 = this.grdAllMsgList.SelectedItems[1] as MsgInfo;
                    this.tbSelTime1.Text = m1.Time;
                    this.tbSelTime2.Text = m2.Time;
                    double val = m2.DoubleTime - m1.DoubleTime;
                    this.tbSelTimeSubS.Text = val.ToString("F3");
                    this.tbSelTimeSubMs.Text = (val * 1000).ToString("F3");
                }
                else if (this.grdAllMsgList.SelectedItems.Count >= 3)
                {
                    // Three or more rows are grouped by Name. Each group reports the average,
                    // largest and smallest gap between its consecutive frames, or "(仅一帧)" when it
                    // has one frame.
                    this.spnlSelItemsInfo.Visibility = System.Windows.Visibility.Visible;
                    List<MsgInfo> selected = new List<MsgInfo>();
                    foreach (object item in this.grdAllMsgList.SelectedItems)
                    {
                        var info = item as MsgInfo;
                        if (info != null) selected.Add(info);
                    }
                    // Sorting first makes every gap inside a group non-negative and lets GroupBy
                    // keep the groups in order of their first frame.
                    selected.Sort((x, y) =>
                    {
                        return x.DoubleTime.CompareTo(y.DoubleTime);
                    });

                    var groups = selected.GroupBy(x => x.Name).ToDictionary(p => p.Key, p => p.ToArray());
                    StringBuilder sb = new StringBuilder();
                    foreach (var item in groups)
                    {
                        if (item.Value.Length == 1)
                        {
                            sb.Append(item.Key).Append("(仅一帧)").Append("\t");
                        }
                        else
                        {
                            // 0 doubles as the unset marker for both values, so the first gap
                            // seeds them; frames at 1.0, 1.1 and 1.3 give gaps 0.1 and 0.2, so Min
                            // 0.100 and Max 0.200.
                            double minDeltaTime = 0;
                            double maxDeltaTime = 0;
                            var firstItem = item.Value.First();
                            for (int i = 1; i < item.Value.Length; i++)
                            {
                                var nextItem = item.Value[i];
                                if (minDeltaTime == 0)
                                {
                                    minDeltaTime = nextItem.DoubleTime - firstItem.DoubleTime;
                                }
                                else
                                {
                                    if (nextItem.DoubleTime - firstItem.DoubleTime < minDeltaTime)
                                    {
                                        minDeltaTime = nextItem.DoubleTime - firstItem.DoubleTime;
                                    }
                                }
                                if (maxDeltaTime == 0)
                                {
                                    maxDeltaTime = nextItem.DoubleTime - firstItem.DoubleTime;
                                }
                                else
                                {
                                    if (nextItem.DoubleTime - firstItem.DoubleTime > maxDeltaTime)
                                    {
                                        maxDeltaTime = nextItem.DoubleTime - firstItem.DoubleTime;
                                    }
                                }

                                // Advancing firstItem makes each gap run between neighbours rather
                                // than from the group's first frame.
                                firstItem = nextItem;
                            }

                            sb.Append(item.Key);
                            // The average is total span over gap count: (1.3 - 1.0) / (3 - 1) =
                            // 0.150 for the frames above; this branch needs at least two frames,
                            // so the divisor is never zero.
                            sb.Append("(Avg:")
                                .Append(((item.Value.Last().DoubleTime - item.Value.First().DoubleTime) / (item.Value.Length - 1)).ToString("F3")).Append(", ");
                            sb.Append("Max:").Append(maxDeltaTime.ToString("F3")).Append(", ");
                            sb.Append("Min:").Append(minDeltaTime.ToString("F3"));
                            sb.Append(")")
                                .Append("\t");
                        }
                    }
                    this.tbSelItemsInfo.Text = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                this.tbSelItemsInfo.Text = "error:" + ex.Message;
            }
        }

        /// <summary>
        /// Manual scrolling also turns auto-scroll off.
        /// </summary>
        private void grdAllMsgList_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            this.chAutoEnd.IsChecked = false;
        }
        /// <summary>
        /// Dispatches on the sender's CommandParameter string and ignores unknown values. Any
        /// exception is shown in a message box, including one raised when the sender is not a
        /// Button. Other handlers here call it directly with btnRealChangeToFile and null args.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string command = (sender as System.Windows.Controls.Button).CommandParameter.ToString();
                switch (command)
                {
                    // "FileMsg" is the button shown in file mode and switches to live mode.
                    // "RealMsg" does the reverse. Both discard filter menus, selections and search
                    // text from the previous source and point the grid back at AllMsgList.
                    case "FileMsg":
                        {
                            this.spnlFileMsg.Visibility = Visibility.Hidden;
                            this.spnlRealTimeMsg.Visibility = Visibility.Visible;
                            this.mnuKind.Items.Clear(); this.mnuKind.Foreground = Brushes.Black;
                            this.mnuName.Items.Clear(); this.mnuName.Foreground = Brushes.Black;
                            this.mnuID.Items.Clear(); this.mnuID.Foreground = Brushes.Black;
                            this.mnuDir.Items.Clear(); this.mnuDir.Foreground = Brushes.Black;
                            this.lsKindFilter.Clear();
                            this.lsNameFilter.Clear();
                            this.lsIDFilter.Clear();
                            this.lsDirFilter.Clear();
                            this.txtSerach.Text = "";
                            Serach();
                            break;
                        }
                    case "RealMsg":
                        {
                            this.spnlRealTimeMsg.Visibility = Visibility.Hidden;
                            this.spnlFileMsg.Visibility = Visibility.Visible;
                            this.mnuKind.Items.Clear(); this.mnuKind.Foreground = Brushes.Black;
                            this.mnuName.Items.Clear(); this.mnuName.Foreground = Brushes.Black;
                            this.mnuID.Items.Clear(); this.mnuID.Foreground = Brushes.Black;
                            this.mnuDir.Items.Clear(); this.mnuDir.Foreground = Brushes.Black;
                            this.lsKindFilter.Clear();
                            this.lsNameFilter.Clear();
                            this.lsIDFilter.Clear();
                            this.lsDirFilter.Clear();
                            this.txtSerach.Text = "";
                            Serach();
                            break;
                        }
                    case "MultExport":
                        {
                            FrmMuliExport frm = new FrmMuliExport();
                            frm.ShowDialog();
                            break;
                        }
                    case "LoadFile":
                        {
                            // LoadFile runs only when the user confirms the dialog; cancelling
                            // keeps the current data.
                            OpenFileDialog opf = new OpenFileDialog();
                            opf.Filter = "asc File(*.asc)|*.asc";
                            opf.RestoreDirectory = true;
                            bool? ret = opf.ShowDialog();
                            if (ret == true)
                            {
                                LoadFile(opf.FileName);
                            }
                            break;
                        }
                    case "Expand":
                        {
                            // The same value goes to every row of the current list, so in Find
                            // mode only the filtered rows change.
                            var items = this.CurrentMsgList;
                            foreach (var e1 in items)
                            {
                                e1.IsExpanded = this.isExpand;
                            }
                            this.isExpand = !this.isExpand;

                            this.txtSerach.Focus();
                            break;
                        }
                    case "Copy":
                        {
                            // Each selected MsgInfo's ToString() becomes one CRLF-terminated line,
                            // in SelectedItems order; with nothing selected the clipboard receives
                            // an empty string.
                            var arr = this.CurrentMsgGrid.SelectedItems;
                            StringBuilder sb = new StringBuilder();
                            foreach (var item in arr)
                            {
                                var info = item as MsgInfo;
                                if (info == null) continue;

                                sb.Append(info.ToString()).Append("\r\n");
                            }
                            System.Windows.Clipboard.SetText(sb.ToString(), System.Windows.TextDataFormat.UnicodeText);

                            this.txtSerach.Focus();
                            break;
                        }
                    case "Clear":
                        {
                            // In Find mode this empties only FindMsgList; AllMsgList keeps its
                            // rows, and they come back once the search is cleared.
                            this.CurrentMsgList.Clear();

                            this.txtSerach.Focus();
                            break;
                        }
                    case "Export":
                        {
                            ExportData();

                            break;
                        }
                    case "Search":
                        {
                            this.Serach();
                            this.txtSerach.Focus();
                            break;
                        }
                    case "Help":
                        {
                            // The relative name is resolved against the process working directory.
                            System.Diagnostics.Process.Start("help.chm");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 加载asc文件
        /// </summary>
        /// <param name="ascfile"></param>
        public void LoadFile(string ascfile)
        {
            // Filters and search are cleared first, so Serach switches back to All mode before the
            // lists are emptied; InitMenu rebuilds the menus afterwards.
            lsDirFilter.Clear(); lsIDFilter.Clear(); lsKindFilter.Clear(); lsNameFilter.Clear();
            this.txtSerach.Text = "";
            Serach();
            
            this.txtLoadFile.Text = ascfile;
            this.AscFilePath = ascfile;
            // The parsers append to AllMsgList without clearing it, so it is emptied once here.
            this.FindMsgList.Clear(); this.AllMsgList.Clear();
            // Layouts are tried in turn: four fixed header lines, then one, then three. A parser
            // returns false only for a missing file or a header mismatch, both before any row is
            // added, so the next parser starts from an empty list. A parser that hits an exception
            // reports it and returns true, which ends the chain.
            if (!ParseCANoeAscFile(AscFilePath))
            {
                if (!ParseTMaster1AscFile(AscFilePath))
                {
                    ParseTMaster2AscFile(this.AscFilePath);
                }
            }
            this.txtSerach.Focus();
            // Rebuilding from the final AllMsgList gives one menu entry per distinct value in the
            // loaded file.
            InitMenu();

            // The title becomes the file path except in the online-parse variant; isSetTitle keeps
            // the hook from treating this change as incoming data.
            if (this.Title != App.Title2015pOnlineParse)
            {
                this.isSetTitle = true;
                this.Title = this.AscFilePath;
                this.lblTitle.Content = Title;
                this.isSetTitle = false;
            }
            
        }

        /// <summary>
        /// 解析为TMaster设备接收的文件
        /// </summary>
        /// <param name="ascfile"></param>
        public bool ParseTMaster1AscFile(string ascfile)
        {
            // Accepts a file whose first line starts with the tokens "base hex timestamps
            // absolute" and returns false for any other first line. From the second line on, every
            // row that matches the current version's pattern and has PS 86, 244, 95 or 37 is
            // appended to AllMsgList with its DeltaTime. Lines are trimmed and split on runs of
            // whitespace before the header test, and blank lines still count as rows.
            bool ret = true;
            StreamReader sr = null;
            try
            {
                if (!File.Exists(ascfile))
                {
                    return false;
                }
                // The file is decoded with Encoding.Default rather than a fixed encoding, so the
                // result follows the runtime's default.
                sr = new StreamReader(ascfile, System.Text.Encoding.Default);
                int currentRow = 0;
                string lineInfo = null;
                MsgInfo currentItem = new MsgInfo();
                while ((lineInfo = sr.ReadLine()) != null)
                {
                    bool isIn = false;
                    lineInfo = lineInfo.Trim();
                    string[] ss = System.Text.RegularExpressions.Regex.Split(lineInfo, "\\s+");
                    if (currentRow == 0 && ss.Length >= 4 && ss[0] == "base" && ss[1] == "hex"
                        && ss[2] == "timestamps" && ss[3] == "absolute")
                    {
                        isIn = true;
                    }
                    if (currentRow == 0 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    // Row 0 is the header, so data starts at row 1; lines that do not match
                    // IsMatchAscDataRow are skipped without notice.
                    if (currentRow >= 1 && PrivaRel.GB2015pInterface.GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, lineInfo))
                    {
                        IAscDataRow rowinfo = PrivaRel.GB2015pInterface.GB2015plusParse.AscDataRowParse(VersionMan.VersionType, lineInfo);
                        if (rowinfo.IIDinfo.PS == 86 || rowinfo.IIDinfo.PS == 244 ||
                                rowinfo.IIDinfo.PS == 95 || rowinfo.IIDinfo.PS == 37)
                        {
                            // A row that fails conversion is skipped, so one bad line does not end
                            // the load.
                            try
                            {
                                currentItem = new MsgInfo(PrivaRel.GB2015pInterface.GB2015plusParse.ExcelDataParse(VersionMan.VersionType, rowinfo));
                                if (this.AllMsgList.Count >= 1)
                                {
                                    currentItem.DeltaTime = currentItem.DoubleTime - this.AllMsgList.Last().DoubleTime;
                                }
                                this.AllMsgList.Add(currentItem);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    currentRow++;
                }
                sr.Close();
                sr.Dispose();
            }
            catch (Exception eo)
            {
                // ret is still true here, so after an I/O error the message goes to tbSelItemsInfo
                // and LoadFile tries no other layout.
                sr?.Dispose();
                this.tbSelItemsInfo.Text = "loadFileError:" + eo.Message;
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Same flow as ParseTMaster1AscFile, but three header lines are checked in order: a line
        /// starting with "date" that has at least three tokens, then "base hex timestamps
        /// absolute", then "no internal events logged". A mismatch on any of them returns false.
        /// Data rows start at row 3, and isIn is reset per line so each test sees only its own row.
        /// </summary>
        public bool ParseTMaster2AscFile(string ascfile)
        {
            bool ret = true;
            StreamReader sr = null;
            try
            {
                if (!File.Exists(ascfile))
                {
                    return false;
                }
                sr = new StreamReader(ascfile, System.Text.Encoding.Default);
                int currentRow = 0;
                string lineInfo = null;
                MsgInfo currentItem = new MsgInfo();
                while ((lineInfo = sr.ReadLine()) != null)
                {
                    bool isIn = false;
                    lineInfo = lineInfo.Trim();
                    string[] ss = System.Text.RegularExpressions.Regex.Split(lineInfo, "\\s+");
                    if (currentRow == 0 && ss.Length >= 3 && ss[0] == "date")
                    {
                        isIn = true;
                    }
                    if (currentRow == 0 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow == 1 && ss.Length >= 4 && ss[0] == "base" && ss[1] == "hex"
                        && ss[2] == "timestamps" && ss[3] == "absolute")
                    {
                        isIn = true;
                    }
                    if (currentRow == 1 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow == 2 && ss.Length >= 4 && ss[0] == "no" && ss[1] == "internal"
                        && ss[2] == "events" && ss[3] == "logged")
                    {
                        isIn = true;
                    }
                    if (currentRow == 2 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow >= 3 && PrivaRel.GB2015pInterface.GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, lineInfo))
                    {
                        IAscDataRow rowinfo = PrivaRel.GB2015pInterface.GB2015plusParse.AscDataRowParse(VersionMan.VersionType, lineInfo);
                        if (rowinfo.IIDinfo.PS == 86 || rowinfo.IIDinfo.PS == 244 ||
                                rowinfo.IIDinfo.PS == 95 || rowinfo.IIDinfo.PS == 37)
                        {
                            try
                            {
                                currentItem = new MsgInfo(PrivaRel.GB2015pInterface.GB2015plusParse.ExcelDataParse(VersionMan.VersionType, rowinfo));
                                if (this.AllMsgList.Count >= 1)
                                {
                                    currentItem.DeltaTime = currentItem.DoubleTime - this.AllMsgList.Last().DoubleTime;
                                }
                                this.AllMsgList.Add(currentItem);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    currentRow++;
                }
                sr.Close();
                sr.Dispose();
            }
            catch (Exception eo)
            {
                sr?.Dispose();
                this.tbSelItemsInfo.Text = "loadFileError:" + eo.Message;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Tried first by LoadFile. It expects four header lines: "date" with at least three
        /// tokens, "base hex timestamps absolute", "internal events logged", and a line starting
        /// "// version" with at least one more token. Data starts at row 4, and rows are filtered
        /// and appended exactly as in the other two parsers.
        /// </summary>
        public bool ParseCANoeAscFile(string ascfile)
        {
            bool ret = true;
            StreamReader sr = null;
            try
            {
                if (!File.Exists(ascfile))
                {
                    return false;
                }
                sr = new StreamReader(ascfile, System.Text.Encoding.Default);
                int currentRow = 0;
                string lineInfo = null;
                MsgInfo currentItem = new MsgInfo();
                while ((lineInfo = sr.ReadLine()) != null)
                {
                    bool isIn = false;
                    lineInfo = lineInfo.Trim();
                    string[] ss = System.Text.RegularExpressions.Regex.Split(lineInfo, "\\s+");
                    if (currentRow == 0 && ss.Length >= 3 &&  ss[0] == "date")
                    {
                        isIn = true;
                    }
                    if (currentRow == 0 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow == 1 && ss.Length >= 4 && ss[0] == "base" && ss[1] == "hex"
                        && ss[2] == "timestamps" && ss[3] == "absolute")
                    {
                        isIn = true;
                    }
                    if (currentRow == 1 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow == 2 && ss.Length >= 3 && ss[0] == "internal"
                        && ss[1] == "events" && ss[2] == "logged")
                    {
                        isIn = true;
                    }
                    if (currentRow == 2 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow == 3 && ss.Length >= 3 && ss[0] == "//" && ss[1] == "version")
                    {
                        isIn = true;
                    }
                    if (currentRow == 3 && !isIn)// 转化异常
                    {
                        ret = false;
                        break;
                    }
                    if (currentRow > 3 && PrivaRel.GB2015pInterface.GB2015plusParse.IsMatchAscDataRow(VersionMan.VersionType, lineInfo))
                    {
                        IAscDataRow rowinfo = PrivaRel.GB2015pInterface.GB2015plusParse.AscDataRowParse(VersionMan.VersionType, lineInfo);
                        if (rowinfo.IIDinfo.PS == 86 || rowinfo.IIDinfo.PS == 244 ||
                                rowinfo.IIDinfo.PS == 95 || rowinfo.IIDinfo.PS == 37)
                        {
                            try
                            {
                                currentItem = new MsgInfo(PrivaRel.GB2015pInterface.GB2015plusParse.ExcelDataParse(VersionMan.VersionType, rowinfo));
                                if (this.AllMsgList.Count >= 1)
                                {
                                    currentItem.DeltaTime = currentItem.DoubleTime - this.AllMsgList.Last().DoubleTime;
                                }
                                this.AllMsgList.Add(currentItem);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    currentRow++;
                }
                sr.Close();
                sr.Dispose();
            }
            catch (Exception eo)
            {
                sr?.Dispose();
                this.tbSelItemsInfo.Text = "loadFileError:" + eo.Message;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// A double-click flips the selected row's IsExpanded; when no MsgInfo is selected nothing
        /// happens.
        /// </summary>
        private void GrdAllMsgList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var grd = sender as System.Windows.Controls.DataGrid;
            MsgInfo m1 = grd.SelectedItem as MsgInfo;
            if (m1 != null)
            {
                m1.IsExpanded = !m1.IsExpanded;
            }


        }

        /// <summary>
        /// Writes the rows of CurrentMsgList, so an active search exports only the matching rows.
        /// The format follows FilterIndex, which is 1-based in filter order: 1 for CSV, 2 for xlsx.
        /// Rows with a Parent are skipped, so only top-level messages are written. The default file
        /// name is AscFilePath without its extension, and results are reported in message boxes.
        /// </summary>
        public void ExportData()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "csv File(*.csv)|*.csv|*.xlsx|*.xlsx";
            sfd.RestoreDirectory = true;
            sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(this.AscFilePath);
            bool? ret = sfd.ShowDialog();
            if (ret == true)
            {
                if (sfd.FilterIndex == 1)//csv
                {
                    try
                    {
                        FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        
                        // Encoding.UTF8 makes the writer emit a byte-order mark first. No header
                        // row is written; each line holds eleven fields in the order Time, Name,
                        // Chn, ID, Type, PS, SA, Dir, DLC, Data, Comment, joined with commas as
                        // they are.
                        StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                        foreach (var item in this.CurrentMsgList)
                        {
                            if (item.Parent != null) continue;
                            string strContent = " ";

                            strContent = item.Time +",";
                            strContent += (item.Name + ",");
                            strContent += (item.Chn + ",");
                            strContent += (item.ID + ",");
                            strContent += (item.Type + ",");
                            strContent += (item.PS + ",");
                            strContent += (item.SA + ",");
                            strContent += (item.Dir + ",");
                            strContent += (item.DLC + ",");
                            strContent += (item.Data + ",");
                            strContent += (item.Comment);

                            //CSV格式的文件一行就是一条数据，所以要将写入的数据变成data + “，”的形式
                            sw.WriteLine(strContent);
                        }
                        sw.Close();
                        fs.Close();
                        System.Windows.MessageBox.Show("导出csv成功！");
                    }
                    catch (Exception ei)
                    {
                        System.Windows.MessageBox.Show("导出csv失败！");
                    }

                }
                else if (sfd.FilterIndex == 2)//xlsx
                {
                    try
                    {
                        string path = sfd.FileName;
                        int rowIndex = 0;
                        XSSFWorkbook workbook = new XSSFWorkbook();
                        ISheet table = workbook.CreateSheet("sheet1");
                        // The header order differs from the CSV: here Dir and DLC follow ID, ahead
                        // of Type, PS and SA.
                        IRow rowTitle = table.CreateRow(0);
                        rowTitle.CreateCell(0).SetCellValue("Time"); rowTitle.CreateCell(1).SetCellValue("Name"); rowTitle.CreateCell(2).SetCellValue("Chn");
                        rowTitle.CreateCell(3).SetCellValue("ID"); rowTitle.CreateCell(4).SetCellValue("Dir"); rowTitle.CreateCell(5).SetCellValue("DLC");
                        rowTitle.CreateCell(6).SetCellValue("Type"); rowTitle.CreateCell(7).SetCellValue("PS"); rowTitle.CreateCell(8).SetCellValue("SA");
                        rowTitle.CreateCell(9).SetCellValue("Data"); rowTitle.CreateCell(10).SetCellValue("Comment");

                        // Widths are in 1/256 of a character: 2560 is 10 characters, 256 * 6 is 6,
                        // 1024 is 4, 3584 is 14, 1280 is 5, 100 * 64 is 25 and 100 * 384 is 150.
                        table.SetColumnWidth(0, 2560);
                        table.SetColumnWidth(1, 256 * 6);
                        table.SetColumnWidth(2, 1024);
                        table.SetColumnWidth(3, 2560);
                        table.SetColumnWidth(4, 1024);
                        table.SetColumnWidth(5, 1024);
                        table.SetColumnWidth(6, 3584);
                        table.SetColumnWidth(7, 1280);
                        table.SetColumnWidth(8, 1280);
                        table.SetColumnWidth(9, 100*64);
                        table.SetColumnWidth(10, 100*384);

                        // Two solid fills are created once and shared by all rows: the first for
                        // rows whose SA is "F4", the second for every other row. Each
                        // CreateCellStyle adds a style to the workbook, so sharing keeps the style
                        // count at two.
                        XSSFCellStyle CellStyle = (XSSFCellStyle)workbook.CreateCellStyle();
                        CellStyle.FillPattern = FillPattern.SolidForeground;
                        XSSFColor tempColor = new XSSFColor();
                        byte[] bColor = { 250, 200, 200 };
                        tempColor.SetRgb(bColor);
                        CellStyle.SetFillForegroundColor(tempColor);

                        XSSFCellStyle CellStyle2 = (XSSFCellStyle)workbook.CreateCellStyle();
                        CellStyle2.FillPattern = FillPattern.SolidForeground;
                        XSSFColor tempColor2 = new XSSFColor();
                        byte[] bColor2 = { 210, 240, 240 };
                        tempColor2.SetRgb(bColor2);
                        CellStyle2.SetFillForegroundColor(tempColor2);
                        foreach (var item in this.CurrentMsgList)
                        {
                            if (item.Parent != null) continue;
                            // Row 0 holds the headers, and rowIndex counts only exported rows, so skipped
                            // child rows leave no gaps.
                            IRow rowTemp = table.CreateRow(rowIndex + 1);
                            rowTemp.CreateCell(0).SetCellValue(item.Time);
                            rowTemp.CreateCell(1).SetCellValue(item.Name);
                            rowTemp.CreateCell(2).SetCellValue(item.Chn);
                            rowTemp.CreateCell(3).SetCellValue(item.ID);
                            rowTemp.CreateCell(4).SetCellValue(item.Dir);
                            rowTemp.CreateCell(5).SetCellValue(item.DLC);
                            rowTemp.CreateCell(6).SetCellValue(item.Type);
                            rowTemp.CreateCell(7).SetCellValue(item.PS);
                            rowTemp.CreateCell(8).SetCellValue(item.SA);
                            rowTemp.CreateCell(9).SetCellValue(item.Data);
                            rowTemp.CreateCell(10).SetCellValue(item.Comment);

                            // Exact, case-sensitive comparison, so an SA of "f4" gets the second
                            // fill.
                            if (item.SA == "F4")
                            {
                                rowTemp.Cells[0].CellStyle = CellStyle;
                                rowTemp.Cells[1].CellStyle = CellStyle;
                                rowTemp.Cells[2].CellStyle = CellStyle;
                                rowTemp.Cells[3].CellStyle = CellStyle;
                                rowTemp.Cells[4].CellStyle = CellStyle;
                                rowTemp.Cells[5].CellStyle = CellStyle;
                                rowTemp.Cells[6].CellStyle = CellStyle;
                                rowTemp.Cells[7].CellStyle = CellStyle;
                                rowTemp.Cells[8].CellStyle = CellStyle;
                                rowTemp.Cells[9].CellStyle = CellStyle;
                                rowTemp.Cells[10].CellStyle = CellStyle;
                            }
                            else
                            {
                                rowTemp.Cells[0].CellStyle = CellStyle2;
                                rowTemp.Cells[1].CellStyle = CellStyle2;
                                rowTemp.Cells[2].CellStyle = CellStyle2;
                                rowTemp.Cells[3].CellStyle = CellStyle2;
                                rowTemp.Cells[4].CellStyle = CellStyle2;
                                rowTemp.Cells[5].CellStyle = CellStyle2;
                                rowTemp.Cells[6].CellStyle = CellStyle2;
                                rowTemp.Cells[7].CellStyle = CellStyle2;
                                rowTemp.Cells[8].CellStyle = CellStyle2;
                                rowTemp.Cells[9].CellStyle = CellStyle2;
                                rowTemp.Cells[10].CellStyle = CellStyle2;
                            }
                            rowIndex++;
                        }

                        // File.Create overwrites an existing file; the whole workbook is written
                        // before the success message appears.
                        using (FileStream fileFS = File.Create(path))
                        {
                            workbook.Write(fileFS);
                            fileFS.Close();
                            fileFS.Dispose();
                            workbook.Clear();
                            System.Windows.MessageBox.Show("导出excel成功！");
                        }
                    }
                    catch (Exception eo)
                    {
                        System.Windows.MessageBox.Show("导出excel失败！" + eo.Message);
                    }

                }
            }
        }

        /// <summary>
        /// Enter in the search box applies the search text together with any checked filters.
        /// </summary>
        private void TxtSerach_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key==Key.Return)
            {
                try
                {
                    Serach();
                }
                catch (Exception ex)
                {
                    this.tbSelItemsInfo.Text = "serach error:" + ex.Message;
                }
            }
        }

        /// <summary>
        /// F3 anywhere in the window moves focus to the search box.
        /// </summary>
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key==Key.F3)
            {
                this.txtSerach.Focus();
            }
        }

        private void menuItem_ColSelect_Click(object sender, RoutedEventArgs e)
        {
             // The dialog receives the grid through its Tag and runs modally.
             FrmColSelect win = new FrmColSelect();
             win.Tag = this.grdAllMsgList;
            win.ShowDialog();
        }

        /// <summary>
        /// Any file drop is offered as a link and other data is refused; the extension is checked
        /// only when the drop happens.
        /// </summary>
        private void Window_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Link;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first dropped file is used, and only if its extension is .asc in any letter
        /// case. The window is switched to file mode through btnRealChangeToFile before loading,
        /// and errors are swallowed.
        /// </summary>
        private void Window_Drop(object sender, System.Windows.DragEventArgs e)
        {
            try
            {
                string[] files = e.Data.GetData(System.Windows.DataFormats.FileDrop) as string[];
                if (files != null && files.Length >= 1)
                {
                    string filepath = files[0];
                    if (System.IO.Path.GetExtension(filepath).ToLower() == ".asc")
                    {
                        Button_Click(this.btnRealChangeToFile, null);
                        LoadFile(filepath);
                    }
                    else
                        e.Effects = System.Windows.DragDropEffects.None;
                }
            }
            catch { }
        }

        /// <summary>
        /// Hands the two shared MsgInfo brushes to the dialog as System.Drawing colors, keeping
        /// only R, G and B. On OK both static brushes are replaced.
        /// </summary>
        private void menuItem_ColorConfig_Click(object sender, RoutedEventArgs e)
        {
            FrmColorConfig frm = new FrmColorConfig();
            var brush1 = MsgAnalysis.Models.MsgInfo.Color1 as System.Windows.Media.SolidColorBrush;
            var brush2 = MsgAnalysis.Models.MsgInfo.Color2 as System.Windows.Media.SolidColorBrush;
            frm.CarColor = System.Drawing.Color.FromArgb(brush1.Color.R, brush1.Color.G, brush1.Color.B);
            frm.CharingColor = System.Drawing.Color.FromArgb(brush2.Color.R, brush2.Color.G, brush2.Color.B);
            bool? ret= frm.ShowDialog();
            if (ret == true)
            {
                MsgAnalysis.Models.MsgInfo.Color1 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
                    frm.CarColor.R, frm.CarColor.G, frm.CarColor.B));
                MsgAnalysis.Models.MsgInfo.Color2 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
                        frm.CharingColor.R, frm.CharingColor.G, frm.CharingColor.B));

                // When the loaded file still exists it is reloaded, which rebuilds every row and,
                // as LoadFile always does, clears the filters and search text.
                if (System.IO.File.Exists(AscFilePath))
                {
                    LoadFile(AscFilePath);
                }
            }
        }
    }
}
