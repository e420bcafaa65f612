/*
 * Hosts a list of TelderexTabItem controls in the spTabs panel and reports which one is active.
 * The TabItems list owns the tabs; the panel is filled from it on Loaded and emptied on Unloaded,
 * so the list outlasts each load.
 */
using P7DataCenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AlleVo
{
    public partial class TelderexTabControl : UserControl
    {
        public static readonly DependencyProperty TabItemsProperty = DependencyProperty.Register("TabItems", typeof(List<TelderexTabItem>), typeof(TelderexTabControl), new PropertyMetadata(new List<TelderexTabItem>()));

        public int ActiveTabIndex
        {
            get
            {
                // Returns the position of the first item whose Active is true, or -1 when the list
                // is null or no item is active.
                if (TabItems != null)
                {
                    if (TabItems.Any(ro => ro.Active))
                    {
                        return TabItems.IndexOf(TabItems.FirstOrDefault(ro => ro.Active));
                    }
                }

                return -1;
            }
        }

        public List<TelderexTabItem> TabItems
        {
            get { return (List<TelderexTabItem>)GetValue(TabItemsProperty); }
            set { SetValue(TabItemsProperty, value); }
        }

        public TelderexTabControl()
        {
            InitializeComponent();

            // Gives each instance its own list instead of the one default list held in the
            // property metadata for all instances.
            TabItems = new List<TelderexTabItem>();
        }
        
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Tabs are added only to an empty panel, so a Loaded that follows no Unloaded adds
            // nothing twice.
            if (TabItems != null && this.spTabs.Children.Count == 0)
            {
                foreach (var tb in TabItems)
                {
                    this.spTabs.Children.Add(tb);
                }
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The tabs are taken off the panel and TabItems keeps them, so Loaded puts them back
            // and ActiveTabIndex still finds the active one.
            this.spTabs.Children.Clear();
        }
    }
}
