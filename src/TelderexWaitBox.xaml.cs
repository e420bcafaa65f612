/*
 * A wait panel with a header, a message and a progress bar. Both texts are read once, in the
 * constructor, from the "messages" caption family in the current language, and callers drive the
 * bar through MaxValue and Value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;

using P7DataCenter;

using P7DataCenter.CustomClasses;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexWaitBox.xaml
    /// </summary>
    public partial class TelderexWaitBox : UserControl
    {
        // ******************************
        // ******** Properties **********
        // ******************************

        private int _value { get; set; }
        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // The bar moves only while it is below its maximum. With MaxValue 10, a Value of
                // 10 fills it, and a later Value of 3 is stored in _value while the bar stays
                // full.
                if (this.pbProgress.Value < this.pbProgress.Maximum)
                {
                    this.pbProgress.Value = value;
                }
            }
        }

        public Double MaxValue
        {
            get { return this.pbProgress.Maximum; }
            set { this.pbProgress.Maximum = value; }
        }

        public TelderexWaitBox(String headerCode, String messageCode)
        {
            InitializeComponent();
            Value = 0;
            this.tbHeader.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", headerCode);
            this.tbMessage.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", messageCode);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
