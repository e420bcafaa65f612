/*
 * Shows who created, updated and validated a record, with Validate and Next buttons. Setting each
 * user ID property looks the practitioner up through the data provider and writes the full name
 * into its text block. The buttons only raise the Validated and Next events for the host to act
 * on.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Validation
{
    /// <summary>
    /// Logique d'interaction pour ConsultationValidator.xaml
    /// </summary>
    public partial class ConsultationValidator : UserControl
    {
        /// <summary>
        /// Raised by btnValidate_Click with this control as sender; the control does no validation
        /// itself.
        /// </summary>
        public event ValidatedEventHandler Validated;
        public delegate void ValidatedEventHandler(object sender);

        public event NextEventHandler Next;

        public delegate void NextEventHandler(object sender);

        private string _createdUserID;
        public string CreatedUserID
        {
            get { return _createdUserID; }
            set
            {
                _createdUserID = value;

                // A null or empty ID skips the lookup and leaves the previously shown name in
                // place, unlike ValidatedUserID, which clears it.
                if (!string.IsNullOrEmpty(_createdUserID))
                {
                    P7DataCenter.Practitioner prat = PodosatDataProvider.GetPractitionerByID(_createdUserID);
                    tbCreatedUserName.Text = prat.Prac_FullName;
                }
            }
        }

        private string _updatedUserID;
        public string UpdatedUserID
        {
            get { return _updatedUserID; }
            set
            {
                _updatedUserID = value; 
                // Same rule as CreatedUserID: only a non-empty ID triggers a practitioner lookup.
                if (!string.IsNullOrEmpty(_updatedUserID))
                {
                    P7DataCenter.Practitioner prat = PodosatDataProvider.GetPractitionerByID(_updatedUserID);
                    tbUpdatedUserName.Text = prat.Prac_FullName;
                }
            }
        }


        private string _validatedUserID;
        /// <summary>
        /// Null or empty (an appointment not validated) clears the name and shows the validate
        /// button; any other value is looked up.
        /// </summary>
        public string ValidatedUserID
        {
            get { return _validatedUserID; }
            set
            {
                _validatedUserID = value;

                if (!string.IsNullOrEmpty(_validatedUserID))
                {
                    P7DataCenter.Practitioner prat = PodosatDataProvider.GetPractitionerByID(_validatedUserID);
                    tbValidatedUserName.Text = prat.Prac_FullName;
                    // Hiding grdValidate here and showing it in the else branch ties the validate
                    // area's visibility to whether this ID is set.
                    grdValidate.Visibility = Visibility.Hidden;
                }
                else
                {
                    tbValidatedUserName.Text = "";
                    grdValidate.Visibility = Visibility.Visible;
                }
            }
        }

        public ConsultationValidator()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "Validator");
        }

        private void btnValidate_Click(object sender, RoutedEventArgs e)
        {
            // Both click handlers check for subscribers first, so a click with no handler attached
            // does nothing.
            if (Validated != null)
            {
                Validated(this);
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            if(Next != null)
            {
                Next(this);
            }
        }


    }
}
