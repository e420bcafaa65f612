/*
 * A card for one past interrogatory line: it shows the line's header text in upper case and its
 * comment, with a border colour picked by the header's position in the agency's header list. The
 * open/close button reveals a panel, and clone copies the line into the current appointment for
 * the current practitioner, hides the panel, then raises NeedsRefresh so the owner can reload. The
 * header record is fetched once in the constructor and the colour is worked out at load.
 */
using P7DataCenter;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Interrogatory
{
    /// <summary>
    /// Interaction logic for CopyItemPresenter.xaml
    /// </summary>
    public partial class CopyItemPresenter : UserControl
    {
        public InterrogatoryHeader CurrentHeader { get; set; }
        public P7DataCenter.Interrogatory CurrentInterrogatory { get; set; }
        public delegate void NeedsRefreshEventHandler(object sender);
        public event NeedsRefreshEventHandler NeedsRefresh;
        public CopyItemPresenter(P7DataCenter.Interrogatory inter)
        {
            InitializeComponent();
            CurrentInterrogatory = inter;
            // Fetched here so UserControl_Loaded can read Inhe_Text and Inhe_ID without another
            // lookup.
            CurrentHeader = PodosatDataProvider.GetInterrogatoryHeaderByID(CurrentInterrogatory.Inter_HeaderID);
            
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            brdOpenClose.Visibility = Visibility.Collapsed;
        }

        private void btnClone_Click(object sender, RoutedEventArgs e)
        {
            PodosatDataProvider.CloneInterrogatoryLine(CurrentInterrogatory, Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
            // Reuses the close handler to hide the panel; its event args are never read, so null
            // is passed.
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
            tbHeader.Text = CurrentHeader.Inhe_Text.ToUpper();
            tbDisplay.Text = CurrentInterrogatory.Inter_Comment;
            // The agency's headers, ticked or not: a past line whose header the practitioner
            // unticked still finds it.
            var headerlist = PodosatDataProvider.GetAllInterrogatoryHeaders(Tools.CurrentPrat.Prac_AgencyID);
            // First throws if the agency list holds no header with this ID.
            var currentHeader = headerlist.First(ro => ro.Inhe_ID == CurrentHeader.Inhe_ID);
            var selectedColor = "DodgerBlue";
            // Example: a header third in the list has index 2; with five StaticColors it gets
            // StaticColors[2], while at index 5 or beyond the border stays DodgerBlue.
            if (headerlist.IndexOf(currentHeader) < Tools.StaticColors.Count)
                selectedColor = Tools.StaticColors[headerlist.IndexOf(currentHeader)];
            // ColorConverter accepts a colour name such as DodgerBlue or a hex string; text it
            // cannot parse throws.
            brdBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(selectedColor));
        }


    }
}
