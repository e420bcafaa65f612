/*
 * Edits, per profile, the rights on a single field: view, edit and required. The constructor
 * localises the window, shows the field's caption and lists all profiles, with the admin profile
 * disabled. Selecting a profile loads its stored rights, or stores view and edit as a default when
 * there are none. Every toggle runs CheckConsistancy and then saves all three flags for the
 * selected profile.
 */
using PodosatLogManager;
using P7DataCenter;
using P7DataCenter.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using AlleVo.Helpers;

namespace AlleVo.SecondaryControls.ProfilConfiguration
{
    /// <summary>
    /// Interaction logic for wndProfilFieldConfiguration.xaml
    /// </summary>
    public partial class wndProfilFieldConfiguration : Window
    {
        #region Properties
        /// <summary>
        /// Field code used for the caption lookup, for the rights stored per profile and for the
        /// _section rule.
        /// </summary>
        public string FieldName { get; set; }

        #endregion
        #region Constructors
        public wndProfilFieldConfiguration(string _fieldName)
        {
            InitializeComponent();
            FieldName = _fieldName;
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "ProfilList");
            tbSelectedField.Text =PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", FieldName);
            LoadProfils();
        }
        #endregion
        #region Methods
        private void LoadProfils()
        {
            List<ProfilVM> items = PodosatDataProvider.GetProfilList(Tools.CurrentLanguage);

            lbItems.Items.Clear();
            foreach(ProfilVM p in items)
            {
                RadListBoxItem item = new RadListBoxItem();
                item.Tag = p;
                item.Content = p.Display;
                // The admin profile stays in the list but cannot be selected, so its field rights
                // are not edited here.
                if (p.ID == Tools.AdminProfilID)
                    item.IsEnabled = false;
                lbItems.Items.Add(item);
            }
        }
        #region UI Events
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void lbItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Everything starts off and hidden, so no state from the previous profile carries
            // over, including when the selection is cleared.
            btnRequired.IsEnabled = btnEdit.IsEnabled = btnView.IsEnabled = false;
            btnEdit.On = btnView.On = btnRequired.On = false;
            btnEdit.Visibility = Visibility.Hidden;
            btnRequired.Visibility = Visibility.Hidden;

            if (lbItems.SelectedItem != null)
            {
                btnRequired.IsEnabled = btnEdit.IsEnabled = btnView.IsEnabled = true;
                
                ProfilFieldConfiguration p=PodosatDataProvider.GetProfilRightsOnField(((lbItems.SelectedItem as RadListBoxItem).Tag as ProfilVM).ID, FieldName);
                if(p!=null)
                {
                    btnView.On = p.Conf_View.GetValueOrDefault();
                    // Edit and required are only read when view is on; otherwise they stay off and
                    // hidden from the reset above.
                    if (p.Conf_View.GetValueOrDefault())
                    {
                        btnEdit.On = p.Conf_Edit.GetValueOrDefault();
                        btnRequired.On = p.Conf_Required.GetValueOrDefault();
                        btnEdit.Visibility = Visibility.Visible;
                        btnRequired.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    // With no stored record the profile gets view and edit on and required off,
                    // and that default is written at once.
                    btnView.On = true;
                    btnEdit.On = true;
                    PodosatDataProvider.InsertOrUpdateProfilRightsOnField(((lbItems.SelectedItem as RadListBoxItem).Tag as ProfilVM).ID, FieldName, btnView.On, btnEdit.On, btnRequired.On);
                }
                // Applies the same rules as a click, e.g. required is hidden for a _section field
                // even if it was stored as on.
                CheckConsistancy();
            }
        }

        /// <summary>
        /// All three toggle handlers go through UpdateRights.
        /// </summary>
        private void btnView_Click(object sender)
        {
            UpdateRights();
        }

        private void UpdateRights()
        {
            // The rules run before saving, so the stored flags follow them: turning view off while
            // edit and required are on saves (false, false, false).
            CheckConsistancy();
            if (lbItems.SelectedItem != null)
            {
                PodosatDataProvider.InsertOrUpdateProfilRightsOnField(((lbItems.SelectedItem as RadListBoxItem).Tag as ProfilVM).ID, FieldName, btnView.On, btnEdit.On, btnRequired.On);
            }
        }

        private void CheckConsistancy()
        {
            // Edit depends on view and required depends on edit; a dependent flag is switched off
            // as well as hidden.
            if(btnView.On==true)
            {
                btnEdit.Visibility = Visibility.Visible;
                if (btnEdit.On == true)
                    btnRequired.Visibility = Visibility.Visible;
                else
                {
                    btnRequired.Visibility = Visibility.Hidden;
                    btnRequired.On = false;
                }
            }
            else
            {
                btnRequired.Visibility = Visibility.Hidden;
                btnEdit.Visibility = Visibility.Hidden;
                btnEdit.On = false;
                btnRequired.On = false;
            }
            // A field whose name ends in _section gets required hidden and off, whatever the other
            // flags are.
            if(FieldName.EndsWith("_section"))
            {
                btnRequired.Visibility = Visibility.Hidden;
                btnRequired.On = false;
            }
        }

        private void btnEdit_Click(object sender)
        {
            UpdateRights();
        }

        private void btnRequired_Click(object sender)
        {
            UpdateRights();
        }
        #endregion
        #endregion
    }
}
