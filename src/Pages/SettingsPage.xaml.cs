/*
 * Edits the program's settings, most of whose lists are built in UserControl_Loaded. Editor rows
 * raise Saved, Clicked or Checked events, and the page reloads just the list concerned. Three
 * fields hold the current selection: _brandID picks whose models show, _captionFamily whose
 * captions show, and _block which report block takes the next field picked. Whether a catalogue
 * item is shown is a per-practitioner Parameter, read by IsShown; prescription lines write it back
 * on each tick.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AlleVo.SecondaryControls.Interrogatory;
using AlleVo.SecondaryControls.Personnalisation;
using AlleVo.SecondaryControls.ProfilConfiguration;
using AlleVo.SecondaryControls.ZalsatiaReportControls;
using P7DataCenter;
using P7DataCenter.Models;

namespace AlleVo.Pages
{
    /// <summary>
    /// The settings: appointment types, shoe brands and models, caption lists, the interrogatory
    /// and prescription catalogues, the practitioner's options, profiles and their rights, the
    /// mail account, the report builder's controls.
    /// </summary>
    public partial class SettingsPage : UserControl
    {
        /// <summary>
        /// The families whose captions fill the program's combos.
        /// </summary>
        private static readonly string[] CaptionFamilies = { "Appo_Room", "Appo_Status", "Paym_Method", "Foyer_Role", "Pres_Unit", "Pres_Way", "speciality", "Prac_Title" };

        /// <summary>
        /// Null while no family radio is active, and the caption list is then empty.
        /// </summary>
        private string _captionFamily;
        /// <summary>
        /// Null until a brand is picked, and reset to null whenever a brand is saved.
        /// </summary>
        private string _brandID;
        /// <summary>
        /// The report block last clicked; it keeps taking picked fields until another block is
        /// clicked.
        /// </summary>
        private BlocContentPlus _block;

        public SettingsPage()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(LayoutRoot, "Settings");
            MultiLanguageHelper.InitialiseUserInterface(ciEditor.Content as Panel, "Settings");
            LoadBrands();
            foreach (string family in CaptionFamilies)
            {
                // Each radio's ID is the family code, and its label is that code's caption in the
                // "display" family.
                CustomRadioButton rb = new CustomRadioButton(family, PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", family));
                rb.Click += new CustomRadioButton.ClickEventHandler(Family_Click);
                wpCaptionFamilies.Children.Add(rb);
            }
            foreach (InterrogatoryHeader header in PodosatDataProvider.GetAllInterrogatoryHeaders(Tools.CurrentPrat.Prac_AgencyID))
            {
                // Each header line starts ticked or unticked as IsShown reports for this
                // practitioner.
                InterrogatoryHeaderLine line = new InterrogatoryHeaderLine(header.Inhe_ID, header.Inhe_Text, IsShown(header.Inhe_ID), false);
                line.Clicked += new InterrogatoryHeaderLine.ClickedEventHandler(InterrogatoryHeader_Clicked);
                dspInterrogatoryHeaders.AddItem(line);
            }
            foreach (PrescriptionHeader header in PodosatDataProvider.GetPrescriptionHeaders(Tools.CurrentPrat.Prac_AgencyID))
            {
                PrescriptionHeaderLine line = new PrescriptionHeaderLine(header.Prhe_ID, header.Prhe_Display, IsShown(header.Prhe_ID), false);
                line.Clicked += new PrescriptionHeaderLine.ClickedEventHandler(PrescriptionHeader_Clicked);
                dspPrescriptionHeaders.AddItem(line);
            }
            LoadOptions();
            // One fixed-size button per report sub-module, labelled in the current language.
            foreach (ReportItemVM item in PodosatDataProvider.GetSubModuls(Tools.CurrentLanguage))
                wpReports.Children.Add(new ReportButton(item.ID, item.Display) { Width = 150, Height = 40, Margin = new Thickness(5) });
        }

        /// <summary>
        /// A catalogue item is shown unless the practitioner unticked it.
        /// </summary>
        private static bool IsShown(string objectID)
        {
            Parameter p = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, objectID);
            // No stored parameter means shown. A stored one counts only when its value is "true"
            // in any case: "True" is shown, while "false" or a null value is hidden.
            return p == null || (p.Param_Value != null && p.Param_Value.ToLower() == "true");
        }

        #region Shoe brands and models

        private void LoadBrands()
        {
            spBrands.Children.Clear();
            List<Ex_ShoeBrands> brands = PodosatDataProvider.GetShoeBrands();
            // The appended null gives a blank editor at the end for entering a new brand.
            brands.Add(null);
            foreach (Ex_ShoeBrands brand in brands)
            {
                BrandEditor be = new BrandEditor(brand);
                be.Saved += new BrandEditor.SavedEventHandler(Brand_Saved);
                be.OnSelected += new BrandEditor.OnSelectedEventHandler(Brand_OnSelected);
                spBrands.Children.Add(be);
            }
            // Models reload after the brands so that the model list follows _brandID.
            LoadModels();
        }

        private void LoadModels()
        {
            spModels.Children.Clear();
            // With no brand picked, the models panel stays empty.
            if (_brandID == null)
                return;
            List<Ex_ShoeModels> models = PodosatDataProvider.GetShoeModels(_brandID);
            // The trailing null gives a blank editor for a new model of this brand.
            models.Add(null);
            foreach (Ex_ShoeModels model in models)
            {
                ModelEditor me = new ModelEditor(model, _brandID);
                me.Saved += new ModelEditor.SavedEventHandler(Model_Saved);
                spModels.Children.Add(me);
            }
        }

        private void Brand_Saved(object sender)
        {
            // Saving a brand drops the selection, so the reload below leaves the models empty
            // until a brand is picked again.
            _brandID = null;
            LoadBrands();
        }

        private void Brand_OnSelected(object sender)
        {
            _brandID = (sender as BrandEditor).CurrentBrand.Brand_ID;
            LoadModels();
        }

        private void Model_Saved(object sender)
        {
            LoadModels();
        }

        #endregion

        #region Captions and catalogues

        private void Family_Click(object sender)
        {
            // Unticking the active family sets null and empties the list; ticking another switches
            // the list to that family.
            _captionFamily = (sender as CustomRadioButton).Active ? (sender as CustomRadioButton).ID : null;
            LoadCaptions();
        }

        private void LoadCaptions()
        {
            dspCaptions.Clear();
            if (_captionFamily == null)
                return;
            foreach (CustomCaption caption in PodosatDataProvider.GetCaptionsByFamily(_captionFamily))
                AddCaptionLine(caption.Capt_Code);
            // A trailing line with an empty code, for a new caption in this family.
            AddCaptionLine("");
        }

        private void AddCaptionLine(string code)
        {
            CustomCaptionLine line = new CustomCaptionLine(_captionFamily, code);
            line.Saved += new CustomCaptionLine.SavedEventHandler(Caption_Saved);
            dspCaptions.AddItem(line);
        }

        private void Caption_Saved(object sender)
        {
            LoadCaptions();
        }

        private void InterrogatoryHeader_Clicked(object sender)
        {
            string headerID = (sender as InterrogatoryHeaderLine).ObjectID;
            // The child list is replaced, not appended to, when another header is clicked.
            dspInterrogatoryChildren.Clear();
            foreach (InterrogatoryChild child in PodosatDataProvider.GetAllInterrogatoryChildren(headerID))
                dspInterrogatoryChildren.AddItem(new ucDeletableCheckableLine(headerID, child.Inch_ID, child.Inch_Label, IsShown(child.Inch_ID)));
        }

        private void PrescriptionHeader_Clicked(object sender)
        {
            string headerID = (sender as PrescriptionHeaderLine).ObjectID;
            dspPrescriptionLines.Clear();
            foreach (PrescriptionLine child in PodosatDataProvider.GetPrescriptionLines(headerID))
            {
                // Ticks are stored by PrescriptionChild_Checked under the child's ID.
                PrescriptionChildLine line = new PrescriptionChildLine(headerID, child.Prli_ID, child.Prli_Display, IsShown(child.Prli_ID), false);
                line.Checked += new PrescriptionChildLine.CheckedEventHandler(PrescriptionChild_Checked);
                dspPrescriptionLines.AddItem(line);
            }
        }

        /// <summary>
        /// The line leaves saving its tick to its owner.
        /// </summary>
        private void PrescriptionChild_Checked(object sender)
        {
            // The value comes from ToString; for a bool that gives "True" or "False", and IsShown
            // lower-cases before comparing, so "True" reads back as shown.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
            {
                Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                Param_Name = (sender as PrescriptionChildLine).ChildID,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = (sender as PrescriptionChildLine).IsChecked.ToString()
            });
        }

        #endregion

        #region Options

        private void LoadOptions()
        {
            // Each available examination becomes a check box labelled with its caption in the
            // current language.
            foreach (CustomCaption exam in PodosatDataProvider.GetCaptionsByFamily("disponible-examinations"))
                spExaminations.Children.Add(new SecondaryControls.Personnalisation.PodosatCheckBox(exam.Capt_Code, PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, exam.Capt_Family, exam.Capt_Code)));
            foreach (CustomCaption mode in PodosatDataProvider.GetCaptionsByFamily("reminder-mode"))
                spReminderMode.Children.Add(new PodosatParametrageRadio(mode.Capt_Family, mode.Capt_Code, "reminder-mode"));
            foreach (CustomCaption page in PodosatDataProvider.GetCaptionsByFamily("workshop-startup-page"))
                spWorkshopStartupPage.Children.Add(new PodosatParametrageRadio(page.Capt_Family, page.Capt_Code, "workshop-startup-page"));
        }

        #endregion

        #region Reports

        private void btnAddBlock_Click(object sender, RoutedEventArgs e)
        {
            BlocContentPlus block = new BlocContentPlus() { Width = 150, Height = 80, Margin = new Thickness(5) };
            block.Click += new BlocContentPlus.ClickEventHandler(Block_Click);
            // The new block is inserted before the panel's last child, so that child stays at the
            // end.
            wpBlocks.Children.Insert(wpBlocks.Children.Count - 1, block);
        }

        /// <summary>
        /// The block clicked takes the next field picked in the list.
        /// </summary>
        private void Block_Click(object sender, string side)
        {
            // Only the block is kept; the side argument is not stored.
            _block = sender as BlocContentPlus;
        }

        /// <summary>
        /// In the profiles' edit mode, a field picked opens its rights per profile; otherwise it
        /// fills the block last clicked.
        /// </summary>
        private void rflFields_FieldSelected(string fieldCode)
        {
            if (Tools.ProfilEditMode)
            {
                // The dialog is owned by the page's window, so it stays over that window while
                // shown modally.
                new wndProfilFieldConfiguration(fieldCode) { Owner = Window.GetWindow(this) }.ShowDialog();
            }
            else if (_block != null)
            {
                // Before any block has been clicked, a picked field outside edit mode is ignored.
                _block.ContentCode = fieldCode;
                _block.Display = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "report-field", fieldCode);
            }
        }

        #endregion
    }
}
