/*
 * Shows one attached file as its name followed by its size, read from disk when the control is
 * built, and lets the user remove the entry from the panel that holds it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Mail
{
public partial class AttachmentPresenter : UserControl
{
public string FilePath { get; set; }

public double FileSize { get; set; }

public string UnitOfMeasure { get; set; }

/// <summary>
/// Each read also refreshes UnitOfMeasure from the caption table, so the unit follows the current
/// language.
/// </summary>
public string FileSizeStr
{
get
{
this.UnitOfMeasure = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "kb");
return String.Format("{0:N2}", this.FileSize) + " " + this.UnitOfMeasure;
}
}

public AttachmentPresenter(string _path)
{
InitializeComponent();
this.FilePath = _path;
try
{
FileInfo _info = new FileInfo(this.FilePath);
// Length is divided as an integer before conversion, so 2,500 bytes gives 2 and shows as 2.00.
FileSize = Convert.ToDouble((_info.Length / 1000));
tbName.Text = System.IO.Path.GetFileName(this.FilePath) + " (" + this.FileSizeStr + ")";
}
catch (Exception)
{
}
}

private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
{
(this.Parent as WrapPanel).Children.Remove(this);
}
}
}
