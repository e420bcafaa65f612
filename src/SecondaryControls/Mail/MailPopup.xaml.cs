/*
 * Opens a window that loads the current patient's view record in the current language. It then
 * hosts a MailSender for that patient, passing along the given attachment path.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Mail
{
    /// <summary>
    /// Interaction logique pour MailPopup.xaml
    /// </summary>
    public partial class MailPopup : Window
    {
        public MailPopup(string attachmentPath)
        {
            InitializeComponent();
            VPatient vp = P7DataCenter.PodosatDataProvider.GetVPatientByID(Tools.CurrentPatient.Pati_ID, Tools.CurrentLanguage);
            
            Layoutroot.Children.Add(new MailSender(vp,attachmentPath));
        }
    }
}
