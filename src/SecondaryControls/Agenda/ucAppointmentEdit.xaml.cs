/*
 * Edits one agenda appointment. It either loads an existing record by ID or prepares a new one
 * from a start time and optional motif, room and practitioner IDs. The constructor only reads data
 * and stores values, because the combos are filled later in UserControl_Loaded through
 * InitialiseControls; only then are the stored or preset values selected. The patient combo is
 * searched as the user types: the key handlers arm a one-second DispatcherTimer, and its tick runs
 * StartSearch, whose results become both the combo's items and patientSource. Saving goes through
 * SaveAppointment, and the status string it returns decides whether RefreshNeeded is raised or a
 * message box is shown.
 */
using PodosatLogManager;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace AlleVo.SecondaryControls.Agenda
{
    public partial class ucAppointmentEdit : UserControl
    {
        #region 'Properties'

        /// <summary>
        /// Actuel rendez-vous
        /// </summary>
        public Appointment CurrentAppointment { get; set; }

        /// <summary>
        /// Liste des patients retournee par le filtre lors de l'appel a partir du combobox
        /// </summary>
        private List<PatientVM> patientSource = new List<PatientVM>();

        /// <summary>
        /// Timer utilise pour filter les patients
        /// </summary>
        private DispatcherTimer timer;

        /// <summary>
        /// IDs passed to the constructor for a new appointment. They are kept here because the
        /// combos have no items until UserControl_Loaded, which applies whichever of them are
        /// non-empty.
        /// </summary>
        private string roomID;
        private string motifID;
        private string practitionerID;

        #endregion

        #region 'Events'

        /// <summary>
        /// Evenement levee pour notifier la fenetre parent que des modifications de rendez-vous ont eu lieu
        /// </summary>
        /// <param name="sender"></param>
        public delegate void RefreshNeededEventHandler(object sender);

        /// <summary>
        /// Raised only after SaveAppointment returns "success". The control stays in its parent, so
        /// the handler decides what happens next.
        /// </summary>
        public event RefreshNeededEventHandler RefreshNeeded;

        #endregion

        /// <summary>
        /// appoID empty or null means a new appointment, and then start must have a value, since
        /// start.Value is read at once. For an existing appointment, start and the three optional
        /// IDs are ignored.
        /// </summary>
        public ucAppointmentEdit(string appoID, DateTime? start, string _motifID = null, string _roomID = null, string _pracID = null)
        {
            InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "Consultations");
            if (!String.IsNullOrEmpty(appoID))
            {
                this.CurrentAppointment = PodosatDataProvider.GetAppointmentByID(appoID);
            }
            else
            {
                // Date and time pickers are set here rather than in Loaded because
                // InitialiseControls never touches them. The seconds of start are dropped, so a
                // start of 09:30:45 shows as 09:30.
                this.dtAppointmentDate.SelectedDate = start.Value.Date;
                rtiTime.SelectedTime = new TimeSpan(start.Value.Hour, start.Value.Minute, 0);
                this.motifID = _motifID;
                this.roomID = _roomID;
                this.practitionerID = _pracID;
            }

            this.timer = new DispatcherTimer();

            // The one-second interval is the pause after the last key release before a patient
            // search runs.
            this.timer.Interval = new TimeSpan(0, 0, 1);
            this.timer.Tick += new EventHandler(Timer_Tick);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The tick stops the timer first, so each armed wait leads to one search unless a key
            // restarts it. The work is queued on the application dispatcher at Background
            // priority.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                timer.Stop();
                prgWait.Visibility = Visibility.Hidden;
                StartSearch();
            }));
        }

        #region "Events handler"

        #region "BoutonClick"
        /// <summary>
        /// Closing assumes the parent is a Grid, and nothing is saved or signalled.
        /// </summary>
        private void btnCancelEdit_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as Grid).Children.Remove(this);
        }

        private void btnSaveScreen_Click(object sender, RoutedEventArgs e)
        {
            string ret = this.SaveAppointment();
            // Any other value is a status code ("empty-fields", "error" or the provider's own
            // string) and is shown to the user as it is.
            if (ret == "success")
            {
                if (this.RefreshNeeded != null)
                    this.RefreshNeeded(this);
            }
            else
            {
                LogManager.TorravexMessageBox(ret, "Podosat 7", false);
            }
        }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Combos must be filled before any SelectedValue below can match an item, so this call
            // comes first.
            this.InitialiseControls();

            this.cmbPatient.KeyUp += new KeyEventHandler(CmbPatient_KeyUp);

            try
            {
                // Le rendez vous existe deja
                if (this.CurrentAppointment != null)
                {
                    this.cmbMotif.SelectedValue = CurrentAppointment.Appo_TypeID;

                    var currentPatient = PodosatDataProvider.GetPatientByID(CurrentAppointment.Appo_PatientID);

                    // A one-item list built from the stored patient lets the combo show the
                    // current patient without a search. A null foot size becomes 0.
                    PatientVM vm = new PatientVM(currentPatient.Pati_Gender, currentPatient.Pati_FootSize.HasValue ? Convert.ToInt32(currentPatient.Pati_FootSize) : 0)
                    {
                        City_Name = "",
                        Pati_BirthDate = currentPatient.Pati_BirthDate,
                        Pati_FirstName = currentPatient.Pati_FirstName,
                        Pati_ID = currentPatient.Pati_ID,
                        Pati_LastName = currentPatient.Pati_LastName
                    };
                    this.cmbPatient.ItemsSource = new List<PatientVM>() { vm };
                    this.cmbPatient.SelectedIndex = 0;
                    dtAppointmentDate.SelectedDate = CurrentAppointment.Appo_StartDate;
                    // The time is taken from Appo_StartDate.Value, so an existing appointment is
                    // expected to have a start date.
                    rtiTime.SelectedTime = new TimeSpan(CurrentAppointment.Appo_StartDate.Value.Hour, CurrentAppointment.Appo_StartDate.Value.Minute, 0);
                    nuDuration.Value = CurrentAppointment.Appo_Duration;
                    // This replaces the default practitioner that InitialiseControls chose by
                    // index.
                    cmbPractitioner.SelectedValue = CurrentAppointment.Appo_PracticionnerID;
                    if (CurrentAppointment.Appo_Room != null)
                        cmbSalle.SelectedValue = CurrentAppointment.Appo_Room;
                    cmbStatus.SelectedValue = CurrentAppointment.Appo_Status;
                    txtComment.Text = CurrentAppointment.Appo_Subject;
                }
                else
                {
                    // Each preset ID is applied only when non-empty, so otherwise the defaults
                    // from InitialiseControls stay.
                    if (!string.IsNullOrEmpty(this.roomID))
                        this.cmbSalle.SelectedValue = roomID;

                    if (!string.IsNullOrEmpty(this.motifID))
                        this.cmbMotif.SelectedValue = motifID;

                    if (!string.IsNullOrEmpty(this.practitionerID))
                        this.cmbPractitioner.SelectedValue = practitionerID;

                    // A new appointment is for the patient picked on the patients page, if any.
                    if (Tools.CurrentPatient != null)
                    {
                        this.cmbPatient.ItemsSource = new List<PatientVM>() { Tools.CurrentPatient };
                        this.cmbPatient.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "LoadAppointmentEdit", false);
            }
        }

        private void CmbPatient_KeyUp(object sender, KeyEventArgs e)
        {
            // Fewer than three characters never searches; the timer is stopped and the wait
            // indicator hidden.
            if (this.cmbPatient.Text.Length > 2)
            {
                // An exact match against the Display of the last search results selects that
                // patient and cancels the pending search. For example, a user who picks a name and
                // then releases a key does not trigger a new query.
                PatientVM vm = this.patientSource.FirstOrDefault(ro => ro.Display == this.cmbPatient.Text);
                if (vm != null)
                {
                    this.cmbPatient.SelectedItem = vm;
                    this.prgWait.Visibility = Visibility.Hidden;
                    this.timer.Stop();
                }
                else
                {
                    // No match re-arms the timer, so the search starts one second after the last
                    // key release. Together with cmbPatient_KeyDown stopping it, fast typing of
                    // "Dup", "Dupo" and "Dupon" gives one query, for "Dupon".
                    this.prgWait.Visibility = Visibility.Visible;
                    this.timer.Start();
                }
            }
            else
            {
                this.timer.Stop();
                this.prgWait.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Initialise tous les controls de la fenetre
        /// </summary>
        public void InitialiseControls()
        {
            try
            {
                // Rooms and statuses come from caption families, with "none" and "new" passed as
                // their defaults.
                MultiLanguageHelper.FillCombobox(this.cmbSalle, "Appo_Room", "none", true, false);
                MultiLanguageHelper.FillCombobox(this.cmbStatus, "Appo_Status", "new", true, false);

                #region 'Practitiioner combo box'

                // Only practitioners of the current practitioner's agency are listed.
                var listePrat = PodosatDataProvider.GetPractitioners(Tools.CurrentPrat.Prac_AgencyID, Tools.CurrentLanguage);
                this.cmbPractitioner.ItemsSource = listePrat;
                if (this.CurrentAppointment == null)
                {
                    // A new appointment defaults to the logged-in practitioner when listed.
                    // Otherwise it falls back to index 0, which SaveAppointment rejects, so the
                    // user must choose one.
                    if (listePrat.Any(ro => ro.Value == Tools.CurrentPrat.Prac_ID))
                        this.cmbPractitioner.SelectedValue = Tools.CurrentPrat.Prac_ID;
                    else
                        this.cmbPractitioner.SelectedIndex = 0;
                }
                else
                    this.cmbPractitioner.SelectedIndex = 0;
                #endregion

                #region 'Appointment type combo box'

                this.cmbMotif.ItemsSource = PodosatDataProvider.GetAppoinmentTypes(Tools.CurrentLanguage);
                // Index 0 is the row that cmbMotif_SelectionChanged ignores and SaveAppointment
                // refuses.
                this.cmbMotif.SelectedIndex = 0;
                #endregion

            }
            #region Catch
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "InitialiseControlsofAppoitnmentEdit", false);
            } 
            #endregion
        }

        /// <summary>
        /// Reset du timer lorsqu'il y a du contenu dans le combobox patient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPatient_KeyDown(object sender, KeyEventArgs e)
        {
            // Stopping on every key press means the next KeyUp decides whether to re-arm the
            // timer.
            this.timer.Stop();
        }

        /// <summary>
        /// Demarrage de la recherche sur les patients avec le contenu du combobox
        /// </summary>
        private void StartSearch()
        {
            try
            {
                // The length is checked again because the text may have changed during the
                // one-second wait.
                if (this.cmbPatient.Text.Length > 2)
                {
                    var pattern = this.cmbPatient.Text;

                    //Récupère la liste des patients qui correspondent au pattern utilisé
                    this.patientSource = PodosatDataProvider.GetPatientsByFilter(pattern);
                    // The results are kept in patientSource as well, so CmbPatient_KeyUp can match
                    // the typed text against them.
                    this.cmbPatient.ItemsSource = this.patientSource;

                    this.cmbPatient.IsDropDownOpen = true;

                    // PART_EditableTextBox is the text box inside an editable ComboBox template.
                    // The caret is moved to the end so further typing appends to the search text.
                    TextBox textBox = (TextBox)this.cmbPatient.Template.FindName("PART_EditableTextBox", this.cmbPatient);
                    if (textBox != null)
                    {
                        if (textBox.Text.Length > 0)
                            textBox.CaretIndex = textBox.Text.Length;
                    }
                }
                else
                {
                    this.cmbPatient.IsDropDownOpen = false;
                    this.cmbPatient.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "PatientKeyup", false);
            }
        }

        /// <summary>
        /// Gestion du temps du rendez-vous en fonction du type d'acte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbMotif_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 leaves the duration unchanged. Otherwise the item's Tag is read as minutes:
            // a Tag of "30" sets 30, and a Tag that is not an integer leaves the current value.
            if (this.cmbMotif.SelectedIndex > 0)
            {
                var cust = this.cmbMotif.SelectedItem as CustomItem;
                string duration = cust.Tag;

                int tempsRdv = 5;

                if (int.TryParse(duration, out tempsRdv))
                    this.nuDuration.Value = tempsRdv;
            }
        }

        /// <summary>
        /// Returns "success" or the data provider's own code, "empty-fields" when a required value
        /// is missing, or "error" after logging an exception. Date, time, motif, practitioner and
        /// patient are required, while room and status may be empty.
        /// </summary>
        private string SaveAppointment()
        {
            try
            {
                if (this.dtAppointmentDate.SelectedDate != null && this.rtiTime.SelectedValue != null && this.cmbMotif.SelectedIndex > 0 && this.cmbPractitioner.SelectedIndex > 0 && this.cmbPatient.SelectedItem != null)
                {
                    if (this.CurrentAppointment == null)
                    {
                        // The ID, creator and creation date are set only once, when the first save
                        // creates the record. Later saves reuse them.
                        this.CurrentAppointment = new Appointment();
                        this.CurrentAppointment.Appo_ID = Guid.NewGuid().ToString();
                        this.CurrentAppointment.Appo_CreatedBy = Tools.CurrentPrat.Prac_ID;
                        this.CurrentAppointment.Appo_CreatedDate = DateTime.Now;

                    }

                    this.CurrentAppointment.Appo_PatientID = (this.cmbPatient.SelectedItem as PatientVM).Pati_ID;
                    this.CurrentAppointment.Appo_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                    this.CurrentAppointment.Appo_UpdatedDate = DateTime.Now;
                    // The start is the picked date at midnight plus the time's hours and minutes.
                    // For example, a date with 09:30 picked gives 09:30 on that date, and seconds
                    // are dropped.
                    this.CurrentAppointment.Appo_StartDate = this.dtAppointmentDate.SelectedDate.Value.Date.AddHours(this.rtiTime.SelectedTime.Value.Hours).AddMinutes(this.rtiTime.SelectedTime.Value.Minutes);
                    this.CurrentAppointment.Appo_Duration = Convert.ToInt32(this.nuDuration.Value);
                    this.CurrentAppointment.Appo_Subject = this.txtComment.Text;
                    this.CurrentAppointment.Appo_TypeID = (this.cmbMotif.SelectedItem as CustomItem).Value;
                    this.CurrentAppointment.Appo_PracticionnerID = (this.cmbPractitioner.SelectedItem as CustomItem).Value;
                    if (this.cmbSalle.SelectedItem != null)
                        this.CurrentAppointment.Appo_Room = (this.cmbSalle.SelectedItem as CaptionVM).Code;
                    else
                        this.CurrentAppointment.Appo_Room = null;

                    if (this.cmbStatus.SelectedItem != null)
                        this.CurrentAppointment.Appo_Status = (this.cmbStatus.SelectedItem as CaptionVM).Code;
                    else
                        this.CurrentAppointment.Appo_Status = null;

                    var ret = PodosatDataProvider.SaveAppointment(this.CurrentAppointment, Tools.CurrentLanguage);
                    // After success the record is reloaded from the store so that later saves edit
                    // the stored version. After a failure CurrentAppointment is kept, so the next
                    // save stores the same record under the same ID.
                    if (ret == "success")
                        this.CurrentAppointment = P7DataCenter.PodosatDataProvider.GetAppointmentByID(this.CurrentAppointment.Appo_ID);

                    return ret;
                }
                else
                {
                    // The same four controls are highlighted whichever required value is missing.
                    this.dtAppointmentDate.BorderBrush = this.brdTime.BorderBrush = this.cmbMotif.BorderBrush = this.cmbPractitioner.BorderBrush = Tools.BorderActiveBrush;
                    return "empty-fields";
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "SaveAppointment", false);
                return "error";
            }
        }

        /// <summary>
        /// Affchage du numero de telephone du patient (de preference mobile)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPatient_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The phone box is cleared first, so a patient with neither number shows nothing.
            this.txtPhone.Text = "";
            if (this.cmbPatient.SelectedItem != null)
            {
                // The full patient record is fetched again because PatientVM does not carry phone
                // numbers. The mobile number wins over the landline.
                var currentPatient = P7DataCenter.PodosatDataProvider.GetPatientByID((this.cmbPatient.SelectedItem as PatientVM).Pati_ID);

                if (!string.IsNullOrEmpty(currentPatient.Pati_MobileNumber))
                    this.txtPhone.Text = currentPatient.Pati_MobileNumber;
                else if (!string.IsNullOrEmpty(currentPatient.Pati_PhoneNumber))
                    this.txtPhone.Text = currentPatient.Pati_PhoneNumber;
            }
        }
        #endregion
    }
}
