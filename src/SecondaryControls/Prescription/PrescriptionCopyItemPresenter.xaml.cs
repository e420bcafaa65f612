/*
 * Shows one saved prescription line from an earlier appointment as a card that can be copied into
 * the current appointment. The constructor loads the line's header, and Loaded fills the texts and
 * picks the border colour. The clone button copies the line, collapses the open/close panel and
 * raises NeedsRefresh so the owner can reload its lists.
 */
using P7DataCenter;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionCopyItemPresenter : UserControl
    {
        public PrescriptionHeader CurrentHeader { get; set; }
        public Prescriptions CurrentPrescriptions { get; set; }

        public PrescriptionCopyItemPresenter(Prescriptions pres)
        {
            InitializeComponent();
            this.CurrentPrescriptions = pres;
            // The header is fetched here so that Loaded can show its display name in upper case.
            this.CurrentHeader = PodosatDataProvider.GetPrescriptionHeaderByID(this.CurrentPrescriptions.Pres_HeaderID);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = Visibility.Collapsed;
        }

        private void btnClone_Click(object sender, RoutedEventArgs e)
        {
            // Copies this line into the appointment and practitioner currently held in Tools. The
            // panel is then collapsed through the close handler before listeners are told.
            PodosatDataProvider.ClonePrescriptionLine(CurrentPrescriptions, Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
            this.btnClose_Click(this.btnClose, null);
            NeedsRefresh?.Invoke(this);
        }

        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;

        private void btnOpenClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = Visibility.Visible;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbHeader.Text = this.CurrentHeader.Prhe_Display.ToUpper();
            // The saved line: quantity, unit and duration, then its comment.
            this.tbDisplay.Text = this.CurrentPrescriptions.Prit_Quantity + " " + MultiLanguageHelper.GetCaption(Tools.CaptionList, "Pres_Unit", this.CurrentPrescriptions.Prit_Unit) + " " + this.CurrentPrescriptions.Pres_During + Environment.NewLine + this.CurrentPrescriptions.Pres_Comment;

            // The colour comes from the header's position in the agency's header list. At index 2
            // the card uses StaticColors[2], while an index past the end of StaticColors falls
            // back to DodgerBlue. First throws if the header is not in that list.
            var allHeaders = PodosatDataProvider.GetPrescriptionHeaders(Tools.CurrentPrat.Prac_AgencyID);
            var currentHeader = allHeaders.First(ro => ro.Prhe_ID == this.CurrentHeader.Prhe_ID);
            var currentColor = "DodgerBlue";
            if (allHeaders.IndexOf(currentHeader) < Tools.StaticColors.Count)
            {
                currentColor = Tools.StaticColors[allHeaders.IndexOf(currentHeader)];
            }

            brdBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(currentColor));
        }
    }
}
