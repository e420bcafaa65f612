using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class PatientsPage : UserControl
    {
        public PatientsPage()
        {
            InitializeComponent();
        }
    }
}
