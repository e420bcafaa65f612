using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for UnderConstruction.xaml
    /// </summary>
    public partial class UnderConstruction : UserControl
    {
        /// <summary>
        /// Shows an empty grid and has no properties or events.
        /// </summary>
        public UnderConstruction()
        {
            InitializeComponent();
        }
    }
}
