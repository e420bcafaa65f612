/*
 * Offers a choice between printing now and adding to a queue, and only reports that choice. Each
 * button raises its event with this control as sender, and the subscribed handler does the work.
 * Captions are filled from language resources after the XAML loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Examinations
{
    public partial class PrintingChoice : UserControl
    {
        public delegate void PrintClickedEventHandler(object sender);
        public event PrintClickedEventHandler PrintClicked;
        public delegate void AddToQueueClickedEventHandler(object sender);
        public event AddToQueueClickedEventHandler AddToQueueClicked;

        public PrintingChoice()
        {
            InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "PrintingChoice");
        }

        private void btnAddToQueue_Click(object sender, RoutedEventArgs e)
        {
            if (AddToQueueClicked != null) AddToQueueClicked(this);
        }

        private void btnPrintNow_Click(object sender, RoutedEventArgs e)
        {
            if (PrintClicked != null) PrintClicked(this);
        }
    }
}
