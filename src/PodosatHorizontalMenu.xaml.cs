/*
 * A horizontal menu of PodosatMenuButton children with a border indicator that the spMenu
 * storyboard slides under the active button. A button click, or text in txtNavigate that equals a
 * button's Tag, clears every button, records the Tag in ActiveMenu, raises Click and animates the
 * indicator. ActivateConsultation does the same for the consultation button but does not raise
 * Click.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour PodosatHorizontalMenu.xaml
    /// </summary>
    public partial class PodosatHorizontalMenu : UserControl
    {
        public String ActiveMenu { get; set; }

        public PodosatHorizontalMenu()
        {
            InitializeComponent();
            // The storyboard must exist as a resource and hold a DoubleAnimation as its first
            // child, because both click paths use it without checks.
            spMenu = this.TryFindResource("spMenu") as Storyboard;
        }

        public event ClickEventHandler Click;
        public delegate void ClickEventHandler(object sender);


        private void btn_Click(object sender)
        {
            // The animation is retargeted on each click so that it ends at the clicked button's
            // left plus 10; for example, a button at left 200 gives 210.
            spMenu.Stop();
            DoubleAnimation da = (spMenu.Children[0] as DoubleAnimation);
            da.From = Canvas.GetLeft(brdIndicator);
            da.To = Canvas.GetLeft(sender as PodosatMenuButton) + 10;
            ResetMenu();
            ActiveMenu = (sender as PodosatMenuButton).Tag.ToString();
            // With no Click subscriber, the indicator stays collapsed from ResetMenu and no
            // animation runs, but the button is still marked active below.
            if (Click != null)
            {
                brdIndicator.Visibility = Visibility.Visible;
                Click(this);
                spMenu.Begin(this);
            }
            (sender as PodosatMenuButton).IsActive = true;

        }

        public void ResetMenu()
        {
            foreach (var item in grdContainer.Children)
            {
                if (item is PodosatMenuButton)
                    (item as PodosatMenuButton).IsActive = false;
            }
            brdIndicator.Visibility = Visibility.Collapsed;
        }

        private Storyboard spMenu;

        public void ActivateConsultation()
        {
            home.IsActive = false;
            patients.IsActive = false;
            workshop.IsActive = false;
            statistics.IsActive = false;
            settings.IsActive = false;
            recettes.IsActive = false;
            ActiveMenu = "consultation";
            spMenu.Stop();
            DoubleAnimation da = (spMenu.Children[0] as DoubleAnimation);
            da.From = Canvas.GetLeft(brdIndicator);
            da.To = Canvas.GetLeft(consultation) + 10;
            ResetMenu();
            consultation.IsActive = true;

            if (Click != null)
            {
                brdIndicator.Visibility = Visibility.Visible;
                spMenu.Begin(this);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(LayoutRoot, "PodosatHorizontalMenu");
        }

        private void txtNavigate_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the box raises this handler again with empty text, which this check
            // ignores. Any non-empty text is cleared whether or not a Tag matched, so navigation
            // happens only when a whole Tag arrives in a single change.
            if (!String.IsNullOrEmpty(txtNavigate.Text))
            {
                foreach (PodosatMenuButton item in grdContainer.Children.OfType<PodosatMenuButton>())
                {
                    if (item.Tag.ToString() == txtNavigate.Text)
                    {
                        this.btn_Click(item);
                        break;
                    }
                }
                txtNavigate.Text = String.Empty;
            }
        }




    }
}
