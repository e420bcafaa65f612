/*
 * Lets the user edit, save and test the stored outgoing mail configuration. On load it reads the
 * stored configuration into the fields and decrypts the password. Saving validates the fields,
 * copies them into CurrentConfig with the password encrypted, stores it, and replaces
 * CurrentConfig with the stored result. Typing a listed provider's address prefills the server,
 * port and SSL choice. The test button saves silently before sending a test mail, and edits to the
 * inputs clear the last test result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using P7DataCenter;
using PodosatLogManager;
using P7DataCenter.Helpers;
using System.Net.Mail;

namespace AlleVo.SecondaryControls.Mail
{
    public partial class MailAccountController : UserControl
    {
        public delegate void MailConfigSavedEventHandler(object sender);
        /// <summary>
        /// Raised only after the data provider returns a stored configuration, whether the save
        /// came from the Save button or from the test button.
        /// </summary>
        public event MailConfigSavedEventHandler MailConfigSaved;

        public MailAccountController()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null when nothing is stored yet. The first successful save then fills it.
        /// </summary>
        public MailConfiguration CurrentConfig { get; set; }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "MailConfiguration");
            MultiLanguageHelper.FillCombobox(cmbSSL, "ssl_options", Tools.CurrentLanguage, true, false);
            CurrentConfig = PodosatDataProvider.GetMailConfig();
            if (CurrentConfig != null)
            {
                txtMailForConfig.Text = CurrentConfig.Mail_Sender;
                // Encrypt on save and Decrypt here must stay paired, since the field holds only
                // the encrypted form.
                txtPassword.Password = PasswordEncyripter.Decrypt(CurrentConfig.Mai_Password);
                // The combo is selected by value here, but SaveConfig reads the Code of the
                // selected caption. Both rely on the codes "ssl-on" and "ssl-off" from the
                // ssl_options list.
                if(CurrentConfig.Mail_SSL==true) cmbSSL.SelectedValue = "ssl-on";
                else cmbSSL.SelectedValue = "ssl-off";
                txtServer.Text = CurrentConfig.Mail_OutgoingServer;
                txtSentBy.Text = CurrentConfig.Mail_Title;
                nuPort.Value = CurrentConfig.Mail_Port;
            }
        }

        private void btnSaveConfig_Click(object sender, RoutedEventArgs e)
        {
            SaveConfig(showMessage:true);
        }

        /// <summary>
        /// Requires the sender title, server, address and password to be non-empty and the port to
        /// be above zero. The address is checked after lowercasing and trimming, and it is stored
        /// in that same form.
        /// </summary>
        private void SaveConfig(bool showMessage)
        {
            //On vérifie que les champs obligatoires sont remplis
            //Dans le cas contraire, on affiche un message d'erreur
            if (txtSentBy.Text.Length > 0 && txtServer.Text.Length > 0 && txtMailForConfig.Text.Length > 0 && txtPassword.Password.Length > 0 && nuPort.Value != null && nuPort.Value>0)
            {
                ///On vérifie que l'adresse mail est correcte
                ///Dans le cas contraire, on informe l'utilisateur et on ne procède pas à la sauvegarde
                if(!UserMethods.IsMailAddress(txtMailForConfig.Text.ToLower().Trim()))
                {
                    LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "wrong-mail-format"), Tools.ProductName, false);
                    return;
                }
                //S'il n'y a pas déjà de params SMTP, on crée un nouvel objet (nouvelle chaine de configuration)
                if (CurrentConfig == null)
                {
                    // A new configuration gets a GUID ID once. Later saves reuse CurrentConfig and
                    // keep that ID, so they update rather than add.
                    CurrentConfig = new MailConfiguration();
                    CurrentConfig.Mail_ID = Guid.NewGuid().ToString();
                }
                CurrentConfig.Mail_OutgoingServer = txtServer.Text.Trim();
                // The port control's value is converted to int. For example, 465 is stored as 465.
                CurrentConfig.Mail_Port=Convert.ToInt32(nuPort.Value);
                CurrentConfig.Mail_Sender = txtMailForConfig.Text.ToLower().Trim();
                // The SSL flag is read from the selected caption's Code; with no selection it is off.
                if ((cmbSSL.SelectedItem as P7DataCenter.CustomClasses.CaptionVM)?.Code == "ssl-on") CurrentConfig.Mail_SSL = true;
                else CurrentConfig.Mail_SSL = false;
                CurrentConfig.Mail_Title = txtSentBy.Text;
                CurrentConfig.Mai_Password =PasswordEncyripter.Encrypt(txtPassword.Password);
                // The returned object replaces CurrentConfig; a null result is treated as a failed
                // save, so CurrentConfig and its ID are kept and neither the event nor the message
                // fires.
                MailConfiguration saved = PodosatDataProvider.InserOrUpdateMailConfig(CurrentConfig);
                if (saved != null)
                {
                    CurrentConfig = saved;
                    if (MailConfigSaved != null) MailConfigSaved(this);
                    if (showMessage)
                    {
                        LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "mail-config-saved"), Tools.ProductName, false);
                    }
                }
            }
            else
            {
                // On a missing field, all five inputs are highlighted, not just the empty ones,
                // and no message is shown.
                txtSentBy.BorderBrush = txtServer.BorderBrush = txtMailForConfig.BorderBrush = txtPassword.BorderBrush = nuPort.BorderBrush = Tools.BorderActiveBrush;
            }
        }

        /// <summary>
        /// Cancelling discards unsaved edits and detaches the control from its containing Panel.
        /// </summary>
        private void btnCancelConfig_Click(object sender, RoutedEventArgs e)
        {
            (Parent as Panel).Children.Remove(this);
        }

        private void txtMailForConfig_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string domain = "";
                if (txtMailForConfig.Text.Contains("@"))
                {
                    domain = txtMailForConfig.Text.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries)[1];
                }
                // The match is exact and case-sensitive, so "Gmail.com" or an unlisted domain
                // fills nothing. A listed domain overwrites the server and port and selects the
                // second SSL option.
                switch (domain)
                {
                    case "hotmail.com":
                    case "outlook.com":
                    case "hotmail.fr":
                    case "outlook.fr":
                    case "live.fr":
                        txtServer.Text = "smtp-mail.outlook.com";
                        nuPort.Value = 587;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "gmail.com": 
                        txtServer.Text = "smtp.gmail.com";
                        nuPort.Value = 465;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "orange.fr":
                        txtServer.Text = "smtp.orange.fr";
                        nuPort.Value = 465;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "yahoo.com":
                        txtServer.Text = "smtp.mail.yahoo.com";
                        nuPort.Value = 465;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "sfr.fr":
                        txtServer.Text = "smtp.sfr.fr";
                        nuPort.Value = 465;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "bouygues.fr":
                        txtServer.Text = "smtp.bbox.fr";
                        nuPort.Value = 587;
                        cmbSSL.SelectedIndex = 1;
                        break;
                    case "free.fr":
                        txtServer.Text = "smtp.free.fr";
                        nuPort.Value = 465;
                        cmbSSL.SelectedIndex = 1;
                        break;
                }
            }
            catch(Exception)
            {}
        }

        private void btnTextSmtpConfig_Click(object sender, RoutedEventArgs e)
        {
            // These are the same field checks as SaveConfig, but here a missing field shows a
            // message box instead of highlighting.
            if (txtSentBy.Text.Length > 0 && txtServer.Text.Length > 0 && txtMailForConfig.Text.Length > 0 && txtPassword.Password.Length > 0 && nuPort.Value != null && nuPort.Value > 0)
            {
                lblTestResult.Content = "";
                imgFailure.Visibility = imgSuccess.Visibility = Visibility.Hidden;
                //Avant de tester, on enregistre la configuration s'il est possible de le faire
                string titre = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "smtp-test-mail-subject");
                string body = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "smtp-test-mail-body");
                // The confirmation message is suppressed here. If the address format is rejected,
                // SaveConfig shows its own message and stores nothing, and the test mail is still
                // sent.
                SaveConfig(showMessage:false);
                // The test mail goes to the current practitioner's address, not to the configured
                // sender address.
                string res = MailHelper.SendMail(new P7DataCenter.Helpers.MailModel(Tools.CurrentPrat.Prac_MailAddress, titre, body));
                // Only the exact string "ok" counts as success. Any other result is shown as
                // detail under the error caption.
                if (res== "ok")
                {
                    imgSuccess.Visibility = Visibility.Visible;
                    lblTestResult.Content = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "smtp-success-message");
                }
                else
                {
                    imgFailure.Visibility = Visibility.Visible;
                    string fail = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "smtp-error-message");
                    lblTestResult.Content = fail + Environment.NewLine + Environment.NewLine + res;
                }
            }
            else
            {
                LogManager.TorravexMessageBox(Tools.FillRequiredFieldsMessage, "Cadélio", true);
            }
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            ResetSmtpResultMessage();
           
        }

        private void ResetSmtpResultMessage()
        {
            // Change events can fire while the XAML is still loading, before these named elements
            // are assigned, so the reset waits until all three exist.
            if (lblTestResult != null && imgFailure != null && imgSuccess != null)
            {
                lblTestResult.Content = "";
                imgFailure.Visibility = imgSuccess.Visibility = Visibility.Hidden;
            }
        }

        private void txtPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ResetSmtpResultMessage();
        }

        /// <summary>
        /// Port, password and SSL changes clear the result the same way text edits do, so a shown
        /// result never outlives an edit to these inputs.
        /// </summary>
        private void nuPort_ValueChanged()
        {
            ResetSmtpResultMessage();
        }

        private void cmbSSL_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ResetSmtpResultMessage();
        }
    }
}
