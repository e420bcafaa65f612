/*
 * Edits one reminder's message, date and practitioner. The constructor loads an existing reminder
 * when an id is given, and Loaded fills the practitioner list and the fields. The host calls
 * CanSaveReminder, which validates the fields and writes them into CurrentReminder, creating it if
 * needed. Nothing is persisted here; the host reads CurrentReminder afterwards.
 */
using P7DataCenter;
using P7DataCenter.CustomClasses;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Patient
{
    /// <summary>
    /// Interaction logic for PatientReminderEdit.xaml
    /// </summary>
    public partial class PatientReminderEdit : UserControl
    {
        /// <summary>
        /// Reads the text box directly, so it reflects unsaved edits.
        /// </summary>
        public string Message
        {
            get
            {
                return txtReminder.Text;
            }
        }

        public DateTime? Date
        {
            get
            {
                return dtReminderDate.SelectedDate;
            }
        }
        public Reminder CurrentReminder { get; set; }

        public PatientReminderEdit(string _reminderID)
        {

            InitializeComponent();
            // With a null or empty id CurrentReminder stays null, and CanSaveReminder will create
            // a new one.
            if (!string.IsNullOrEmpty(_reminderID))
            {
                CurrentReminder = PodosatDataProvider.GetReminder(_reminderID);
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            cmbPractitioner.ItemsSource = PodosatDataProvider.GetPractitioners(Tools.CurrentPrat.Prac_AgencyID, Tools.CurrentLanguage);
            // Index 0 is the fallback; the stored practitioner, or for a new reminder the current
            // one, replaces it when its value is in the list.
            cmbPractitioner.SelectedIndex = 0;
            if (CurrentReminder != null)
            {
                if ((CurrentReminder.Remi_PractitionerID != null))
                {
                    cmbPractitioner.SelectedValue = CurrentReminder.Remi_PractitionerID;
                }
                txtReminder.Text = CurrentReminder.Remi_Message;
                dtReminderDate.SelectedDate = CurrentReminder.Remi_Date;
            }
            else
            {
                cmbPractitioner.SelectedValue = Tools.CurrentPrat.Prac_ID;
            }
        }

        /// <summary>
        /// Highlights the empty date and message fields but never resets fields that are already
        /// filled.
        /// </summary>
        public void ShowRequired()
        {

            if (!dtReminderDate.SelectedDate.HasValue)
            {
                dtReminderDate.BorderBrush = Tools.BorderActiveBrush;
            }
                
            if (txtReminder.Text.Length == 0)
            {
                txtReminder.BorderBrush = Tools.BorderActiveBrush;
            }
        }

        /// <summary>
        /// Returns true and updates CurrentReminder only when a date is chosen and the message is
        /// non-empty; otherwise it marks the missing fields and returns false.
        /// </summary>
        public bool CanSaveReminder()
        {

            if (dtReminderDate.SelectedDate.HasValue && txtReminder.Text.Length > 0)
            {
                if (CurrentReminder == null)
                {
                    CurrentReminder = new Reminder();
                    CurrentReminder.Remi_ID = Guid.NewGuid().ToString();
                    CurrentReminder.Remi_CreatedBy = Tools.CurrentPrat.Prac_ID;
                    CurrentReminder.Remi_CreatedDate = DateTime.Now;
                }
                else
                {
                    CurrentReminder.Remi_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                    CurrentReminder.Remi_UpdatedDate = DateTime.Now;
                }


                // Index 0 counts as no practitioner: choosing it stores null, and any later item
                // stores that item's Value.
                if (cmbPractitioner.SelectedIndex > 0)
                {
                    CurrentReminder.Remi_PractitionerID = (cmbPractitioner.SelectedItem as CustomItem).Value;
                }
                else
                {
                    CurrentReminder.Remi_PractitionerID = null;
                }

                CurrentReminder.Remi_Date = dtReminderDate.SelectedDate;

                CurrentReminder.Remi_Message = txtReminder.Text;
                return true;
            }
            else
            {
                ShowRequired();
                return false;
            }
        }
    }


}
