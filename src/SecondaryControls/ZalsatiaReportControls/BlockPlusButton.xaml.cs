/*
 * Wraps a button with an editable label and forwards the button's click as its own Click event.
 * The control itself is the sender.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for BlockPlusButton.xaml
    /// </summary>
    public partial class BlockPlusButton : UserControl
    {
        public delegate void ClickEventHandler(object sender, RoutedEventArgs e);
        public event ClickEventHandler Click;

        /// <summary>
        /// Only carried for subscribers.
        /// </summary>
        public string Code { get; set; }
        public string Display
        {
            get { return tbDisplay.Text; }
            set { tbDisplay.Text = value; }
        }

        public BlockPlusButton()
        {
            InitializeComponent();
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                // The routed arguments are not passed on, so handlers receive null for e and must
                // not read it.
                Click.Invoke(this, null);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
