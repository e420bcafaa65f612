/*
 * Edits one prescriber record in a form. The constructor loads the record by id, or leaves it null
 * and hides Delete when there is no id. On first Loaded, the speciality, title and country combo
 * boxes are filled before LoadPrescriber copies the record into the controls, because the
 * SelectedValue assignments only match items that already exist. Typing a post code refreshes the
 * city list, and picking a city writes its post code back. Save checks three required fields,
 * creates or stamps the record, copies every control back, persists it and raises Saved. Delete
 * sets the deleted flag, saves and also raises Saved. Cancel only raises Cancelled.
 */
using P7DataCenter;
using P7DataCenter.CustomClasses;
using P7DataCenter.Models;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Prescriber
{
    /// <summary>
    /// Interaction logic for PrescriberEdit.xaml
    /// </summary>
    public partial class PrescriberEdit : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Indicates whether the control has already been loaded.
        /// </summary>
        private bool loaded;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the current prescriber.
        /// </summary>
        /// <value>The current prescriber.</value>
        public P7DataCenter.Prescriber CurrentPrescriber { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriberEdit"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public PrescriberEdit(string id)
        {
            // InitializeComponent must run first because btnDelete exists only after the XAML has
            // been built.
            this.InitializeComponent();

            // A null or empty id means a new prescriber. CurrentPrescriber stays null, and
            // btnSave_Click uses that null to decide to create a record.
            if (!String.IsNullOrEmpty(id))
            {
                this.CurrentPrescriber = PodosatDataProvider.GetPrescriberByIDAdmin(id);
            }
            else
            {
                // btnDelete_Click reads CurrentPrescriber without a null check, so the button is
                // hidden while there is no record.
                this.btnDelete.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the controls with the current prescriber.
        /// </summary>
        private void LoadPrescriber()
        {
            // This runs only from UserControl_Loaded, after the combo boxes are filled.
            this.Prac_FirstName.Text = this.CurrentPrescriber.Pres_FirstName;
            this.Prac_LastName.Text = this.CurrentPrescriber.Pres_LastName;

            if (this.CurrentPrescriber.Pres_Profession != null)
            {
                this.Prac_Speciality.SelectedValue = this.CurrentPrescriber.Pres_Profession;
            }
            else
            {
                // Index 0 is the "none" row; btnSave_Click stores it as no speciality.
                this.Prac_Speciality.SelectedIndex = 0;
            }

            // Title uses the same rule as speciality: a missing value selects the "none" row at
            // index 0, and btnSave_Click turns index 0 back into null.
            if (this.CurrentPrescriber.Pres_Title != null)
            {
                this.Prac_Title.SelectedValue = this.CurrentPrescriber.Pres_Title;
            }
            else
            {
                this.Prac_Title.SelectedIndex = 0;
            }

            this.Pres_Adeli.Text = this.CurrentPrescriber.Pres_ADELI;
            this.Pres_RPPS.Text = this.CurrentPrescriber.Pres_RPPS;

            // A record with no country shows the current practitioner's country. btnSave_Click
            // then stores that selection, so re-saving such a record writes the practitioner's
            // country into it.
            if (this.CurrentPrescriber.Pres_CountryID != null)
            {
                this.cmbCountry.SelectedValue = this.CurrentPrescriber.Pres_CountryID;
            }
            else
            {
                this.cmbCountry.SelectedValue = Tools.CurrentPrat.Prac_Country;
            }

            this.Prac_IdentityNumber.Text = this.CurrentPrescriber.Pres_IDNumber;
            this.Prac_MailAddress.Text = this.CurrentPrescriber.Pres_MailAddress;
            // Setting the text raises txtPostCode_TextChanged, which fills cmbCity when the code
            // has more than two characters. That is why the city check below can find items.
            this.txtPostCode.Text = this.CurrentPrescriber.Pres_PostCode;

            // The stored city is selected only if the post code lookup returned cities. For
            // example, with post code "75" the list stays empty and no city is selected, so a
            // later Save writes a null Pres_CityID.
            if (this.cmbCity.Items.Count > 0 && this.CurrentPrescriber.Pres_CityID != null)
            {
                this.cmbCity.SelectedValue = this.CurrentPrescriber.Pres_CityID;
                // This closes the dropdown that txtPostCode_TextChanged opened while the form was
                // being filled.
                this.cmbCity.IsDropDownOpen = false;
            }

            this.Prac_Address.Text = this.CurrentPrescriber.Pres_Address1;
            this.Prac_Mobile.Text = this.CurrentPrescriber.Pres_SecondPhoneNumber;
            this.Prac_PhoneNumber.Text = this.CurrentPrescriber.Pres_PhoneNumber;
        }
        #endregion

        #region Xaml Events

        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again if the control is re-attached. The flag keeps the combos from
            // being refilled and stops user edits from being overwritten by a second
            // LoadPrescriber.
            if (!this.loaded)
            {
                // "speciality" and "Prac_Title" are the same family keys that the image handlers
                // pass to wndContentManager.
                MultiLanguageHelper.FillCombobox(this.Prac_Speciality, "speciality", "", true, false);
                MultiLanguageHelper.FillCombobox(this.Prac_Title, "Prac_Title", "", true, false);
                MultiLanguageHelper.FillCombobox(this.cmbCountry, "Country", Tools.CurrentPrat.Prac_Country, true, false);

                if (this.CurrentPrescriber != null)
                {
                    this.LoadPrescriber();
                }

                // The flag is set only after filling succeeds, so a throw above leaves it false
                // and the next Loaded tries again.
                this.loaded = true;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtPostCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
        private void txtPostCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any failure in the lookup is logged without showing an error, and the city list
            // stays empty.
            try
            {
                // The old cities are cleared on every keystroke, so a city list never outlives the
                // code that produced it. For example, "750" triggers a lookup, while deleting back
                // to "75" leaves the list empty.
                cmbCity.ItemsSource = null;
                cmbCity.SelectedIndex = -1;

                if (txtPostCode.Text.Length > 2)
                {
                    List <CustomItem> cities = PodosatDataProvider.GetCitiesByPostcode(txtPostCode.Text);

                    cmbCity.ItemsSource = cities;

                    // The dropdown opens so a city can be picked straight after typing.
                    cmbCity.IsDropDownOpen = true;
                }

            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "PostCodeChangedPres", false);
            }
        }
        /// <summary>
        /// City items are CustomItem objects whose Tag holds the post code, and the "none" entry is
        /// ignored. For example, after typing "750", picking a city tagged "75001" changes the text
        /// to "75001".
        /// </summary>
        private void cmbCity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbCity.SelectedItem != null && (cmbCity.SelectedItem as CustomItem).Value != "none" )
            {
                if (txtPostCode.Text != (cmbCity.SelectedItem as CustomItem).Tag)
                {
                    // The handler is detached while the text is written back. Otherwise the lookup
                    // would set ItemsSource to null and erase the selection just made.
                    txtPostCode.TextChanged -=  new TextChangedEventHandler(txtPostCode_TextChanged);
                    txtPostCode.Text = (cmbCity.SelectedItem as CustomItem).Tag;
                    txtPostCode.TextChanged += new TextChangedEventHandler(txtPostCode_TextChanged);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // First name, last name and mail are required. If any is empty, nothing is saved and
            // only the empty boxes are highlighted. A value made only of spaces counts as filled.
            if (this.Prac_FirstName.Text.Length > 0 && this.Prac_LastName.Text.Length > 0 && this.Prac_MailAddress.Text.Length > 0)
            {
                // A new record gets a fresh Guid string as its ID, plus the current practitioner's
                // agency and ID as creator. An existing record only gets the update stamps.
                if ((this.CurrentPrescriber == null))
                {
                    this.CurrentPrescriber = new P7DataCenter.Prescriber();
                    this.CurrentPrescriber.Pres_ID  = Guid.NewGuid().ToString();
                    this.CurrentPrescriber.Pres_AgencyID = Tools.CurrentPrat.Prac_AgencyID;
                    this.CurrentPrescriber.Pres_CreatedBy = Tools.CurrentPrat.Prac_ID;
                    this.CurrentPrescriber.Pres_CreatedDate = DateTime.Now;
                }
                else
                {
                    this.CurrentPrescriber.Pres_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                    this.CurrentPrescriber.Pres_UpdatedDate = DateTime.Now;
                }

                this.CurrentPrescriber.Pres_FirstName = this.Prac_FirstName.Text;
                this.CurrentPrescriber.Pres_LastName = this.Prac_LastName.Text;
                this.CurrentPrescriber.Pres_ADELI = this.Pres_Adeli.Text;
                this.CurrentPrescriber.Pres_RPPS = this.Pres_RPPS.Text;

                // The full name is rebuilt on every save, so "Anne" and "Martin" give "Anne
                // Martin".
                this.CurrentPrescriber.Pres_FullName = this.CurrentPrescriber.Pres_FirstName + " " + this.CurrentPrescriber.Pres_LastName;

                // The "none" row at index 0 is stored as nothing.
                this.CurrentPrescriber.Pres_Profession = this.Prac_Speciality.SelectedIndex > 0 ? this.Prac_Speciality.SelectedValue.ToString() : null;
                // With no country selected, the previous country is kept. City below is cleared to
                // null instead.
                if (this.cmbCountry.SelectedValue != null)
                {
                    this.CurrentPrescriber.Pres_CountryID = this.cmbCountry.SelectedValue.ToString();
                }

                this.CurrentPrescriber.Pres_PostCode = this.txtPostCode.Text;

                if (this.cmbCity.SelectedValue != null)
                {
                    this.CurrentPrescriber.Pres_CityID = this.cmbCity.SelectedValue.ToString();
                }
                else
                {
                    this.CurrentPrescriber.Pres_CityID = null;
                }

                this.CurrentPrescriber.Pres_PhoneNumber = this.Prac_PhoneNumber.Text;
                this.CurrentPrescriber.Pres_SecondPhoneNumber = this.Prac_Mobile.Text;
                this.CurrentPrescriber.Pres_MailAddress = this.Prac_MailAddress.Text;
                this.CurrentPrescriber.Pres_Address1 = this.Prac_Address.Text;
                this.CurrentPrescriber.Pres_IDNumber = this.Prac_IdentityNumber.Text;
                // Title index 0 is stored as null, the same as speciality.
                this.CurrentPrescriber.Pres_Title = this.Prac_Title.SelectedIndex > 0 ? this.Prac_Title.SelectedValue.ToString() : null;
                
                
                // Saved is raised only after SavePrescriber returns, so an exception here means no
                // event.
                PodosatDataProvider.SavePrescriber(this.CurrentPrescriber);

                if ((this.Saved != null))
                {
                    this.Saved(this);
                }
            }
            else
            {
                // Borders are only set to the active brush here. Nothing in this control resets
                // them after a later valid save.
                if (this.Prac_FirstName.Text.Length == 0)
                {
                    this.Prac_FirstName.BorderBrush = Tools.BorderActiveBrush;
                }
                if (this.Prac_MailAddress.Text.Length == 0)
                {
                    this.Prac_MailAddress.BorderBrush = Tools.BorderActiveBrush;
                }
                if (this.Prac_LastName.Text.Length == 0)
                {
                    this.Prac_LastName.BorderBrush = Tools.BorderActiveBrush;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel persists nothing. Fields already copied into CurrentPrescriber by an earlier
            // Save stay in memory.
            if ((this.Cancelled != null))
            {
                this.Cancelled(this);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Deletion is soft: the record is kept with Pres_Deleted set and goes through the same
            // SavePrescriber. The host is told through Saved, so it handles a delete the same way
            // as a save.
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                this.CurrentPrescriber.Pres_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                this.CurrentPrescriber.Pres_Deleted = true;
                this.CurrentPrescriber.Pres_UpdatedDate = DateTime.Now;

                PodosatDataProvider.SavePrescriber(this.CurrentPrescriber);

                if ((this.Saved != null))
                {
                    this.Saved(this);
                }
            }
        }
        /// <summary>
        /// Called when [save].
        /// </summary>
        /// <param name="sender">The sender.</param>
        public delegate void SavedEventHandler(object sender);

        /// <summary>
        /// Called when [cancelled].
        /// </summary>
        /// <param name="sender">The sender.</param>
        public delegate void CancelledEventHandler(object sender);

        /// <summary>
        /// Occurs when [save].
        /// </summary>
        public event SavedEventHandler Saved;

        /// <summary>
        /// Occurs when [cancelled].
        /// </summary>
        public event CancelledEventHandler Cancelled;
        #endregion

        private void imgSpeciality_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This opens the modal content manager for the "speciality" family with the speciality
            // combo passed in. ShowDialog blocks until that window closes.
            new AlleVo.SecondaryControls.ContentManager.wndContentManager("speciality", this.Prac_Speciality).ShowDialog();
        }

        private void imgTitle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This is the same modal flow for the "Prac_Title" family and the title combo.
            new AlleVo.SecondaryControls.ContentManager.wndContentManager("Prac_Title", this.Prac_Title).ShowDialog();
        }





    }
}
