/*
 * A toggle button control: each click flips On, which swaps the text, border and background
 * brushes between an on palette and an off palette with a white background, and then raises Click
 * with the control as the sender. On load, a control that has a Name takes its label from the
 * caption of that name in the "display" family, looked up for Tools.CurrentLanguage.
 */
using P7DataCenter;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour OnOffButton.xaml
    /// </summary>
    public partial class OnOffButton : UserControl, INotifyPropertyChanged
    {
        private bool _on;
        public bool On
        {
            get { return _on; }
            set
            {
                // Brushes are replaced only on a real change, so assigning the current value does
                // nothing; in particular, setting false at startup keeps whatever look the markup
                // gives.
                if (_on != value)
                {
                    _on = value;
                    if (value)
                    {
                        tbDisplay.Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        brdBg.BorderBrush = new SolidColorBrush(Color.FromRgb(111, 93, 245));
                        brdBg.Background = new SolidColorBrush(Color.FromRgb(111, 93, 245));
                    }
                    else
                    {
                        tbDisplay.Foreground = new SolidColorBrush(Color.FromRgb(182, 191, 205));
                        brdBg.BorderBrush = new SolidColorBrush(Color.FromRgb(182, 191, 205));
                        brdBg.Background = new SolidColorBrush(Colors.White);
                    }
                }
            }
        }

        public string DisplayText
        {
            get { return tbDisplay.Text; }
            set { tbDisplay.Text = value; }
        }

        public OnOffButton()
        {
            InitializeComponent();
        }
        public event ClickEventHandler Click;
        public delegate void ClickEventHandler(object sender);



        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // The state flips before Click is raised, so handlers read the new value of On.
            On = !On;
            if (Click != null)
                Click(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.Name))
                this.DisplayText = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", this.Name);
        }
    }
}
