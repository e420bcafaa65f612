/*
 * Shows one interrogatory header as a selectable row with a free-text box, and saves what is typed
 * one second after typing stops. Each key-up records the text and the current appointment and
 * restarts the timer. When the timer elapses on a worker thread, those values go to the data
 * provider and the saved animation starts back on the UI thread. Clicking the row raises Click,
 * clears Active on every child of the parent StackPanel, then marks this one active.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using P7DataCenter;
using System.Timers;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class HeaderPresenter : UserControl
    {
        System.Windows.Media.SolidColorBrush
        currentColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 83, 95, 127));
        public System.Windows.Media.SolidColorBrush
        activeColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 203, 205, 255));
        /// <summary>
        /// Debounce delay of 1000 ms: keys at 0, 0.4 and 0.9 s restart it each time, so one save
        /// runs at about 1.9 s.
        /// </summary>
        Timer myTimer = new Timer(1000);
        Storyboard sbSave;
        public string lastText;
        /// <summary>
        /// Captured at key-up rather than read at save time, so the save goes to the appointment
        /// the text was typed for even if the current appointment changes within that second.
        /// </summary>
        string lastAppointmentID;
        bool _active;
        public string HeaderContent
        {
            get { return this.txtNoCaption.Text; }
            set { this.txtNoCaption.Text = value; }
        }
        public InterrogatoryHeader CurrentHeader { get; set; }
        public string ColorCode { get; set; }
        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;
        /// <summary>
        /// Setting false restores the idle look: muted text colour, normal weight, white background
        /// and half-transparent arrows.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                this._active = value;
                if (value)
                {

                    tbHeader.FontWeight = FontWeights.SemiBold;

                    this.Background = activeColor;

                    imgDown.Opacity = 1;
                    imgRight.Opacity = 1;
                }
                else
                {
                    tbHeader.Foreground = currentColor;
                    tbHeader.FontWeight = FontWeights.Normal;
                    this.Background = new SolidColorBrush(Colors.White);
                    imgDown.Opacity = .5;
                    imgRight.Opacity = .5;
                }
            }
        }
        public HeaderPresenter(string headerID, string colorCode)
        {
            this.InitializeComponent();
            this.ColorCode = colorCode;
            this.CurrentHeader = PodosatDataProvider.GetInterrogatoryHeaderByID(headerID);
            myTimer.Elapsed += new ElapsedEventHandler(MyTimer_Elapsed);
            this.sbSave = this.TryFindResource("sbSaved") as Storyboard;

        }

        private void MyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first matters because AutoReset is on by default, which would otherwise
            // repeat the same save every second.
            myTimer.Stop();
            // Saves the text as it stood at the last key-up, keyed to the appointment it was typed
            // for and this header.
            PodosatDataProvider.InsertInterrogatory(this.lastAppointmentID, Tools.CurrentPrat.Prac_ID, CurrentHeader.Inhe_ID, this.lastText, true);
            // Elapsed runs on a thread-pool thread, so the storyboard has to be started through
            // the dispatcher that owns this control.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                this.sbSave.Begin(this);

            }));
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadHeader();
        }
        public void LoadHeader()
        {
            this.tbHeader.Text = CurrentHeader.Inhe_Text;
            // When nothing is stored for the current appointment and this header, the text box
            // keeps whatever it already holds.
            P7DataCenter.Interrogatory inter = PodosatDataProvider.GetInterrogatory(Tools.CurrentAppointment.Appo_ID, CurrentHeader.Inhe_ID);
            if (inter != null)
                this.HeaderContent = inter.Inter_Comment;
                
        }

     

      
  

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {

            if (Click != null)
                Click(this);
            // Expects the parent to be a StackPanel holding only HeaderPresenter children, or the
            // cast in this loop throws.
            foreach (HeaderPresenter hp in (this.Parent as StackPanel).Children)
            {
                hp.Active = false;
            }
            this.Active = true;
        }

        private void txtNoCaption_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            this.lastText = this.txtNoCaption.Text;
            this.lastAppointmentID = Tools.CurrentAppointment.Appo_ID;
            myTimer.Stop();
            myTimer.Start();
        }
    }
}
