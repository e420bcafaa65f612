using System;
using System.Windows;
using System.Windows.Controls;
using AlleVo.Helpers;
using AlleVo.Pages;

namespace AlleVo
{
    /// <summary>
    /// The main window: the program's menu across the top, the page of the chosen area below.
    /// </summary>
    public partial class MainWindow : Window
    {
        private WaiterHelper waiter;

        public MainWindow()
        {
            InitializeComponent();
            Tools.LoginWindow = this;
            Tools.ParentWindow = this;
            Tools.NavigationPage = pageHost;
            Tools.MainWindow = pageHost;
        }

        /// <summary>
        /// Called by Tools.StartWait: the waiter window over this window, on its own thread.
        /// </summary>
        public void StartWait(string firstCode, string secondCode, string thirdCode)
        {
            StopWait();
            waiter = new WaiterHelper(ActualWidth, ActualHeight, Top, Left);
            waiter.ShowWaiter(firstCode, secondCode, thirdCode);
        }

        public void StopWait()
        {
            if (waiter != null)
                waiter.HideWaiter();
            waiter = null;
        }

        private void mainMenu_Click(object sender)
        {
            switch (mainMenu.ActiveMenu)
            {
                case "home":
                    pageHost.Content = new HomePage();
                    break;
                case "patients":
                    pageHost.Content = new PatientsPage();
                    break;
                case "consultation":
                    pageHost.Content = new ConsultationPage();
                    break;
                case "workshop":
                    pageHost.Content = new WorkshopPage();
                    break;
                case "recettes":
                    pageHost.Content = new RecettesPage();
                    break;
                case "statistics":
                    pageHost.Content = new StatisticsPage();
                    break;
                case "settings":
                    pageHost.Content = new SettingsPage();
                    break;
            }
        }
    }

    /// <summary>
    /// The content host under the menu: Tools.NavigationPage and Tools.MainWindow. Tools.Navigate
    /// shows a control here through LoadConsultationsFromExternalPage.
    /// </summary>
    public class PageHost : UserControl
    {
        public void LoadConsultationsFromExternalPage(UserControl uc)
        {
            Content = uc;
        }
    }
}
