/*
 * Presents one saved mail template with its subject and body, and lets the user either pick it,
 * which raises Click with this control as sender, or delete it after confirmation.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using P7DataCenter;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Mail
{
public partial class MailModel : UserControl
{
public delegate void ClickEventHandler(object sender);

public MailModels CurrentModel { get; set; }

public event ClickEventHandler Click;

public MailModel(MailModels model)
{
InitializeComponent();
this.CurrentModel = model;
}

private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
{
if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
{
// The stored template is deleted before the control leaves its StackPanel; a declined prompt
// leaves both untouched.
PodosatDataProvider.DeleteMailModel(this.CurrentModel.Mamo_ID);

(this.Parent as StackPanel).Children.Remove(this);
}
}

private void UserControl_Loaded(object sender, RoutedEventArgs e)
{
this.tbBody.Text = this.CurrentModel.Mamo_Body;
this.tbSubject.Text = this.CurrentModel.Mamo_Subject;
}

private void btnSelectMe_Click(object sender, RoutedEventArgs e)
{
if (this.Click != null)
{
this.Click(this);
}
}
}
}
