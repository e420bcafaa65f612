/*
 * Displays one child row under a prescription header, with a check mark, an optional new-entry box
 * and a delete icon. Checking and saving are only reported to the owner through Checked and Saved.
 * Deletion is handled here: after the user confirms, the data is deleted by ChildID and the row
 * removes itself from its panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using P7DataCenter;
using AlleVo;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class PrescriptionChildLine : UserControl
    {
        public delegate void CheckedEventHandler(object sender);
        public delegate void SavedEventHandler(object sender);

        public event CheckedEventHandler Checked;

        public event SavedEventHandler Saved;

        private bool _on = false;
        /// <summary>
        /// Text typed in the new-entry box, for Saved handlers to read.
        /// </summary>
        public string NewText
        {
            get
            {
                return txtDisplay.Text;
            }
        }

        public string ChildID { get; set; }

        public string HeaderID { get; set; }

        /// <summary>
        /// On marks the row as selected with a fully opaque right icon and an RGB (203, 205, 255)
        /// background. Off gives half opacity and white. Unlike the header row, it does not switch
        /// off sibling rows.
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
        /// Only a real change updates the check image.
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
        /// newItem reveals grdNew with its add button. IsChecked is set here so the image matches
        /// the stored state before load.
        /// </summary>
        public PrescriptionChildLine(string headerID, string id, string display, bool isChecked, bool newItem)
        {
            InitializeComponent();

            if (newItem)
            {
                grdNew.Visibility = Visibility.Visible;
            }

            HeaderID = headerID;
            ChildID = id;
            tbContent.Text = display;
            IsChecked = isChecked;
        }

        /// <summary>
        /// initialisation
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The border depends on position. The first line has a full border and a rounded
            // top-left corner, the last has no top border and a rounded bottom-left corner, and
            // the middle lines have square corners. With a single line, index 0 equals last 0 and
            // the first branch wins. The style is set once at load and is not refreshed when a
            // sibling is removed.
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
        }     

        /// <summary>
        /// With no Checked handler the click does nothing, not even the toggle. The state flips
        /// before the event, so handlers see the new value.
        /// </summary>
        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            if (Checked != null)
            {
                IsChecked = !IsChecked;
                Checked(this);
            }
        }

        /// <summary>
        /// An empty entry is not saved; instead the box border takes the active brush to prompt for
        /// text.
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
        /// Reveals the entry box and its save icon together and puts focus in the box.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            txtDisplay.Visibility = imgSave.Visibility = System.Windows.Visibility.Visible;
            txtDisplay.Focus();
        }

        /// <summary>
        /// Only a Yes answer deletes. The stored child is deleted first, then the control leaves
        /// its parent panel.
        /// </summary>
        private void imgRight_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MessageBoxResult result = LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName, true);

            if (result == MessageBoxResult.Yes)
            {
                PodosatDataProvider.DeletePrescriptionChild(ChildID);
                ((Panel)Parent).Children.Remove(this);
            }
        }
    }
}
