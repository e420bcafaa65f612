/*
 * Lists a patient's reminders and hosts an editor for adding a new one. A new-reminder click
 * stacks a fresh editor in grdNewReminder. Validating or cancelling always acts on the last editor
 * added. A reminder that passes CanSaveReminder is moved into the list as a view.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Patient
{
public partial class ucPatientReminders : UserControl
{
public string PatientID { get; set; }

public ucPatientReminders(string patientID)
{
InitializeComponent();
this.PatientID = patientID;
}

private void btnNewReminder_Click(object sender, RoutedEventArgs e)
{
grdNewReminder.Visibility = Visibility.Visible;
grdNewReminder.Children.Add(new PatientReminderEdit(null));
}

private void btnValidate_Click(object sender, RoutedEventArgs e)
{
PatientReminderEdit currentEdit = this.grdNewReminder.Children[this.grdNewReminder.Children.Count - 1] as PatientReminderEdit;

if (currentEdit.CanSaveReminder())
{
Reminder reminder = currentEdit.CurrentReminder;
grdNewReminder.Visibility = Visibility.Collapsed;

// Without a patient ID the reminder is neither linked nor saved, yet it is still shown in the list
// below.
if (!String.IsNullOrEmpty(this.PatientID))
{
currentEdit.CurrentReminder.Remi_PatientID = this.PatientID;
PodosatDataProvider.InsertOrUpdateReminder(reminder);
}
this.grdNewReminder.Children.Remove(currentEdit);
this.spReminders.Children.Add(new PatientReminderView(reminder, this.PatientID));
}
}

private void btnCancel_Click(object sender, RoutedEventArgs e)
{
this.grdNewReminder.Visibility = Visibility.Collapsed;
this.grdNewReminder.Children.Remove(this.grdNewReminder.Children[this.grdNewReminder.Children.Count - 1]);
}

private void UserControl_Loaded(object sender, RoutedEventArgs e)
{
// Reads from Tools.CurrentPatient rather than PatientID; the list is cleared first so a repeated
// Loaded does not add duplicates.
if (Tools.CurrentPatient != null)
{
List<Reminder> reminders = PodosatDataProvider.GetRemindersOfPatient(Tools.CurrentPatient.Pati_ID);

this.spReminders.Children.Clear();

foreach (Reminder item in reminders)
{
this.spReminders.Children.Add(new PatientReminderView(item, Tools.CurrentPatient.Pati_ID));
}
}
}
}
}
