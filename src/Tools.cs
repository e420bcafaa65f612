/*
 * Holds the application's shared static state and helpers: the current practitioner, patient,
 * appointment and screen, folder and service settings read from the application configuration,
 * display formats, brushes and a color list. Setting CurrentPatient or CurrentAppointment to a new
 * value stores a CurrentSelection for the current practitioner through PodosatDataProvider, so
 * CurrentPrat and PCName should be set first. Other helpers map the language code to a culture,
 * call methods on the login and navigation windows by reflection, load images while releasing the
 * file, build the web service client and color a border from a numeric value.
 */
using P7DataCenter;
using P7DataCenter.CustomClasses;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace AlleVo
{
    public static class Tools
    {
        #region Attributes

        /// <summary>
        /// While this is null, changes to the current patient or appointment are not persisted.
        /// </summary>
        public static Practitioner CurrentPrat = null;
        public static Decimal WorkshopVatRate;

        public static UserControl SatelliteViewer { get; set; }
        public static Location CurrentLocation { get; set; }

        public static List<CaptionVM> CaptionList;

        public static bool Following { get; set; } = false;
        public static string FollowedPC { get; set; }

        private static PatientVM _currentPatient = null;

        public static UserControl MainWindow = null;
        public static System.Windows.Window LoginWindow = null;
        public static System.Windows.Window ParentWindow = null;
        public static string PCName { get; set; }

        /// <summary>
        /// Requires a current patient, or the access throws; the result is PatientsRoot, then the
        /// patient ID, then Appointments, each followed by a backslash.
        /// </summary>
        public static string AppointmentRoot
        {
            get
            {
                return PatientsRoot + CurrentPatient.Pati_ID + "\\Appointments\\";
            }
        }

        public static PodosatVersions CurrentWorkshopClient = null;

        public static PatientVM CurrentPatient
        {
            get { return _currentPatient; }
            set
            {
                // Assigning the same reference does nothing. Any change, including a change to
                // null, clears SatelliteViewer and resets LastUsedSatellite to None before the new
                // patient is stored.
                if (_currentPatient != value)
                {
                    SatelliteViewer = null;
                    LastUsedSatellite = Tools.Satellite.None;
                    _currentPatient = value;
                    // The selection includes an appointment ID only when CurrentAppointment is
                    // set; setting the appointment afterwards writes the selection again with that
                    // ID.
                    if (CurrentPrat != null && _currentPatient != null)
                    {                     
                        CurrentSelection cs = new CurrentSelection();
                        cs.Select_PractitionerID = CurrentPrat.Prac_ID;
                        cs.Select_PatientID = value.Pati_ID;
                        if (CurrentAppointment != null)
                        {
                            cs.Select_AppointmentID = CurrentAppointment.Appo_ID;
                        }
                        cs.Select_PCName = PCName;
                        PodosatDataProvider.InsertOrUpdateCurrentSelection(CurrentPrat.Prac_ID, cs);
                    }

                }
            }

        }

        public static VPatient ImpressionSelectedPatient = null;
        public static VAppointment ImpressionSelectedAppointment { get; set; }

        private static VAppointment _currentAppointment = null;

        public static VAppointment CurrentAppointment
        {
            get { return _currentAppointment; }
            set
            {
                if (_currentAppointment != value)
                {
                    _currentAppointment = value;
                    // The patient ID is taken from the appointment itself; CurrentPatient is not
                    // changed here.
                    if (CurrentPrat != null && value != null)
                    {
                        CurrentSelection cs = new CurrentSelection();
                        cs.Select_PractitionerID = CurrentPrat.Prac_ID;
                        cs.Select_PatientID = value.Appo_PatientID;
                        cs.Select_AppointmentID = value.Appo_ID;
                        cs.Select_PCName = PCName;
                        PodosatDataProvider.InsertOrUpdateCurrentSelection(CurrentPrat.Prac_ID, cs);
                    }
                }
            }
        }

        public enum Satellite
        {
            Sigma,
            FreeStep,
            IOSScanner,
            Podograph,
            Visio,
            None
        }
        public enum ApplicationMode
        {
            Light,
            Premium
        }

        public static ApplicationMode CurrentMode = ApplicationMode.Light;

        public enum Location
        {
            PatientList,
            PatientView,
            Appointments,
            Atelier,
            Statistics,
            Settings,
            Ananmnez,
            History,
            Interrogatory,
            ProtocoledExaminations,
            WalkinExam,
            ShoesExam,
            PodoscopicExam,
            FrontalExam,
            BackExam,
            PlumblineExam,
            PedicureExam,
            Sigma,
            SigmaXL,
            Podograph,
            Visio,
            Anatool3D,
            Importation,
            FreeStep,
            OrthesesPlantaire,
            Prescription,
            Recette,
            Report,
            ClonnedProject,
            Nowhere
        }
        #endregion

        #region Shortcuts

        /// <summary>
        /// Reset to None whenever CurrentPatient changes.
        /// </summary>
        public static Satellite LastUsedSatellite = Satellite.None;

        #endregion 

        public static bool RealTimeTranslation { get; set; } = true;
        public static bool VintasoftRegistered = false;
        public static SolidColorBrush MouseOverBrush = new SolidColorBrush(Color.FromArgb(255, 229, 230, 255));
        public static SolidColorBrush WhiteBrush = new SolidColorBrush(Colors.White);
        /// <summary>
        /// Language code used for caption lookups and GetCulture; the static messages below are
        /// read with whatever value it holds when Tools is first initialized.
        /// </summary>
        public static String CurrentLanguage = "FR";

        public static string WorkshopStartupScreen = "NewProject";
        public static string ReminderMod { get; set; }
        public static bool ProfilEditMode { get; set; }
        public static string AdminProfilID = "7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f02";

        #region Message
        public static string DeleteItemMessage = "";
        /// <summary>
        /// Static initializers run in declaration order, so this lookup uses the initial
        /// CurrentLanguage and is not refreshed when the language changes. An exception here makes
        /// every later use of Tools fail with TypeInitializationException.
        /// </summary>
        public static string UnExpectedErrorMessage = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "unexpected-error");

        public static string ValidateStepMessage = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "validate-step");
        public static string FillRequiredFieldsMessage = "";
        #endregion


        #region Style

        public static SolidColorBrush BorderInactiveBrush = new SolidColorBrush(Color.FromArgb(255, 83, 95, 127));
        public static SolidColorBrush BorderActiveBrush = new SolidColorBrush(Color.FromArgb(255, 117, 100, 224));
        public static SolidColorBrush ControlBorderBrush = new SolidColorBrush(Color.FromArgb(255, 171, 173, 179));
        #endregion


        #region URL And Folder Root

        /// <summary>
        /// A missing key gives null, and because string concatenation treats null as empty, each
        /// derived path below would then be only its relative suffix.
        /// </summary>
        public static String AnaelRoot = ConfigurationManager.AppSettings["AnaelRoot"];
        public static string NetworkRoot = ConfigurationManager.AppSettings["NetworkRoot"];
        public static string BackupRestoreRoot = ConfigurationManager.AppSettings["BackupRestoreRoot"];

        /// <summary>
        /// These paths are built by plain concatenation, so NetworkRoot must end with a backslash.
        /// They are fixed at type initialization and do not follow later changes to NetworkRoot.
        /// </summary>
        public static string PatientsRoot = NetworkRoot+ @"Patients\";
        public static string PractitionerRoot = NetworkRoot+ @"Practitioner\";
        public static string AnatoolRoot = NetworkRoot+ "Anatool\\";
        public static string WordTemplatesRoot = NetworkRoot + @"Resources\WordTemplates\";

        public static string TreeDRoot = ConfigurationManager.AppSettings["3DRoot"];
        /// <summary>
        /// The same rule applies to TreeDRoot; it is declared above these fields, which is what
        /// gives it a value when they are computed.
        /// </summary>
        public static string MaterialRoot = TreeDRoot + @"3DFiles\Material\";
        public static string MillingBlockRoot = Tools.TreeDRoot + @"3DFiles\MillingBlock\";
        public static string WorkshopProjectTemplateRoot = TreeDRoot + @"\3DFiles\WorkshopProjectTemplate\";
        public static string OrthesisModelsPath = TreeDRoot + @"\3DFiles\OrthesisModels\";
        public static string CorrectionImagesRoot = TreeDRoot + @"3DFiles\CorrectionImages\";

        public static string ConfigSemellePieces = TreeDRoot + @"3DFiles\ConfigurateurSemellePieces\";
        public static string ConfigSemelleMaterials = TreeDRoot + @"3DFiles\ConfigurateurSemelleMateriaux\";
        public static string SystemFilesRoot = TreeDRoot + @"3DFiles\System\";

        public static String MonAtelierTorravexAddress = ConfigurationManager.AppSettings["MonAtelierTorravexAddress"];
        public static String ConfigurateurSemellesAddress = ConfigurationManager.AppSettings["ConfigurateurSemellesAddress"];


        public static string FreeStepExePath = ConfigurationManager.AppSettings["FreeStepPath"];
        #endregion


        /// <summary>
        /// Read from PodosatDataProvider on each access.
        /// </summary>
        public static String LocalConnection
        {
            get { return PodosatDataProvider.GenerateConnectionString; }
        }

        /// <summary>
        /// Composite format string for string.Format. N2 gives two decimals with the current
        /// culture's separators, so 12.5 gives "12.50 €" under en-US and "12,50 €" under fr-FR.
        /// </summary>
        public static string MoneyFormat
        {
            get { return "{0:N2} €"; }
        }

        public static string ThicknessFormat
        {
            get { return "{0:N2} .mm"; }
        }

        /// <summary>
        /// The slashes in this pattern are replaced by the culture's date separator, so the order
        /// stays day, month, year in every culture.
        /// </summary>
        public static string DateFormat
        {
            get { return "{0:dd/MM/yyyy}"; }
        }

        /// <summary>
        /// Uses the 24-hour HH pattern.
        /// </summary>
        public static string DateTimeFormat
        {
            get { return "{0:dd/MM/yyyy HH:mm}"; }
        }

        public static string TimeFormat
        {
            get { return "{0:HH:mm}"; }
        }

        public static CultureInfo GetCulture()
        {
            // The code is compared in lower case, so "FR" and "fr" both give fr-FR. The code "ch"
            // maps to zh-CN, and unknown codes fall back to en-US. A null CurrentLanguage throws
            // here.
            switch (CurrentLanguage.ToLower())
            {
                case "fr":
                    return new CultureInfo("fr-FR");
                case "en":
                    return new CultureInfo("en-US");
                case "de":
                    return new CultureInfo("de-DE");
                case "es":
                    return new CultureInfo("es-ES");
                case "pt":
                    return new CultureInfo("pt-PT");
                case "it":
                    return new CultureInfo("it-IT");
                case "pl":
                    return new CultureInfo("pl-PL");
                case "ch":
                    return new CultureInfo("zh-CN");
                case "tr":
                    return new CultureInfo("tr-TR");
                case "ja":
                    return new CultureInfo("ja-JP");
                case "cs":
                    return new CultureInfo("cs-CZ");
                case "nl":
                    return new CultureInfo("nl-NL");
                default:
                    return new CultureInfo("en-US");
            }
        }

        public static UserControl NavigationPage { get; set; }

        public static void Navigate(UserControl uc)
        {
            // Looks up a public method by name on the page's runtime type. If the method is
            // absent, GetMethod returns null and the call throws; exceptions raised inside the
            // method arrive wrapped in TargetInvocationException.
            NavigationPage.GetType().GetMethod("LoadConsultationsFromExternalPage").Invoke(NavigationPage, new object[] { uc });
        }

        public static void StartWait(string firstCode, string secondCode, string thirdCode)
        {
            // The three codes are passed as the method's arguments; the string array is accepted
            // where an object array is expected.
            LoginWindow.GetType().GetMethod("StartWait").Invoke(LoginWindow, new string[] { firstCode, secondCode, thirdCode });
        }

        public static void StopWait()
        {
            // Any failure is ignored, including an unset LoginWindow or a missing method.
            try
            {
                LoginWindow.GetType().GetMethod("StopWait").Invoke(LoginWindow, null);
            }
            catch (Exception)
            {
            }
        }

        public static void ShowWaiter()
        {
        }

        public static void HideWaiter()
        {
        }

        public static System.Drawing.Image GetImageWithoutBlocking(String fileName)
        {
            // A Bitmap loaded from a file keeps the file locked until it is disposed. The image is
            // therefore copied and the original disposed, which frees the file; the caller owns
            // the returned copy.
            using (System.Drawing.Bitmap sourceOriginal = new System.Drawing.Bitmap(fileName))
            {
                return new System.Drawing.Bitmap(sourceOriginal);
            }
        }


        public static ImageSource GetImageSourceWithoutBlocking(String fileName)
        {
            BitmapImage bitmap = new BitmapImage();
            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                bitmap.BeginInit();
                // With OnLoad caching, the whole image is decoded during EndInit, so the stream
                // can be closed right after and the file is released.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = stream;
                bitmap.EndInit();
            }

            return bitmap;


        }


        public static AlleVo.Telderex7WebService.ServiceClient GenerateServiceReference()
        {
            // A missing WebServiceAddress setting makes the Uri constructor throw before any
            // client is built.
            var endPoint = new EndpointAddress(new Uri(ConfigurationManager.AppSettings["WebServiceAddress"]));
            // Each call builds a new client over HTTPS with user-name message credentials, message
            // and buffer limits raised to Int32.MaxValue, a 10-second receive timeout and a
            // 300-second send timeout; the caller is responsible for closing it.
            var serviceProxy = new AlleVo.Telderex7WebService.ServiceClient(new System.ServiceModel.BasicHttpsBinding()
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                ReceiveTimeout = new TimeSpan(0, 0, 10),
                SendTimeout = new TimeSpan(0, 0, 300),
                BypassProxyOnLocal = false,
                UseDefaultWebProxy = true,
                Security = {
                       Message = { ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName  }
                    ,  Mode = BasicHttpsSecurityMode.TransportWithMessageCredential
                }
            }, endPoint);
            serviceProxy.ClientCredentials.UserName.UserName = "<service-user-name>";
            serviceProxy.ClientCredentials.UserName.Password = "<service-password>";
            return serviceProxy;
        }

        public static void SetImcColor(Border brdIndicator, string value)
        {

            // Both comma and dot are turned into the current culture's decimal separator, so
            // "27,3" and "27.3" parse the same way under any culture.
            value = value.Replace(",", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            double result;
            String tag = "";
            if (double.TryParse(value, out result))
            {
                // There are seven bands, tags 0 to 6, and each upper bound is exclusive. For
                // example, 27.3 is not below 25.0 but is below 30.0, so it gets tag 3; exactly
                // 25.0 also gets tag 3.
                if (result < 16.5)
                {
                    tag = "0";
                }
                else if (result < 18.5)
                {
                    tag = "1";
                }
                else if (result < 25.0)
                {
                    tag = "2";
                }
                else if (result < 30.0)
                {
                    tag = "3";
                }
                else if (result < 35.0)
                {
                    tag = "4";
                }
                else if (result < 40.0)
                {
                    tag = "5";
                }
                else
                {
                    tag = "6";
                }

                // The caption's Capt_Tag must hold a color string that ColorConverter accepts. If
                // no caption is found, the border keeps its previous background and tooltip.
                CustomCaption cc = PodosatDataProvider.GetCaption("IMC-Result", tag);
                if (cc != null)
                {
                    brdIndicator.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(cc.Capt_Tag));
                    ToolTipService.SetToolTip(brdIndicator, MultiLanguageHelper.GetCaption(CaptionList, "IMC-Result", tag));
                }
            }
            else
            {
                // Text that does not parse clears the tooltip and background instead of showing a
                // band.
                ToolTipService.SetToolTip(brdIndicator, "");
                brdIndicator.Background = null;

            }

        }


        /// <summary>
        /// Twenty-five fully opaque colors in #AARRGGBB form, readable with
        /// ColorConverter.ConvertFromString.
        /// </summary>
        public static List<string> StaticColors = new List<string>()
        {
            "#FF00AAFF",
            "#FFFF0000",
            "#FFFF7400",
            "#FFFFB900",
            "#FF3E3E17",
            "#FFD1FF00",
            "#FF46FF00",
            "#FF00FFC5",
            "#FF00FFF3",
            "#FF00C5FF",
            "#FF0097FF",
            "#FF0051FF",
            "#FF4600FF",
            "#FF6800FF",
            "#FF8000FF",
            "#FFAE00FF",
            "#FFE800FF",
            "#FFFF00B9",
            "#FFFF0051",
            "#FF4E835F",
            "#FF8B8117",
            "#FF8B1761",
            "#FF8B1717",
            "#FFA8CF97",
            "#FF9C97CF"
        };

        /// <summary>
        /// Read from the configuration once, when Tools is first used.
        /// </summary>
        public static string SigmaRoot = ConfigurationManager.AppSettings["SigmaRoot"];
        public static string SigmaExeName = ConfigurationManager.AppSettings["SigmaExeName"];
        public static string SigmaWindowName = ConfigurationManager.AppSettings["SigmaWindowName"];

        public static string SigmaClassWindowName = ConfigurationManager.AppSettings["SIGMA_Class_Window_Name"];
        public static string ProductName = "ZALSATIA";
        public static string ProductVersion = "1.0.0.1";
        public static string EyeshotKey = "<eyeshot-license-key>";
        public static string WebApiUrl = System.Configuration.ConfigurationManager.AppSettings["WebApiUrl"];
        public static bool HidePrices = false;
        public static bool ShowMemo = true;
        public static bool ShowRemark = true;
    }
}
