/*
 * Window that hosts a CustomCaptionsManager for one caption family and the combo box that manager
 * refreshes. The manager is created when the window loads and is given this window as its parent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.ContentManager
{
    /// <summary>
    /// Interaction logic for wndContentManager.xaml
    /// </summary>
    public partial class wndContentManager : Window
    {
        public string CurrentFamily { get; set; }
        public ComboBox CurrentCombobox { get; set; }

        public wndContentManager(string family, ComboBox combobox)
        {
            this.InitializeComponent();

            this.CurrentFamily = family;
            this.CurrentCombobox = combobox;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Layoutroot.Children.Add(new CustomCaptionsManager(this.CurrentFamily, this, this.CurrentCombobox));
        }
    }
}
