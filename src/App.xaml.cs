using System;
using System.Configuration;
using System.Windows;
using AlleVo.Helpers;
using P7DataCenter;

namespace AlleVo
{
    /// <summary>
    /// The start: the database, the current practitioner, the captions and the practitioner's
    /// settings, before the main window opens.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The database and its seed are made on the first run.
            PodosatDataProvider.DatabasePath = ConfigurationManager.AppSettings["DatabasePath"];
            Tools.PCName = Environment.MachineName;
            Tools.CurrentPrat = PodosatDataProvider.GetPractitionerByID(ConfigurationManager.AppSettings["PractitionerID"]);
            Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
            Tools.DeleteItemMessage = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "delete-item");
            Tools.FillRequiredFieldsMessage = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "fill-required-fields");
            ApplicationHelper.CheckParameters();
        }
    }
}
