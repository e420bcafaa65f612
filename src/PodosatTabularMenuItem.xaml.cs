/*
 * Tab-like menu item that keeps at most one selected item per parent Panel. Clicking an inactive
 * item clears Active on every sibling PodosatTabularMenuItem, marks itself active and raises
 * Clicked with itself as sender. On load its caption comes from the caption provider under the
 * "display" family when MenuName is set, else from DirectDisplay, else from a fixed placeholder
 * text; PieceType and MenuTag are only stored for callers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using P7DataCenter;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatTabularMenuItem.xaml
    /// </summary>
    public partial class PodosatTabularMenuItem : UserControl
    {
        public delegate void ClickedEventHandler(object sender);
        public event ClickedEventHandler Clicked;

        #region Dependency Property
        /// <summary>
        /// Registered with default false, so a new item starts inactive; the background is painted
        /// by the Active setter below, not by a callback on this registration.
        /// </summary>
        public static readonly DependencyProperty ActiveProperty = DependencyProperty.Register("Active", typeof(Boolean), typeof(PodosatTabularMenuItem), new PropertyMetadata(false));
        #endregion
        #region Properties
        public bool Active
        {
            get { return (bool)GetValue(ActiveProperty); }
            set
            {                
                
                SetValue(ActiveProperty, value);
                // A white background marks the selected item; null removes the locally set
                // background again.
                if (value)
                {

                    brdLayout.Background = new SolidColorBrush(Colors.White);
                    
                }
                else
                {
                    brdLayout.Background = null;

                }
            }
        }

        public string MenuName { get; set; }

        public string PieceType { get; set; }

        public string DirectDisplay { get; set; }

        public object MenuTag { get; set; }
        #endregion
        public PodosatTabularMenuItem()
        {
            InitializeComponent();
        }            
        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // A click on the item that is already active does nothing, so Clicked fires only when
            // the selection changes.
            if (Active==false)
            {
                // The loop also sets this item to false just before it is set true; children of
                // other types are skipped.
                foreach (var item in (this.Parent as Panel).Children)
                {
                    if (item is PodosatTabularMenuItem)
                    {
                        (item as PodosatTabularMenuItem).Active = false;
                    }
                }
                Active = true;
                if (Clicked != null)
                {
                    Clicked(this);
                } 
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // MenuName takes precedence even when DirectDisplay is set; an empty MenuName is not
            // null, so it still goes to the lookup.
            if (MenuName!=null)
            {
                tbDisplay.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", MenuName);
            }
            else if (!String.IsNullOrEmpty(DirectDisplay))
            {
                tbDisplay.Text = DirectDisplay;  
            }
            else
	        {
                tbDisplay.Text = "Veuillez définir un display"; 
	        }
        }
    }
}
