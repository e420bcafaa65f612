/*
 * Shows one saved prescription line under its header and switches between a read-only summary
 * (spView, tbDisplay) and an edit form (grdEdit). The constructor loads the header and fills the
 * unit and way combo boxes. Loaded then copies the record into the form, builds the summary and
 * colours the border by the header's position. Saving writes the form back into the same
 * Prescriptions object, persists it and rebuilds the summary. Deleting asks for confirmation,
 * removes the record and takes the control out of its StackPanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Text;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionPresenter : UserControl
    {
        public bool Open { get; set; }

        public PrescriptionHeader CurrentHeader { get; set; }
        public Prescriptions CurrentPrescription { get; set; }

        public PrescriptionPresenter(Prescriptions prescription)
        {
            this.InitializeComponent();
            this.CurrentPrescription = prescription;
            // Loaded reads this header for the title, the summary and the colour lookup.
            this.CurrentHeader = PodosatDataProvider.GetPrescriptionHeaderByID(CurrentPrescription.Pres_HeaderID);
            //----- FILL COMBOBOX AND TRANSLATE USERINTERFACE
            MultiLanguageHelper.FillCombobox(this.cmbUnit, "Pres_Unit", "", true, false);
            MultiLanguageHelper.FillCombobox(this.cmbWay, "Pres_Way", "", true, false);
            MultiLanguageHelper.InitialiseUserInterface(this.grdPhrase, "PrescriptionEditor");
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbHeader.Text = this.CurrentHeader.Prhe_Display.ToUpper();
            //----- EDIT ---
            this.nuDays.Value = this.CurrentPrescription.Prit_Quantity;
            this.cmbUnit.SelectedValue = this.CurrentPrescription.Prit_Unit;
            this.cmbWay.SelectedValue = this.CurrentPrescription.Pres_Way;
            this.txtDuring.Text = this.CurrentPrescription.Pres_During;
            this.txtComment.Text = this.CurrentPrescription.Pres_Comment;
            // These flags only ever tick boxes; an unset flag leaves its box as it is.
            if(Convert.ToBoolean(this.CurrentPrescription.Pres_Morning))
                this.chkMorning.IsChecked = true;
            if (Convert.ToBoolean(this.CurrentPrescription.Pres_Evening))
                this.chkEvening.IsChecked = true;
            if (Convert.ToBoolean(this.CurrentPrescription.Pres_Noon))
                this.chkNoon.IsChecked = true;
            if (Convert.ToBoolean(this.CurrentPrescription.Pres_WhenHurts))
                this.chkWhenHurts.IsChecked = true;
            // Built after the controls are set, because GetDisplay reads the unit, way and times
            // from the controls rather than from the record.
            this.tbDisplay.Text = GetDisplay();
            List<P7DataCenter.PrescriptionHeader> headers = P7DataCenter.PodosatDataProvider.GetPrescriptionHeaders(Tools.CurrentPrat.Prac_AgencyID);
            // First throws if the current header is not in the agency's list.
            P7DataCenter.PrescriptionHeader header = headers.First(ro =>
            {
                return ro.Prhe_ID == CurrentHeader.Prhe_ID;
            });
            // The header's index in the agency list picks a fixed colour. With five static
            // colours, index 2 takes StaticColors[2] and index 7 falls back to DodgerBlue.
            string color = "DodgerBlue";
               if (headers.IndexOf(header) < Tools.StaticColors.Count)
            {
                   color = Tools.StaticColors[headers.IndexOf(header)];
               }
            this.brdBorder.BorderBrush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(color));
        }

        /// <summary>
        /// Produces up to four lines: the header name; the quantity followed by the chosen unit,
        /// way and times of day; the txtDuring Uid text followed by the stored duration; and the
        /// comment when present. Index 0 in either combo box adds nothing. A ", " follows each
        /// ticked time only when a later time is also ticked.
        /// </summary>
        private string GetDisplay()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(this.CurrentHeader.Prhe_Display);
            builder.Append(Environment.NewLine);
            builder.Append(this.CurrentPrescription.Prit_Quantity);
            builder.Append(" ");
            if (this.cmbUnit.SelectedIndex > 0)
            {
                builder.Append((this.cmbUnit.SelectedItem as P7DataCenter.CustomClasses.CaptionVM).Display);
            }
            if (this.cmbWay.SelectedIndex > 0)
            {
                builder.Append(" ");
                builder.Append((this.cmbWay.SelectedItem as P7DataCenter.CustomClasses.CaptionVM).Display);
            }
            if (this.chkMorning.IsChecked == true)
            {
                builder.Append(" ");
                builder.Append(this.chkMorning.Content.ToString());
                if (this.chkNoon.IsChecked == true || this.chkEvening.IsChecked == true || this.chkWhenHurts.IsChecked == true)
                    builder.Append(", ");
            }
            if (this.chkNoon.IsChecked == true)
            {
                builder.Append(" ");
                builder.Append(this.chkNoon.Content.ToString());
                if (this.chkEvening.IsChecked == true || this.chkWhenHurts.IsChecked == true)
                    builder.Append(", ");
            }
            if (this.chkEvening.IsChecked == true)
            {
                builder.Append(" ");
                builder.Append(this.chkEvening.Content.ToString());
                if (this.chkWhenHurts.IsChecked == true)
                    builder.Append(", ");
            }
            if (this.chkWhenHurts.IsChecked == true)
            {
                builder.Append(" ");
                builder.Append(this.chkWhenHurts.Content.ToString());
            }
            builder.Append(Environment.NewLine);
            // The Uid of txtDuring serves as the label in front of the duration.
            builder.Append(this.txtDuring.Uid);
            builder.Append(this.CurrentPrescription.Pres_During);
            if (!String.IsNullOrEmpty(this.txtComment.Text))
            {
                builder.Append(Environment.NewLine);
                builder.Append(this.txtComment.Text);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Opens the edit form and hides the summary; btnClose_Click reverses exactly these four
        /// visibility changes.
        /// </summary>
        private void btnOpenClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = Visibility.Visible;
            this.btnOpenClose.Visibility = Visibility.Collapsed;
            this.grdEdit.Visibility = Visibility.Visible;
            this.spView.Visibility = Visibility.Collapsed;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = Visibility.Collapsed;
            this.btnOpenClose.Visibility = Visibility.Visible;
            this.grdEdit.Visibility = Visibility.Collapsed;
            this.spView.Visibility = Visibility.Visible;
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Saved when the fields PrescriptionPhraser requires are filled (quantity, unit,
            // duration); the comment may be empty. Otherwise the panel stays open.
            if (this.nuDays.Value != 0 && this.cmbUnit.SelectedIndex > 0 && !string.IsNullOrEmpty(this.txtDuring.Text))
            {
                this.CurrentPrescription.Pres_Comment = this.txtComment.Text;
                this.CurrentPrescription.Pres_During = this.txtDuring.Text;
                this.CurrentPrescription.Pres_Evening = this.chkEvening.IsChecked == true;
                this.CurrentPrescription.Pres_Noon = this.chkNoon.IsChecked == true;
                this.CurrentPrescription.Pres_Morning = this.chkMorning.IsChecked == true;
                this.CurrentPrescription.Pres_WhenHurts = this.chkWhenHurts.IsChecked == true;
                if (this.nuDays.Value.HasValue)
                {
                    this.CurrentPrescription.Prit_Quantity = Convert.ToInt16(this.nuDays.Value);
                }
                this.CurrentPrescription.Prit_Unit = this.cmbUnit.SelectedValue.ToString();
                // Way may still be at index 0, and its value is stored as it is.
                this.CurrentPrescription.Pres_Way = this.cmbWay.SelectedValue.ToString();
                // Persisted first; the summary is then rebuilt from the updated record and the
                // form is closed.
                PodosatDataProvider.UpdatePrescription(this.CurrentPrescription);
                this.tbDisplay.Text = GetDisplay();
                // Reuses the close handler, which ignores its arguments, to return to the summary
                // view.
                btnClose_Click(this.btnClose, null);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer deletes: the record is removed by Prit_ID and the control leaves
            // its parent StackPanel.
            if (PodosatLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == System.Windows.MessageBoxResult.Yes)
            {
                PodosatDataProvider.DeletePrescription(this.CurrentPrescription.Prit_ID);
                (this.Parent as StackPanel).Children.Remove(this);
            }
        }
    }
}
