/*
 * One row in a Panel list of headers, with three separate actions. Clicking the row, when a
 * Clicked handler exists, makes it the single highlighted row among its siblings and raises
 * Clicked. The check button flips IsChecked, stores it as a parameter for the current practitioner
 * and agency, and raises Checked. A row built as a new item offers a text box, and its Saved event
 * leaves storing the entered text, read from NewText, to the handler.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Personnalisation {
    public partial class InterrogatoryHeaderLine : UserControl {

        public delegate void ClickedEventHandler(object sender);
        public delegate void CheckedEventHandler(object sender);
        public delegate void SavedEventHandler(object sender);

        public event ClickedEventHandler Clicked;
        public event CheckedEventHandler Checked;
        public event SavedEventHandler Saved;

        public string NewText {
            get { return txtDisplay.Text; }
        }

        public string ObjectID { get; set; }

        private bool _on;

        /// <summary>
        /// Acts only on a change. Turning a row on sets every other sibling off, and their setters
        /// restyle only the one that was on; all siblings must be InterrogatoryHeaderLine. The on
        /// row shows imgRight fully on a tinted background, off rows are white with imgRight at
        /// half opacity.
        /// </summary>
        public bool On {
            get { return _on; }
            set {
                if (value != _on) {
                    _on = value;
                    if (value) {
                        foreach (InterrogatoryHeaderLine item in (this.Parent as Panel).Children) {
                            if (item != this)
                                item.On = false;
                        }
                        this.imgRight.Opacity = 1;
                        this.brdMain.Background = new SolidColorBrush(Color.FromRgb(203, 205, 255));
                    } else {
                        this.imgRight.Opacity = 0.5;
                        this.brdMain.Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                    }
                }
            }
        }

        private bool _isChecked;

        public bool IsChecked {
            get { return _isChecked; }
            set {
                if (value != _isChecked) {
                    _isChecked = value;
                    if (_isChecked) {
                        this.imgChecked.Visibility = System.Windows.Visibility.Visible;
                    } else
                        this.imgChecked.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }


        public string HeaderCode { get; set; }

        /// <summary>
        /// Because _isChecked starts false, passing isChecked false changes nothing, and imgChecked
        /// keeps its markup visibility.
        /// </summary>
        public InterrogatoryHeaderLine(string id, string display, bool isChecked, bool newItem) {
            InitializeComponent();
            if (newItem) {
                this.grdNew.Visibility = Visibility.Visible;
            }

            this.ObjectID = id;

            this.tbContent.Text = display;

            this.IsChecked = isChecked;
        }


        /// <summary>
        /// Same border rule as the other rows: the first row gets a full border and a rounded
        /// top-left corner, later rows have no top edge, and the last row is rounded bottom-left.
        /// imgRight is hidden when no Clicked handler is attached yet, so handlers must be added
        /// before the row loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            var index = (this.Parent as Panel).Children.IndexOf(this);
            var last = (this.Parent as Panel).Children.Count - 1;

            if (index == 0) {
                this.brdMain.BorderThickness = new Thickness(1);
                this.brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            } else if (index == last) {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            } else {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0);
            }

            if (this.Clicked == null) this.imgRight.Visibility = System.Windows.Visibility.Hidden;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e) {

            if (this.Clicked != null) {
                this.On = true;
                this.Clicked(this);
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e) {
            this.IsChecked = !this.IsChecked;
            // The value is stored as bool text, True or False, under the name ObjectID.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() {
                Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                Param_Name = this.ObjectID,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = this.IsChecked.ToString()
            });

            if (this.Checked != null) this.Checked(this);
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Empty text only marks the box with the active brush.
            if (this.txtDisplay.Text.Length > 0) {
                if (this.Saved != null) this.Saved(this);
            } else
                this.txtDisplay.BorderBrush = Tools.BorderActiveBrush;

        }

        private void btnNew_Click(object sender, RoutedEventArgs e) {
            this.txtDisplay.Visibility = this.imgSave.Visibility = Visibility.Visible;
            this.txtDisplay.Focus();
        }
    }
}
