using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class SettingsPage : UserControl
    {
        public SettingsPage()
        {
            InitializeComponent();
        }
    }
}
