/*
 * Lets the practitioner write a new prescription for the current appointment. LoadHeader fills a
 * wrap panel with the stored lines of one header. The user picks a line and fills in quantity,
 * unit, duration, times of day and a comment, and Save inserts a Prescriptions record and raises
 * Saved. Back is raised by both the back link and Cancel. LoadHeader must run before Save, because
 * Save reads the header it loaded.
 */
using P7DataCenter;
using PodosatLogManager;
using System;
 using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Input;
 using System.Windows.Media;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionPhraser : UserControl
    {
        public PrescriptionPhraser()
        {
            InitializeComponent();
            // Captions and the unit and way lists are filled once here, so they are kept across
            // every later LoadHeader call.
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "PrescriptionPhraser");
            MultiLanguageHelper.FillCombobox(this.cmbUnit, "Pres_Unit", "", true, false);
            MultiLanguageHelper.FillCombobox(this.cmbWay, "Pres_Way", "", true, false);
        }

        public delegate void BackEventHandler(object sender);
        public event BackEventHandler Back;

        public delegate void SavedEventHandler(object sender);
        public event SavedEventHandler Saved;

        private bool initialised;

        PrescriptionHeader currentHeader;

        /// <summary>
        /// Clears the comment, the line list and the save button on each call, so the same control
        /// can be reused for another header. bigFormat hides the back link and header strip and
        /// reduces the scroll area's top margin from 60 to 10. Any exception is logged under
        /// "LoadPhraser" rather than thrown.
        /// </summary>
        public void LoadHeader(string headerID, bool bigFormat, string color)
        {
            try
            {
                this.btnSave.Visibility = Visibility.Collapsed;
                this.txtComment.Text = "";
                this.wpItems.Children.Clear();
                var lines = PodosatDataProvider.GetPrescriptionLines(headerID, Tools.CurrentPrat.Prac_ID);
                this.currentHeader = PodosatDataProvider.GetPrescriptionHeaderByID(headerID);
                if (bigFormat)
                {
                    this.spBack.Visibility = Visibility.Collapsed;
                    this.spHeader.Visibility = Visibility.Collapsed;
                    this.swChildren.Margin = new Thickness(10, 10, 0, 0);
                }
                else
                {
                    this.swChildren.Margin = new Thickness(10, 60, 0, 0);
                    this.tbHeader.Text = this.currentHeader.Prhe_Display;
                    this.tbHeader.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
                    this.tbColor.Foreground = this.tbHeader.Foreground;
                    this.spBack.Visibility = Visibility.Visible;
                    this.spHeader.Visibility = Visibility.Visible;
                }

                foreach (var item in lines)
                {
                    // Each child gets the same colour as the header text and reports clicks
                    // through Cp_Click.
                    var cp = new PrescriptionChildPresenter(color, item);
                    cp.Click += Cp_Click;
                    this.wpItems.Children.Add(cp);
                }
                this.swChildren.ScrollToTop();
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "LoadPhraser", false);
            }
        }

        private void Cp_Click(object sender)
        {
            this.btnSave.Visibility = Visibility.Visible;
            // The quantity is reset to 0 after each pick, and the check in btnSave_Click rejects
            // 0, so Save is refused until a new quantity is entered.
            nuDays.Value = 0;
        }

        private void tbBack_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Back != null) { Back(this); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.Back != null) { Back(this); }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            this.txtComment.BorderBrush = Tools.BorderInactiveBrush;
            // Save needs a non-zero quantity, a unit other than the first list entry and a
            // non-empty duration. Otherwise only the required-fields message is shown and nothing
            // is stored.
            if (nuDays.Value != 0 && cmbUnit.SelectedIndex > 0 && !string.IsNullOrEmpty(this.txtDuring.Text))
            {
                string lineID = "";
                // The first active child gives the line ID. With no active child, the record is
                // stored with an empty line ID.
                foreach (PrescriptionChildPresenter cp in this.wpItems.Children)
                {
                    if (cp.Active)
                    {
                        lineID = cp.CurrentChild.Prli_ID;
                        break;
                    }
                }

                // Each save creates a fresh record with a new GUID and the current time, so saving
                // twice stores two prescriptions.
                var item = new P7DataCenter.Prescriptions
                {
                    Pres_AppointmentID = Tools.CurrentAppointment.Appo_ID,
                    Pres_Comment = this.txtComment.Text,
                    Pres_During = this.txtDuring.Text,
                    Pres_Evening = this.chkEvening.IsChecked == true,
                    Pres_Noon = this.chkNoon.IsChecked == true,
                    Pres_Morning = this.chkMorning.IsChecked == true,
                    Pres_WhenHurts = this.chkWhenHurts.IsChecked == true,
                    Pres_Way = this.cmbWay.SelectedValue.ToString(),
                    Prit_Unit = this.cmbUnit.SelectedValue.ToString(),
                    Pres_HeaderID = this.currentHeader.Prhe_ID,
                    Prit_CreatedBy = Tools.CurrentPrat.Prac_ID,
                    Prit_CreatedDate = DateTime.Now,
                    Prit_ID = Guid.NewGuid().ToString(),
                };
                // A quantity outside the Int16 range makes Convert.ToInt16 throw.
                if (nuDays.Value.HasValue)
                {
                    item.Prit_Quantity = Convert.ToInt16(nuDays.Value);
                }
                item.Prit_LineID = lineID;
                PodosatDataProvider.InsertPrescription(item);
                // The comment box is cleared only after Saved listeners have run, so they still
                // see the entered comment.
                if (this.Saved != null)
                {
                    this.Saved(this);
                    this.txtComment.Text = "";
                }
            }
            else
            {
                LogManager.TorravexMessageBox(Tools.FillRequiredFieldsMessage, Tools.ProductName,false);
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Leaves 130 pixels for the back link, header and list margin above the scroll area;
            // a smaller control gets an empty scroll area.
            this.swChildren.Height = Math.Max(0, this.ActualHeight - 130);
        }
    }
}
