/*
 * Toggle button that flips its On state on click and reports the click through the Click event;
 * the grdBarred overlay is visible while On is false and collapsed while it is true.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    public partial class TelderexShowHide : UserControl
    {
        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        private bool _on;

        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                _on = value;

                if (_on)
                {
                    this.grdBarred.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.grdBarred.Visibility = Visibility.Visible;
                }
            }
        }

        public TelderexShowHide()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // With no Click handler attached the click is ignored and On keeps its value;
            // otherwise the handler already sees the new state.
            if (Click != null)
            {
                On = !On;
                Click(this);
            }
        }
    }
}
