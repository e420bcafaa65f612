/*
 * Lists every prescription line of one earlier appointment as PrescriptionCopyItemPresenter cards,
 * under a caption with the appointment's start time. Lines can be copied one at a time through a
 * card, or all together through the clone image. Either path ends in NeedsRefresh, raised with
 * this presenter as sender so the owner need not know about the cards.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionHistoryPresenter : UserControl
    {
        public Appointment CurrentAppointment { get; set; }

        public PrescriptionHistoryPresenter(string appoID)
        {
            InitializeComponent();
            this.CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appoID);
        }

        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbPrescriptionOf.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "PrescriptionOf") + " " + string.Format("{0:dd/MM/yyyy HH:mm}", this.CurrentAppointment.Appo_StartDate);
            var pres = PodosatDataProvider.GetPrescriptionsOfAppointment(this.CurrentAppointment.Appo_ID);
            foreach (var item in pres)
            {
                var presenter = new PrescriptionCopyItemPresenter(item);
                // A card's NeedsRefresh is relayed by Cip_NeedsRefresh, which replaces the card
                // with this presenter as the sender.
                presenter.NeedsRefresh += Cip_NeedsRefresh;
                this.spItems.Children.Add(presenter);
            }
        }

        private void Cip_NeedsRefresh(object sender)
        {
            NeedsRefresh?.Invoke(this);
        }

        private void imgClone_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copies all lines of the shown appointment into the current appointment in Tools,
            // under the current practitioner.
            PodosatDataProvider.ClonePrescriptions(this.CurrentAppointment.Appo_ID, Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
            NeedsRefresh?.Invoke(this);
        }
    }
}
