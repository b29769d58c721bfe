/*
 * Lets the user pick two colours, CarColor and CharingColor, each through a Windows Forms
 * ColorDialog. The caller sets both properties before showing the window, and Loaded paints each
 * button with its colour. Each pick stores the new colour and repaints its button. The OK button
 * ends the dialog so the caller can read both properties back.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Color = System.Windows.Media.Color;
using ColorDialog = System.Windows.Forms.ColorDialog;
using FontDialog = System.Windows.Forms.FontDialog;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using MessageBox = System.Windows.Forms.MessageBox;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Brush = System.Windows.Media.Brush;
using Image = System.Drawing.Image;
using Path = System.IO.Path;
using Rectangle = System.Drawing.Rectangle;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MsgAnalysis.Pages
{
    /// <summary>
    /// FrmColorConfig.xaml 的交互逻辑
    /// </summary>
    public partial class FrmColorConfig : Window
    {
        public FrmColorConfig()
        {
            InitializeComponent();
        }
        public System.Drawing.Color CarColor    {get;set;}
        public System.Drawing.Color CharingColor{get;set;}
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        private void BtnCarColor_Click(object sender, RoutedEventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The property changes as soon as a colour is picked, before the window is
                // confirmed.
                CarColor = dlg.Color;
                // FromRgb drops the alpha channel, so the button always shows the colour fully
                // opaque.
                btnCarColor.Background = new SolidColorBrush(Color.FromRgb(CarColor.R,CarColor.G,CarColor.B));
            }
        }

        private void BtnCharingColor_Click(object sender, RoutedEventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CharingColor = dlg.Color;
                btnCharingColor.Background = new SolidColorBrush(Color.FromRgb(CharingColor.R, CharingColor.G, CharingColor.B));
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // If the caller set nothing, a default System.Drawing.Color has R, G and B of 0, so
            // both buttons start black.
            btnCarColor.Background = new SolidColorBrush(Color.FromRgb(CarColor.R, CarColor.G, CarColor.B));
            btnCharingColor.Background = new SolidColorBrush(Color.FromRgb(CharingColor.R, CharingColor.G, CharingColor.B));
        }
    }
}
