/*
 * Builds the legend for the menu button clicked. stbAppointments gives one entry per appointment
 * type label; any other sender gives one entry per payment method caption in the current language.
 * Colours come from Tools.StaticColors by position and wrap round, so with 8 colours the ninth
 * series reuses the first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using AlleVo.SecondaryControls.Statistics;
using P7DataCenter;

namespace AlleVo.Pages
{
    /// <summary>
    /// The statistics' menu and the legend of the one chosen: its series, one colour each.
    /// </summary>
    public partial class StatisticsPage : UserControl
    {
        public StatisticsPage()
        {
            InitializeComponent();
        }

        private void MenuButton_Click(object sender)
        {
            List<string> series;
            if (sender == stbAppointments)
                series = PodosatDataProvider.GetAllAppoinmentTypes().Select(ro => ro.Apty_Label).ToList();
            else
                series = PodosatDataProvider.GetCaptionsByFamily(Tools.CurrentLanguage, "Paym_Method").Select(ro => ro.Display).ToList();

            wpLegend.Children.Clear();
            for (int i = 0; i < series.Count; i++)
            {
                SolidColorBrush color = new SolidColorBrush((Color)ColorConverter.ConvertFromString(Tools.StaticColors[i % Tools.StaticColors.Count]));
                wpLegend.Children.Add(new LegendPresenter(color, series[i]));
            }
        }
    }
}
