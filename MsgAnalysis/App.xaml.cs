/*
 * Sets ShellView's main window title before the application starts. When that title is the
 * online-parse one, startup is refused while any process named MsgAnalysis has a main window with
 * that title. SendText wraps a User32 WM_SETTEXT call that sets a window's text. VersionMan holds
 * the version type that the export window passes to each GB2015plusParse call.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace MsgAnalysis
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        public static string Title2015pOnlineParse = "2015+报文实时解析";
        public static string Title2015pOfflineParse = "2015+报文离线解析";
        private const int WM_SETTEXT = 0x000C;

        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        static extern IntPtr PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.dll", EntryPoint = "SendMessage")]

        static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lParam);
        /// <summary>
        /// SendMessage is synchronous, so the target window has handled WM_SETTEXT with this string
        /// before the call returns.
        /// </summary>
        public static void SendText(IntPtr hWnd, string text)
        {
            //发送消息
            SendMessage(hWnd, WM_SETTEXT, IntPtr.Zero, text);
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            MsgAnalysis.Pages.ShellView.MainWindowTitle =  Title2015pOfflineParse;
            // The instance check runs only when the title just assigned equals the online-parse
            // title.
            if (MsgAnalysis.Pages.ShellView.MainWindowTitle == Title2015pOnlineParse)
            {
                var p = from x in Process.GetProcessesByName("MsgAnalysis") where x.MainWindowTitle == Title2015pOnlineParse select x;
                if (p.Count() >= 1)//禁止多开 
                {
                    MessageBox.Show("实时解析工具已经在运行，启动失败！", "提示",MessageBoxButton.OK,MessageBoxImage.Warning);
                    // Environment.Exit(0) then ends the process at once with exit code 0, so
                    // base.OnStartup and the main window are never reached.
                    Application.Current.Shutdown();
                    System.Environment.Exit(0);
                    return;
                }
            }
            base.OnStartup(e);
        }
    }

    class VersionMan
    {
        public VersionMan()
        {

        }
        public static PrivaRel.GB2015pInterface.VersionType VersionType { get; set; }= PrivaRel.GB2015pInterface.VersionType.GB2015p20241017;
    }
}
