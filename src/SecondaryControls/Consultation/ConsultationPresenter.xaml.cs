/*
 * Shows one appointment as a clickable item. The constructor copies the patient's full name and
 * the start date into two text blocks. Pressing the button raises Click with the presenter itself
 * as sender, so a listener can read CurrentAppointment from it.
 */
namespace AlleVo.SecondaryControls.Consultation
{
    /// <summary>
    /// Logique d'interaction pour ConsultationPresenter.xaml
    /// </summary>
    public partial class ConsultationPresenter
    {
        public delegate void ClickEventHandler(object sender);

        public event ClickEventHandler Click;

        public P7DataCenter.VAppointment CurrentAppointment { get; set; }

        public string PatientName
        {
            // The text block itself holds the value, so reading returns whatever is currently
            // displayed.
            get => tbPatientName.Text;
            set => tbPatientName.Text = value;
        }

        public string AppointmentDate
        {
            get => tbAppointmentDate.Text;
            set => tbAppointmentDate.Text = value;
        }
        public ConsultationPresenter(P7DataCenter.VAppointment currentAppointment)
        {
            this.InitializeComponent();

            this.CurrentAppointment = currentAppointment;

            this.PatientName = this.CurrentAppointment.Pati_FullName;
            // The format is two-digit day, month and four-digit year, then " - " and 24-hour hours
            // and minutes.
            this.AppointmentDate = string.Format("{0:dd-MM-yyyy - HH:mm}", currentAppointment.Appo_StartDate);
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Click?.Invoke(this);
        }
    }
}
