/*
 * Lets the user add, edit and delete custom captions of one family, in the current interface
 * language only. The constructor shows the text box for that language. Clicking a caption in the
 * list loads it and marks it as the one being edited, so the next save updates it; saving with
 * none marked inserts a new caption. After a save or a delete, the shared caption list is reloaded
 * and the calling combo box is refilled, so the combo shows the change at once. The field
 * currentCaption is the only state that links list clicks, saves, deletes and cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using P7DataCenter;

namespace AlleVo.SecondaryControls.ContentManager
{
    /// <summary>
    /// Interaction logic for CustomCaptionsManager.xaml
    /// </summary>
    public partial class CustomCaptionsManager : UserControl
    {
        public Window MyParentWindow { get; set; }
        /// <summary>
        /// Family key that filters the listed captions, is stamped on new captions and selects the
        /// combo's entries when it is refilled.
        /// </summary>
        public string CurrentFamily { get; set; }
        /// <summary>
        /// Combo box of the calling form; it is refilled after every save and delete, and its
        /// SelectedValue is read as a caption code.
        /// </summary>
        public ComboBox CurrentCombobox { get; set; }

        /// <summary>
        /// Caption being edited: null makes the next save insert a new caption, and non-null makes
        /// it update this one. A list click sets it; save, cancel and deleting this caption clear
        /// it.
        /// </summary>
        private CustomCaption currentCaption;

        public CustomCaptionsManager(string family, Window parent, ComboBox currentCombobox)
        {
            this.InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "CustomCaptionManager");

            this.CurrentFamily = family;
            this.MyParentWindow = parent;
            this.CurrentCombobox = currentCombobox;

           
            // Only the text box for the interface language is switched on here, so saves write
            // just that language. A code outside these twelve switches none on, and a new caption
            // then gets only its code, family and ID.
            switch (Tools.CurrentLanguage)
            {
                case "FR":
                    French.Visibility = Visibility.Visible;
                    break;
                case "EN":
                    English.Visibility = Visibility.Visible;
                    break;
                case "DE":
                    German.Visibility = Visibility.Visible;
                    break;
                case "ES":
                    Spanish.Visibility = Visibility.Visible;
                    break;
                case "IT":
                    Italian.Visibility = Visibility.Visible;
                    break;
                case "TR":
                    Turkish.Visibility = Visibility.Visible;
                    break;
                case "PT":
                    Portuguese.Visibility = Visibility.Visible;
                    break;
                case "PL":
                    Polish.Visibility = Visibility.Visible;
                    break;
                case "NL":
                    Dutch.Visibility = Visibility.Visible;
                    break;
                case "JA":
                    Japonese.Visibility = Visibility.Visible;
                    break;
                case "CH":
                    Chinise.Visibility = Visibility.Visible;
                    break;
                case "CS":
                    Czech.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (currentCaption == null)
            {
                currentCaption = new CustomCaption();

               
                if (Chinise.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_CH = Chinise.Text;
                }
                // The code is the first twelve characters of a fresh GUID string, for example
                // "3f2504e0-4f8" (eight hex digits, the hyphen, three more); combos and the delete
                // check compare this value.
                currentCaption.Capt_Code = Guid.NewGuid().ToString().Substring(0, 12);
                if (Czech.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_CS = Czech.Text;
                }
                if (German.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_DE = German.Text;
                }
                if (English.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_EN = English.Text;
                }
                if (Spanish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_ES = Spanish.Text;
                }
                currentCaption.Capt_Family = CurrentFamily;
                if (French.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_FR = French.Text;
                }
                // A second, separate GUID, kept whole, serves as the ID.
                currentCaption.Capt_ID = Guid.NewGuid().ToString();

                if (Italian.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_IT = Italian.Text;
                }
                if (Japonese.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_JA = Japonese.Text;
                }
                if (Dutch.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_NL = Dutch.Text;
                }
                if (Polish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_PL = Polish.Text;
                }
                if (Portuguese.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_PT = Portuguese.Text;
                }
                if (Turkish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_TR = Turkish.Text;
                }
               
                PodosatDataProvider.InsertCaption(currentCaption);
            }
            else
            {
                // Only the visible language is overwritten; the other languages keep the values
                // the clicked caption already had, although Presenter_Click also copied them into
                // the hidden boxes.
                if (Chinise.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_CH = Chinise.Text;
                }
                if (Czech.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_CS = Czech.Text;
                }
                if (German.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_DE = German.Text;
                }
                if (English.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_EN = English.Text;
                }
                if (Spanish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_ES = Spanish.Text;
                }
                if (French.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_FR = French.Text;
                }
                if (Italian.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_IT = Italian.Text;
                }
                if (Japonese.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_JA = Japonese.Text;
                }
                if (Dutch.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_NL = Dutch.Text;
                }
                if (Polish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_PL = Polish.Text;
                }
                if (Portuguese.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_PT = Portuguese.Text;
                }
                if (Turkish.Visibility == Visibility.Visible)
                {
                    currentCaption.Capt_TR = Turkish.Text;
                }

                PodosatDataProvider.UpdateCaption(currentCaption);
            }
            
            // Reloaded for the current language after the insert or update, and before the combo
            // refill and the list rebuild.
            Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
          
           // The current selection is passed so it is kept after the refill; with none, the
           // refilled combo shows its first row.
           MultiLanguageHelper.FillCombobox(CurrentCombobox, CurrentFamily, CurrentCombobox.SelectedValue as string, true, false);

            // Reset before the list is rebuilt, so the next save inserts instead of updating the
            // caption just saved.
            currentCaption = null;

            // Rebuilds the presenters from storage so new or changed captions appear.
            FillCaptions();

            // Empties the text boxes of the translation grid, hidden ones included.
            Clear();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is filled once the control has loaded; later rebuilds come from saves.
            FillCaptions();
        }

        private void FillCaptions()
        {
            // Old presenters are removed first so a rebuild does not duplicate entries; each new
            // presenter is wired to this control's click and delete handlers.
            spItems.Children.Clear();
            foreach (CustomCaption singleCaption in PodosatDataProvider.GetCaptionsByFamily(this.CurrentFamily))
            {
                CaptionPresenter cp = new CaptionPresenter(singleCaption);
                cp.Click += new CaptionPresenter.ClickEventHandler(Presenter_Click);
                cp.Deleted += new CaptionPresenter.DeletedEventHandler(Presenter_Deleted);
                spItems.Children.Add(cp);
            }
        }

        /// <summary>
        /// A delete reloads the captions and refills the calling combo as a save does; a combo
        /// that showed the deleted entry goes back to its first row, and the entry being edited,
        /// when it is the deleted one, is dropped so the next save makes a new entry.
        /// </summary>
        private void Presenter_Deleted(object sender)
        {
            // Matched by Capt_Code rather than by object identity.
            if (currentCaption != null && currentCaption.Capt_Code == (sender as CaptionPresenter).CurrentCaption.Capt_Code)
            {
                currentCaption = null;
                Clear();
            }
            Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
            string selected = CurrentCombobox.SelectedValue as string;
            if (selected == (sender as CaptionPresenter).CurrentCaption.Capt_Code)
                selected = "";
            MultiLanguageHelper.FillCombobox(CurrentCombobox, CurrentFamily, selected, true, false);
        }

        private void Presenter_Click(object sender)
        {
            // Every language box is filled, hidden ones included, and the caption becomes the edit
            // target, so the next save updates it instead of inserting.
            CustomCaption cc = (sender as CaptionPresenter).CurrentCaption;
            
                French.Text = cc.Capt_FR;
                English.Text = cc.Capt_EN;
                Spanish.Text = cc.Capt_ES;
                Italian.Text = cc.Capt_IT;
                Portuguese.Text =cc.Capt_PT;
            
                Chinise.Text = cc.Capt_CH;
                Polish.Text = cc.Capt_PL;
                Turkish.Text = cc.Capt_TR;
                German.Text = cc.Capt_DE;
                Dutch.Text = cc.Capt_NL;
                Japonese.Text = cc.Capt_JA;
                Czech.Text = cc.Capt_CS;
        
            currentCaption = cc;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel drops the edit target, empties the twelve language boxes and unmarks every
            // presenter; the loop casts each child, relying on spItems holding only the
            // CaptionPresenter items that FillCaptions adds.
            currentCaption = null;
            ClearControls();

            foreach (CaptionPresenter cp in spItems.Children)
            {
                cp.Active = false;
            }
        }

        /// <summary>
        /// Clears the twelve named boxes one by one, whereas Clear below empties every TextBox
        /// directly inside grdTranslation.
        /// </summary>
        private void ClearControls()
        {
            French.Text = "";
            English.Text = "";
            Spanish.Text = "";
            Italian.Text = "";
            Portuguese.Text = "";
            Chinise.Text = "";
            Polish.Text = "";
            Turkish.Text = "";
            German.Text = "";
            Dutch.Text = "";
            Japonese.Text = "";
            Czech.Text = "";
        }

        private void Clear()
        {
            // Only direct children of grdTranslation are visited, so text boxes nested inside
            // other panels would keep their text.
            foreach (object child in grdTranslation.Children)
            {
                if (child is TextBox)
                {
                    (child as TextBox).Text = "";
                }
            }
        }
    }
}
