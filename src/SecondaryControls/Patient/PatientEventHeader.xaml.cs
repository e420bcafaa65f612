/*
 * Header row for the patient event list; on Loaded it fills its captions from the "Eventheaders"
 * family through MultiLanguageHelper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Patient
{
    public partial class PatientEventHeader : UserControl
    {
        public PatientEventHeader()
        {
            InitializeComponent();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "Eventheaders");

        }
    }
}
