/*
 * Tile with a text label whose selected state is shown only by the width of its border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Examinations
{
    /// <summary>
    /// Interaction logic for ucPedicuriePathologie.xaml
    /// </summary>
    public partial class ucPedicuriePathologie : UserControl
    {
        bool _active;
        /// <summary>
        /// Reads and writes the label's Content; the getter returns its string form.
        /// </summary>
        public string LabelContent
        {
            get { return lblDisplay.Content.ToString(); }
            set { lblDisplay.Content = value; }
        }

        /// <summary>
        /// Active shows as a border 4 wide, against 3 when inactive; setting it redraws the border
        /// even when the value does not change.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;

                if (value)
                {
                    brdMain.BorderThickness = new Thickness(4);
                }
                else
                {
                    brdMain.BorderThickness = new Thickness(3);
                }
            }
        }

        public ucPedicuriePathologie()
        {
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
