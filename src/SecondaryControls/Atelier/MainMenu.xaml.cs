/*
 * A menu strip control that passes its item clicks to subscribers through the single MenuClick
 * event and lets code select an item by name, which raises that event and highlights just that
 * item.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Logique d'interaction pour MainMenu.xaml
    /// </summary>
    public partial class MainMenu : UserControl
    {
        public delegate void MenuClickEventHandler(object sender);
        /// <summary>
        /// Raised with the clicked item as sender, whether the click comes from a button handler or
        /// from ClickButton.
        /// </summary>
        public event MenuClickEventHandler MenuClick;

        public MainMenu()
        {
            InitializeComponent();
        }

        private void btnList_Click(object sender)
        {
            MenuClick?.Invoke(sender);
        }

        private void btnEquipement_Click(object sender)
        {
            MenuClick?.Invoke(sender);
        }

        public void ClickButton(string buttonName)
        {
            foreach (Examinations.MenuItem item in this.spIcons.Children)
            {
                if(item.Name == buttonName)
                {
                    MenuClick?.Invoke(item);
                    // Subscribers are notified before the highlight moves; every sibling is
                    // switched off first, so only the chosen item ends up On.
                    foreach (var sibling in (item.Parent as Panel).Children)
                    {
                        (sibling as Examinations.MenuItem).On = false;
                    }
                    item.On = true;
                    break;
                }
            }
        }

        public Examinations.MenuItem GetMenuItemByIndex(int index)
        {
            // An index at or past the child count returns null; for example, index 3 with three
            // children.
            if(this.spIcons.Children.Count > index)
            {
                return this.spIcons.Children[index] as AlleVo.SecondaryControls.Examinations.MenuItem;
            }
            return null;
        }

        private void btnOrthesisHistory_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
