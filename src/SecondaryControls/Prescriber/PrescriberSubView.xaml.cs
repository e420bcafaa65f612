using P7DataCenter;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Prescriber
{
    /// <summary>
    /// Interaction logic for PrescriberSubView.xaml
    /// </summary>
    public partial class PrescriberSubView : UserControl
    {
        #region Private Fields

        /// <summary>
        /// The prescriber Identifier.
        /// </summary>
        private string prescriberID;
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the current prescriber.
        /// </summary>
        /// <value>The current prescriber.</value>
        public VPrescriber CurrentPrescriber { get; set; }

        /// <summary>
        /// Gets or sets the title code.
        /// </summary>
        /// <value>The title code.</value>
        public string TitleCode { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriberSubView"/> class.
        /// </summary>
        /// <param name="_prescriberID">The _prescriber Identifier.</param>
        /// <param name="_titleCode">The _title code.</param>
        public PrescriberSubView(string _prescriberID, string _titleCode = "")
        {
            this.InitializeComponent();

            this.prescriberID = _prescriberID;
            this.TitleCode = _titleCode;

            // With a null or empty id no lookup is made, CurrentPrescriber stays null and Loaded
            // leaves every field blank.
            if (!String.IsNullOrEmpty(this.prescriberID))
            {
                this.CurrentPrescriber = PodosatDataProvider.GetPrescriberByID(this.prescriberID);
            }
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

            // The labels are translated using the "PatientEdit" caption set, so captions for this
            // view must exist under that name.
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "PatientEdit");
            if (this.CurrentPrescriber != null)
            {
                this.Pres_FirstName.Text = this.CurrentPrescriber.Pres_FirstName;
                this.Pres_Email.Text = this.CurrentPrescriber.Pres_MailAddress;
                this.Pres_Phone.Text = this.CurrentPrescriber.Pres_PhoneNumber;
                this.Pres_Address.Text = this.CurrentPrescriber.Pres_Address1;
                this.Pres_SecondPhone.Text = this.CurrentPrescriber.Pres_SecondPhoneNumber;
                this.Pres_PostCode.Text = this.CurrentPrescriber.Pres_PostCode;
                this.Pres_City.Text = this.CurrentPrescriber.City_Name;
                this.Pres_Rpps.Text = this.CurrentPrescriber.Pres_RPPS;
                this.Pres_Adeli.Text = this.CurrentPrescriber.Pres_ADELI;
                this.Pres_Country.Text = this.CurrentPrescriber.Pres_Country;

                // The relation caption is looked up only when a title code was given; the default
                // empty code leaves it blank.
                if (!String.IsNullOrEmpty(this.TitleCode))
                {
                    this.Pres_Relation.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "PatiPres_Title", this.TitleCode);
                }
            }


            // A title code is what turns the delete image and relation fields on; without one this
            // view can only be read.
            if (!String.IsNullOrEmpty(this.TitleCode))
            {
                this.imgDelete.Visibility = Visibility.Visible;
                this.tbTitle.Visibility = Visibility.Visible;
                this.Pres_Relation.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Handles the MouseLeftButtonUp event of the imgDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This removes only the view from its parent StackPanel and saves nothing; a parent of
            // any other type, or no parent, makes the cast null and the call throws.
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                (this.Parent as StackPanel).Children.Remove(this);
            }
        } 
        #endregion
    }
}
