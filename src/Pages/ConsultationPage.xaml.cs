/*
 * Shows the consultation for Tools.CurrentAppointment. Without an appointment, it shows an edit
 * form to create one. With one, it shows the appointment view, the interrogatory and prescription
 * with their phrasers and history, the billed acts and the validator. It always lists the
 * patient's appointments and ends by calling ShowExaminations from the other part of this class.
 * Nearly every handler reloads its own section from PodosatDataProvider. A change of appointment
 * instead either rebuilds the page in place through ShowAppointment or navigates to a new
 * ConsultationPage, which reads the new current appointment in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AlleVo.SecondaryControls;
using AlleVo.SecondaryControls.Acte;
using AlleVo.SecondaryControls.Agenda;
using AlleVo.SecondaryControls.Consultation;
using AlleVo.SecondaryControls.Interrogatory;
using AlleVo.SecondaryControls.Prescription;
using P7DataCenter;

namespace AlleVo.Pages
{
    /// <summary>
    /// The consultation: the current appointment (Tools.CurrentAppointment), or a new one; then,
    /// for that appointment, its interrogatory, prescription, acts and validation.
    /// </summary>
    public partial class ConsultationPage : UserControl
    {
        public ConsultationPage()
        {
            InitializeComponent();
            // The constructor reads Tools.CurrentAppointment and Tools.CurrentPatient, so both
            // must be set before the page is created.
            ShowAppointment();
        }

        /// <summary>
        /// Shows the examinations of the current appointment in ExaminationsRoot
        /// (ConsultationPage.Examinations.cs); called each time the appointment shown changes.
        /// </summary>
        partial void ShowExaminations();

        /// <summary>
        /// A header's colour is its place among the agency's headers, ticked or not, as on the
        /// saved lines' presenters.
        /// </summary>
        private static string HeaderColor(int index)
        {
            // An index past the end of Tools.StaticColors falls back to DodgerBlue. For example,
            // with 8 colours, index 9 gives DodgerBlue.
            return index < Tools.StaticColors.Count ? Tools.StaticColors[index] : "DodgerBlue";
        }

        #region Appointment

        private void ShowAppointment()
        {
            // Both the appointment area and the appointment list are rebuilt on each call.
            grdAppointment.Children.Clear();
            wpConsultations.Children.Clear();
            if (Tools.CurrentAppointment == null)
            {
                // Passing a null ID makes the edit form create a new appointment. The consultation
                // sections stay hidden until one exists.
                ShowEdit(null);
                spConsultation.Visibility = Visibility.Collapsed;
            }
            else
            {
                ucAppointmentView view = new ucAppointmentView(Tools.CurrentAppointment.Appo_ID);
                view.EditClicked += View_EditClicked;
                view.RefreshNeeded += View_RefreshNeeded;
                grdAppointment.Children.Add(view);
                spConsultation.Visibility = Visibility.Visible;
                ShowConsultation();
            }

            // The list comes from the appointment's patient or, with no appointment, from the
            // current patient. With neither, the list stays empty.
            string patientID = Tools.CurrentAppointment != null ? Tools.CurrentAppointment.Appo_PatientID : (Tools.CurrentPatient != null ? Tools.CurrentPatient.Pati_ID : null);
            if (patientID != null)
            {
                foreach (VAppointment appointment in PodosatDataProvider.GetVAppointmentsOfPatient(patientID))
                {
                    ConsultationPresenter presenter = new ConsultationPresenter(appointment);
                    presenter.Click += Presenter_Click;
                    wpConsultations.Children.Add(presenter);
                }
            }
            // The examinations are rebuilt last, for the same current appointment.
            ShowExaminations();
        }

        private void ShowEdit(string appointmentID)
        {
            // A new appointment starts at the current time.
            ucAppointmentEdit edit = new ucAppointmentEdit(appointmentID, DateTime.Now);
            edit.RefreshNeeded += Edit_RefreshNeeded;
            grdAppointment.Children.Add(edit);
        }

        private void Edit_RefreshNeeded(object sender)
        {
            // The appointment is read again by the ID the edit form holds, so the page shows what
            // was stored.
            Tools.CurrentAppointment = PodosatDataProvider.GetVAppointmentByID((sender as ucAppointmentEdit).CurrentAppointment.Appo_ID);
            P7DataCenter.Patient patient = PodosatDataProvider.GetPatientByID(Tools.CurrentAppointment.Appo_PatientID);
            // Tools.CurrentPatient is rebuilt from the stored patient. A foot size that is not set
            // becomes 0, and the city is left empty.
            Tools.CurrentPatient = new PatientVM(patient.Pati_Gender, patient.Pati_FootSize.HasValue ? Convert.ToInt32(patient.Pati_FootSize) : 0)
            {
                City_Name = "",
                Pati_BirthDate = patient.Pati_BirthDate,
                Pati_FirstName = patient.Pati_FirstName,
                Pati_ID = patient.Pati_ID,
                Pati_LastName = patient.Pati_LastName
            };
            ShowAppointment();
        }

        private void View_EditClicked(object sender)
        {
            ShowEdit(Tools.CurrentAppointment.Appo_ID);
        }

        /// <summary>
        /// The view deleted the appointment: the page starts a new one.
        /// </summary>
        private void View_RefreshNeeded(object sender)
        {
            // With no current appointment, ShowAppointment opens the edit form for a new one.
            Tools.CurrentAppointment = null;
            ShowAppointment();
        }

        private void Presenter_Click(object sender)
        {
            Tools.CurrentAppointment = (sender as ConsultationPresenter).CurrentAppointment;
            // Navigating builds a new page, and its constructor shows the appointment that was
            // just picked.
            Tools.Navigate(new ConsultationPage());
        }

        #endregion

        private void ShowConsultation()
        {
            // Only appointments that start strictly before the current one count as history; both
            // history lists use them.
            List<VAppointment> history = PodosatDataProvider.GetVAppointmentsOfPatient(Tools.CurrentAppointment.Appo_PatientID)
                .Where(ro => ro.Appo_StartDate < Tools.CurrentAppointment.Appo_StartDate).ToList();

            #region Interrogatory
            // The phraser stays hidden until a header is clicked.
            phraser.Visibility = Visibility.Collapsed;
            spHeaders.Children.Clear();
            List<InterrogatoryHeader> headers = PodosatDataProvider.GetInterrogatoryHeaders(Tools.CurrentPrat);
            List<InterrogatoryHeader> allHeaders = PodosatDataProvider.GetAllInterrogatoryHeaders(Tools.CurrentPrat.Prac_AgencyID);
            for (int i = 0; i < headers.Count; i++)
            {
                // The colour index is the header's place among all of the agency's headers, not
                // among the practitioner's, so a header keeps its colour whichever subset is
                // shown.
                HeaderPresenter hp = new HeaderPresenter(headers[i].Inhe_ID, HeaderColor(allHeaders.FindIndex(ro => ro.Inhe_ID == headers[i].Inhe_ID)));
                hp.Click += HeaderPresenter_Click;
                spHeaders.Children.Add(hp);
            }
            ShowInterrogatories();
            spInterrogatoryHistory.Children.Clear();
            spInterrogatoryHistoryOpen.Children.Clear();
            foreach (VAppointment appointment in history)
            {
                HistoryItem item = new HistoryItem(appointment.Appo_ID);
                item.Opened += HistoryItem_Opened;
                spInterrogatoryHistory.Children.Add(item);
            }
            #endregion

            #region Prescription
            prescriptionPhraser.Visibility = Visibility.Collapsed;
            spPrescriptionHeaders.Children.Clear();
            List<PrescriptionHeader> prescriptionHeaders = PodosatDataProvider.GetPrescriptionHeaders(Tools.CurrentPrat);
            // This call uses the agency overload of GetPrescriptionHeaders, so the colour indexes
            // match the agency's full list, as for the interrogatory.
            List<PrescriptionHeader> allPrescriptionHeaders = PodosatDataProvider.GetPrescriptionHeaders(Tools.CurrentPrat.Prac_AgencyID);
            for (int i = 0; i < prescriptionHeaders.Count; i++)
            {
                PrescriptionHeaderPresenter php = new PrescriptionHeaderPresenter(prescriptionHeaders[i].Prhe_ID, HeaderColor(allPrescriptionHeaders.FindIndex(ro => ro.Prhe_ID == prescriptionHeaders[i].Prhe_ID)));
                php.Click += PrescriptionHeaderPresenter_Click;
                spPrescriptionHeaders.Children.Add(php);
            }
            ShowPrescriptions();
            spPrescriptionHistory.Children.Clear();
            spPrescriptionHistoryOpen.Children.Clear();
            foreach (VAppointment appointment in history)
            {
                PrescriptionHistoryItem item = new PrescriptionHistoryItem(appointment.Appo_ID);
                item.Opened += PrescriptionHistoryItem_Opened;
                spPrescriptionHistory.Children.Add(item);
            }
            #endregion

            // The act catalogue is built first, then the acts already billed on this appointment.
            ShowActes();
            ShowActeDetails();

            Appointment current = PodosatDataProvider.GetAppointmentByID(Tools.CurrentAppointment.Appo_ID);
            // The validator shows who created, updated and validated the appointment, as stored.
            validator.CreatedUserID = current.Appo_CreatedBy;
            validator.UpdatedUserID = current.Appo_UpdatedBy;
            validator.ValidatedUserID = current.Appo_ValidatedBy;
        }

        #region Interrogatory

        private void ShowInterrogatories()
        {
            spInterrogatories.Children.Clear();
            foreach (P7DataCenter.Interrogatory inter in PodosatDataProvider.GetInterrogatoriesOfAppointment(Tools.CurrentAppointment.Appo_ID))
                spInterrogatories.Children.Add(new InterrogatoryPresenter(inter));
        }

        /// <summary>
        /// The header's texts and the saved lines are read again after a phrase or a copy.
        /// </summary>
        private void RefreshInterrogatory()
        {
            // Every header presenter reloads its texts, then the saved lines are rebuilt.
            foreach (HeaderPresenter hp in spHeaders.Children)
                hp.LoadHeader();
            ShowInterrogatories();
        }

        private void HeaderPresenter_Click(object sender)
        {
            HeaderPresenter hp = sender as HeaderPresenter;
            // The phraser opens on the clicked header, in that header's colour.
            phraser.LoadHeader(hp.CurrentHeader.Inhe_ID, false, hp.ColorCode);
            phraser.Visibility = Visibility.Visible;
        }

        private void Phraser_Back(object sender)
        {
            phraser.Visibility = Visibility.Collapsed;
        }

        private void Phraser_Saved(object sender)
        {
            RefreshInterrogatory();
        }

        private void HistoryItem_Opened(object sender)
        {
            // Only one past appointment is open at a time; opening another replaces it.
            spInterrogatoryHistoryOpen.Children.Clear();
            HistoryPresenter presenter = new HistoryPresenter((sender as HistoryItem).CurrentAppointment.Appo_ID);
            presenter.NeedsRefresh += HistoryPresenter_NeedsRefresh;
            spInterrogatoryHistoryOpen.Children.Add(presenter);
        }

        private void HistoryPresenter_NeedsRefresh(object sender)
        {
            RefreshInterrogatory();
        }

        #endregion

        #region Prescription

        /// <summary>
        /// The saved prescription lines are rebuilt after any phrase or copy.
        /// </summary>
        private void ShowPrescriptions()
        {
            spPrescriptions.Children.Clear();
            foreach (Prescriptions prescription in PodosatDataProvider.GetPrescriptionsOfAppointment(Tools.CurrentAppointment.Appo_ID))
                spPrescriptions.Children.Add(new PrescriptionPresenter(prescription));
        }

        private void PrescriptionHeaderPresenter_Click(object sender)
        {
            PrescriptionHeaderPresenter php = sender as PrescriptionHeaderPresenter;
            // The prescription phraser works like the interrogatory's, in the header's colour.
            prescriptionPhraser.LoadHeader(php.CurrentHeader.Prhe_ID, false, php.ColorCode);
            prescriptionPhraser.Visibility = Visibility.Visible;
        }

        private void PrescriptionPhraser_Back(object sender)
        {
            prescriptionPhraser.Visibility = Visibility.Collapsed;
        }

        private void PrescriptionPhraser_Saved(object sender)
        {
            ShowPrescriptions();
        }

        private void PrescriptionHistoryItem_Opened(object sender)
        {
            spPrescriptionHistoryOpen.Children.Clear();
            // Only one past prescription is open at a time; opening another replaces it.
            PrescriptionHistoryPresenter presenter = new PrescriptionHistoryPresenter((sender as PrescriptionHistoryItem).CurrentAppointment.Appo_ID);
            presenter.NeedsRefresh += PrescriptionHistoryPresenter_NeedsRefresh;
            spPrescriptionHistoryOpen.Children.Add(presenter);
        }

        private void PrescriptionHistoryPresenter_NeedsRefresh(object sender)
        {
            ShowPrescriptions();
        }

        #endregion

        #region Acts and validation

        private void ShowActes()
        {
            // The catalogue is shown with one line per act and a NewActLine at the end; adding or
            // deleting an act rebuilds the whole list.
            spActes.Children.Clear();
            foreach (P7DataCenter.Acte acte in PodosatDataProvider.GetActes())
            {
                ActeLine line = new ActeLine(acte);
                line.Validated += ActeLine_Validated;
                line.Deleted += Actes_Changed;
                spActes.Children.Add(line);
            }
            NewActLine newLine = new NewActLine();
            newLine.Validated += Actes_Changed;
            spActes.Children.Add(newLine);
        }

        private void Actes_Changed(object sender)
        {
            ShowActes();
        }

        /// <summary>
        /// The act picked in the catalogue is billed on this consultation.
        /// </summary>
        private void ActeLine_Validated(object sender)
        {
            // Billing the act records the current practitioner with it, then the billed list is
            // read again.
            PodosatDataProvider.AddActeToAppointment(Tools.CurrentAppointment.Appo_ID, (sender as ActeLine).CurrentActe.Acte_ID, Tools.CurrentPrat.Prac_ID);
            ShowActeDetails();
        }

        private void ShowActeDetails()
        {
            spActeDetails.Children.Clear();
            // Deleting, increasing or decreasing a billed line rebuilds all the lines from the
            // stored details.
            foreach (ActeDetail detail in PodosatDataProvider.GetActeDetailsOfAppointment(Tools.CurrentAppointment.Appo_ID))
            {
                ActeDetailLine line = new ActeDetailLine(detail);
                line.Deleted += ActeDetails_Changed;
                line.Increased += ActeDetails_Changed;
                line.Decreased += ActeDetails_Changed;
                spActeDetails.Children.Add(line);
            }
        }

        private void ActeDetails_Changed(object sender)
        {
            ShowActeDetails();
        }

        private void Validator_Validated(object sender)
        {
            // The appointment is validated in the store, then the validator is given the
            // practitioner's ID directly instead of reading the appointment again.
            PodosatDataProvider.ValidateAppointment(Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
            validator.ValidatedUserID = Tools.CurrentPrat.Prac_ID;
        }

        /// <summary>
        /// Next goes on to the examinations of this appointment, below on the page.
        /// </summary>
        private void Validator_Next(object sender)
        {
            ExaminationsRoot.BringIntoView();
        }

        #endregion
    }
}
