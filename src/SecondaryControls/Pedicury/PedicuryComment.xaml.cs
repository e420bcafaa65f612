/*
 * Shows a pedicure label with an optional free-text note. The label's text and colour follow Count
 * and Display. The note box stays collapsed until a button or a non-empty Text makes it visible.
 * TextChanged is raised when the delete button clears the note, and on each key released in the
 * note except Escape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Pedicury
{
    public partial class PedicuryComment : UserControl
    {
        /// <summary>
        /// Handlers receive only the sending control and read Text from it to get the note.
        /// </summary>
        public delegate void TextChangedClickedEventHandler(object sender);

        public event TextChangedClickedEventHandler TextChanged;

        public string Text
        {
            get
            {
                return txtPrecisions.Text;
            }
            // A non-empty value reveals the box; an empty value leaves its visibility as it was.
            set
            {
                txtPrecisions.Text = value;
                if (txtPrecisions.Text.Length > 0)
                {
                    txtPrecisions.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private int _count = 0;
        public int Count
        {
            get
            {
                return _count;
            }
            // The label is built from Display at the moment Count is set, so Display must be
            // assigned first. For example, Display "Nails" with Count 3 gives "Nails : 3" in the
            // active brush, while 0 or a negative count shows just "Nails" in the inactive brush.
            set
            {
                _count = value;
                if (_count > 0)
                {
                    this.lblDisplay.Foreground = Tools.BorderActiveBrush;
                    this.lblDisplay.Content = Display + " : " + value.ToString();
                }
                else
                {
                    this.lblDisplay.Foreground = Tools.BorderInactiveBrush;
                    this.lblDisplay.Content = Display;
                }
            }
        }

        public string Display { get; set; }

        bool _enabled = true;
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            // Enabled keeps a 34-unit right margin on brdClickMe and disabled drops it to 0;
            // nothing else changes.
            set
            {
                _enabled = value;
                if (value)
                {
                    this.brdClickMe.Margin = new Thickness(0, 1, 34, 0);
                }
                else
                {
                    this.brdClickMe.Margin = new Thickness(0, 1, 0, 0);
                }
            }
        }

        public PedicuryComment()
        {
            InitializeComponent();
        }

        private void btnPlus_Click(object sender, RoutedEventArgs e)
        {
            txtPrecisions.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Clears and hides the note, then raises TextChanged so listeners see the empty text.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            txtPrecisions.Text = "";
            txtPrecisions.Visibility = System.Windows.Visibility.Collapsed;
            if (TextChanged != null)
            {
                TextChanged(this);
            }
        }

        /// <summary>
        /// Escape hides the box only when it holds no text; a non-empty note stays visible.
        /// </summary>
        private void ResetText()
        {
            if (string.IsNullOrEmpty(txtPrecisions.Text))
            {
                this.txtPrecisions.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            this.txtPrecisions.Visibility = System.Windows.Visibility.Visible;
            this.txtPrecisions.Focus();
        }

        /// <summary>
        /// Every key other than Escape raises TextChanged, including arrows and modifiers, so
        /// handlers may run with unchanged text.
        /// </summary>
        private void txtPrecisions_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ResetText();
            }
            else
            {
                if (TextChanged != null)
                {
                    TextChanged(this);
                }
            }
        }
    }
}
