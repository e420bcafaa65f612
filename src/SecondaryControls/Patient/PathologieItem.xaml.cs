/*
 * Shows one pathology as an editable row: a name box, a colour picker that holds the chosen colour
 * in its own Background brush, and delete and save images. A row built with an ID loads its name
 * and colour from the data provider and hides the add prompt. A row built with a null or empty ID
 * is a blank entry for a new pathology. Saving updates or inserts through the data provider, and
 * deleting asks for confirmation first. RefreshNeeded is raised after a successful delete or an
 * insert so the owner can rebuild its list.
 */
using PodosatLogManager;
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using AlleVo.Helpers;

namespace AlleVo.SecondaryControls.Patient
{
    /// <summary>
    /// Interaction logic for PathologieItem.xaml
    /// </summary>
    public partial class PathologieItem : UserControl
    {
        #region Events
        /// <summary>
        /// Raised with this row as sender after a successful delete or an insert of a new
        /// pathology; an update of an existing one does not raise it.
        /// </summary>
        public delegate void RefreshNeededEventHandler(object sender);
        public event RefreshNeededEventHandler RefreshNeeded;
        #endregion
        #region Properties
        /// <summary>
        /// Pathology key; null or empty marks the row as not yet saved, and the save and delete
        /// handlers branch on it.
        /// </summary>
        public string ID { get; set; }
        #endregion
        #region Constructors
        public PathologieItem(string id)
        {
            InitializeComponent();
            ID = id;
        }
        #endregion
        #region Methods
        #region UI Events

        private void ucPathology_Loaded(object sender, RoutedEventArgs e)
        {
            ApplicationHelper.SetToolTip(imgDelete);
            ApplicationHelper.SetToolTip(imgSave);
            if (!string.IsNullOrEmpty(ID))
            {
                txtAdd.Visibility = Visibility.Hidden;
                Pathology p = PodosatDataProvider.GetPathologyByID(ID);
                if (p != null)
                {
                    txtPathologieName.Text = p.Path_Name;
                    cpPathology.Background = new SolidColorBrush(Color.FromRgb(p.Path_R.Value, p.Path_G.Value, p.Path_B.Value));
                }
            }
            else
            {
                // The fixed seed gives every blank row the same starting colour; Next excludes its
                // upper bound, so R falls in 0–149, G in 50–199 and B in 0–254.
                Random rnd = new Random(1);
                byte R = (byte)rnd.Next(0,150);
                byte G = (byte)rnd.Next(50, 200);
                byte B = (byte)rnd.Next(0, 255);
                cpPathology.Background = new SolidColorBrush(Color.FromRgb(R, G, B));                
            }

        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A blank row has nothing to delete, so the add prompt is shown again and nothing is
            // sent to the data provider.
            if (ID == null)
            {
                txtAdd.Visibility = Visibility.Visible;
                return;
            }
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                string msg = PodosatDataProvider.DeletePathology(ID, Tools.CurrentLanguage, Tools.CurrentPrat.Prac_ID);
                // The provider returns the literal "success" when the delete works; any other text
                // is treated as an error message and shown to the user.
                if(msg=="success")
                {
                    if (RefreshNeeded != null)
                        RefreshNeeded(this);
                }
                else
                {
                    LogManager.TorravexMessageBox(msg, Tools.ProductName, false);
                }
            }
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The highlight is reset first, so an earlier empty-name warning clears once a name
            // has been typed.
            brdName.BorderBrush = Tools.ControlBorderBrush;
            if(txtPathologieName.Text.Length==0)
            {
                brdName.BorderBrush = Tools.BorderActiveBrush;
                return;
            }
            Pathology p = new Pathology();
            p.Path_Name = txtPathologieName.Text;
            // The channels are read back from the picker's Background, which the loaded and
            // colour-changed handlers set as a SolidColorBrush.
            p.Path_R = (cpPathology.Background as SolidColorBrush).Color.R;
            p.Path_G = (cpPathology.Background as SolidColorBrush).Color.G;
            p.Path_B = (cpPathology.Background as SolidColorBrush).Color.B;
            
            // An existing row keeps its ID and only records the updater. A new row gets a fresh
            // GUID, a creator and the practitioner's agency, so it appears in the agency-filtered
            // list.
            if (!string.IsNullOrEmpty(ID))
            {
                p.Path_ID = ID;
                p.Path_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                p.Path_UpdatedDate = DateTime.Now;
                PodosatDataProvider.UpdatePathology(p);                
            }
            else
            {
                p.Path_ID = Guid.NewGuid().ToString();
                p.Path_CreatedBy = Tools.CurrentPrat.Prac_ID;
                p.Path_CreatedDate = DateTime.Now;
                p.Path_AgencyID = Tools.CurrentPrat.Prac_AgencyID;
                PodosatDataProvider.InsertPathology(p);
                // Only an insert asks the owner to rebuild, which turns this blank row into a
                // saved row and adds a new blank row.
                if (RefreshNeeded != null)
                    RefreshNeeded(this);
            }
            // Shown after both an update and an insert; no result from the calls above is checked
            // here.
            LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "saved-succesfully"), Tools.ProductName, false);
        }

        private void cpPathology_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color?> e)
        {
            // Only the RGB channels are copied into an opaque brush, so the alpha of the selection
            // is not stored.
            cpPathology.Background = new SolidColorBrush(Color.FromRgb(cpPathology.SelectedColor.Value.R, cpPathology.SelectedColor.Value.G, cpPathology.SelectedColor.Value.B));
        }

        private void txtAdd_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            txtAdd.Visibility = Visibility.Hidden;
            txtPathologieName.Focus();
        }

        private void txtPathologieName_GotFocus(object sender, RoutedEventArgs e)
        {
            // The name area is tinted while the box has focus and is turned white again on
            // LostFocus.
            brdName.Background = Tools.ControlBorderBrush;
        }

        private void txtPathologieName_LostFocus(object sender, RoutedEventArgs e)
        {
            brdName.Background = new SolidColorBrush(Colors.White);
        }

        #endregion
        #endregion
    }
}
