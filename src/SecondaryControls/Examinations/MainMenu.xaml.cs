/*
 * Shows a row of examination buttons and reports which one was picked. On load, the buttons in
 * spIcons are cut down to those whose Tag matches an available examination caption and that the
 * current practitioner's parameter does not turn off. Clicks, real or triggered through
 * ClickButton, raise MenuClick with the button as sender. Buttons can also be put in a half-on
 * state by exam type or by name.
 */
using P7DataCenter;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Examinations
{
    /// <summary>
    /// Logique d'interaction pour MainMenu.xaml
    /// </summary>
    public partial class MainMenu : UserControl
    {
        public MainMenu()
        {
            InitializeComponent();
        }

        #region Events
        public delegate void MenuClickEventHandler(object sender);
        /// <summary>
        /// Handlers receive the clicked MenuItem as sender, not the control itself.
        /// </summary>
        public event MenuClickEventHandler MenuClick;
        #endregion

        #region Button functions
        /// <summary>
        /// Uses the button fields directly, so it still reaches buttons that the Loaded filter took
        /// out of spIcons. Exam types with no case do nothing.
        /// </summary>
        public void SemiActivate(PodosatDataProvider.ExamType examType)
        {
            switch (examType)
            {
                case PodosatDataProvider.ExamType.Walking:
                    btnWalking.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.Shoes:
                    btnShoes.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.Front:
                    btnFront.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.Back:
                    btnBack.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.PlumbLine:
                    btnPlumbLine.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.Podoscopy:
                    btnPodoscopy.SemiOn = true;
                    break;
                case PodosatDataProvider.ExamType.Pedicure:
                    btnPedicury.SemiOn = true;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Menu clicks
        /// <summary>
        /// Each click handler forwards its sender unchanged, so the subscriber tells buttons apart
        /// by the sender.
        /// </summary>
        private void btnWalking_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnShoes_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnPodoscopy_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnBack_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnFront_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnPlumbLine_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        private void btnPedicury_Click(object sender)
        {
            if (MenuClick != null)
                MenuClick(sender);
        }

        /// <summary>
        /// Only the first button with an exact, case-sensitive name match is used. MenuClick fires
        /// before the button is set on, and a name that is not in spIcons does nothing.
        /// </summary>
        public void ClickButton(string buttonName)
        {
            foreach (MenuItem btn in spIcons.Children)
                if (btn.Name == buttonName)
                {
                    if (MenuClick != null)
                        MenuClick(btn);
                    btn.On = true;
                    break;
                }
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var disponibles = PodosatDataProvider.GetCaptionsByFamily("disponible-examinations");
            var btns = new System.Collections.Generic.List<MenuItem>();
            // The buttons are copied out first because the children collection is cleared and
            // rebuilt below.
            foreach (MenuItem btn in spIcons.Children)
                btns.Add(btn);
            spIcons.Children.Clear();
            // Buttons come back in the order of the caption list, not their XAML order.
            foreach (var item in disponibles)
            {
                var paramDisp = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, item.Capt_Code);
                // With no parameter, the exam is shown by default. With a parameter, the value is
                // compared in lower case, so "True" shows the button and any other value hides it.
                if (paramDisp == null || paramDisp.Param_Value.ToLower() == "true")
                {
                    var btn = btns.FirstOrDefault(ro => ro.Tag.ToString() == item.Capt_Code);
                    if (btn != null)
                        spIcons.Children.Add(btn);
                }
            }
        }

        /// <summary>
        /// Unlike ClickButton, the name match ignores case, and only buttons still in spIcons are
        /// searched.
        /// </summary>
        public void SemiActivateButton(string buttonName)
        {
            foreach (MenuItem item in spIcons.Children)
                if (item.Name.ToLower() == buttonName.ToLower())
                {
                    item.SemiOn = true;
                    break;
                }
        }
    }
}
