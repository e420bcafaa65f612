/*
 * Shows one appointment read-only from a view record loaded by ID in the constructor, and fills
 * its labels in UserControl_Loaded. Edit only raises EditClicked, leaving it to the parent to open
 * an editor. Delete asks for confirmation, sends a deletion record, removes the control from its
 * parent Grid and then raises RefreshNeeded.
 */
using PodosatLogManager;
using P7DataCenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Agenda
{
    public partial class ucAppointmentView : UserControl
    {
        #region 'Properties'

        /// <summary>
        /// Actuel rendez-vous
        /// </summary>
        public VAppointment CurrentAppointment { get; set; }
        #endregion

        #region 'Events'

        /// <summary>
        /// Evenement leve pour indiquer a la fenetre parent que la modification du rendez-vous est demandee
        /// </summary>
        /// <param name="sender"></param>
        public delegate void EditClickedEventHandler(object sender);

        public event EditClickedEventHandler EditClicked;

        /// <summary>
        /// Evenement leve pour notifier la fenetre parent que des modifications de rendez-vous ont eu lieu
        /// </summary>
        /// <param name="sender"></param>
        public delegate void RefreshNeededEventHandler(object sender);

        public event RefreshNeededEventHandler RefreshNeeded;

        #endregion

        /// <summary>
        /// If appoID is empty or not found, CurrentAppointment stays null and Loaded leaves every
        /// label blank.
        /// </summary>
        public ucAppointmentView(string appoID)
        {
            InitializeComponent();

            if (!String.IsNullOrEmpty(appoID))
                this.CurrentAppointment = P7DataCenter.PodosatDataProvider.GetVAppointmentByID(appoID);
        }

        #region "Events handler"
        #region "Buttons"
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (this.EditClicked != null)
                this.EditClicked(this);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
            {
                // The record sent holds only the ID, the update stamp and Appo_Deleted = true; the
                // other appointment fields are not filled in.
                PodosatDataProvider.DeleteAppointment(new P7DataCenter.Appointment() { Appo_UpdatedBy = Tools.CurrentPrat.Prac_ID, Appo_UpdatedDate = DateTime.Now, Appo_Deleted = true, Appo_ID = this.CurrentAppointment.Appo_ID }, Tools.CurrentLanguage);
                (this.Parent as Grid).Children.Remove(this);
                if (this.RefreshNeeded != null)
                    this.RefreshNeeded(this);
            }
        }
        #endregion

        /// <summary>
        /// Closing the view changes no data and raises no event.
        /// </summary>
        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as Grid).Children.Remove(this);
        } 
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.CurrentAppointment != null)
            {
                // Patient names come from the patient record, while phone and practitioner name
                // come from the view record itself.
                var currentPatient = PodosatDataProvider.GetPatientByID(CurrentAppointment.Appo_PatientID);

                MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "ucAppointmentView");

                this.lblMotif.Text = CurrentAppointment.Appo_Motif;
                this.lblDate.Text = string.Format("{0:dd/MM/yyyy}", CurrentAppointment.Appo_StartDate);
                this.lblDuration.Text = string.Format("{0:d0}", CurrentAppointment.Appo_Duration);
                // HH:mm gives a 24-hour time, so a 14:05 start shows as "14:05".
                this.lblHour.Text = string.Format("{0:HH:mm}", CurrentAppointment.Appo_StartDate);
                this.lblPatientFirstName.Text = currentPatient.Pati_FirstName;
                this.lblPatientLastName.Text = currentPatient.Pati_LastName;
                this.lblPhone.Text = CurrentAppointment.PatientPhone;
                this.lblPractitioner.Text = CurrentAppointment.Prac_FullName;
                // The codes' captions, as the edit's combos show them; the combos' "none" row has
                // none, so it shows nothing.
                this.lblRoom.Text = Tools.CaptionList.Where(ro => ro.Family == "Appo_Room" && ro.Code == CurrentAppointment.Appo_Room).Select(ro => ro.Display).FirstOrDefault();
                this.lblStatus.Text = Tools.CaptionList.Where(ro => ro.Family == "Appo_Status" && ro.Code == CurrentAppointment.Appo_Status).Select(ro => ro.Display).FirstOrDefault();
                this.txtComment.Text = CurrentAppointment.Appo_Subject;
            }
        }
    }
}
