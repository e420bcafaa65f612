/*
 * A mail editor for writing to a patient, with To, CC and BCC bars, file attachments and saved
 * message models, that sends off the UI thread. Loading builds the address bars, fills captions
 * and SSL choices, then reads the stored SMTP configuration; with none stored the settings panel
 * shows and Send stays hidden until one is saved. Send validates the fields into a MailModel, adds
 * a wait message and hands the model to a BackgroundWorker. The worker stores MailHelper's result
 * string in mailResult, and the completion handler, back on the UI thread, reports success or
 * error and removes the wait message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using P7DataCenter.Helpers;
using PodosatLogManager;
using static AlleVo.Tools;

namespace AlleVo.SecondaryControls.Mail
{
    /// <summary>
    /// Interaction logic for MailSender.xaml
    /// </summary>
    public partial class MailSender : UserControl
    {
        /// <summary>
        /// The three address bars are null until UserControl_Loaded creates them, and GenerateMail
        /// reads all three.
        /// </summary>
        private MailAddressBar mbTo;
        private MailAddressBar mbCC;
        private MailAddressBar mbBCC;
        public MailConfiguration CurrentConfig { get; set; }
        public VPatient CurrentPatient { get; set; }
        public string DefaultAttachmentPath { get; set; }
        /// <summary>
        /// Written on the worker thread by SendMail and read in BgMail_RunWorkerCompleted; only the
        /// exact text "ok" counts as success.
        /// </summary>
        string mailResult;

        /// <summary>
        /// One worker per editor; btnSend_Click checks IsBusy, so only one send runs at a time.
        /// </summary>
        BackgroundWorker bgMail;

        public MailSender(VPatient _currentPatient, string _attachmentPath = "")
        {
            InitializeComponent();
            DefaultAttachmentPath = _attachmentPath;
            this.CurrentPatient = _currentPatient;
            bgMail = new BackgroundWorker();
            bgMail.DoWork += BgMail_DoWork;
            bgMail.RunWorkerCompleted += BgMail_RunWorkerCompleted;
        }

        private void BgMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any other value, including null, is treated as failure and shows the generic error
            // message.
            if (mailResult == "ok")
            {
                LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "mail-sent"), "Podosat 7");
                // The host window is closed only if the owner stored it in Tag; otherwise the
                // editor stays open.
                if (Tag != null && Tag is Window)
                {
                    (Tag as Window).Close();
                }
            }
            else
            {
                LogManager.ShowErrorMessage();
            }
            // Only the first WaitMessage is removed, and the method returns right after Remove, so
            // the changed Children collection is not enumerated further.
            foreach (var c in Layoutroot.Children)
            {
                if (c is WaitMessage)
                {
                    Layoutroot.Children.Remove(c as WaitMessage);
                    return;
                }
            }
        }

        private void BgMail_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls; everything it needs was copied
            // into the model on the UI thread.
            SendMail(e.Argument as P7DataCenter.Helpers.MailModel);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            mbTo = new MailAddressBar(CurrentPatient, "mail-to");
            mbCC = new MailAddressBar(CurrentPatient, "mail-cc");
            mbBCC = new MailAddressBar(CurrentPatient, "mail-bcc");
            grdTo.Children.Add(mbTo);
            grdCC.Children.Add(mbCC);
            grdBCC.Children.Add(mbBCC);
            // Captions of the whole tree under Layoutroot are filled from the MailEditor family
            // before the SSL combo is filled and selected.
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "MailEditor");
            MultiLanguageHelper.FillCombobox(cmbSSL, "ssl_options", CurrentLanguage, true, false);
            CurrentConfig = PodosatDataProvider.GetMailConfig();
            // Without a stored configuration, Send is hidden, so no mail can go out until
            // btnSaveConfig_Click saves one.
            if (CurrentConfig == null)
            {
                grdConfig.Visibility = Visibility.Visible;
                btnSend.Visibility = Visibility.Collapsed;
            }
            else
            {
                txtMailForConfig.Text = CurrentConfig.Mail_Sender;
                // The password is kept encrypted and is decrypted only to fill the password box.
                txtPassword.Password = PasswordEncyripter.Decrypt(CurrentConfig.Mai_Password);
                // Any value other than true selects ssl-off.
                if (CurrentConfig.Mail_SSL == true)
                {
                    cmbSSL.SelectedValue = "ssl-on";
                }
                else
                {
                    cmbSSL.SelectedValue = "ssl-off";
                }
                txtServer.Text = CurrentConfig.Mail_OutgoingServer;
                txtTitle.Text = CurrentConfig.Mail_Title;
                nuPort.Value = CurrentConfig.Mail_Port;
            }
            // The body starts with two blank lines above the practitioner's name, leaving room to
            // type above the signature.
            txtMessage.Text = "\n\n" + Tools.CurrentPrat.Prac_FullName;
            if(!String.IsNullOrEmpty(DefaultAttachmentPath)) {

                this.AddAttachment(DefaultAttachmentPath);
                ShowTotalSize();
            }
        }

        /// <summary>
        /// A null model means validation failed or an exception was logged, and no send is started;
        /// a click while a mail is being sent does nothing.
        /// </summary>
        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            if (bgMail.IsBusy)
                return;
            var model = GenerateMail();
            if(model != null)
                bgMail.RunWorkerAsync(model);
        }

        private void SendMail(P7DataCenter.Helpers.MailModel model)
        {
            mailResult = MailHelper.SendMail(model);
        }

        private P7DataCenter.Helpers.MailModel GenerateMail()
        {
            try
            {
                // To, subject and body must all be non-empty; CC, BCC and attachments are optional
                // and set only when present.
                if(!String.IsNullOrEmpty(mbTo.MailAddresses) && !String.IsNullOrEmpty(txtSubject.Text) && !String.IsNullOrEmpty(txtMessage.Text))
                {
                    P7DataCenter.Helpers.MailModel model = new P7DataCenter.Helpers.MailModel(mbTo.MailAddresses, txtSubject.Text, txtMessage.Text);
                    if(!String.IsNullOrEmpty(mbCC.MailAddresses))
                        model.Cc = mbCC.MailAddresses;
                    if(!String.IsNullOrEmpty(mbBCC.MailAddresses))
                        model.Bcc = mbBCC.MailAddresses;
                    if(spAttachments.Children.Count > 0)
                    {
                        // Children are read as AttachmentPresenter, the only type AddAttachment
                        // puts in this panel; a cast failure would land in the catch below.
                        foreach(AttachmentPresenter ap in spAttachments.Children)
                        {
                            model.Attachments.Add(ap.FilePath);
                        }
                    }
                    // The wait overlay is added here, on the UI thread, only when a model is
                    // returned; BgMail_RunWorkerCompleted removes it.
                    Layoutroot.Children.Add(new WaitMessage("please-wait-message"));
                    return model;
                }
                else
                {
                    // All three required fields are marked at once, whichever of them was empty.
                    brdMessage.BorderBrush = Tools.BorderActiveBrush;
                    txtSubject.BorderBrush = Tools.BorderActiveBrush;
                    mbTo.SetBorder();
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under SendMail and null is returned, so btnSend_Click starts
                // no send.
                LogManager.ParseError(ex, "SendMail");
                return null;
            }

        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            (Parent as Grid).Visibility = Visibility.Collapsed;
            (Parent as Grid).Children.Remove(this);
        }

        private void btnModels_Click(object sender, RoutedEventArgs e)
        {
            grdModels.Visibility = Visibility.Visible;
            var models = PodosatDataProvider.GetMailModels();
            // The list is rebuilt on each open; clearing first keeps presenters from piling up.
            spModels.Children.Clear();
            foreach (var m in models)
            {
                // MailModel here is the presenter control with Click, Unloaded and CurrentModel,
                // not P7DataCenter.Helpers.MailModel used for sending.
                MailModel modelpresenter = new MailModel(m);
                modelpresenter.Unloaded += Modelpresenter_Unloaded;
                modelpresenter.Click += Modelpresenter_Click;
                spModels.Children.Add(modelpresenter);
            }
        }


        private void Modelpresenter_Click(object sender)
        {
            txtSubject.Text = (sender as MailModel).CurrentModel.Mamo_Subject;
            // A chosen model replaces subject and body and puts the signature back under the
            // model's text.
            txtMessage.Text = (sender as MailModel).CurrentModel.Mamo_Body + "\n\n" + Tools.CurrentPrat.Prac_FullName;
            grdModels.Visibility = Visibility.Collapsed;
        }

        private void Modelpresenter_Unloaded(object sender, RoutedEventArgs e)
        {
            // When the last presenter leaves the list, the models panel closes.
            if (spModels.Children.Count == 0)
                grdModels.Visibility = Visibility.Collapsed;
        }

        private void btnSaveAsModel_Click(object sender, RoutedEventArgs e)
        {
            // Saving a model needs a body; the subject may be empty.
            if(txtMessage.Text.Length > 0)
                PodosatDataProvider.InsertMailModel(txtSubject.Text, txtMessage.Text);
            else
                txtMessage.BorderBrush = Tools.BorderActiveBrush;
        }

        private void btnSaveConfig_Click(object sender, RoutedEventArgs e)
        {
            // All six settings are required, and the port must be set and greater than zero.
            if (txtTitle.Text.Length > 0 && txtServer.Text.Length > 0 && nuPort.Value != null && nuPort.Value > 0 && txtMailForConfig.Text.Length > 0 && txtPassword.Password.Length > 0)
            {
                // The address is lower-cased and trimmed before the check, the same form stored in
                // Mail_Sender.
                if(!UserMethods.IsMailAddress(txtMailForConfig.Text.ToLower().Trim()))
                {
                    LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "wrong-mail-format"), "Podosat 7");
                    return;
                }
                if(CurrentConfig == null)
                {
                    // A first configuration gets a new GUID string as its ID; an existing one
                    // keeps its ID.
                    CurrentConfig = new MailConfiguration();
                    CurrentConfig.Mail_ID = Guid.NewGuid().ToString();
                }
                CurrentConfig.Mail_OutgoingServer = txtServer.Text.Trim();
                CurrentConfig.Mail_Port = Convert.ToInt32(nuPort.Value);
                CurrentConfig.Mail_Sender = txtMailForConfig.Text.ToLower().Trim();
                // With no item selected in cmbSSL (it is set when a stored configuration loads),
                // SSL is off.
                if((cmbSSL.SelectedItem as CaptionVM)?.Code == "ssl-on")
                    CurrentConfig.Mail_SSL = true;
                else
                    CurrentConfig.Mail_SSL = false;
                CurrentConfig.Mail_Title = txtTitle.Text;
                // The password is stored encrypted, matching the Decrypt call made at load.
                CurrentConfig.Mai_Password = PasswordEncyripter.Encrypt(txtPassword.Password);
                // The returned object replaces the current one; when it is null the current one and
                // its ID are kept, the panel stays open and Send stays hidden.
                MailConfiguration saved = PodosatDataProvider.InserOrUpdateMailConfig(CurrentConfig);
                if(saved != null)
                {
                    CurrentConfig = saved;
                    grdConfig.Visibility = Visibility.Collapsed;
                    btnSend.Visibility = Visibility.Visible;
                    btnCancelConfig.Visibility = Visibility.Visible;
                    imgClose.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // The chained assignment marks all five fields, not only the empty ones.
                txtTitle.BorderBrush = txtServer.BorderBrush = txtMailForConfig.BorderBrush = txtPassword.BorderBrush = nuPort.BorderBrush = Tools.BorderActiveBrush;
            }
        }

        private void btnCancelConfig_Click(object sender, RoutedEventArgs e)
        {
            grdConfig.Visibility = Visibility.Collapsed;
        }

        private void imgClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            grdConfig.Visibility = Visibility.Collapsed;
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            grdConfig.Visibility = Visibility.Visible;
        }

        #region Attachments
        
        private void imgAddAttachment_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Multiselect = true;
            // The dialog result is not checked; a cancelled dialog leaves FileNames empty, so
            // nothing is added.
            of.ShowDialog();
            try
            {
                if(of.FileNames.Length > 0)
                {
                    foreach(string p in of.FileNames)
                        AddAttachment(p);
                }
                ShowTotalSize();
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "AddAttachment");
            }
        }
        /// <summary>
        /// Each file becomes an AttachmentPresenter in spAttachments, whose FilePath GenerateMail
        /// later copies into the model.
        /// </summary>
        private void AddAttachment(string pth)
        {
            AttachmentPresenter ap = new AttachmentPresenter(pth);
            // Unloaded fires when a presenter leaves the panel, so the size pass runs again after
            // a removal.
            ap.Unloaded += Attachment_Unloaded;

            spAttachments.Children.Add(ap);
        }
        private void Attachment_Unloaded(object sender, RoutedEventArgs e)
        {
            ShowTotalSize();
        }

        /// <summary>
        /// Walks every AttachmentPresenter in spAttachments and adds its FileSize to a running
        /// total.
        /// </summary>
        public void ShowTotalSize()
        {
            double tot = 0.0;
            foreach (AttachmentPresenter ap in spAttachments.Children)
            {
                tot += ap.FileSize;
                var unit = ap.UnitOfMeasure;
            }
        }
        #endregion

        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            // Closes the models panel without changing subject or body.
            grdModels.Visibility = Visibility.Collapsed;
        }
    }
}
