/*
 * A toggle-style report selector. Clicking makes it the only active ReportButton among its parent
 * panel's children, or deactivates it if it was already active, and then raises Click. Active
 * drives the look: active has no border and a light blue fill, while inactive has a one-pixel
 * border on white.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for ReportButton.xaml
    /// </summary>
    public partial class ReportButton : UserControl
    {
        #region events

        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        #endregion

        #region fields

        private bool _active;

        #endregion

        #region properties

        public string ReportID { get; set; }
        public string ReportDisplay { get; set; }
        /// <summary>
        /// The setter restyles the border on every assignment, even when the value is unchanged.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (_active == true)
                {
                    brdLayout.BorderThickness = new Thickness(0);
                    brdLayout.Background = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));
                }
                if (_active == false)
                {
                    brdLayout.BorderThickness = new Thickness(1);
                    brdLayout.Background = new SolidColorBrush(Colors.White);
                }
            }
        }

        #endregion

        /// <summary>
        /// The label is filled from ReportDisplay only in the Loaded handler, so changing
        /// ReportDisplay after load leaves the shown text as it was.
        /// </summary>
        public ReportButton(string reportID, string reportDisplay)
        {
            InitializeComponent();

            ReportID = reportID;
            ReportDisplay = reportDisplay;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbReportName.Text = ReportDisplay;
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            if (!Active)
            {
                // The parent must be a Panel; otherwise the cast yields null and the loop throws.
                foreach (object child in (this.Parent as Panel).Children)
                {
                    if (child is ReportButton)
                    {
                        (child as ReportButton).Active = false;
                    }
                }
                // Set after the loop, because the loop also clears this button.
                Active = true;
            }
            else
            {
                // Clicking the active button leaves no button active.
                Active = false;
            }
            // Raised in both branches, so handlers read Active to learn whether this report was
            // selected or deselected.
            if (Click != null)
            {
                Click.Invoke(this);
            }
        }
    }
}
