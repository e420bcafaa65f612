/*
 * Shows a MailSender control in a popup window. The constructor only stores the patient ID and
 * attachment path. The control is built when the window loads, using the patient looked up by that
 * ID in the current language.
 */
using AlleVo.SecondaryControls.Mail;
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using PodosatLogManager;
using P7DataCenter.Models;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatMailEditorPopup.xaml
    /// </summary>
    public partial class PodosatMailEditorPopup : Window
    {
        public string AttachmentPath { get; set; }
        public string PatientID { get; set; }
        public PodosatMailEditorPopup(string patientID,string _attachmentPath)
        {
            InitializeComponent();
            PatientID = patientID;
            AttachmentPath = _attachmentPath;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MailSender _ms = new MailSender(PodosatDataProvider.GetVPatientByID(PatientID, Tools.CurrentLanguage),AttachmentPath);
            // Tag passes a reference to this popup window into the MailSender control.
            _ms.Tag = this;

            this.Layoutroot.Children.Add(_ms);
        }
    }
}
