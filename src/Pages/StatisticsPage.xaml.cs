using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class StatisticsPage : UserControl
    {
        public StatisticsPage()
        {
            InitializeComponent();
        }
    }
}
