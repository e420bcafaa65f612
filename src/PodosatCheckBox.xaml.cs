/*
 * A check box drawn with two images: Checked shows one image and collapses the other, and each
 * click flips Checked before raising Click with the control as the sender.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour PodosatCheckBox.xaml
    /// </summary>
    public partial class PodosatCheckBox : UserControl
    {
        private bool _checked;
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // The images are reset on every assignment, not only on a change, so assigning the
                // same value reapplies the visibility.
                _checked = value;
                if (value)
                {
                    imgChecked.Visibility = Visibility.Visible;
                    imgUnchecked.Visibility = Visibility.Collapsed;
                }
                else
                {
                    imgChecked.Visibility = Visibility.Collapsed;
                    imgUnchecked.Visibility = Visibility.Visible;
                }
            }
        }
        public PodosatCheckBox()
        {
            InitializeComponent();
        }
        public event ClickEventHandler Click;

        public delegate void ClickEventHandler(object sender);

   
        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            Checked = !Checked;
            if (Click != null)
                Click(this);
        }
    }
}
