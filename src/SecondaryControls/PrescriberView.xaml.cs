/*
 * Displays the details of one prescriber, fetched by ID when the view is built, and lets the user
 * remove the view from its parent stack after confirming. The constructor loads the record only
 * for a non-empty ID; the Loaded handler applies the "PatientEdit" interface translations and then
 * copies the record's fields into the text boxes, leaving them untouched when no record was found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PodosatLogManager;
using P7DataCenter;

namespace AlleVo.SecondaryControls
{
    /// <summary>
    /// Interaction logic for PrescriberView.xaml
    /// </summary>
    public partial class PrescriberView : UserControl
    {
        #region Properties

        /// <summary>
        /// Kept from the constructor argument; when null or empty no lookup runs and
        /// CurrentPrescriber stays null.
        /// </summary>
        private string prescriberID;
        /// <summary>
        /// Gets or sets the current prescriber.
        /// </summary>
        /// <value>The current prescriber.</value>
        public VPrescriber CurrentPrescriber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the title code.
        /// </summary>
        /// <value>The title code.</value>
        public string TitleCode
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructors

        public PrescriberView(string _prescriberID, bool isChecked = false)
        {
            InitializeComponent();
            prescriberID = _prescriberID;
            if (!String.IsNullOrEmpty(prescriberID))
            {
                CurrentPrescriber = PodosatDataProvider.GetPrescriberByID(prescriberID);
            }
        }
        #endregion Constructors

        #region Method

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "PatientEdit");

            if (CurrentPrescriber != null)
            {
                this.Pres_Email.Text = CurrentPrescriber.Pres_MailAddress;
                this.Pres_Phone.Text = CurrentPrescriber.Pres_PhoneNumber;
                this.Pres_Address.Text = CurrentPrescriber.Pres_Address1;
                this.Pres_SecondPhone.Text = CurrentPrescriber.Pres_SecondPhoneNumber;
                this.Pres_PostCode.Text = CurrentPrescriber.Pres_PostCode;
                // City and profession come from City_Name and Pres_Speciality rather than from
                // fields named like their boxes.
                this.Pres_City.Text = CurrentPrescriber.City_Name;
                this.Pres_Rpps.Text = CurrentPrescriber.Pres_RPPS;
                this.Pres_Adeli.Text = CurrentPrescriber.Pres_ADELI;
                this.Pres_Country.Text = CurrentPrescriber.Pres_Country;
                this.Pres_Profession.Text = CurrentPrescriber.Pres_Speciality;
            }
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Removal happens only on a Yes answer, and the view must sit directly in a StackPanel
            // for the cast to reach its parent.
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                (this.Parent as StackPanel).Children.Remove(this);
            }
        }
        #endregion Method
    }

}
