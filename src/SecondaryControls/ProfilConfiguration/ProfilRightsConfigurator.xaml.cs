/*
 * Hosts the rights configuration layout defined in XAML; the code only builds its components.
 */
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ProfilConfiguration
{
    /// <summary>
    /// Logique d'interaction pour ProfilRightsConfigurator.xaml
    /// </summary>
    public partial class ProfilRightsConfigurator : UserControl
    {
        public ProfilRightsConfigurator()
        {
            InitializeComponent();
        }
    }
}
