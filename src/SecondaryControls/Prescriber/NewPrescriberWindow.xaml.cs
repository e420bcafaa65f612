/*
 * Hosts a PrescriberEdit for a new prescriber, translated through MultiLanguageHelper, and closes
 * when it reports saved or cancelled. Setting DialogResult ends the modal ShowDialog call, and on
 * save the new prescriber's ID is kept in CurrentPrescriberID for the caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using ColorPicker;

namespace AlleVo.SecondaryControls.Prescriber
{
    public partial class NewPrescriberWindow : Window
    {
        public string CurrentPrescriberID { get; set; }

        public NewPrescriberWindow()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            PrescriberEdit np = new PrescriberEdit(null);
            MultiLanguageHelper.InitialiseUserInterface(np.Content as Panel, "PrescriberEdit");
            np.Saved += Np_Saved;
            np.Cancelled += Np_Cancelled;
            this.Layoutroot.Children.Add(np);
        }

        private void Np_Cancelled(object sender)
        {
            this.DialogResult = false;
        }

        private void Np_Saved(object sender)
        {
            // The ID is stored before DialogResult because setting DialogResult closes the window,
            // and Closed handlers read the ID.
            this.CurrentPrescriberID = (sender as PrescriberEdit).CurrentPrescriber.Pres_ID;
            this.DialogResult = true;
        }
    }
}
