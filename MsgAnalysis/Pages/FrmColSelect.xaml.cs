/*
 * Shows or hides the columns of the DataGrid passed in through Tag, using a list of CheckBoxes
 * whose items line up with the grid's columns by index.
 */
using System.Windows;
using System.Windows.Controls;

namespace MsgAnalysis.Pages
{
    /// <summary>
    /// FrmColSelect.xaml 的交互逻辑
    /// </summary>
    public partial class FrmColSelect : Window
    {
        public FrmColSelect()
        {
            InitializeComponent();
        }
        DataGrid grd;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The opener must put the DataGrid in Tag before Loaded, and Button_Click reuses this
            // reference.
            grd = this.Tag as DataGrid;
            for (int i = 0; i < grd.Columns.Count; i++)
            {
                (lstColumns.Items[i] as CheckBox).IsChecked = grd.Columns[i].Visibility == Visibility.Visible ? true : false;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < lstColumns.Items.Count; i++)
            {
                // An unchecked or indeterminate box hides its column with Hidden, which still
                // reserves the column's layout space.
                grd.Columns[i].Visibility = (lstColumns.Items[i] as CheckBox).IsChecked == true ? Visibility.Visible : Visibility.Hidden;
            }
            Close();
        }
    }
}
