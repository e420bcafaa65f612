// Stand-in for the XAML namespace mapping of Xceed's WPF Toolkit, written for AlleVo: maps
// http://schemas.xceed.com/wpf/xaml/toolkit (the xctk prefix in PathologieItem.xaml) to the
// stand-in namespace Xceed.Wpf.Toolkit in this assembly.

using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: XmlnsPrefix("http://schemas.xceed.com/wpf/xaml/toolkit", "xctk")]
