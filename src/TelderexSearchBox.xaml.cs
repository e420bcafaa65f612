/*
 * Debounces typing in the search box: each text change restarts an 800 ms timer, and only a pause
 * of that length raises SearchStarted with the text then in the box. The timer fires off the UI
 * thread, so the event is sent back through the dispatcher before the box is read. The search icon
 * dims while the box is empty.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    public partial class TelderexSearchBox : UserControl
    {
        System.Timers.Timer tmr;

        public delegate void SearchStartedEventHandler(string searchText);
        public event SearchStartedEventHandler SearchStarted;

        public string SearchText
        {
            get
            {
                return this.txtSearch.Text;
            }
        }

        public TelderexSearchBox()
        {
            InitializeComponent();

            tmr = new System.Timers.Timer(800);
            tmr.Elapsed += new System.Timers.ElapsedEventHandler(Tmr_Elapsed);            
        }

        private void Tmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping here makes one pause produce one search, not one every 800 ms. It comes
            // first, so a keystroke from now on starts the timer again for its own search.
            tmr.Stop();

            if (SearchStarted != null)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    SearchStarted(txtSearch.Text);
                }));
                
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbSearchText.Text = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "search");            
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stopping and then starting resets the countdown, so typing "abc" quickly gives one
            // search for "abc" 800 ms after the last key; clearing the box also triggers a search,
            // with an empty string.
            tmr.Stop();

            if (this.txtSearch.Text.Length > 0)
            {
                this.imgSearch.Opacity = 1;
            }
            else
            {
                this.imgSearch.Opacity = 0.5;
            }

            tmr.Start();
        }
    }
}
