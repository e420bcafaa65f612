/*
 * Shows one patient event as a read-only summary with an inline editor for its month, year, type,
 * info text and an attached document. The constructor keeps the event id; the Loaded handler reads
 * the event from PodosatDataProvider and fills both the summary and the editor, or resets them
 * when nothing is found. Saving validates the editor, fills CurrentEvent with audit fields and
 * raises Saved, and nothing is written to storage in that step. Deleting asks for confirmation,
 * calls the data provider and removes the control from its parent StackPanel, which every removal
 * path requires as the direct parent.
 */
using Microsoft.Win32;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Patient
{
    public partial class PatientEvent : UserControl
    {
        /// <summary>
        /// Raised after a valid save, with this control as sender, so the subscriber can read
        /// CurrentEvent.
        /// </summary>
        public delegate void SavedEventHandler(object sender);
        public event SavedEventHandler Saved;
        public PatientEvents CurrentEvent { get; set; }
        /// <summary>
        /// Empty or null for a new event row; that is what lets Cancel remove the control and makes
        /// Loaded skip the lookup.
        /// </summary>
        string eventID;
        public List<Documents> DocumentList { get; set; }
        public bool ToUpdate { get; set; }
        public bool Disabled { get; set; }
        public string DocumentPath { get; set; }
        public PatientEvent(string _eventID,bool readOnly = false)
        {
            
            InitializeComponent();
            eventID = _eventID;
            // Runs before Loaded, so the combo boxes already hold their items when Loaded selects
            // the stored month and year.
            InitControls();
            if (readOnly)
            {
                // Read-only mode hides only the editor grid; the summary text blocks stay visible.
                grdEdit.Visibility = Visibility.Collapsed;

            }
        }

        void InitControls()
        {
            

            // Years run from the current year down to 1931, so index 0, selected below, is the
            // current year.
            for (int i = DateTime.Now.Year; i > 1930; i--)
            {
                cmbYear.Items.Add(new CustomItem(i.ToString(), i.ToString()));
            }

            List<CaptionVM> months = PodosatDataProvider.GetCaptionsByFamily(Tools.CurrentLanguage, "months");
            List<CaptionVM> eventTypes = PodosatDataProvider.GetCaptionsByFamily(Tools.CurrentLanguage, "EventType");
            cmbType.ItemsSource = eventTypes;

            foreach (CaptionVM capt in months)
            {
                
                CustomItem cust = new CustomItem(capt.Code, capt.Display);
                // Month names are cut to their first three characters, so a seven-letter caption
                // shows as its first three letters.
                if (cust.Display.Length > 0)
                {
                    cust.Display = cust.Display.Substring(0, 3);
                }
                cmbMonth.Items.Add(cust);
            }
            cmbMonth.SelectedIndex = 0;
            cmbYear.SelectedIndex = 0;
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only an unsaved row with no id is dropped; for an existing event Cancel does nothing
            // here.
            if (string.IsNullOrEmpty(eventID))
            {
                (this.Parent as StackPanel).Children.Remove(this);
            }
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Both the info text and a type are required; otherwise the else branch only
                // highlights the missing fields.
                if (txtInfo.Text.Length > 0 && cmbType.SelectedIndex > -1)
                {
                    // A null CurrentEvent means a new event: it gets a fresh GUID, the current
                    // practitioner as creator and the current patient as owner.
                    if (CurrentEvent == null)
                    {

                        CurrentEvent = new PatientEvents();
                        CurrentEvent.Event_CreatedBy = Tools.CurrentPrat.Prac_ID;
                        CurrentEvent.Event_CreatedDate = DateTime.Now;
                        CurrentEvent.Event_ID = Guid.NewGuid().ToString();
                        CurrentEvent.Event_PatientID = Tools.CurrentPatient.Pati_ID;


                    }
                    else
                    {
                        CurrentEvent.Event_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                        CurrentEvent.Event_UpdatedDate = DateTime.Now;
                    }
                    CurrentEvent.Event_Info = txtInfo.Text;

                    // The event date is always the first day of the chosen month, since the editor
                    // offers no day.
                    CurrentEvent.Event_Date = new DateTime(Convert.ToInt32(cmbYear.SelectedValue), Convert.ToInt32(cmbMonth.SelectedValue), 1);
                    tbEventDate.Text = (cmbMonth.SelectedItem as CustomItem).Display.Substring(0, 3) + " " + cmbYear.SelectedValue.ToString();
                    CurrentEvent.Event_Type = cmbType.SelectedValue.ToString();
                    tbType.Text = CurrentEvent.Event_Type;
                    tbInfo.Text = CurrentEvent.Event_Info;
                    grdEdit.Visibility = Visibility.Collapsed;
                    // Persistence is left to whoever handles Saved; this control only fills
                    // CurrentEvent and closes the editor.
                    if (Saved != null)
                        Saved(this);
                }
                else
                {
                    if(txtInfo.Text.Length == 0)
                        brdInfo.BorderBrush = Tools.BorderActiveBrush;
                    if(cmbType.SelectedIndex == -1)
                        cmbType.BorderBrush = Tools.BorderActiveBrush;

                }

            }
            catch (Exception ex)
            {
                // Any failure during the save is logged under "SavePatientEvent" and the editor
                // stays as it was.
                LogManager.ParseError(ex, "SavePatientEvent", false);

            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(eventID))
            {
                // A found event sets ToUpdate and copies its values into both the summary blocks
                // and the editor fields.
                CurrentEvent = PodosatDataProvider.GetEventByID(eventID);
                if (CurrentEvent != null)
                {
                    ToUpdate = true;
                    // Month and year are selected by their unpadded number strings, such as "3"
                    // for March, so the month caption codes must match that form for the selection
                    // to take.
                    cmbMonth.SelectedValue = CurrentEvent.Event_Date.Value.Month.ToString();
                    cmbYear.SelectedValue = CurrentEvent.Event_Date.Value.Year.ToString();
                    CustomItem cust = (cmbMonth.SelectedItem as CustomItem);
                    if (cust.Display.Length > 3)
                    {

                        cust.Display = cust.Display.Substring(0, 3);
                    }
                    tbEventDate.Text = cust.Display + " " + CurrentEvent.Event_Date.Value.Year.ToString();
                    tbType.Text = CurrentEvent.Event_Type;
                    tbInfo.Text = CurrentEvent.Event_Info;

                    cmbType.SelectedValue = CurrentEvent.Event_Type;
                    txtInfo.Text = CurrentEvent.Event_Info;


                    imgDelete.Visibility = imgPlus.Visibility = Visibility.Visible;

                    
                    if (CurrentEvent.Event_DocumentPath != null)
                    {
                        // Documents live under the patients root, in a folder named after the
                        // patient id, then PatientEventDocuments, then the event id, then the
                        // stored file name.
                        string path = Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\PatientEventDocuments\\" + CurrentEvent.Event_ID + "\\" + CurrentEvent.Event_DocumentPath;
                        // The download icon appears only when a document name is stored and the
                        // file exists on disk.
                        if (File.Exists(path))
                        {
                            imgDownloadDocument.Visibility = Visibility.Visible;
                           

                        }
                        else
                        {
                            imgDownloadDocument.Visibility = Visibility.Collapsed;
                        }

                    }
                    else
                    {
                        imgDownloadDocument.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // No event was found for the id, so the summary is blanked and the editor
                    // starts at the current month and year with no type.
                    tbEventDate.Text = "";
                    tbType.Text = "";
                    tbInfo.Text = "";


                    cmbMonth.SelectedValue = DateTime.Now.Month.ToString();
                    cmbYear.SelectedValue = DateTime.Now.Year.ToString();
                    cmbType.SelectedIndex = -1;
                    txtInfo.Text = "";
                }
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            grdEdit.Visibility = Visibility.Visible;
            imgPlus.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// For an unsaved row this removes the control; for a saved event it only closes the
        /// editor, and the stored record stays.
        /// </summary>
        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CurrentEvent == null)
            {
                (this.Parent as StackPanel).Children.Remove(this);
            }
            else
            {
                grdEdit.Visibility = Visibility.Collapsed;
                imgPlus.Visibility = Visibility.Collapsed;
                
            }
        }

        private void imgPlus_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            try
            {
                OpenFileDialog OpenFileDiag = new OpenFileDialog();
                

                OpenFileDiag.Title = "Podosat 7";
                // Only one file can be picked; its full path is kept in DocumentPath when the
                // dialog returns a name.
                OpenFileDiag.Multiselect = false;
                OpenFileDiag.ShowDialog();
                if (OpenFileDiag.FileName.Length > 0)
                {
                    DocumentPath = OpenFileDiag.FileName;
                }

                // The plus icon is swapped for the document icon even when the dialog returned no
                // file name.
                imgPlus.Visibility = Visibility.Collapsed;
                imgDocument.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "AddDocumentToEvent", false);

            }


        }

        private void Img_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void imgDownloadDocument_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Rebuilds the same path as Loaded and opens the file with its default application
            // through the shell.
            string path = Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\PatientEventDocuments\\" + CurrentEvent.Event_ID + "\\" + CurrentEvent.Event_DocumentPath;
                        if (File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }

        private void imgDelete2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Deletion needs a loaded event and a Yes answer; the current practitioner id goes to
            // DeleteEvent along with the event id.
            if (CurrentEvent != null && LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
            {
                PodosatDataProvider.DeleteEvent(CurrentEvent.Event_ID, Tools.CurrentPrat.Prac_ID);
                (this.Parent as StackPanel).Children.Remove(this);

            }
        }
    }
}
