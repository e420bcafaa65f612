/*
 * Lets the user pick one prescriber for the current patient, either as a new link or to edit an
 * existing one identified by PresID. Several of these controls can sit in the same parent panel,
 * and the main-doctor toggle clears the flag on its siblings. Saving a new pick raises
 * AddPrescriberButtonClicked with the control as sender. While editing, changing the choice or the
 * toggle raises the same event. A nested dialog can create a prescriber, after which the list is
 * reloaded with the new one selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using ColorPicker;

namespace AlleVo.SecondaryControls.Prescriber
{
    public partial class AddPrescriber : UserControl
    {
        #region EventHandlers

        public delegate void AddPrescriberButtonClickedEventHandler(object sender);
        public event AddPrescriberButtonClickedEventHandler AddPrescriberButtonClicked;

        #region -Events methods-

        /// <summary>
        /// Turns the main-doctor flag off, in both the property and the toggle, on every other
        /// AddPrescriber in the same parent. After a click only this control can hold the flag, and
        /// it then copies its own toggle's state.
        /// </summary>
        private void ptbMainDoctor_Click(object sender)
        {
            foreach (object child in (this.Parent as Panel).Children)
            {
                if (child is AddPrescriber && (child as AddPrescriber) != this)
                {
                    (child as AddPrescriber).MainDoctor = false;
                    (child as AddPrescriber).ptbMainDoctor.On = false;
                }
            }
            this.MainDoctor = this.ptbMainDoctor.On;
            // Only an existing link (non-empty PresID) reports the change at once; a new link
            // waits for the save image.
            if (!String.IsNullOrEmpty(this.PresID))
            {
                UpdateExistingLink();
            }
        }

        #endregion

        #endregion

        #region Properties

        public string PresID { get; set; }
        public string PresType { get; set; }
        public bool MainDoctor { get; set; }
        /// <summary>
        /// Built fresh on every read from the combo box's current item: its Value becomes the ID
        /// and its Display becomes the full name.
        /// </summary>
        public VPrescriber CurrentPrescriber
        {
            get
            {
                return new VPrescriber { Pres_ID = (this.cmbProfessionelAddPrescriber.SelectedItem as P7DataCenter.CustomClasses.CustomItem).Value, Pres_FullName = (this.cmbProfessionelAddPrescriber.SelectedItem as P7DataCenter.CustomClasses.CustomItem).Display };
            }
        }
        #endregion

        public AddPrescriber(string pres_ID, string type, bool mainDoctor)
        {
            this.InitializeComponent();
            this.PresID = pres_ID;
            this.PresType = type;
            List<string> existingLinks = P7DataCenter.PodosatDataProvider.GetPrescriberLinksOfPatient(Tools.CurrentPatient.Pati_ID);

            //FILL OUT COMBOBOX : COMBOBOX HAS TO CONTAINS PRESCRIBERS WHICH ARE NOT ALREADY ADDED AS MAIN OR OTHER PRESCRIPTION
            List<P7DataCenter.CustomClasses.CustomItem> prescribers = P7DataCenter.PodosatDataProvider.GetPrescribers(Tools.CurrentPrat.Prac_AgencyID, Tools.CurrentLanguage);
            // Example: with links {A, B} and agency prescribers A, B and C, a new link offers only
            // C. When editing, the full list is kept so the control's own prescriber can still be
            // selected.
            if (String.IsNullOrEmpty(pres_ID))
            {
                cmbProfessionelAddPrescriber.ItemsSource = prescribers.Where(ro => !existingLinks.Contains(ro.Value)).ToList();
            }
            else
            {
                cmbProfessionelAddPrescriber.ItemsSource = prescribers;
            }
            // No handler can be attached to AddPrescriberButtonClicked while the constructor runs,
            // so the selection changes made here raise nothing.
            this.cmbProfessionelAddPrescriber.SelectedIndex = 0;
            //--- FILL OUT AS EDIT
            if (!String.IsNullOrEmpty(this.PresID))
            {
                cmbProfessionelAddPrescriber.SelectedValue = PresID;
                this.MainDoctor = mainDoctor;
                ptbMainDoctor.On = this.MainDoctor;
                this.grdView.Children.Add(new PrescriberView(this.PresID, this.MainDoctor));
                this.grdView.Visibility = Visibility.Visible;
                // In edit mode the save and cancel images are hidden, so changes are reported
                // through SelectionChanged and the main-doctor toggle instead.
                this.imgCancel.Visibility = Visibility.Collapsed;
                this.imgSave.Visibility = Visibility.Collapsed;
            }
        }

        private void imgCancel_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.grdView.Children.Clear();
            this.cmbProfessionelAddPrescriber.SelectedIndex = 0;
            this.ptbMainDoctor.On = false;
            this.grdView.Visibility = Visibility.Collapsed;
        }

        private void imgSave_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Index 0 is treated as no choice. Only a later item builds the view and raises the
            // event; otherwise the combo box border is highlighted.
            if (this.cmbProfessionelAddPrescriber.SelectedIndex > 0)
            {
                this.grdView.Children.Clear();
                string prescriberId = (this.cmbProfessionelAddPrescriber.SelectedItem as P7DataCenter.CustomClasses.CustomItem).Value;
                this.grdView.Children.Add(new PrescriberView(prescriberId, this.ptbMainDoctor.On));
                this.grdView.Visibility = Visibility.Visible;
                if (this.AddPrescriberButtonClicked != null)
                {
                    this.AddPrescriberButtonClicked(this);                  
                }
            }
            else if (this.cmbProfessionelAddPrescriber.SelectedIndex < 1)
            {
                this.cmbProfessionelAddPrescriber.BorderBrush = Tools.BorderActiveBrush;
            }
        }

        private void imgRemoveMe_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            (this.Parent as StackPanel).Children.Remove(this);
        }

        private void btnPlus_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            NewPrescriberWindow npw = new NewPrescriberWindow();
            npw.Closed += Npw_Closed;
            npw.ShowDialog();
        }

        private void Npw_Closed(object sender, EventArgs e)
        {
            // Only a saved dialog reloads the list, unfiltered, and selects the new prescriber by
            // the ID the dialog recorded.
            if ((sender as NewPrescriberWindow).DialogResult == true)
            {
                List<P7DataCenter.CustomClasses.CustomItem> prescribers = P7DataCenter.PodosatDataProvider.GetPrescribers(Tools.CurrentPrat.Prac_AgencyID, Tools.CurrentLanguage);
                this.cmbProfessionelAddPrescriber.ItemsSource = prescribers;
                this.cmbProfessionelAddPrescriber.SelectedValue = (sender as NewPrescriberWindow).CurrentPrescriberID;
            }
        }

        private void UpdateExistingLink()
        {
            if (this.AddPrescriberButtonClicked != null)
            {
                this.AddPrescriberButtonClicked(this);
            }
        }

        /// <summary>
        /// For an existing link, every selection change is reported through UpdateExistingLink,
        /// including the one made after the new-prescriber dialog closes.
        /// </summary>
        private void cmbProfessionelAddPrescriber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.PresID))
            {
                UpdateExistingLink();
            }
        }

    }
}
