// Stand-in for Telerik UI's XAML namespace mapping, written for AlleVo: AlleVo's XAML imports
// the controls through xmlns:telerik="http://schemas.telerik.com/2008/xaml/presentation".

using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Shapes")]
