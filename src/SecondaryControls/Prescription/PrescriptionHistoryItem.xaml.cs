/*
 * One entry in a list of past appointments. It shows the appointment's start time with a localised
 * caption and how many prescriptions it holds. It can remove itself from its parent StackPanel or
 * raise Opened for the owner to act on.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionHistoryItem : UserControl
    {
        public Appointment CurrentAppointment { get; set; }

        public PrescriptionHistoryItem(string appointmentID)
        {
            InitializeComponent();
            this.CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appointmentID);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            string caption = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "PrescriptionOf");
            this.tbInterrogatoryOf.Text = caption + " " + string.Format("{0:dd/MM/yyyy HH:mm}", this.CurrentAppointment.Appo_StartDate);

            caption = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "prescriptions");
            // The count is queried each time Loaded runs, so it reflects the stored data at the
            // moment the control is shown.
            this.tbSymptomes.Text = PodosatDataProvider.GetPrescriptionCount(this.CurrentAppointment.Appo_ID).ToString() + " " + caption;
        }

        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void imgOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Nothing is opened here; the owner subscribes to Opened and decides what to show.
            this.Opened?.Invoke(this);
        }

        public delegate void OpenedEventHandler(object sender);
        public event OpenedEventHandler Opened;
    }
}
