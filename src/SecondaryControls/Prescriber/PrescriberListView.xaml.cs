using P7DataCenter;
using P7DataCenter.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Prescriber
{
    /// <summary>
    /// Interaction logic for PrescriberListView.xaml
    /// </summary>
    public partial class PrescriberListView : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the medical element.
        /// </summary>
        /// <value>The medical element.</value>
        public MedicalTeamVM MedicalElemnt { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriberListView"/> class.
        /// </summary>
        /// <param name="_medicalElement">The _medical element.</param>
        public PrescriberListView(MedicalTeamVM _medicalElement)
        {
            // The element is stored but read only in Loaded, so it must be set before the control
            // is shown.
            this.InitializeComponent();
            this.MedicalElemnt = _medicalElement;
        }
        #endregion
        #region Xaml Events

        /// <summary>
        /// Handles the MouseLeftButtonUp event of the imgDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void imgDown_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The detail view is built only the first time the entry opens; later toggles show or
            // hide the same child, and the prescriber is looked up just once.
            this.grdContent.Visibility = Visibility.Visible;
            this.imgUp.Visibility = Visibility.Visible;
            this.imgDown.Visibility = Visibility.Collapsed;

            if (this.grdContent.Children.Count == 0)
            {
                // An empty title code keeps the delete image, title and relation hidden in the sub
                // view, so this entry is read-only.
                this.grdContent.Children.Add(new PrescriberSubView(this.MedicalElemnt.PrescriptorID, ""));
            }
        }

        /// <summary>
        /// Handles the MouseLeftButtonUp event of the imgUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void imgUp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdContent.Visibility = Visibility.Collapsed;
            this.imgUp.Visibility = Visibility.Collapsed;
            this.imgDown.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbFullName.Text = this.MedicalElemnt.FullName;
            this.tbProfOfProff.Text = this.MedicalElemnt.Profession;

            if (this.MedicalElemnt.MainDoctor)
            {
                // The main-doctor column shows the translated "yes"/"no" caption in upper case;
                // only "yes" is highlighted and bold, so main doctors stand out.
                this.tbTitleOfProff.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "YesNo", "yes").ToUpper();
                this.tbTitleOfProff.Foreground = Tools.BorderActiveBrush;
                this.tbTitleOfProff.FontWeight = FontWeights.Bold;
            }
            else
            {
                this.tbTitleOfProff.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "YesNo", "no").ToUpper();
            }
        } 
        #endregion
    }
}
