/*
 * A wait window listing three steps, each label read in the constructor from the "display" caption
 * family in the current language using one of the three codes. The "sbWait" storyboard from the
 * window's resources starts once the window loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

using AlleVo.SecondaryControls;
using P7DataCenter.CustomClasses;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for WaiterWindow.xaml
    /// </summary>
    public partial class WaiterWindow : Window
    {
        Storyboard sbWait;
        Storyboard sbStopWait;

        public WaiterWindow(String firstCode,String secondCode,String thirdCode)
        {
            InitializeComponent();
            this.sbWait = (Storyboard)this.TryFindResource("sbWait");
            this.sbStopWait = (Storyboard)this.TryFindResource("sbStopWait");
            this.tbCalcul.Text = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", firstCode);
            this.tbGeneration.Text= P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", secondCode);
            this.tbFinalisation.Text= P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", thirdCode);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Passing the window as the containing object lets the storyboard resolve its named
            // targets in the window's name scope.
            sbWait.Begin(this);
        }
    }
}
