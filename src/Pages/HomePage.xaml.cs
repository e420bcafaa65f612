/*
 * Loads the home page's markup and adds no behaviour of its own.
 */
using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class HomePage : UserControl
    {
        public HomePage()
        {
            InitializeComponent();
        }
    }
}
