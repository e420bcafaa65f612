using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class RecettesPage : UserControl
    {
        public RecettesPage()
        {
            InitializeComponent();
        }
    }
}
