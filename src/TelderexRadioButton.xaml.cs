/*
 * A radio-style button whose checked and unchecked images are swapped by the Checked property. A
 * click on an unchecked button clears every TelderexRadioButton in its parent Panel, checks itself
 * and raises Click, while a click on an already checked one does nothing.
 */
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexRadioButton.xaml
    /// </summary>
    public partial class TelderexRadioButton : UserControl
    {
        public delegate void ClickEventHandler(object sender);
        // On click
        public event ClickEventHandler Click;

        private bool _checked;
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Unlike TelderexRadio, the setter always repaints and touches no siblings; only
                // the click handler keeps one button checked.
                _checked = value;
                if (value)
                {
                    imgChecked.Visibility = System.Windows.Visibility.Visible;
                    imgUnchecked.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    imgChecked.Visibility = System.Windows.Visibility.Collapsed;
                    imgUnchecked.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        public string Code { get; set; }

        public TelderexRadioButton()
        {
            InitializeComponent();
        }

        private void btnClick_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!this.Checked)
            {
                // Clearing runs first because it also clears this button; Checked is set
                // afterwards, so this one ends up the only checked sibling.
                this.UncheckOtherSiblings();
                this.Checked = true;                
                if (Click != null)
                {
                    Click(this);
                }
            }
        }

        /// <summary>
        /// Clears every TelderexRadioButton in the parent Panel, this one included, and skips other
        /// children. The parent must be a Panel.
        /// </summary>
        private void UncheckOtherSiblings()
        {            
            foreach (var child in (this.Parent as Panel).Children)
            {
                if (child is TelderexRadioButton)
                {
                    (child as TelderexRadioButton).Checked = false;
                }
            }
        }
    }
}
