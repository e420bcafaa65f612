/*
 * Draws a tab header whose border color marks it as active, and the tabs in one panel act as a
 * single-selection group. A click clears Active on every tab in the parent panel, activates this
 * one and raises Clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Interop;
using ColorPicker;
using System.Windows.Threading;
using P7DataCenter;

namespace AlleVo.SecondaryControls
{
    /// <summary>
    /// Interaction logic for ucCustomTabItem.xaml
    /// </summary>
    public partial class ucCustomTabItem : UserControl
    {
        private bool _active = false;
        public delegate void ClickedEventHandler(object sender);
        public event ClickedEventHandler Clicked;

        #region Properties
        /// <summary>
        /// Text to dislay
        /// </summary>
        public string Display
        {
            // Display reads and writes the text block directly, so it keeps no separate backing
            // state.
            get { return tbBase.Text; }
            set { tbBase.Text = value; }
        }

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if(_active)
                {
                    brdBase.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 111, 93, 245));
                }
                else
                {
                    brdBase.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 227, 239, 235));
                }
            }
        }
        #endregion
        public ucCustomTabItem()
        {
            InitializeComponent();
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // With no Clicked handler attached, the click changes nothing, not even the highlight.
            // The parent must be a Panel whose children are all ucCustomTabItem, since each child
            // is cast.
            if (Clicked != null)
            {
                foreach (ucCustomTabItem tab in (this.Parent as Panel).Children)
                {
                    tab.Active = false;
                }
                Active = true;
                Clicked(this);
            }
        }
    }
}
