using System.Windows;
using System.Windows.Controls;
using P7DataCenter;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatTranslationWindow.xaml
    /// </summary>
    public partial class PodosatTranslationWindow : Window
    {
        /// <summary>
        /// This is the caption being edited. It stays null until a caller assigns it, because
        /// nothing in this window sets it.
        /// </summary>
        public CustomCaption CurrentCaption{ get; set; }

        public PodosatTranslationWindow(string family, string code)
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
