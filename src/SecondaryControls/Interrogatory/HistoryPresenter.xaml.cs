/*
 * Lists the saved interrogatories of a past appointment, each as a CopyItemPresenter translated
 * for the history screen, under a caption with the appointment's start date. Refresh requests from
 * any listed item are passed upward as this control's NeedsRefresh. The clone image copies this
 * appointment's interrogatories into the current appointment for the current practitioner, then
 * asks the host to refresh.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class HistoryPresenter : UserControl
    {
        public P7DataCenter.Appointment CurrentAppointment { get; set; }
        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;
        public HistoryPresenter(string appoID)
        {
            this.InitializeComponent();
            this.CurrentAppointment = P7DataCenter.PodosatDataProvider.GetAppointmentByID(appoID);
        }

        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbInterrogatoryOf.Text = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "InterrogatoryOf") + " " + string.Format("{0:dd/MM/yyyy HH:mm}", CurrentAppointment.Appo_StartDate);
            foreach (P7DataCenter.Interrogatory inter in P7DataCenter.PodosatDataProvider.GetInterrogatoriesOfAppointment(CurrentAppointment.Appo_ID))
            {
                CopyItemPresenter cip = new CopyItemPresenter(inter);
                MultiLanguageHelper.InitialiseUserInterface(cip.Content as Panel, "InterrogatoryHistory");
                cip.NeedsRefresh += new CopyItemPresenter.NeedsRefreshEventHandler(Cip_NeedsRefresh);
                this.spItems.Children.Add(cip);
            }

        }

        /// <summary>
        /// Relays the child's request with this presenter as sender, so the host only needs to
        /// subscribe here.
        /// </summary>
        private void Cip_NeedsRefresh(object sender)
        {
            if (NeedsRefresh != null)
                NeedsRefresh(this);
        }
        private void imgClone_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The source is the appointment shown here and the target is the open appointment;
            // NeedsRefresh is raised only after the copy call returns.
            P7DataCenter.PodosatDataProvider.CloneInterrogatorries(this.CurrentAppointment.Appo_ID, Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
            if (this.NeedsRefresh != null)
                this.NeedsRefresh(this);
        }

    }
}
