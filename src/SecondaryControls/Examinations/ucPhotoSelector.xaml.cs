/*
 * Collects a photo and its description: the user picks a jpg or png file, or asks the host to open
 * a camera, then saves or closes. The control saves nothing itself; it raises Saved, CloseClicked
 * or CameraOpened with itself as sender, and the host reads FilePath, FileName and Description
 * back. A camera result comes in through Cam_ImageSaved, which sets FilePath.
 */
using P7DataCenter;
using PodosatLogManager;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Examinations
{
    /// <summary>
    /// Interaction logic for ucPhotoSelector.xaml
    /// </summary>
    public partial class ucPhotoSelector : UserControl
    {
        public string Description
        {
            get
            {
                return txtDescription.Text;
            }
        }
        public string FileName
        {
            get
            {
                return System.IO.Path.GetFileName(this.FilePath);
            }
        }

        /// <summary>
        /// Full path of the chosen image; while it is null or empty, saving shows a message instead
        /// of raising Saved.
        /// </summary>
        public string FilePath { get; set; }

        public delegate void CloseClickedEventHandler(object sender);

        public event CloseClickedEventHandler CloseClicked;

        public delegate void CameraOpenedEventHandler(object sender);

        public event CameraOpenedEventHandler CameraOpened;

        public delegate void SavedEventHandler(object sender);

        public event SavedEventHandler Saved;

        public ucPhotoSelector()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog ofndPathology = new Microsoft.Win32.OpenFileDialog();
            ofndPathology.Filter = "Images|*.jpg;*.png;";
            ofndPathology.Multiselect = false;
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, so the
            // earlier choice stays.
            ofndPathology.ShowDialog();

            if (!string.IsNullOrEmpty(ofndPathology.FileName))
            {
                txtFileName.Text = System.IO.Path.GetFileName(ofndPathology.FileName);
                this.FilePath = ofndPathology.FileName;
            }
        }

        private void imgClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Each event is raised only when it has subscribers; with none, the click does
            // nothing.
            if (CloseClicked != null)
            {
                CloseClicked(this);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (CloseClicked != null)
            {
                CloseClicked(this);
            }
        }

        private void btnCamera_Click(object sender, RoutedEventArgs e)
        {
            if (CameraOpened != null)
            {
                CameraOpened(this);
            }
        }

        public void Cam_ImageSaved(string imagePath, string description)
        {
            // Only the path is taken; the description argument is not used and the file name box
            // is left as it was.
            this.FilePath = imagePath;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Without a path, a localized message from the messages family is shown and Saved is
            // not raised.
            if (string.IsNullOrEmpty(this.FilePath))
            {
                LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "choose-file"), Tools.ProductName, false);
                return;
            }

            if (Saved != null)
            {
                Saved(this);
            }
        }
    }
}
