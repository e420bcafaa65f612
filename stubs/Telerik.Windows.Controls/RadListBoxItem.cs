// Stand-in for Telerik UI's RadListBoxItem, written for AlleVo: a plain WPF ListBoxItem (AlleVo
// sets Content, Tag and IsEnabled on it, all inherited).

using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadListBoxItem : ListBoxItem
    {
    }
}
