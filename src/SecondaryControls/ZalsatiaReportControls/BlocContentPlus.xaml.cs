/*
 * Shows a text label and reports clicks through a single Click event whose string names the part
 * that was clicked: "mono" for the button, "left", "middle" or "right" for the three images.
 * ContentCode is kept for subscribers and is not read here.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for BlocContentPlus.xaml
    /// </summary>
    public partial class BlocContentPlus : UserControl
    {
        /// <summary>
        /// Handlers receive this control as sender, so they can read its ContentCode or Display to
        /// tell blocks apart.
        /// </summary>
        public delegate void ClickEventHandler(object sender, string side);
        public event ClickEventHandler Click;

        public string ContentCode { get; set; }
        public string Display
        {
            get { return tbDisplay.Text; }
            // Writes straight into the label, so the text changes right away.
            set { tbDisplay.Text = value; }
        }

        public BlocContentPlus()
        {
            InitializeComponent();
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is raised when no handler is attached.
            if (Click != null)
            {
                Click.Invoke(this, "mono");
            }
        }

        private void imgLeft_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Click != null)
            {
                Click.Invoke(this, "left");
            }
        }

        private void imgMiddle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Click != null)
            {
                Click.Invoke(this, "middle");
            }
        }

        private void imgRight_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Click != null)
            {
                Click.Invoke(this, "right");
            }
        }
    }
}
