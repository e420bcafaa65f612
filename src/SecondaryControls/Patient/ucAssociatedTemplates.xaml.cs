/*
 * Edits one template association, a template code picked from a list plus an optional shoe size,
 * and raises NeedsRefresh whenever the selection changes, the size changes or the row removes
 * itself from its panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Patient
{
public partial class ucAssociatedTemplates : UserControl
{
public delegate void NeedsRefreshEventHandler(object sender);
public event NeedsRefreshEventHandler NeedsRefresh;

public string TemplateCode
{
get
{
// Index 0 counts as no choice, so the first list entry yields null just like an empty selection.
if (this.cmbAssociatedTemplate != null &&
this.cmbAssociatedTemplate.SelectedValue != null &&
this.cmbAssociatedTemplate.SelectedIndex > 0)
{
return this.cmbAssociatedTemplate.SelectedValue.ToString();
}
return null;
}
set { this.cmbAssociatedTemplate.SelectedValue = value; }
}

public double? ShoeNumber
{
get
{
if (this.nuShoeSize != null)
{
return this.nuShoeSize.Value;
}
return null;
}
set { this.nuShoeSize.Value = value; }
}

public ucAssociatedTemplates(string templateCode, double? shoeNumber)
{
InitializeComponent();

// Sélecteur de templates
MultiLanguageHelper.FillCombobox(this.cmbAssociatedTemplate, "Template", "", true, false);

TemplateCode = templateCode;
ShoeNumber = shoeNumber;
}

private void imgRemoveMe_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
{
(this.Parent as Panel).Children.Remove(this);

if (this.NeedsRefresh != null)
{
this.NeedsRefresh(this);
}
}

private void UserControl_Loaded(object sender, RoutedEventArgs e)
{
}

private void cmbAssociatedTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
{
if (this.NeedsRefresh != null)
{
this.NeedsRefresh(this);
}
}

private void nuShoeSize_ValueChanged()
{
if (this.NeedsRefresh != null)
{
this.NeedsRefresh(this);
}
}
}
}
