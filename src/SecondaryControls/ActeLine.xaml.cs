/*
 * Shows one Acte as a line with its description and a euro price, and lets the user edit, select
 * or delete it. Loaded copies the Acte's fields into the display text blocks and into the edit
 * inputs (txtDisplay, rnuPrice). Saving writes the edited values back into CurrentActe and
 * persists them through PodosatDataProvider.UpdateActe. Deleting persists the Acte_Deleted flag
 * and raises Deleted. Clicking marks this line as the only active ActeLine among its parent
 * panel's children and raises Validated.
 */
using P7DataCenter;
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AlleVo.SecondaryControls
{
    public partial class ActeLine : UserControl
    {
        public delegate void DeletedEventHandler(object sender);

        public event DeletedEventHandler Deleted;

        public delegate void ValidatedEventHandler(object sender);
        public event ValidatedEventHandler Validated;

        public ActeLine(P7DataCenter.Acte _acte)
        {
            this.InitializeComponent();

            this.CurrentActe = _acte;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbActe.Text = this.CurrentActe.Acte_Description;
            this.txtDisplay.Text = this.CurrentActe.Acte_Description;
            // N2 gives two decimals in the current culture, e.g. 12.5 becomes "12.50 €"; a null
            // Acte_TTC formats as empty, leaving just " €".
            this.tbPrice.Text = string.Format("{0:N2}", this.CurrentActe.Acte_TTC) + " €";
            // When the price is null, rnuPrice keeps its default value.
            if (this.CurrentActe.Acte_TTC != null)
                this.rnuPrice.Value = Convert.ToDouble(this.CurrentActe.Acte_TTC.Value);
        }

        public P7DataCenter.Acte CurrentActe { get; set; }

        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (value)
                {
                    tbActe.Foreground = Tools.BorderActiveBrush;
                    tbPrice.Foreground = Tools.BorderActiveBrush;
                }
                else
                {
                    // Inactive lines use a fixed opaque colour, and tbPrice shares the same brush
                    // instance as tbActe.
                    tbActe.Foreground = new SolidColorBrush(Color.FromArgb(255, 47, 55, 71));
                    tbPrice.Foreground = tbActe.Foreground;
                }
            }
        }

        /// <summary>
        /// Leaves edit mode without writing anything back, so txtDisplay and rnuPrice keep whatever
        /// the user typed until the next save.
        /// </summary>
        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdEdit.Visibility = System.Windows.Visibility.Collapsed;
            this.imgEdit.Visibility = System.Windows.Visibility.Visible;
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Reset first so a highlight left by an earlier failed save is cleared.
            this.brdTextbox.BorderBrush = Tools.BorderInactiveBrush;
            // An empty description is refused: the border is highlighted and the editor stays
            // open.
            if (this.txtDisplay.Text.Length > 0)
            {
                // A cleared numeric input is saved as a price of 0 rather than null.
                if (this.rnuPrice.Value == null)
                    this.rnuPrice.Value = 0;

                this.CurrentActe.Acte_Description = this.txtDisplay.Text;
                this.tbActe.Text = this.txtDisplay.Text;
                this.CurrentActe.Acte_TTC = Convert.ToDecimal(this.rnuPrice.Value);
                this.tbPrice.Text = string.Format("{0:N2}", this.CurrentActe.Acte_TTC) + " €";

                PodosatDataProvider.UpdateActe(this.CurrentActe);

                this.imgEdit.Visibility = System.Windows.Visibility.Visible;
                this.grdEdit.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
                this.brdTextbox.BorderBrush = Tools.BorderActiveBrush;
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdEdit.Visibility = System.Windows.Visibility.Visible;
            this.imgEdit.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Deactivates every sibling ActeLine first, so at most one line in the panel is active
            // after the click.
            foreach (object child in (this.Parent as Panel).Children)
            {
                if (child is ActeLine)
                    (child as ActeLine).Active = false;
            }
            this.Active = true;
            if (this.Validated != null)
                this.Validated(this);
        }

        /// <summary>
        /// Marks the Acte as deleted and saves it instead of removing the record; this method does
        /// not remove the control from its parent.
        /// </summary>
        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                this.CurrentActe.Acte_Deleted = true;
                PodosatDataProvider.UpdateActe(this.CurrentActe);

                if (this.Deleted != null)
                    this.Deleted(this);
            }
        }
    }
}
