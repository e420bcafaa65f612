/*
 * Displays one prescription header row that can be selected, checked, and used to add a new entry.
 * Selection through On is exclusive among the rows of the same panel. Checking is saved at once as
 * a practitioner parameter named by ObjectID. Clicks, checks and saves are reported through
 * Clicked, Checked and Saved. A row with no Clicked handler at load hides its arrow icon and
 * cannot be selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using AlleVo;
using AlleVo.SecondaryControls.Examinations;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class PrescriptionHeaderLine : UserControl
    {
        public delegate void ClickedEventHandler(object sender);
        public delegate void CheckedEventHandler(object sender);
        public delegate void SavedEventHandler(object sender);

        public event ClickedEventHandler Clicked;
        public event CheckedEventHandler Checked;
        public event SavedEventHandler Saved;

        private bool _on = false;
        /// <summary>
        /// Text of the new-entry box, for Saved handlers to read.
        /// </summary>
        public string NewText
        {
            get
            {
                return txtDisplay.Text;
            }
        }

        public string ObjectID { get; set; }

        /// <summary>
        /// Selected rows get a fully opaque right icon and an RGB (203, 205, 255) background;
        /// unselected rows get half opacity and white.
        /// </summary>
        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                if (value != _on)
                {
                    _on = value;
                    if (value)
                    {
                        // Turning this row on turns every sibling off, giving single selection. A
                        // sibling being turned off only takes the else branch, so the change does
                        // not cascade. Every child of the parent panel must be a
                        // PrescriptionHeaderLine, or the foreach cast throws.
                        foreach (PrescriptionHeaderLine item in ((Panel)this.Parent).Children)
                        {
                            if (item != this)
                            {
                                item.On = false;
                            }
                        }

                        imgRight.Opacity = 1;
                        this.brdMain.Background = new SolidColorBrush(Color.FromRgb(203, 205, 255));
                    }
                    else
                    {
                        imgRight.Opacity = .5;
                        this.brdMain.Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                    }
                }
            }
        }

        private bool _isChecked = false;
        /// <summary>
        /// Setting IsChecked only changes the image; saving happens in btnCheck_Click.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;
                    if (_isChecked)
                    {
                        imgChecked.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        imgChecked.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// The stored check state is applied here without being written back.
        /// </summary>
        public PrescriptionHeaderLine(string id, string display, bool isChecked, bool newItem)
        {
            InitializeComponent();

            if (newItem)
            {
                grdNew.Visibility = Visibility.Visible;
            }

            ObjectID = id;
            tbContent.Text = display;
            IsChecked = isChecked;
        }

        /// <summary>
        /// initialisation
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Borders depend on position, like the child rows. With three rows, index 0 gets the
            // full border and a rounded top-left corner, index 2 gets a rounded bottom-left
            // corner, and index 1 gets square corners. A lone row counts as first.
            int index = ((Panel)this.Parent).Children.IndexOf(this);
            int last = ((Panel)this.Parent).Children.Count - 1;

            if (index == 0)  //premier
            {
                brdMain.BorderThickness = new Thickness(1);
                brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            }
            else if (index == last)  //dernier et plusieurs
            {
                brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            }
            else
            {
                brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                brdMain.CornerRadius = new CornerRadius(0);
            }

            // Clicked must be subscribed before the control loads. Otherwise the arrow stays
            // hidden, and clicks never select the row.
            if (Clicked == null)
            {
                imgRight.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Selects this row, which deselects its siblings, before telling the owner. With no
        /// handler the click is ignored.
        /// </summary>
        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if (Clicked != null)
            {
                On = true;
                Clicked(this);
            }
        }

        /// <summary>
        /// Toggles the box, then saves "True" or "False" under ObjectID with the agency and
        /// practitioner, and only then raises Checked, so handlers see the saved state. Unlike the
        /// child row, this runs even when there is no Checked handler.
        /// </summary>
        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            IsChecked = !IsChecked;
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
            {
                Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                Param_Name = ObjectID,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = IsChecked.ToString()
            });

            if (Checked != null)
            {
                Checked(this);
            }
        }

        /// <summary>
        /// An empty entry is not saved; instead the border is switched to the active brush.
        /// </summary>
        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (txtDisplay.Text.Length > 0)
            {
                if (Saved != null)
                {
                    Saved(this);
                }
            }
            else
            {
                txtDisplay.BorderBrush = Tools.BorderActiveBrush;
            }
        }

        /// <summary>
        /// Shows the entry box and its save icon and moves focus into the box.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            txtDisplay.Visibility = imgSave.Visibility = System.Windows.Visibility.Visible;
            txtDisplay.Focus();
        }
    }
}
