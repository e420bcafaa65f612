/*
 * Shows one past appointment's protocoled examination results as a list of CopyItemPresenter rows
 * under an "ExaminationOf" date heading. Rows are built on Loaded from GetEPRresultResume,
 * translated through MultiLanguageHelper and wired so that each row's NeedsRefresh bubbles up as
 * this control's NeedsRefresh. The clone image copies this appointment's results into
 * Tools.CurrentAppointment and then asks the owner to refresh. Remove only detaches the control
 * from its StackPanel.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for HistoryPresenter.xaml
    /// </summary>
    public partial class HistoryPresenter : UserControl
    {
        public Appointment CurrentAppointment { get; set; }

        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;

        public HistoryPresenter(string appoID)
        {
            InitializeComponent();
            CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appoID);
        }

        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbExamenOf.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "ExaminationOf") + " " + string.Format("{0:dd/MM/yyyy HH:mm}", CurrentAppointment.Appo_StartDate);
            foreach (EPResumeVM rt in PodosatDataProvider.GetEPRresultResume(CurrentAppointment.Appo_ID))
            {
                // Each row receives this appointment's ID along with its resume entry.
                CopyItemPresenter crp = new CopyItemPresenter(rt, this.CurrentAppointment.Appo_ID);
                // Captions are applied to the row's content panel under the "ExaminationHistory"
                // family before the row is added.
                MultiLanguageHelper.InitialiseUserInterface(crp.Content as Panel, "ExaminationHistory");
                crp.NeedsRefresh += Cip_NeedsRefresh;
                spItems.Children.Add(crp);
            }
        }

        private void Cip_NeedsRefresh(object sender)
        {
            if (NeedsRefresh != null)
            {
                // Re-raised with this control as sender instead of the row.
                NeedsRefresh(this);
            }
        }

        private void imgClone_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copies from the appointment shown here to the current appointment, passing null as
            // the third argument and the current practitioner's Prac_ID.
            PodosatDataProvider.CloneProtocoledExamenResult(CurrentAppointment.Appo_ID, Tools.CurrentAppointment.Appo_ID, null, Tools.CurrentPrat.Prac_ID);
            // Raised only after the clone call returns, so the owner reloads with the copied
            // results.
            if (NeedsRefresh != null)
            {
                NeedsRefresh(this);
            }
        }
    }
}
