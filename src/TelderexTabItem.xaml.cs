/*
 * A single tab whose Active setter restyles it: the indicator bar and caption take the shared
 * active brush with a 2-unit bar, or fixed greys with a 0.5-unit bar. Clicking an inactive tab
 * deactivates every sibling in its parent panel, activates itself and raises Clicked; clicking the
 * active tab does nothing. On Loaded the caption is looked up by TabName in the current language.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo
{
    public partial class TelderexTabItem : UserControl
    {
        public delegate void ClickedEventHandler(object sender);
        public event ClickedEventHandler Clicked;

        bool _active;

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;

                if (value)
                {
                    this.grdIndicator.Background = Tools.BorderActiveBrush;
                    this.tbTabContent.Foreground = Tools.BorderActiveBrush;
                    this.grdIndicator.Height = 2;
                }
                else
                {
                    this.grdIndicator.Background = new SolidColorBrush(Color.FromRgb(222, 222, 222));
                    this.tbTabContent.Foreground = new SolidColorBrush(Color.FromRgb(47, 55, 71));
                    this.grdIndicator.Height = 0.5;
                }
            }
        }

        public string TabName { get; set; }

        public TelderexTabItem()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a TabName the caption text is not changed.
            if (this.TabName != null)
            {
                this.tbTabContent.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", TabName);
            }
        }        

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            if (!Active)
            {                
                // The parent must be a Panel whose children are all TelderexTabItem, or this loop
                // throws.
                foreach (var pti in (this.Parent as Panel).Children)
                {
                    (pti as TelderexTabItem).Active = false;
                }
                // Set after the loop, since the loop also clears this tab's own flag along with
                // its siblings'.
                Active = true;

                if (Clicked != null)
                {
                    Clicked(this);
                }
            }                       
        }
    }
}
