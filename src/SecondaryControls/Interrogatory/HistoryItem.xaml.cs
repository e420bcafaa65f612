/*
 * Displays a summary card for one past appointment, loaded by ID at construction. On load it
 * writes a localised caption with the start date as day/month/year and 24-hour time, plus the
 * symptom count. The remove image detaches the card from its parent StackPanel, and the open image
 * raises Opened for the host to act on.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class HistoryItem : UserControl
    {
        public P7DataCenter.Appointment CurrentAppointment { get; set; }
        public delegate void OpenedEventHandler(object sender);
        public event OpenedEventHandler Opened;
        public HistoryItem(string appointmentID)
        {
            this.InitializeComponent();
            this.CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appointmentID);

        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbInterrogatoryOf.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "InterrogatoryOf") + " " + string.Format("{0:dd/MM/yyyy HH:mm}", CurrentAppointment.Appo_StartDate);
            this.tbSymptomes.Text = PodosatDataProvider.GetSymptomesCount(CurrentAppointment.Appo_ID) + " " + PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "symptomes");
        }

        /// <summary>
        /// Only takes the card off the screen; nothing is deleted through the data provider.
        /// </summary>
        private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void imgOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Opened != null)
                Opened(this);
        }


    }
}
