/*
 * Accordion row for one interrogatory header, where at most one row among its siblings is open.
 * Turning a row on closes every other row in the parent Panel, highlights its header, flips the
 * arrow and shows a Phraser for the header. The Phraser is built on first opening and kept
 * afterwards. Turning the row off hides the Phraser and restores the plain look.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class InterrogatoryAcordionRow : UserControl
    {
        System.Windows.Media.SolidColorBrush
        activeBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(203, 205, 255));
        System.Windows.Media.SolidColorBrush
       inactiveTextColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(138, 142, 150));
        bool _on;
        public P7DataCenter.InterrogatoryHeader Header { get; set; }
        public bool On
        {
            get { return this._on; }
            set
            {
                // Same-value assignments do nothing, which also stops recursion: siblings are only
                // ever set to false, and that branch never walks the parent.
                if (_on != value)
                {
                    this._on = value;
                    if (_on)
                    {
                        // Expects a Panel parent whose children are all InterrogatoryAcordionRow,
                        // or the loop's cast throws.
                        foreach (InterrogatoryAcordionRow iar in (this.Parent as Panel).Children)
                        {
                            if (iar != this)
                                iar.On = false;
                        }
                        brdHeader.Background = activeBrush;
                        tbHeader.Foreground = new SolidColorBrush(Colors.Black);
                        grdPhraser.Visibility = System.Windows.Visibility.Visible;
                        // Reopening reuses the Phraser already in the grid instead of loading the
                        // header again.
                        if (grdPhraser.Children.Count == 0)
                        {
                            Phraser p = new Phraser();
                            p.LoadHeader(Header.Inhe_ID, true, "");
                            grdPhraser.Children.Add(p);
                        }
                        imgUpDown.RenderTransform = new System.Windows.Media.RotateTransform(180);
                    }
                    else
                    {
                        brdHeader.Background = new SolidColorBrush(Colors.White);
                        tbHeader.Foreground = this.inactiveTextColor;
                        grdPhraser.Visibility = System.Windows.Visibility.Collapsed;
                        imgUpDown.RenderTransform = null;
                    }
                }
            }
        }
        public InterrogatoryAcordionRow(P7DataCenter.InterrogatoryHeader header, bool firstRow, bool lastRow)
        {
            this.InitializeComponent();
            Header = header;
            // A row flagged as both first and last gets only its top corners rounded, since
            // firstRow is checked first.
            if (firstRow)
                this.brdLayout.CornerRadius = new CornerRadius(6, 6, 0, 0);
            else if (lastRow)
                this.brdLayout.CornerRadius = new CornerRadius(0, 0, 6, 6);
            else
                this.brdLayout.CornerRadius = new CornerRadius(0);
            this.tbHeader.Text = header.Inhe_Text;
        }

        private void btnOnOff_Click(object sender, RoutedEventArgs e)
        {
            if (!On)
                On = true;
            else
                On = false;
        }
    }
}
