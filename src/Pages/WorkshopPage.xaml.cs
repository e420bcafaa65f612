using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class WorkshopPage : UserControl
    {
        public WorkshopPage()
        {
            InitializeComponent();
        }
    }
}
