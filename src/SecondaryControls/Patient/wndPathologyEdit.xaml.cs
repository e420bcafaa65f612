/*
 * Edit window that lists the current practitioner's agency pathologies, one PathologieItem row
 * each, followed by one blank row for adding a new pathology. Every row's RefreshNeeded rebuilds
 * the whole list, so deletes and inserts show up at once.
 */
using PodosatLogManager;
using P7DataCenter;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AlleVo.Helpers;

namespace AlleVo.SecondaryControls.Patient
{
    /// <summary>
    /// Interaction logic for wndPathologyEdit.xaml
    /// </summary>

    public partial class wndPathologyEdit : Window
    {
        #region Constructors
        public wndPathologyEdit()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods
        #region UI Events
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadPathologies();
        }
        private void LoadPathologies()
        {
            // The list is rebuilt from scratch each time, so after an insert the new pathology
            // appears as a saved row and a fresh blank row is added at the end.
            spItems.Children.Clear();
            foreach (Pathology p in PodosatDataProvider.GetPathologies(Tools.CurrentPrat.Prac_AgencyID))
            {
                PathologieItem pi = new PathologieItem(p.Path_ID);
                pi.RefreshNeeded += Pi_RefreshNeeded;
                pi.Margin = new Thickness(0);
                spItems.Children.Add(pi);
            }
            PathologieItem piNew = new PathologieItem(null);
            // Only the blank row gets its texts localised here, against the PathologyEdit screen.
            MultiLanguageHelper.InitialiseUserInterface(piNew.Layoutroot, "PathologyEdit");
            piNew.RefreshNeeded += Pi_RefreshNeeded;
            piNew.Margin = new Thickness(0);
            spItems.Children.Add(piNew);
        }
        private void Pi_RefreshNeeded(object sender)
        {
            LoadPathologies();
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window with a true result when it was opened with
            // ShowDialog.
            DialogResult = true;
        }
        #endregion
        #endregion
    }
}
