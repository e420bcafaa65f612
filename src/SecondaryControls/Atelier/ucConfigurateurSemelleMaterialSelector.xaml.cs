/*
 * Lets the user pick a thickness and then a material for one workshop thermo piece. On load it
 * fetches the material set for the piece's type and ID into MainMaterial and builds one tab per
 * allowed thickness. Clicking a tab rebuilds the material list from the materials that offer that
 * thickness, and selecting a line stores the matching material and enables the save button. A
 * search box filters the lines by their Uid text. Listeners of Validated read SelectedThickness
 * and SelectedMaterial from the sender, and Cancelled only signals a cancel.
 */
using P7DataCenter;
using P7DataCenter.Models;
using AlleVo.Telderex7WebService;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Logique d'interaction pour ucConfigurateurSemelleMaterialSelector.xaml
    /// </summary>
    public partial class ucConfigurateurSemelleMaterialSelector : UserControl
    {
        Telderex7WebService.ServiceClient sc;

        /// <summary>
        /// Its type and ID are sent to the service in UserControl_Loaded, so it must be set before
        /// the control loads.
        /// </summary>
        public WorkshopProject_ThermoPieces CurrentPiece { get; set; }

        /// <summary>
        /// Set from the clicked tab's tag, then used both to filter materials and to build each
        /// material line.
        /// </summary>
        public decimal SelectedThickness { get; set; }

        /// <summary>
        /// Always an entry of MainMaterial.Materials, not the MaterialVM copy shown in the list,
        /// and null until a line is selected.
        /// </summary>
        public CSMaterialVM SelectedMaterial { get; set; }

        /// <summary>
        /// Filled once in UserControl_Loaded. Its Thicknesses drive the tabs and its Materials
        /// drive the list, so Ptmi_Clicked and Mp_Selected depend on the load having run.
        /// </summary>
        public CSMaterialVM MainMaterial { get; set; }

        /// <summary>
        /// Zero or less shows every thickness, while a positive value keeps only the exact match.
        /// For example, 3.0 with thicknesses 2, 3 and 4 gives a single "3.00mm." tab.
        /// </summary>
        public double Thickness { get; set; }


        public ucConfigurateurSemelleMaterialSelector(WorkshopProject_ThermoPieces piece, double thickness)
        {
            InitializeComponent();
            sc = Tools.GenerateServiceReference();
            CurrentPiece = piece;
            Thickness = thickness;
        }

        public event ValidatedEventHandler Validated;
        public delegate void ValidatedEventHandler(object sender);

        public event CancelledEventHandler Cancelled;
        public delegate void CancelledEventHandler(object sender);

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (this.Validated != null) { this.Validated.Invoke(this); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (Cancelled != null) { Cancelled.Invoke(this); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "ucConfigurateurSemelleMaterialSelector");
            MainMaterial = sc.GetConfigurateurSemelleMaterials(CurrentPiece.Thpi_PieceType, CurrentPiece.Thpi_PieceID);
            foreach (decimal th in MainMaterial.Thicknesses)
            {
                // The decimal thickness is converted to double and compared exactly with
                // Thickness.
                if (Thickness <= 0 || Thickness == Convert.ToDouble(th))
                {
                    PodosatTabularMenuItem ptmi = new PodosatTabularMenuItem();
                    ptmi.MenuTag = th;
                    // Shown with two decimals, so 2.5 becomes "2.50mm." in the current culture's
                    // number format.
                    ptmi.DirectDisplay = String.Format("{0:N2}", th) + "mm.";
                    ptmi.Clicked += Ptmi_Clicked;
                    ptmThicknesses.MenuItems.Add(ptmi);
                    // A piece with exactly one thickness has it selected at once, which fills the
                    // material list without a click.
                    if (MainMaterial.Thicknesses.Length == 1)
                    {
                        Ptmi_Clicked(ptmi);
                        ptmi.Active = true;
                    }
                }
            }
        }

        private void Ptmi_Clicked(object sender)
        {
            // MenuTag holds the boxed decimal set in UserControl_Loaded, so the unboxing cast
            // matches.
            SelectedThickness = (decimal)(sender as PodosatTabularMenuItem).MenuTag;
            spMaterials.Children.Clear();
            // Save is disabled because the earlier choice may not be in the new list. Mp_Selected
            // enables it again.
            btnSave.IsEnabled = false;
            btnSave.Opacity = 0.5;
            // Keeps the materials that list the chosen thickness and copies each one into a
            // MaterialVM that carries that thickness.
            List<MaterialVM> materials = MainMaterial.Materials.Where(ro => ro.Thicknesses.Contains(SelectedThickness)).Select(ro =>
                                           new MaterialVM()
                                           {
                                               Hardness = ro.Hardness,
                                               ID = ro.ID,
                                               ImagePath = ro.ImageName,
                                               MaterialRef = ro.Ref,
                                               Name = ro.Name,
                                               SelectedThickness = SelectedThickness
                                           }).ToList();
            // Several entries can share a Ref. Only the first entry for each Ref gets a line.
            List<string> MaterialsAdded = new List<string>();
            foreach (MaterialVM mat in materials)
            {
                if (!MaterialsAdded.Contains(mat.MaterialRef))
                {
                    MaterialLineForPieces mp = new MaterialLineForPieces(mat,SelectedThickness);
                    // Hardness 40, name "Foam" and ref "AB1" give "40 foam ab1", which is the text
                    // that txtSearch matches.
                    mp.Uid = mat.Hardness + " " + mat.Name.ToLower() + " " + mat.MaterialRef.ToLower();
                    mp.Selected += Mp_Selected;
                    spMaterials.Children.Add(mp);
                    MaterialsAdded.Add(mat.MaterialRef);
                    // This counts the list before duplicates are removed, so auto-selection
                    // happens only when exactly one material passed the filter.
                    if (materials.Count == 1)
                    {
                        Mp_Selected(mp);
                        mp.Active = true;
                    }
                }
            }
        }

        private void Mp_Selected(object sender)
        {
            // The ID maps the displayed copy back to the full CSMaterialVM. First throws if no
            // entry has that ID.
            int id = (sender as MaterialLineForPieces).CurrentMaterial.ID;
            SelectedMaterial = MainMaterial.Materials.First(ro => ro.ID == id);
            btnSave.IsEnabled = true;
            btnSave.Opacity = 1;
        }
        
        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtSearch.Text.Length > 0)
            {
                tbSearch.Visibility = Visibility.Hidden;
                foreach (UIElement line in spMaterials.Children)
                {
                    // This is a substring test with the query lower-cased, so hardness, name or
                    // ref can match. Hidden lines keep their layout space.
                    if (line.Uid.Contains(txtSearch.Text.ToLower()))
                    {
                        line.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        line.Visibility = Visibility.Hidden;
                    }
                }
            }
            else
            {
                // tbSearch shows only while the box is empty, and clearing the box makes every
                // line visible again.
                tbSearch.Visibility = Visibility.Visible;
                foreach (UIElement line in spMaterials.Children)
                {
                    line.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
