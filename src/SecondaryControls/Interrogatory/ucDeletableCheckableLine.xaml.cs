/*
 * Shows one item of a list as a line that can be ticked and deleted. On load it picks its border
 * from its place among its parent panel's children, so the lines join into one framed block. A
 * click on the check button flips the tick and saves it as a parameter for the current
 * practitioner; a confirmed delete removes the stored item and then the control itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using P7DataCenter;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Interrogatory
{
    /// <summary>
    /// An item of an interrogatory header in the settings, the twin of PrescriptionChildLine: the
    /// tick is stored per practitioner under the item's ID, and the item can be deleted.
    /// </summary>
    public partial class ucDeletableCheckableLine : UserControl
    {
        public string ChildID { get; set; }

        public string HeaderID { get; set; }

        private bool _isChecked = false;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                imgChecked.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public ucDeletableCheckableLine(string headerID, string id, string display, bool isChecked)
        {
            InitializeComponent();

            HeaderID = headerID;
            ChildID = id;
            tbContent.Text = display;
            IsChecked = isChecked;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The parent must be a Panel or the cast throws. With three lines, index 0 gets a full
            // border and a rounded top-left corner, index 1 drops its top edge to share the line
            // above, and index 2 also rounds its bottom-left corner; a lone line takes the first
            // branch.
            int index = ((Panel)this.Parent).Children.IndexOf(this);
            int last = ((Panel)this.Parent).Children.Count - 1;

            if (index == 0)  //premier
            {
                brdMain.BorderThickness = new Thickness(1);
                brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            }
            else if (index == last)  //dernier et plusieurs
            {
                brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            }
            else
            {
                brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                brdMain.CornerRadius = new CornerRadius(0);
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            IsChecked = !IsChecked;
            // The tick is stored as "True" or "False", named by the item's ID and scoped to the
            // current practitioner and agency.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
            {
                Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                Param_Name = ChildID,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = IsChecked.ToString()
            });
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Nothing changes unless the answer is Yes; the stored item is deleted before the
            // control leaves its parent panel.
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName, true) == MessageBoxResult.Yes)
            {
                PodosatDataProvider.DeleteInterrogatoryChild(ChildID);
                ((Panel)Parent).Children.Remove(this);
            }
        }
    }
}
