using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class ConsultationPage : UserControl
    {
        public ConsultationPage()
        {
            InitializeComponent();
        }
    }
}
