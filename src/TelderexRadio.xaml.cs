/*
 * A caption-backed radio option that persists its checked state as a practitioner parameter. The
 * constructor stores the caption family and Code and takes its text from PodosatDataProvider
 * unless a display string is given. On load, the parameter named by Code for the current
 * practitioner restores the check if its value reads "true". Each click raises Checked, toggles
 * IsChecked and writes the new state back with InsertOrUpdateParameter; checking one option clears
 * the others in the same Panel through Uncheck, which runs the same click path, so their
 * parameters are saved too.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexRadio.xaml
    /// </summary>
    public partial class TelderexRadio : UserControl
    {
        public delegate void CheckedEventHandler(object sender);
        // On click
        public event CheckedEventHandler Checked;

        private bool _isChecked;
        public string ObjectID { get; set; }
        public string CaptionFamily { get; set; }

        /// <summary>
        /// Checking unchecks every other child of the parent Panel. The loop casts each child, so
        /// every child must be a TelderexRadio.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;
                    if (_isChecked)
                    {
                        this.imgChecked.Visibility = System.Windows.Visibility.Visible;
                        // A sibling being cleared goes through its own click handler, so it raises
                        // its Checked event and stores "False" for its Code.
                        foreach (TelderexRadio child in (this.Parent as Panel).Children)
                        {
                            if (child != this) child.Uncheck();
                        }
                    }
                    else
                    {
                        this.imgChecked.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }


        public string Code { get; set; }

        public TelderexRadio(string family, string code, string display = "")
        {
            this.InitializeComponent();
            this.CaptionFamily = family;
            this.Code = code;
            if (string.IsNullOrEmpty(display))
            {
                this.tbContent.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, family, code);
            }
            else
            {
                this.tbContent.Text = display;
            }
        }

        private void Uncheck()
        {
            if (this.IsChecked)
            {
                this.btnCheck_Click(this.btnCheck, null);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Parameter param = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, this.Code);
            if (param != null)
            {
                // The lower-cased comparison matches the "True" that bool.ToString writes in
                // btnCheck_Click; a missing parameter or null value leaves the option unchecked.
                if (param.Param_Value != null && param.Param_Value.ToLower() == "true")
                    this.IsChecked = true;
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            // Checked is raised before the toggle, so handlers still see the previous IsChecked.
            if (Checked != null)
            {
                Checked(this);
            }        
            this.IsChecked = !this.IsChecked;
            Parameter param = new Parameter()
            {
                Param_Name = this.Code,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = this.IsChecked.ToString()
            };
            PodosatDataProvider.InsertOrUpdateParameter(param);
        }
    }
}
