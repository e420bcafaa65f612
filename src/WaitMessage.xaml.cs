/*
 * A wait notice that shows a "please-wait" heading and the text for messageCode. Both are read
 * once, in the constructor, from the "message" caption family in the current language, so a later
 * change of language does not update them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AlleVo.SecondaryControls;
using P7DataCenter.CustomClasses;
using P7DataCenter;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for WaitMessage.xaml
    /// </summary>
    public partial class WaitMessage : UserControl
    {
        public WaitMessage(String messageCode)
        {
            InitializeComponent();
            this.tbPleaseWait.Text = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "please-wait");
            this.tbWaitMessage.Text = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", messageCode);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
                
        }
    }
}
