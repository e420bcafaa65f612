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
        /// This is the caption being edited, read by its family and code; null when there is none.
        /// </summary>
        public CustomCaption CurrentCaption{ get; set; }

        public PodosatTranslationWindow(string family, string code)
        {
            InitializeComponent();
            txtFamily.Text = family;
            txtCode.Text = code;
            CurrentCaption = PodosatDataProvider.GetCaption(family, code);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (CurrentCaption != null)
                txtContent.Text = MultiLanguageHelper.GetCaptionCurrentDisplay(CurrentCaption, Tools.CurrentLanguage);
        }

        /// <summary>
        /// Writes the text in the current language, as a new caption of the family and code when
        /// there is none, and reloads the captions of the program.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentCaption == null)
            {
                CurrentCaption = new CustomCaption() { Capt_Family = txtFamily.Text, Capt_Code = txtCode.Text };
                CurrentCaption.GetType().GetProperty("Capt_" + Tools.CurrentLanguage).SetValue(CurrentCaption, txtContent.Text);
                PodosatDataProvider.InsertCaption(CurrentCaption);
            }
            else
            {
                CurrentCaption.GetType().GetProperty("Capt_" + Tools.CurrentLanguage).SetValue(CurrentCaption, txtContent.Text);
                PodosatDataProvider.UpdateCaption(CurrentCaption);
            }
            Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
            DialogResult = true;
        }
    }
}
