using P7DataCenter;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexPdfViewer.xaml
    /// </summary>
    public partial class TelderexPdfViewer : Window
    {
        /// <summary>
        /// The window's XAML holds only an empty grid.
        /// </summary>
        public TelderexPdfViewer(string filePath)
        {
            InitializeComponent();
        }
    }
}
