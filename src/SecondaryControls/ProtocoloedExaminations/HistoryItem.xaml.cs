/*
 * Summarises one past appointment as a row: the "ExaminationOf" caption with its start time, then
 * the examination count followed by the "rubriques" caption. The appointment is fetched by ID in
 * the constructor, and the texts are filled on Loaded. The remove image detaches the row from its
 * StackPanel, and the open image raises Opened so the owner can handle it.
 */
using P7DataCenter;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for HistoryItem.xaml
    /// </summary>
    public partial class HistoryItem : UserControl
    {
        public Appointment CurrentAppointment { get; set; }

        public delegate void OpenedEventHandler(object sender);

        public event OpenedEventHandler Opened;

        public HistoryItem(string appointmentID)
        {
            InitializeComponent();
            this.CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appointmentID);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The format gives day/month/year followed by 24-hour hours and minutes.
            this.tbInterrogatoryOf.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "ExaminationOf") + " " + string.Format("{0:dd/MM/yyyy HH:mm}", CurrentAppointment.Appo_StartDate);
            // The count comes from a separate data provider call keyed by Appo_ID, made each time
            // the control loads.
            this.tbSymptomes.Text = PodosatDataProvider.GetExaminationCount(CurrentAppointment.Appo_ID) + " " + PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "rubriques");
        }

        /// <summary>
        /// Only the visual row is removed; no data provider call is made.
        /// </summary>
        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void imgOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Opened != null)
            {
                Opened(this);
            }
        }
    }
}
