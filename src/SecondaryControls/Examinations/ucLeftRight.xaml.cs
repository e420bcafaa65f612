/*
 * Provides a labelled left/right toggle pair with an optional free-text note, used in rows of
 * sibling controls inside a Panel. Setting LeftActive or RightActive repaints that side. When
 * GroupNameCode is set, it also switches the same side off on sibling controls with another
 * DisplayCode, so only one row keeps that side active. Every change of either side runs
 * CheckTextStatus, which clears and hides the note once both sides are off. Note edits, clears and
 * confirmations raise TextChanged so the owner can read Text, and Loaded resolves the label
 * caption and then sets Initialised.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Examinations
{
    public partial class ucLeftRight
    {
        public delegate void LeftClickedEventHandler(object sender);
        public delegate void RightClickedEventHandler(object sender);
        public delegate void TextChangedClickedEventHandler(object sender);

        /// <summary>
        /// Registered under the CLR property name GroupNameCode, so bindings and styles find it;
        /// the getter reads through this field.
        /// </summary>
        public static readonly DependencyProperty GroupNameCodeProperty = DependencyProperty.Register("GroupNameCode", typeof(string), typeof(ucLeftRight));
        public string GroupNameCode
        {
            get { return (string)GetValue(GroupNameCodeProperty); }
            set { SetValue(GroupNameCodeProperty, value); }
        }
        /// <summary>
        /// Also registered under its CLR property name, DisplayCode.
        /// </summary>
        public static readonly DependencyProperty DisplayCodeProperty = DependencyProperty.Register("DisplayCode", typeof(string), typeof(ucLeftRight));
        public bool Initialised { get; set; }
        private bool _disabled;
        /// <summary>
        /// Setting a non-empty note shows the text box, but setting an empty one does not hide it.
        /// </summary>
        public string Text
        {
            get { return txtPrecisions.Text; }
            set
            {
                txtPrecisions.Text = value;
                if (txtPrecisions.Text.Length > 0)
                {
                    txtPrecisions.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Only true has an effect: it hides the plus-check border and removes brdClickMe's right
        /// margin, and setting false later restores neither.
        /// </summary>
        public bool Disabled
        {
            get { return _disabled; }
            set
            {
                _disabled = value;
                if (value == true)
                {
                    brdPlusCheck.Visibility = Visibility.Hidden;
                    brdClickMe.Margin = new Thickness(brdClickMe.Margin.Left, brdClickMe.Margin.Top, 0, brdClickMe.Margin.Bottom);

                }
            }
        }
        public string LabelContent
        {
            get { return lblDisplay.Content.ToString(); }
            set { lblDisplay.Content = value; }
        }

        public bool Readonly { get; set; }
        public string DisplayCode
        {
            get { return (string)GetValue(DisplayCodeProperty); }
            set { SetValue(DisplayCodeProperty, value); }
        }
        public event TextChangedClickedEventHandler TextChanged;
        public event LeftClickedEventHandler LeftClicked;
        public event RightClickedEventHandler RightClicked;

        private bool _leftActive;
        public bool LeftActive
        {
            get { return _leftActive; }
            set
            {
                _leftActive = value;
                if (_leftActive)
                {
                    imgLeft.Visibility = Visibility.Hidden;
                    imgLeftActive.Visibility = Visibility.Visible;
                    brdLeft.Background = activeBrush;
                    if (!string.IsNullOrEmpty(GroupNameCode))
                    {
                        // The parent must be a Panel. Siblings are matched by DisplayCode only,
                        // not by GroupNameCode, and each one switched off runs its own setter, so
                        // its note may be cleared too.
                        foreach (var sibling in (Parent as Panel).Children)
                        {
                            if (sibling is ucLeftRight)
                            {
                                if ((sibling as ucLeftRight).DisplayCode != DisplayCode)
                                {
                                    (sibling as ucLeftRight).LeftActive = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    brdLeft.Background = null;
                    imgLeft.Visibility = Visibility.Visible;
                    imgLeftActive.Visibility = Visibility.Hidden;
                }

                // This runs for both true and false, so turning a side off can wipe the note.
                CheckTextStatus();
            }
        }

        private SolidColorBrush activeBrush = new SolidColorBrush(Color.FromArgb(255, 229, 230, 255));

        private void CheckTextStatus()
        {
            // With neither side chosen, the note is emptied and hidden and the plus icon is dimmed
            // to 0.4; any active side restores full opacity.
            if (!LeftActive && !RightActive)
            {
                txtPrecisions.Text = string.Empty;
                ResetText();
                // Initialised is still false during the first status check in Loaded, so this
                // event is not raised then; ResetText above raises its own.
                if (Initialised)
                {
                    if (TextChanged != null)
                    {
                        TextChanged(this);
                    }
                }
                imgPlus.Opacity = 0.4;
            }else
            {
                imgPlus.Opacity = 1;
            }
        }

        private bool _rightActive;
        public bool RightActive
        {
            get { return _rightActive; }
            set
            {
                _rightActive = value;
                if (_rightActive)
                {
                    brdRight.Background = activeBrush;
                    imgRight.Visibility = Visibility.Hidden;
                    imgRightActive.Visibility = Visibility.Visible;
                    if (!string.IsNullOrEmpty(GroupNameCode))
                    {
                        // Mirrors LeftActive: other rows with a different DisplayCode lose their
                        // right side.
                        foreach (var sibling in (Parent as Panel).Children)
                        {
                            if (sibling is ucLeftRight)
                            {
                                if ((sibling as ucLeftRight).DisplayCode != DisplayCode)
                                {
                                    (sibling as ucLeftRight).RightActive = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    brdRight.Background = null;
                    imgRight.Visibility = Visibility.Visible;
                    imgRightActive.Visibility = Visibility.Hidden;
                }
                CheckTextStatus();
            }
        }
        public ucLeftRight()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // The caption is looked up by DisplayCode in the labels family for the current
            // language; without a DisplayCode the label keeps its existing content.
            if (!string.IsNullOrEmpty(DisplayCode))
            {
                lblDisplay.Content = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "labels", DisplayCode);
            }
            if (!Readonly)
            {
                btnLeft.Cursor = btnRight.Cursor = Cursors.Hand;
            }
            CheckTextStatus();
            Initialised = true;
        }
        /// <summary>
        /// Both setters run, so the note is cleared and TextChanged is raised.
        /// </summary>
        public void Reset()
        {
            LeftActive = false;
            RightActive = false;
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            // Clicks do nothing unless a RightClicked handler is attached. The handler runs before
            // the toggle, so it still sees the old RightActive value.
            if (!Readonly && RightClicked != null)
            {
                RightClicked(this);
                RightActive = !_rightActive;
            }
        }

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            // Same rule as the right button: with no LeftClicked handler there is no toggle, and
            // the handler sees the state before the flip.
            if (!Readonly && LeftClicked != null)
            {
                LeftClicked(this);
                LeftActive = !_leftActive;
            }
        }

        private void btnPlus_Click(object sender, RoutedEventArgs e)
        {
            ActivateEditMode();
        }

        private void ActivateEditMode()
        {
            // Editing needs an active side, since CheckTextStatus would wipe a note written while
            // both sides are off.
            if (!Readonly && (LeftActive || RightActive))
            {
                txtPrecisions.Visibility = Visibility.Visible;
                spOptions.Visibility = Visibility.Visible;
                txtPrecisions.IsReadOnly = false;
                txtPrecisions.Focus();
            }
        }

        /// <summary>
        /// Clears the note without hiding the text box, and tells the owner.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            txtPrecisions.Text = "";
            // Hiding spOptions closes the delete and confirm buttons until edit mode is entered
            // again.
            spOptions.Visibility = Visibility.Hidden;
            if (TextChanged != null)
            {
                TextChanged(this);
            }
        }

        /// <summary>
        /// Confirming the note closes the editor and keeps the note.
        /// </summary>
        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            spOptions.Visibility = Visibility.Hidden;
            if (TextChanged != null)
            {
                TextChanged(this);
            }
        }

        /// <summary>
        /// Used when both sides go off; unlike btnDelete_Click, it also hides the text box.
        /// </summary>
        private void ResetText()
        {
            txtPrecisions.Text = string.Empty;
            spOptions.Visibility = Visibility.Hidden;
            txtPrecisions.Visibility = Visibility.Hidden;
            if (TextChanged != null)
            {
                TextChanged(this);
            }
        }

        private void lblDisplay_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActivateEditMode();
        }

        /// <summary>
        /// This fires on every key release, so the owner sees each keystroke of the note, not only
        /// confirmed text.
        /// </summary>
        private void txtPrecisions_KeyUp(object sender, KeyEventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(this);
            }
        }

        public void FocusTextBox()
        {
            txtPrecisions.Focus();
        }
    }
}
