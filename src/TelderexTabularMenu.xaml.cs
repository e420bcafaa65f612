/*
 * Lays out a list of menu items in the Layoutroot panel with thin grey separators between them and
 * reports which item is active. MenuItems is the source list; LoadItems copies it into the panel
 * on Loaded or when called, and ResetMenu empties both so a new set can be added and loaded.
 */
using P7DataCenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AlleVo
{
    public partial class TelderexTabularMenu : UserControl
    {
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register("MenuItems", typeof(List<PodosatTabularMenuItem>), typeof(TelderexTabularMenu), new PropertyMetadata(new List<PodosatTabularMenuItem>()));

        public List<PodosatTabularMenuItem> MenuItems
        {
            get { return (List<PodosatTabularMenuItem>)GetValue(MenuItemsProperty); }
            set { SetValue(MenuItemsProperty, value); }
        }

        /// <summary>
        /// ActiveTabIndex and ActiveMenuItem both pick the first item whose Active is true; with
        /// none, or a null list, they give -1 and null.
        /// </summary>
        public int ActiveTabIndex
        {
            get
            {
                if (MenuItems != null)
                {
                    if(MenuItems.Any(ro => ro.Active))
                    {
                        return MenuItems.IndexOf(MenuItems.FirstOrDefault(ro => ro.Active));
                    }
                }

                return -1;
            }
        }

        public PodosatTabularMenuItem ActiveMenuItem
        {
            get
            {
                if (MenuItems != null)
                {
                    if (MenuItems.Any(ro => ro.Active))
                    {
                        return MenuItems.FirstOrDefault(ro => ro.Active);
                    }
                }

                return null;
            }
        }
        
        public TelderexTabularMenu()
        {
            InitializeComponent();

            // Gives each instance its own list instead of the one default list held in the
            // property metadata for all instances.
            MenuItems = new List<PodosatTabularMenuItem>();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadItems();
        }

        public void ResetMenu()
        {
            this.Layoutroot.Children.Clear();
            this.MenuItems.Clear();
        }
        
        public void LoadItems()
        {
            // Skipped while the panel already has children, so a repeated call adds nothing; to
            // rebuild, call ResetMenu, refill MenuItems, then call this.
            if (MenuItems != null && this.Layoutroot.Children.Count == 0)
            {
                foreach (var tb in MenuItems)
                {
                    this.Layoutroot.Children.Add(tb);

                    // A separator follows each visible item that is not last in the list: for A
                    // visible, B hidden, C visible the panel gets A, separator, B, C.
                    if (tb.Visibility == Visibility.Visible && MenuItems.IndexOf(tb) < MenuItems.Count - 1)
                    {
                        var separator = new Grid
                        {
                            Margin = new Thickness(0, 5, 0, 5),
                            Background = new SolidColorBrush(Color.FromRgb(222, 222, 222)),
                            VerticalAlignment = VerticalAlignment.Stretch,
                            HorizontalAlignment = HorizontalAlignment.Left,
                            Width = 1
                        };

                        this.Layoutroot.Children.Add(separator);
                    }
                }
            }
        }
    }
}
