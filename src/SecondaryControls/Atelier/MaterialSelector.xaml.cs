/*
 * Lets the user pick a thickness and then a material, either for a base tied to a template or for
 * a recover, and asks the web service for both lists. Loaded localizes the captions and calls
 * Init, which builds one tab per thickness. Picking a thickness reloads the material rows for it
 * and dims Save; picking a row records SelectedMaterialID and enables Save. When a list has
 * exactly one entry, that entry is picked automatically. Validated and Cancelled carry only the
 * sender; the choice itself sits in SelectedMaterialID and SelectedThickness.
 */
using AlleVo.Helpers;
using AlleVo.Telderex7WebService;
using P7DataCenter.Models;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for MaterialSelector.xaml
    /// </summary>
    public partial class MaterialSelector : UserControl
    {
        public int MacTemplateID{ get; set; }
        public int SelectedMaterialID { get; set; }

        public decimal? SelectedThickness { get; set; }

        /// <summary>
        /// Chooses which service calls supply thicknesses and materials. Only the base calls use
        /// MacTemplateID.
        /// </summary>
        public bool ForBase { get; set; }

        public delegate void ValidatedEventHandler(object sender);
        public event ValidatedEventHandler Validated;

        public delegate void CanceldEventHandler(object sender);
        public event CanceldEventHandler Cancelled;

        /// <summary>
        /// One client is created in the constructor and reused by Init and by every thickness pick.
        /// </summary>
        Telderex7WebService.ServiceClient sc;

        public MaterialSelector(bool forBase, int macTemplateID)
        {
            InitializeComponent();

            sc = Tools.GenerateServiceReference();

            ForBase = forBase;
            MacTemplateID = macTemplateID;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "MaterialSelector");
                // Exceptions from localizing or from Init, including failed service calls, are
                // logged here and not rethrown. The control stays on screen with whatever was
                // built before the failure.
                Init();
            }
            catch (Exception exp)
            {
                LogManager.ParseError(exp, "MaterialSelectorLoaded", false);
            }
        }

        /// <summary>
        /// Public, so it can also be called outside Loaded, where its exceptions are not caught.
        /// </summary>
        public void Init()
        {
            decimal[] thicknesses = null;
            if (ForBase)
            {
                thicknesses = sc.GetMaterialsThicknessesForBases(MacTemplateID);
            }
            else
            {
                thicknesses = sc.GetMaterialsThicknessesForRecover();
            }

            foreach (decimal item in thicknesses)
            {
                PodosatTabularMenuItem ptmi = new PodosatTabularMenuItem();
                ptmi.MenuTag = item;
                // Example: 3.5 is shown as 3.50mm., with the decimal separator of the current
                // culture.
                ptmi.DirectDisplay = string.Format("{0:N2}", item) + "mm.";
                ptmi.Clicked += Ptmi_Clicked;

                ptmThicknesses.MenuItems.Add(ptmi);

                //for one thickness in ths list, select it is automatically
                if (thicknesses.Length == 1)
                {
                    // Calls the pick handler directly, which loads the materials, then marks the
                    // tab Active because no real click took place.
                    this.Ptmi_Clicked(ptmi);
                    ptmi.Active = true;
                }

            }
        }

        private void Ptmi_Clicked(object sender)
        {
            // Every pick clears the old list and disables Save until a material is chosen again,
            // so the previous SelectedMaterialID can't be saved with this thickness.
            SelectedThickness = (decimal)(sender as PodosatTabularMenuItem).MenuTag;


            spMaterials.Children.Clear();

            EnableDisableButtons(false);

            MaterialResult[] list = null;

            if (ForBase)
            {
                list = sc.GetMaterialsOfBaseByThickness(MacTemplateID, SelectedThickness.Value);
            }
            else
            {
                list = sc.GetMaterialsOfRecoverByThickness(SelectedThickness.Value);
            }

            // A null result leaves the material list empty and Save dimmed.
            if (list != null)
            {
                List<MaterialVM> mlist = list.Select(
                    ro =>
                    new MaterialVM()
                    {
                        Hardness = ro.Hardness,
                        ID = ro.MaterialID,
                        ImagePath = ro.ImagePath,
                        MaterialRef = ro.MaterialRef,
                        Name = ro.MaterialName,
                        SelectedThickness = SelectedThickness.Value


                    }).ToList();

                foreach (MaterialVM item in mlist)
                {
                    // The image path from the service is replaced by the path FileHelper returns
                    // for the material ID, and the row loads its background from that path.
                    item.ImagePath = FileHelper.DownloadMaterialIfNotExists(item.ID);

                    MaterialLineForPieces mp = new SecondaryControls.Atelier.MaterialLineForPieces(
                    item, SelectedThickness);
                    mp.Selected += Mp_Selected;
                    spMaterials.Children.Add(mp);

                    //for one material in this list, select it is automatically
                    if (mlist.Count == 1)
                    {
                        // Same auto-pick as for a single thickness: Save is enabled and the row is
                        // highlighted without a click.
                        this.Mp_Selected(mp);
                        mp.Active = true;
                    }
                }
            }
        }

        private void Mp_Selected(object sender)
        {
            // Only the ID is stored here; SelectedThickness was already set when the thickness tab
            // was picked.
            SelectedMaterialID = (sender as MaterialLineForPieces).CurrentMaterial.ID;

            EnableDisableButtons(true);
        }

        /// <summary>
        /// Save is dimmed and can't be clicked while no material is chosen.
        /// </summary>
        private void EnableDisableButtons(bool enable)
        {
            btnSave.IsEnabled = enable;
            if (enable)
            {
                btnSave.Opacity = 1;
            }
            else
            {
                btnSave.Opacity = 0.5;
            }
        }

        private void btnUpdate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Raised without any check of its own, so SelectedThickness and SelectedMaterialID
            // hold whatever the last picks left in them.
            if (Validated != null)
            {
                Validated(this);
            }
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Cancelled != null)
            {
                Cancelled(this);
            }
        }
    }
}
