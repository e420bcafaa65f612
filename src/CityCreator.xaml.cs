/*
 * Dialog that creates a city for a post code and country. The constructor pre-fills the post code.
 * Save checks both fields, inserts the city through the data provider and closes with the stored
 * record in City. Cancel closes with a false result.
 */
using P7DataCenter;
using System.Windows;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour CityCreator.xaml
    /// </summary>
    public partial class CityCreator : Window
    {
        /// <summary>
        /// Assigned before the insert is attempted, so after a refused insert it still holds the
        /// rejected city; on success it is replaced by the record the provider returns.
        /// </summary>
        public City City { get; set; }
        public string CountryCode { get; set; }

        /// <summary>
        /// Constructeur qui initialise le code postale et le code pays
        /// </summary>
        /// <param name="postCode">Code postale de la valeur recherchée</param>
        /// <param name="countryCode">Code ISO du pays</param>
        public CityCreator(string postCode, string countryCode)
        {
            InitializeComponent();
            txtPostCodeNew.Text = postCode;
            CountryCode = countryCode;
        }

        private void btnCancelEdit_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnSaveScreen_Click(object sender, RoutedEventArgs e)
        {
            tbResult.Text = "";
            // Clears the previous message and resets both borders so that only the fields failing
            // this attempt get highlighted.
            txtCityName.BorderBrush = txtPostCodeNew.BorderBrush = Tools.ControlBorderBrush;

            // Both fields need at least two characters: a post code of "7" with any city name
            // fails, and only the post code box is highlighted.
            if (txtCityName.Text.Length > 1 && txtPostCodeNew.Text.Length > 1)
            {
                City = new City()
                {
                    City_CountryCode = CountryCode,
                    City_ID = System.Guid.NewGuid().ToString(),
                    City_Name = txtCityName.Text,
                    City_PostCode = txtPostCodeNew.Text
                };

                var Result = PodosatDataProvider.InsertNewCityForPatient(City);

                // The provider reports a duplicate or a failure through the City_ID values "exist"
                // and "error", and the dialog stays open showing the message.
                if (Result.City_ID == "exist")
                {
                    tbResult.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage,
                                        "messages", "city-exists");
                }
                else if (Result.City_ID == "error")
                {
                    tbResult.Text = Tools.UnExpectedErrorMessage;
                }
                else
                {
                    City = Result;
                    DialogResult = true;
                }
            }
            else
            {
                if (txtPostCodeNew.Text.Length <= 1)
                {
                    txtPostCodeNew.BorderBrush = Tools.BorderActiveBrush;
                }

                if (txtCityName.Text.Length <= 1)
                {
                    txtCityName.BorderBrush = Tools.BorderActiveBrush;
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "CityCreator");
            this.Title = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage,"titles", "add-new-city");
        }
    }
}
