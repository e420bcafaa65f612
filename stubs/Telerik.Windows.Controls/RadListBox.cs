// Stand-in for Telerik UI's RadListBox, written for AlleVo: a plain WPF ListBox whose generated
// containers are RadListBoxItem. AlleVo only adds RadListBoxItem objects and reads SelectedItem,
// SelectedIndex and SelectionChanged, all of which come from ListBox.

using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadListBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ListBoxItem;
        }
    }
}
