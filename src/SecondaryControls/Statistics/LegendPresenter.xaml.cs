/*
 * Builds one statistics legend entry from a color swatch and its label, both set once in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Statistics
{
    /// <summary>
    /// Interaction logic for LegendPresenter.xaml
    /// </summary>
    public partial class LegendPresenter : UserControl
    {
        public LegendPresenter(SolidColorBrush color, string display)
        {
            InitializeComponent();
            brdColor.Background = color;
            tbDisplay.Text = display;
        }
    }
}
