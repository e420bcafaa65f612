/*
 * Shows a saved reminder's date, message and practitioner, with an inline editor panel that an
 * edit click opens by growing the control from 100 to 200 pixels high. Validate copies the edited
 * values back into CurrentReminder and refreshes the summary. Validate and delete touch storage
 * only when a patient id was given; otherwise changes stay in memory and delete only removes the
 * control. CurrentReminder must be non-null before Loaded runs, since Loaded reads it without a
 * check.
 */
using P7DataCenter;
using P7DataCenter.CustomClasses;
using PodosatLogManager;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Patient
{
    public partial class PatientReminderView : UserControl
    {
        public Reminder CurrentReminder { get; set; }
        /// <summary>
        /// Null means the reminder is not stored against a patient yet, so validate and delete do
        /// not call the data provider.
        /// </summary>
        string patientID;
        public PatientReminderView(Reminder _reminder, string _patientID = null)
        {

            InitializeComponent();
            CurrentReminder = _reminder;
            patientID = _patientID;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            cmbPractitioner.ItemsSource = PodosatDataProvider.GetPractitioners(Tools.CurrentPrat.Prac_AgencyID, Tools.CurrentLanguage);
            // Index 0 is the default and, in the selection handler and on validate, stands for no
            // practitioner.
            cmbPractitioner.SelectedIndex = 0;
            if ((CurrentReminder.Remi_PractitionerID != null))
            {
                cmbPractitioner.SelectedValue = CurrentReminder.Remi_PractitionerID;
            }

            // Shown as day/month/year; a null date formats as empty text.
            tbReminder_Date.Text = string.Format("{0:dd/MM/yyyy}",CurrentReminder.Remi_Date);
            txtReminder.Text = CurrentReminder.Remi_Message;
            // txtReminder holds the summary text and txtReminder1 the editable copy, so cancelling
            // leaves the summary unchanged.
            txtReminder1.Text = CurrentReminder.Remi_Message;
            dtReminderDate.SelectedDate = CurrentReminder.Remi_Date;

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only closes the panel; the edited values stay in the editor controls and are
            // not copied to CurrentReminder.
            grdNewReminder.Visibility = System.Windows.Visibility.Collapsed;
            this.Height = 100;
        }

        private void btnValidate_Click(object sender, RoutedEventArgs e)
        {
            // Both a date and message text are required; failing either only highlights the
            // missing field and leaves the panel open.
            if (dtReminderDate.SelectedDate.HasValue && txtReminder1.Text.Length > 0)
            {

                CurrentReminder.Remi_Message = txtReminder1.Text;
                CurrentReminder.Remi_Date = dtReminderDate.SelectedDate;
                txtReminder.Text = txtReminder1.Text;
                tbReminder_Date.Text = string.Format("{0:dd/MM/yyyy}", CurrentReminder.Remi_Date);

                if (cmbPractitioner.SelectedIndex > 0)
                {
                    CurrentReminder.Remi_PractitionerID = (cmbPractitioner.SelectedItem as CustomItem).Value;
                }
                else
                {
                    CurrentReminder.Remi_PractitionerID = null;
                }

                grdNewReminder.Visibility = System.Windows.Visibility.Collapsed;
                this.Height = 100;
                // The reminder is saved to storage only when a patient id was given; otherwise the
                // change lives only in CurrentReminder.
                if(patientID != null)
                PodosatDataProvider.AddReminderToPatient(CurrentReminder, patientID, Tools.CurrentPrat.Prac_ID);

            }
            else
            {
                if (!dtReminderDate.SelectedDate.HasValue)
                {
                    dtReminderDate.BorderBrush = Tools.BorderActiveBrush;
                }
                    
                if (txtReminder1.Text.Length == 0)
                {
                    txtReminder1.BorderBrush = Tools.BorderActiveBrush;
                }
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            grdNewReminder.Visibility = System.Windows.Visibility.Visible;
            this.Height = 200;

        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
            {
                // Without a patient id nothing is deleted from storage; the control is still
                // removed from its parent Panel after the Yes answer.
                if (patientID != null)
                {
                    PodosatDataProvider.DeleteReminder(CurrentReminder.Remi_ID, Tools.CurrentPrat.Prac_ID);
                }
                (this.Parent as Panel).Children.Remove(this);

            }

        }

        private void cmbPractitioner_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            // Selecting index 0 clears the practitioner name shown in the summary.
            if (cmbPractitioner.SelectedIndex > 0)
            {
                tbPractitioner.Text = (cmbPractitioner.SelectedItem as CustomItem).Display;
            }
            else
            {
                tbPractitioner.Text = "";
            }
        }


    }
}
