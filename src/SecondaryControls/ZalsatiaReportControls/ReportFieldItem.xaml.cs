/*
 * One row in a stacked list. It shows a ReportItemVM's Display text and passes that item through
 * Clicked when pressed. On load it picks its border and corner rounding from its position in the
 * parent panel, so a column of rows reads as one rounded box.
 */
using P7DataCenter.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for ReportFieldItem.xaml
    /// </summary>
    public partial class ReportFieldItem : UserControl
    {
        #region events

        public delegate void ClickedEventHandler(ReportItemVM field);
        public event ClickedEventHandler Clicked;
        #endregion

        #region properties

        public ReportItemVM CurrentItem { get; set; }

        #endregion

        public ReportFieldItem(ReportItemVM item)
        {
            InitializeComponent();

            CurrentItem = item;
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            if (Clicked != null)
            {
                Clicked.Invoke(CurrentItem);
            }
        }

        /// <summary>
        /// The style comes from the row's position at load time; rows added later do not restyle
        /// earlier ones.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbDisplay.Text = CurrentItem.Display;
            // First row: rounded top corners and a bottom divider line.
            if ((this.Parent as Panel).Children.IndexOf(this) == 0)
            {
                brdLayout.BorderThickness = new Thickness(0, 0, 0, 1);
                brdLayout.CornerRadius = new CornerRadius(6, 6, 0, 0);
            }
            // Checked after the first-row case, so a list with a single row ends up with no border
            // and only the bottom corners rounded. With three rows, index 0 gets the first style,
            // index 1 the middle style and index 2 the last.
            if ((this.Parent as Panel).Children.IndexOf(this) == (this.Parent as Panel).Children.Count - 1)
            {
                brdLayout.BorderThickness = new Thickness(0);
                brdLayout.CornerRadius = new CornerRadius(0, 0, 6, 6);
            }
            else if ((this.Parent as Panel).Children.IndexOf(this) != 0)
            {
                // Middle rows are square, with only a divider line.
                brdLayout.BorderThickness = new Thickness(0, 0, 0, 1);
                brdLayout.CornerRadius = new CornerRadius(0);
            }
        }
    }
}
