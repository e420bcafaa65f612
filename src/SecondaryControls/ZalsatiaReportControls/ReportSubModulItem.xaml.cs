/*
 * Shows one report entry as a row in a stacked list, styles its border by its position, and raises
 * Clicked with the entry itself rather than the control. The row reads its position in the parent
 * panel only once, on Loaded, so rows added or removed later do not restyle rows that have already
 * loaded.
 */
using P7DataCenter.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for ReportSubModulItem.xaml
    /// </summary>
    public partial class ReportSubModulItem : UserControl
    {
        public delegate void ClickedEventHandler(ReportItemVM subModul);

        public event ClickedEventHandler Clicked;

        public ReportItemVM CurrentItem { get; set; }

        public ReportSubModulItem(
            ReportItemVM item)
        {
            InitializeComponent();
            CurrentItem = item;
        }

        private void btnClickMe_Click(
            object sender,
            RoutedEventArgs e)
        {
            if (Clicked != null)
            {
                Clicked(
                    CurrentItem);
            }
        }

        private void UserControl_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            tbDisplay.Text = CurrentItem.Display;

            // First row: bottom divider and rounded top corners. A lone row has index 0, so it
            // gets this style and not the last-row one.
            if ((Parent as Panel).Children.IndexOf(this) == 0)
            {
                brdLayout.BorderThickness = new Thickness(
                    0,
                    0,
                    0,
                    1);
                brdLayout.CornerRadius = new CornerRadius(
                    6,
                    6,
                    0,
                    0);
            }
            else if ((Parent as Panel).Children.IndexOf(this) ==
                (Parent as Panel).Children.Count - 1)
            {
                // Last row: no divider and rounded bottom corners, which close the group. Every
                // row in between gets a bottom divider and square corners.
                brdLayout.BorderThickness = new Thickness(
                    0);
                brdLayout.CornerRadius = new CornerRadius(
                    0,
                    0,
                    6,
                    6);
            }
            else
            {
                brdLayout.BorderThickness = new Thickness(
                    0,
                    0,
                    0,
                    1);
                brdLayout.CornerRadius = new CornerRadius(
                    0);
            }
        }
    }
}
