/*
 * Edits the list of profiles and the per-screen rights of one profile. Loading fills the list box,
 * where each item carries its ProfilVM in Tag, and then the profile combo, whose selection builds
 * one ProfilRightsPresenter per screen. Save updates the selected profile or inserts a new one,
 * and Delete removes it after confirmation. The lists are reloaded after an update or after a
 * successful insert or delete. The provider reports success with an empty string and treats
 * anything else as a refusal.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using P7DataCenter.Models;
using PodosatLogManager;
using Telerik.Windows.Controls;

namespace AlleVo.SecondaryControls.ProfilConfiguration
{
    /// <summary>
    /// Logique d'interaction pour ProfilEditor.xaml
    /// </summary>
    public partial class ProfilEditor : UserControl
    {
        public ProfilEditor()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "ProfilList");
            LoadProfils();
            // The toggle is restored from the shared Tools.ProfilEditMode, which btnEditMode_Click
            // writes back.
            btnEditMode.On = Tools.ProfilEditMode;
        }

        /// <summary>Method that loads the profiles</summary>
        private void LoadProfils()
        {
            List<ProfilVM> Profils = PodosatDataProvider.GetProfilList(Tools.CurrentLanguage);

            // Items are rebuilt from scratch, so any selection in the list is lost after each
            // reload.
            lbItems.Items.Clear();

            foreach (ProfilVM prf in Profils)
            {
                RadListBoxItem item = new RadListBoxItem();
                item.Tag = prf;
                item.Content = prf.Display;

                lbItems.Items.Add(item);
            }

            // The combo is refilled on every reload, which resets its selection to the current
            // practitioner's profile.
            LoadProfilsIntoCombo();
        }

        /// <summary>Method thats adds a new Profil</summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (txtProfil.Text.Length == 0)
            {
                LogManager.TorravexMessageBox(Tools.FillRequiredFieldsMessage, Tools.ProductName, false);
                return;
            }

            // A selected item means edit: the profile is updated by its Code and the return value
            // is not checked. With no selection, the text is inserted as a new profile.
            if (lbItems.SelectedItem != null)
            {
                PodosatDataProvider.UpdateProfil((((RadListBoxItem)lbItems.SelectedItem).Tag as ProfilVM).Code,
                                                        txtProfil.Text , Tools.CurrentLanguage);
                LoadProfils();
            }
            else
            {
                // An empty return means the insert succeeded; any other value is shown with the
                // "profil-exists" message and the text is kept.
                if (PodosatDataProvider.InsertProfil(txtProfil.Text, Tools.CurrentLanguage) == string.Empty)
                {
                    txtProfil.Text = "";

                    LoadProfils();
                }
                else
                {
                    LogManager.TorravexMessageBox(PodosatDataProvider
                                                    .GetCaptionByFamilyAndCode(Tools.CurrentLanguage,
                                                    "messages",
                                                "profil-exists"), Tools.ProductName, false);
                }
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the selection makes the next Save insert instead of update.
            lbItems.SelectedIndex = -1;
            txtProfil.Text = "";
            btnNew.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Keeps the text box and the Delete and New buttons in step with the selection: the
        /// buttons show only while a profile is selected.
        /// </summary>
        private void lbItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lbItems.SelectedIndex == -1)
            {
                txtProfil.Text = "";
                btnDelete.Visibility = Visibility.Hidden;
                btnNew.Visibility = Visibility.Hidden;
            }
            else
            {
                txtProfil.Text = (((RadListBoxItem)lbItems.SelectedItem).Tag as ProfilVM).Display;
                btnDelete.Visibility = Visibility.Visible;
                btnNew.Visibility = Visibility.Visible;
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                // Deletion goes by the profile's ID, not its Code. A non-empty return is reported
                // with the "profil-linked" message and the list is left as it is.
                if (PodosatDataProvider
                .DeleteProfil((((RadListBoxItem)lbItems.SelectedItem).Tag as ProfilVM).ID)
                == string.Empty)
                {
                    LoadProfils();
                }
                else
                {
                    LogManager.TorravexMessageBox(PodosatDataProvider
                                                    .GetCaptionByFamilyAndCode(Tools.CurrentLanguage,
                                                    "messages", 
                                                "profil-linked"), Tools.ProductName, false);
                }
            }
        }

        private void btnEditMode_Click(object sender)
        {
            Tools.ProfilEditMode = btnEditMode.On;
        }

        private void cmbProfils_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rights are rebuilt only when a profile is actually selected.
            if(cmbProfils.SelectedItem != null)
            {
                LoadRights();
            }
        }

        private void LoadProfilsIntoCombo()
        {
            List<ProfilVM> Profils = PodosatDataProvider.GetProfilList(Tools.CurrentLanguage);
            cmbProfils.ItemsSource = Profils;
            // Preselects the current practitioner's profile; when this changes the selection,
            // cmbProfils_SelectionChanged loads its rights.
            cmbProfils.SelectedValue = Tools.CurrentPrat.Prac_ProfilID;
        }

        private void LoadRights()
        {
            // Previous presenters are removed first. Then one ProfilRightsPresenter is added for
            // each screen returned for the selected profile, given the screen value, the combo's
            // selected value and the screen caption.
            wpRights.Children.Clear();
            
            foreach (CustomItem item in PodosatDataProvider.GetScreenNames(cmbProfils.SelectedValue.ToString(),
                                                                          Tools.CurrentLanguage))
            {
                ProfilRightsPresenter Presenter = new ProfilRightsPresenter(item.Value, 
                                                                            cmbProfils.SelectedValue.ToString(),
                                                                            item.Display);

                Presenter.Margin = new Thickness(5);
                // Each presenter's RightsChanged only reveals the modification message; nothing in
                // this control saves rights.
                Presenter.RightsChanged += new ProfilRightsPresenter.RightsChangedEventHandler(Right_RightsChanged);

                wpRights.Children.Add(Presenter);
            }
        }

        private void Right_RightsChanged(object sender)
        {
            tbProfilModificationMessage.Visibility = Visibility.Visible; 
        }
    }
}
