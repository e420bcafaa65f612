/*
 * Lets the user build a semicolon-separated recipient list by toggling up to three stored
 * addresses of a patient: the patient's own, the prescriber's and the one stored as sender. On
 * load the addresses are fetched once and the button for any empty address is hidden. Each button
 * click flips its flag and colour, then SetMailContent rebuilds the whole text from the three
 * flags. MailAddresses hands the resulting text to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using P7DataCenter;
using P7DataCenter.Helpers;

namespace AlleVo.SecondaryControls.Mail
{
public partial class MailAddressBar : UserControl
{
/// <summary>
/// Selection flags for the three addresses; all start off, so the text box stays empty until a
/// button is pressed.
/// </summary>
bool patientOn = false;
bool prescriberOn = false;
bool sentByOn = false;

private string captionCode;
public MailBarVM CurrentMailBar { get; set; }
public VPatient CurrentPatient { get; set; }

public string MailAddresses
{
get
{
return this.txtMails.Text;
}
}

public MailAddressBar(VPatient _patient, string _captionCode)
{
InitializeComponent();
this.CurrentPatient = _patient;
this.captionCode = _captionCode;
}

private void UserControl_Loaded(object sender, RoutedEventArgs e)
{
MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "MailAddressBar");

this.tbCaptionMail.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", this.captionCode);


if (this.CurrentPatient != null)
{
// Loaded only here; without a patient CurrentMailBar stays null, which is why every button is
// hidden in the else branch, so SetMailContent, which reads it, cannot be reached from a button.
CurrentMailBar = PodosatDataProvider.GetMailBarOfPatient(this.CurrentPatient.Pati_ID);

if (String.IsNullOrEmpty(CurrentMailBar.PatientMail))
{
// On cache l'adresse que si elle est nulle du patient.
this.brdPatient.Visibility = Visibility.Collapsed;
}

if (String.IsNullOrEmpty(CurrentMailBar.PrescriberMail))
{
// On cache l'adresse que si elle est nulle du prescripteur.
this.brdPrescriptor.Visibility = Visibility.Collapsed;
}

if (String.IsNullOrEmpty(CurrentMailBar.SentByMail))
{
// On cache l'adresse que si elle est nulle du realisateur.
this.brdSentBy.Visibility = Visibility.Collapsed;
}
}
else
{
// With no patient there is no address to add, so the recipient buttons are hidden.
this.brdPatient.Visibility = this.brdPrescriptor.Visibility = this.brdSentBy.Visibility = Visibility.Collapsed;
}
}

private void btnPrescriptorMail_Click(object sender, RoutedEventArgs e)
{
if (!this.prescriberOn)
{
this.prescriberOn = true;
this.brdPrescriptor.BorderBrush = Tools.BorderActiveBrush;
this.tbPrescriptorMail.Foreground = Tools.BorderActiveBrush;

}
else
{
this.prescriberOn = false;
this.brdPrescriptor.BorderBrush = Tools.BorderInactiveBrush;
this.tbPrescriptorMail.Foreground = Tools.BorderInactiveBrush;
}
SetMailContent();
}

private void btnSentByMail_Click(object sender, RoutedEventArgs e)
{
if (!this.sentByOn)
{
this.sentByOn = true;
this.brdSentBy.BorderBrush = Tools.BorderActiveBrush;
this.tbSentByMail.Foreground = Tools.BorderActiveBrush;

}
else
{
this.sentByOn = false;
this.brdSentBy.BorderBrush = Tools.BorderInactiveBrush;
this.tbSentByMail.Foreground = Tools.BorderInactiveBrush;
}
SetMailContent();
}

private void btnPatientMail_Click(object sender, RoutedEventArgs e)
{
if (!this.patientOn)
{
this.patientOn = true;
this.brdPatient.BorderBrush = Tools.BorderActiveBrush;
this.tbPatientMail.Foreground = Tools.BorderActiveBrush;

}
else
{
this.patientOn = false;
this.brdPatient.BorderBrush = Tools.BorderInactiveBrush;
this.tbPatientMail.Foreground = Tools.BorderInactiveBrush;
}


SetMailContent();
}

/// <summary>
/// Rebuilds the text from scratch in a fixed order, patient then prescriber then sender, putting
/// ';' only between entries; with only prescriber and sender on it yields the prescriber address,
/// ';', then the sender address, and with none on it clears the box.
/// </summary>
private void SetMailContent()
{
StringBuilder sb = new StringBuilder();

if (this.patientOn)
{
sb.Append(this.CurrentMailBar.PatientMail);
}

if (this.prescriberOn)
{
if (sb.Length > 0)
{
sb.Append(";");
}
sb.Append(this.CurrentMailBar.PrescriberMail);
}

if (this.sentByOn)
{
if (sb.Length > 0)
{
sb.Append(";");
}
sb.Append(this.CurrentMailBar.SentByMail);
}

this.txtMails.Text = sb.ToString();
}

/// <summary>
/// Marks the outer border with the active brush; nothing in this class sets it back.
/// </summary>
internal void SetBorder()
{
this.brdBorder.BorderBrush = Tools.BorderActiveBrush;
}
}
}
