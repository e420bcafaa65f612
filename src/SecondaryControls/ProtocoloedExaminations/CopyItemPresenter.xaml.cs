/*
 * Shows an earlier protocoled examination result as a card with its score out of the maximum, and
 * lets the user copy it into the current appointment. The clone call passes the source appointment
 * ID, the current appointment, the result's header and the current practitioner. The confirmation
 * panel is then hidden and NeedsRefresh is raised so the owner can reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using P7DataCenter.Models;
using P7DataCenter;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for CopyItemPresenter.xaml
    /// </summary>
    public partial class CopyItemPresenter : UserControl
    {
        public EPResumeVM CurrentResult { get; set; }
        #region Events
        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;
        #endregion 
        public string AppointmentID { get; set; }

        public CopyItemPresenter(EPResumeVM result, string appointmentID)
        {
            InitializeComponent();

            CurrentResult = result;
            AppointmentID = appointmentID;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            brdOpenClose.Visibility = Visibility.Collapsed;
        }

        private void btnClone_Click(object sender, RoutedEventArgs e)
        {
            PodosatDataProvider.CloneProtocoledExamenResult(AppointmentID, Tools.CurrentAppointment.Appo_ID, CurrentResult.HeaderID, Tools.CurrentPrat.Prac_ID);
            // Reuses the close handler to collapse the confirmation panel. The null event args are
            // harmless because that handler does not read them.
            btnClose_Click(btnClose, null);

            if (NeedsRefresh != null)
                NeedsRefresh(this);
        }

        private void btnOpenClose_Click(object sender, RoutedEventArgs e)
        {
            brdOpenClose.Visibility = Visibility.Visible;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbHeader.Text = CurrentResult.Display;
            tbDisplay.Text = CurrentResult.Score.ToString() + "/" + CurrentResult.MaxScore.ToString();

            List<EpHeaderVM> headers = PodosatDataProvider.GetEPHeaders(Tools.CurrentLanguage, Tools.CurrentAppointment.Appo_ID);
            // First throws if the current appointment's header list has no header matching this
            // result's HeaderID.
            var header = headers.First(ro => ro.Preh_ID == CurrentResult.HeaderID);
            string color = "DodgerBlue";
            // The header's position picks its color. For example, the third header (index 2) takes
            // Tools.StaticColors[2] when that list has at least three entries; otherwise the
            // fallback DodgerBlue is kept.
            if (headers.IndexOf(header) < Tools.StaticColors.Count)
            {
                color = Tools.StaticColors[headers.IndexOf(header)];
            }

            brdBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
            tbDisplay.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
        }
    }
}
