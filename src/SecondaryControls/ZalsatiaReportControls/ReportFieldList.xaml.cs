/*
 * A two-level picker. On load it lists the submodules for the current language. Clicking a
 * submodule replaces the list with its fields, and clicking a field raises FieldSelected with that
 * field's Code and returns to the submodule list.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ZalsatiaReportControls
{
    /// <summary>
    /// Interaction logic for ReportFieldList.xaml
    /// </summary>
    public partial class ReportFieldList : UserControl
    {
        public delegate void FieldSelectedEventHandler(string fieldCode);
        public event FieldSelectedEventHandler FieldSelected;

        public ReportFieldList()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadSubModuls();
        }

        /// <summary>
        /// Public, so callers can reset the list to submodules.
        /// </summary>
        public void LoadSubModuls()
        {
            var items = PodosatDataProvider.GetSubModuls(Tools.CurrentLanguage);
            // Cleared first so that repeated calls do not duplicate the rows.
            spItems.Children.Clear();
            foreach (ReportItemVM item in items)
            {
                var sm = new ReportSubModulItem(item);
                sm.Clicked += new ReportSubModulItem.ClickedEventHandler(Smi_Clicked);
                spItems.Children.Add(sm);
            }
        }

        void Smi_Clicked(ReportItemVM subModul)
        {
            spItems.Children.Clear();
            // Fields are fetched by the clicked submodule's ID, in the same language as the list.
            var items = PodosatDataProvider.GetFieldsOfModul(subModul.ID, Tools.CurrentLanguage);
            foreach (ReportItemVM item in items)
            {
                var rfi = new ReportFieldItem(item);
                rfi.Clicked += new ReportFieldItem.ClickedEventHandler(Rfi_Clicked);
                spItems.Children.Add(rfi);
            }
        }

        void Rfi_Clicked(ReportItemVM field)
        {
            // The reset to submodules happens only when a FieldSelected handler is attached;
            // without one, the field list stays on screen.
            if (FieldSelected != null)
            {
                FieldSelected.Invoke(field.Code);
                LoadSubModuls();
            }
        }
    }
}
