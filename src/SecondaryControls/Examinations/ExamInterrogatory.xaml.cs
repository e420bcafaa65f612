/*
 * Builds an exam questionnaire panel: the constructor loads a header by code, and LoadHeader fills
 * wpItems with one ChildPresenter per stored phrase item, followed by an InterrogatoryNewMotif for
 * adding more. Clicking items, duration/date fields, pain combos and side buttons all feed
 * GetPhrase, which btnSave_Click appends to the comment box. When exactly one item is active, a
 * detailed sentence is built from the extra fields; otherwise the active item texts are joined.
 * Edits to the comment start a timer whose elapsed handler writes the text to the exam record on
 * the UI thread.
 */
using P7DataCenter.CustomClasses;
using AlleVo.SecondaryControls.Interrogatory;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Examinations
{
    /// <summary>
    /// Logique d'interaction pour ExamInterrogatory.xaml
    /// </summary>
    public partial class ExamInterrogatory : UserControl
    {
        /// <summary>
        /// Signature of the Saved event; its only argument is the control itself.
        /// </summary>
        public delegate void SavedEventHandler(object sender);
        /// <summary>
        /// Raised by btnSave_Click after a phrase is appended; the selection reset in that method
        /// runs only when at least one handler is attached.
        /// </summary>
        public event SavedEventHandler Saved;
        /// <summary>
        /// Guards InitialiseContents so localisation and combo filling happen once, even if Loaded
        /// fires again.
        /// </summary>
        bool initialised = false;
        /// <summary>
        /// Fires 800 ms after being started by a comment edit; its handler stops it and saves the
        /// comment.
        /// </summary>
        System.Timers.Timer commentTimer;
        #region "Propriétés"
        /// <summary>
        /// Direct pass-through to the comment box text; setting it raises TextChanged, which starts
        /// the save timer.
        /// </summary>
        public string CommentPhrase
        {
            get { return txtComment.Text; }
            set
            {
                txtComment.Text = value;
            }
        }
        public P7DataCenter.InterrogatoryHeader CurrentHeader { get; set; }
        public string CurrentExamID { get; set; }
        public string ExamType { get; set; }
        #endregion
        /// <summary>
        /// Order matters: CurrentHeader must be set before LoadHeader, which reads its Inhe_ID.
        /// Disabled mode hides the phrase builder and locks the comment box.
        /// </summary>
        public ExamInterrogatory(string code, string currentExamID, string currentComment, bool disabled)
        {
            InitializeComponent();
            CurrentHeader = P7DataCenter.PodosatDataProvider.GetInterrogatoryHeaderByCode(code);
            LoadHeader();
            commentTimer = new System.Timers.Timer(800.0);
            // Hook up the Elapsed event for the timer. 
            commentTimer.Elapsed += CommentTimer_Elapsed;
            CurrentExamID = currentExamID;
            ExamType = code;
            // The handler is detached while the stored comment is loaded, so showing it does not
            // start the timer and save it again.
            txtComment.TextChanged -= txtComment_TextChanged;
            txtComment.Text = currentComment;
            txtComment.TextChanged += txtComment_TextChanged;
            if (disabled)
            {
                grdPhraser.Visibility = Visibility.Collapsed;
                txtComment.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the save is marshalled to the Dispatcher, because
        /// reading txtComment.Text needs the UI thread. Stopping first keeps one edit burst to a
        /// single save.
        /// </summary>
        private void CommentTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            commentTimer.Stop();
            try
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    SaveExamComment();

                }), System.Windows.Threading.DispatcherPriority.Background);
            }
            catch (Exception ex)
            {
                // Only errors from queueing are caught here; an exception inside SaveExamComment
                // happens later on the UI thread, outside this try.
                PodosatLogManager.LogManager.ParseError(ex, "ImageTimerElapsed", false);
            }
        }

        /// <summary>
        /// Writes the whole comment text, keyed by the header code stored in ExamType and the
        /// current exam ID.
        /// </summary>
        private void SaveExamComment()
        {
            P7DataCenter.PodosatDataProvider.SetExamRemark(ExamType, CurrentExamID, this.txtComment.Text);
        }
        /// <summary>
        /// Rebuilds the item list from scratch for the current practitioner and clears duration and
        /// side selections. Errors are logged, not rethrown, which can leave the list partly built.
        /// </summary>
        public void LoadHeader()
        {
            try
            {
                InitialiseFromButtons();
                InitialiseLocalisationButtons();

                wpItems.Children.Clear();


                foreach (P7DataCenter.InterrogatoryChild item in P7DataCenter.PodosatDataProvider.GetInterrogatoryChildren(CurrentHeader.Inhe_ID, Tools.CurrentPrat.Prac_ID))
                {
                    ChildPresenter cp = new AlleVo.SecondaryControls.Interrogatory.ChildPresenter("orange", item);
                    cp.Click += Cp_Click;
                    wpItems.Children.Add(cp);
                }
                // Appended after the presenters, so the add-item control is always the last child;
                // the loops elsewhere skip it by type.
                InterrogatoryNewMotif child = new InterrogatoryNewMotif(CurrentHeader.Inhe_ID);

                child.Saved += NewChild_Saved;
                wpItems.Children.Add(child);
            }
            catch (Exception ex)
            {
                PodosatLogManager.LogManager.ParseError(ex, "LoadPhraser", false);

            }
        }

        /// <summary>
        /// Reloading after a new item is saved makes it appear as a presenter; any items that were
        /// active are lost in the rebuild.
        /// </summary>
        private void NewChild_Saved(object sender)
        {
            LoadHeader();
        }

        /// <summary>
        /// Selecting or deselecting an item clears the numeric count, combos and year, but not the
        /// duration-unit or side buttons. CheckMultiSelect then decides whether the detail grid is
        /// shown.
        /// </summary>
        private void Cp_Click(object sender)
        {
            btnSave.Visibility = Visibility.Visible;
            nuDays.Value = 0;
            cmbCaracteristics.SelectedIndex = 0;
            cmbMonth.SelectedIndex = 0;
            cmbPussance.SelectedIndex = 0;
            cmbTemporality.SelectedIndex = 0;
            txtYear.Text = "";
            CheckMultiSelect();
        }

        /// <summary>
        /// The detail grid is shown only when exactly one presenter is active. With zero or several
        /// active, GetPhrase falls back to joining item texts.
        /// </summary>
        private void CheckMultiSelect()
        {
            int count = 0;
            foreach (object child in wpItems.Children)
            {
                if (child is AlleVo.SecondaryControls.Interrogatory.ChildPresenter)
                {
                    if ((child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).Active)
                    {
                        count++;
                    }
                }
            }
            if (count == 1)
            {
                grdPhrase.Visibility = Visibility.Visible;
            }
            else
            {
                grdPhrase.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A Tag of null marks a unit button as unselected, and GetPhrase reads the Tag to pick the
        /// unit. tbLocalisation's colour serves as the neutral foreground.
        /// </summary>
        private void InitialiseFromButtons()
        {
            tbDays.FontWeight = tbWeeks.FontWeight = tbMonths.FontWeight = tbYears.FontWeight = FontWeights.Normal;
            tbDays.Foreground = tbWeeks.Foreground = tbMonths.Foreground = tbYears.Foreground = tbLocalisation.Foreground;
            tbDays.Tag = tbWeeks.Tag = tbMonths.Tag = tbYears.Tag = null;
        }
        private void InitialiseLocalisationButtons()
        {
            tbLeft.FontWeight = tbRight.FontWeight = tbLeftRight.FontWeight = FontWeights.Normal;
            tbLeft.Foreground = tbRight.Foreground = tbLeftRight.Foreground = tbLocalisation.Foreground;
            tbLeft.Tag = tbRight.Tag = tbLeftRight.Tag = null;
            
        }
        /// <summary>
        /// Called from Loaded rather than the constructor. Index 0 of each combo is treated as
        /// "nothing chosen" throughout this class.
        /// </summary>
        private void InitialiseContents()
        {
            if (!initialised)
            {
                MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "InterrogationChild");
                MultiLanguageHelper.FillCombobox(cmbMonth, "months", "none", true, false);
                MultiLanguageHelper.FillCombobox(cmbCaracteristics, "Pain_Type", "", true, false);
                MultiLanguageHelper.FillCombobox(cmbPussance, "Pain_Severity", "", true, false);
                MultiLanguageHelper.FillCombobox(cmbTemporality, "Pain_Temporality", "", true, false);
                initialised = true;
            }
        }

        /// <summary>
        /// A single trailing newline is removed before appending, so the new phrase goes on its own
        /// line without leaving a blank line. Setting Text also starts the save timer.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            string s = GetPhrase();
            if(txtComment.Text.EndsWith(Environment.NewLine))
            {
                txtComment.Text = txtComment.Text.Substring(0, txtComment.Text.LastIndexOf(Environment.NewLine));
            }
            if (s != "")
            {
                if(txtComment.Text.Length>0)
                {
                    txtComment.Text = txtComment.Text + Environment.NewLine + s;   
                }
                else
                {
                    txtComment.Text = s;
                }
                if (Saved != null)
                {
                    Saved(this);
                    // Clears every item selection and the detail fields for the next phrase; the
                    // CheckMultiSelect call at the end then sets the grid visibility from the new
                    // zero count.
                    foreach (object child in wpItems.Children)
                    {
                        if (child is AlleVo.SecondaryControls.Interrogatory.ChildPresenter)
                        {
                            (child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).Active = false;
                        }
                    }
                    grdPhrase.Visibility = Visibility.Visible;
                    InitialiseFromButtons();
                    InitialiseLocalisationButtons();
                    cmbCaracteristics.SelectedIndex = 0;
                    cmbMonth.SelectedIndex = 0;
                    cmbPussance.SelectedIndex = 0;
                    cmbTemporality.SelectedIndex = 0;
                    nuDays.Value = 0;
                    txtYear.Text = "";
                    btnSave.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // An empty phrase adds nothing and only shows a localised message.
                PodosatLogManager.LogManager.TorravexMessageBox(P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "empty-interrogatory"), Tools.ProductName, false);
            }
            CheckMultiSelect();
        }

        /// <summary>
        /// Has two modes, chosen by the detail grid's visibility. In detail mode the first active
        /// item's text is extended with, in order, a "since" part, characteristic, severity,
        /// temporality and side. Example: an item with text "X", Weeks selected, count 3 and Left
        /// selected gives "X &lt;since&gt; 3 &lt;weeks label&gt; &lt;localisation label&gt;
        /// &lt;left label&gt;".
        /// </summary>
        private string GetPhrase()
        {
            string s = "";
            if (grdPhrase.Visibility == Visibility.Visible)
            {
                ChildPresenter active = null;
                foreach (object child in wpItems.Children)
                {
                    if (child is AlleVo.SecondaryControls.Interrogatory.ChildPresenter)
                    {
                        if ((child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).Active)
                        {
                            active = child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter;
                            break;
                        }
                    }
                }
                if (active != null)
                {
                    s = active.DisplayText;
                }
                string sinceNotation = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "captions", "since");

                try
                {
                    // Only the first selected unit is used, and a count of 0 adds nothing.
                    // Month/year is considered only when no unit is selected, since the two are
                    // kept exclusive by their handlers.
                    if (tbDays.Tag != null)
                    {
                        if (nuDays.Value != null && nuDays.Value > 0)
                        {
                            s = s + " " + sinceNotation + " " + Convert.ToInt32(nuDays.Value).ToString() + " " + tbDays.Text;
                        }

                    }
                    else if (tbWeeks.Tag != null)
                    {
                        if (nuDays.Value != null && nuDays.Value > 0)
                        {
                            s = s + " " + sinceNotation + " " + Convert.ToInt32(nuDays.Value).ToString() + " " + tbWeeks.Text;
                        }
                    }
                    else if (tbMonths.Tag != null)
                    {
                        if (nuDays.Value != null && nuDays.Value > 0)
                        {
                            s = s + " " + sinceNotation + " " + Convert.ToInt32(nuDays.Value).ToString() + " " + tbMonths.Text;
                        }
                    }
                    else if (tbYears.Tag != null)
                    {
                        if (nuDays.Value != null && nuDays.Value > 0)
                        {
                            s = s + " " + sinceNotation + " " + Convert.ToInt32(nuDays.Value).ToString() + " " + tbYears.Text;
                        }
                    }
                    else if (cmbMonth.SelectedIndex > 0)
                    {
                        s = s + " " + sinceNotation + " " + cmbMonth.Text;
                        if (txtYear.Text.Length > 0)
                        {
                            s = s + " " + txtYear.Text;
                        }
                    }
                    else if (txtYear.Text.Length > 0)
                    {
                        s = s + " " + sinceNotation + " " + txtYear.Text;
                    }
                    if (cmbCaracteristics.SelectedIndex > 0)
                    {
                        s = s + " " + (cmbCaracteristics.SelectedItem as CaptionVM).Display;
                    }
                    if (cmbPussance.SelectedIndex > 0)
                    {
                        s = s + " " + (cmbPussance.SelectedItem as CaptionVM).Display;
                    }
                    if (cmbTemporality.SelectedIndex > 0)
                    {
                        s = s + " " + (cmbTemporality.SelectedItem as CaptionVM).Display;
                    }
                    if (tbLeft.Tag != null)
                    {
                        s = s + " " + tbLocalisation.Text + " " + tbLeft.Text.ToString();
                    }
                    if (tbRight.Tag != null)
                    {
                        s = s + " " + tbLocalisation.Text + " " + tbRight.Text.ToString();
                    }
                    if (tbLeftRight.Tag != null)
                    {
                        s = s + " " + tbLocalisation.Text + " " + tbLeftRight.Text.ToString();
                    }
                    // Collapses doubled line breaks that item texts may carry into the sentence.
                    s = s.Replace("\n\n", "\n");
                }
                catch (Exception ex)
                {
                    PodosatLogManager.LogManager.ParseError(ex, "GetPhrase", false);
                }
            }
            else
            {
                // List mode has no extra fields: active item texts joined by "\n", in panel order.
                foreach (object child in wpItems.Children)
                {
                    if (child is AlleVo.SecondaryControls.Interrogatory.ChildPresenter)
                    {
                        if ((child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).Active)
                        {
                            if (s.Length > 0)
                            {
                                s = s + "\n" + (child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).DisplayText;
                            }
                            else
                            {
                                s = (child as AlleVo.SecondaryControls.Interrogatory.ChildPresenter).DisplayText;
                            }
                        }
                    }
                }
            }

            return s;
        }

        /// <summary>
        /// The three side buttons act as an optional exclusive choice. Clicking an unselected one
        /// clears the others and marks it with Tag "active", while clicking the selected one clears
        /// all.
        /// </summary>
        private void btnLocalisation_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as Button).Name == "btnLeft")
            {
                if (tbLeft.Tag == null)
                {
                    InitialiseLocalisationButtons();
                    tbLeft.FontWeight = FontWeights.SemiBold;
                    tbLeft.Foreground = Tools.BorderActiveBrush;
                    tbLeft.Tag = "active";
                }
                else
                {
                    InitialiseLocalisationButtons();
                }
            }
            else if ((sender as Button).Name == "btnRight")
            {
                if (tbRight.Tag == null)
                {
                    InitialiseLocalisationButtons();
                    tbRight.FontWeight = FontWeights.SemiBold;
                    tbRight.Foreground = Tools.BorderActiveBrush;
                    tbRight.Tag = "active";
                }
                else
                {
                    InitialiseLocalisationButtons();
                }
            }
            else
            {
                if (tbLeftRight.Tag == null)
                {
                    InitialiseLocalisationButtons();
                    tbLeftRight.FontWeight = FontWeights.SemiBold;
                    tbLeftRight.Foreground = Tools.BorderActiveBrush;
                    tbLeftRight.Tag = "active";
                }
                else
                {
                    InitialiseLocalisationButtons();
                }
            }
            btnSave.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same exclusive toggle for the duration unit. Any click also clears month and year,
        /// because a relative duration and an absolute date are not combined.
        /// </summary>
        private void btnFrom_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as Button).Name == "btnDays")
            {
                if (tbDays.Tag == null)
                {
                    InitialiseFromButtons();
                    tbDays.FontWeight = FontWeights.SemiBold;
                    tbDays.Foreground = Tools.BorderActiveBrush;
                    tbDays.Tag = "active";
                }
                else
                {
                    InitialiseFromButtons();
                }
            }
            else if ((sender as Button).Name == "btnWeeks")
            {
                if (tbWeeks.Tag == null)
                {
                    InitialiseFromButtons();
                    tbWeeks.FontWeight = FontWeights.SemiBold;
                    tbWeeks.Foreground = Tools.BorderActiveBrush;
                    tbWeeks.Tag = "active";
                }
                else
                {
                    InitialiseFromButtons();
                }
            }
            else if ((sender as Button).Name == "btnMonth")
            {
                if (tbMonths.Tag == null)
                {
                    InitialiseFromButtons();
                    tbMonths.FontWeight = FontWeights.SemiBold;
                    tbMonths.Foreground = Tools.BorderActiveBrush;
                    tbMonths.Tag = "active";
                }
                else
                {
                    InitialiseFromButtons();
                }
            }
            else
            {
                if (tbYears.Tag == null)
                {
                    InitialiseFromButtons();
                    tbYears.FontWeight = FontWeights.SemiBold;
                    tbYears.Foreground = Tools.BorderActiveBrush;
                    tbYears.Tag = "active";
                }
                else
                {
                    InitialiseFromButtons();
                }
            }
            btnSave.Visibility = Visibility.Visible;
            ResetFromMonthYear();
        }

        /// <summary>
        /// Starts the save timer on each edit.
        /// </summary>
        private void txtComment_TextChanged(object sender, TextChangedEventArgs e)
        {
            commentTimer.Start();

        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            InitialiseContents();
            txtComment.Focus();
        }

        /// <summary>
        /// btnSave is null-checked because the control may change value before the named fields are
        /// assigned. A positive count clears month/year, keeping the relative and absolute forms
        /// exclusive.
        /// </summary>
        private void nuDays_ValueChanged()
        {
            if (btnSave != null)
            {
                if (nuDays.Value > 0)
                {
                    btnSave.Visibility = Visibility.Visible;
                    ResetFromMonthYear();
                }
            }
        }

        /// <summary>
        /// Both handlers are detached while the fields are cleared, so the programmatic reset does
        /// not run their exclusivity logic.
        /// </summary>
        private void ResetFromMonthYear()
        {
            cmbMonth.SelectionChanged -= cmbMonth_SelectionChanged;
            txtYear.TextChanged -= txtYear_TextChanged;
            txtYear.Text = "";
            cmbMonth.SelectedIndex = 0;
            txtYear.TextChanged += txtYear_TextChanged;
            cmbMonth.SelectionChanged += cmbMonth_SelectionChanged;
        }

        /// <summary>
        /// Picking a real month clears the relative count, with its handler detached so the reset
        /// does not clear month/year again, and deselects the unit buttons.
        /// </summary>
        private void cmbMonth_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbMonth.SelectedIndex > 0)
            {
                btnSave.Visibility = Visibility.Visible;
                nuDays.ValueChanged -= nuDays_ValueChanged;
                nuDays.Value = 0;
                nuDays.ValueChanged += nuDays_ValueChanged;
                InitialiseFromButtons();
            }
        }

        /// <summary>
        /// These three combos only reveal the save button; their values are read later by
        /// GetPhrase.
        /// </summary>
        private void cmbCaracteristics_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex > 0)
            {
                btnSave.Visibility = Visibility.Visible;
            }
        }

        private void cmbPussance_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex > 0)
            {
                btnSave.Visibility = Visibility.Visible;
            }
        }

        private void cmbTemporality_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex > 0)
            {
                btnSave.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Mirrors the month handler: typing a year clears the relative count and unit selection.
        /// </summary>
        private void txtYear_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtYear.Text.Length > 0)
            {
                btnSave.Visibility = Visibility.Visible;
                nuDays.ValueChanged -= nuDays_ValueChanged;
                nuDays.Value = 0;
                nuDays.ValueChanged += nuDays_ValueChanged;
                InitialiseFromButtons();
            }
        }
    }
}
