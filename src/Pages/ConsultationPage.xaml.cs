using System.Windows.Controls;

namespace AlleVo.Pages
{
    public partial class ConsultationPage : UserControl
    {
        public ConsultationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the examinations of the current appointment in ExaminationsRoot
        /// (ConsultationPage.Examinations.cs); called each time the appointment shown changes.
        /// </summary>
        partial void ShowExaminations();
    }
}
