/*
 * Shows one examination header as a clickable row with its title, a "score / max" text and a
 * response coefficient, backed by an EpHeaderVM. Setting CalculatedScore writes the value through
 * to the view model and redraws the score text from it. A click raises Click first, then makes
 * this row the only active one among its StackPanel siblings. The Active setter switches the title
 * between Tools.BorderActiveBrush in semibold and a fixed inactive brush. The score text takes its
 * colour from ColorCode when the control loads.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for EPHeaderPresenter.xaml
    /// </summary>
    public partial class EPHeaderPresenter : UserControl
    {
        private int? _calculatedScore;
        private string _answerCoef;
        private bool _active;

        /// <summary>
        /// Inactive title brush used when Active is false.
        /// </summary>
        SolidColorBrush currentColor = new SolidColorBrush(Color.FromArgb(0xFF, 0x53, 0x5F, 0x7F));

        public string Display
        {
            get { return this.tbHeader.Text; }
            set { this.tbHeader.Text = value; }
        }

        public string HeaderID { get; set; }

        /// <summary>
        /// Reads and writes the score text directly, without touching CalculatedScore or the view
        /// model.
        /// </summary>
        public string Score
        {
            get { return this.tbScore.Text; }
            set { this.tbScore.Text = value; }
        }

        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        public int? CalculatedScore
        {
            get { return _calculatedScore; }
            set
            {
                _calculatedScore = value;
                CurrentHeader.CalculatedScore = value;
                // For example, a score of 12 with Preh_MaxScore 20 shows "12 / 20"; a null score
                // shows " / 20".
                tbScore.Text = CurrentHeader.CalculatedScore.ToString() + " / " + CurrentHeader.Preh_MaxScore.ToString();
            }
        }

        public string AnswerCoef
        {
            get
            {
                return _answerCoef;
            }
            set
            {
                // The constructor fills tbResponseDisplay from ResponseCoef without setting this
                // field, so the getter returns null until AnswerCoef is assigned.
                _answerCoef = value;
                tbResponseDisplay.Text = value;
            }
        }

        public string ColorCode { get; set; }

        public EpHeaderVM CurrentHeader { get; set; }

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                if (value == true)
                {
                    tbHeader.Foreground = Tools.BorderActiveBrush;
                    tbHeader.FontWeight = FontWeights.SemiBold;
                }
                else
                {
                    tbHeader.Foreground = currentColor;
                    tbHeader.FontWeight = FontWeights.Normal;
                }
            }
        }

        public EPHeaderPresenter(EpHeaderVM _header, string _colorCode)
        {
            InitializeComponent();
            this.ColorCode = _colorCode;
            this.CurrentHeader = _header;
            this.HeaderID = _header.Preh_ID;
            this.Display = CurrentHeader.Display;
            // Uses the same format as the CalculatedScore setter but leaves _calculatedScore
            // unset, so that getter returns null until it is assigned, even when the view model
            // holds a score.
            tbScore.Text = CurrentHeader.CalculatedScore.ToString() + " / " + CurrentHeader.Preh_MaxScore.ToString();
            tbResponseDisplay.Text = _header.ResponseCoef;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // ColorCode is parsed at load time, not in the constructor, and must be a string that
            // ColorConverter accepts.
            System.Windows.Media.Color color = (Color)ColorConverter.ConvertFromString(this.ColorCode);
            tbScore.Foreground = new SolidColorBrush(color);
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                // Click is raised before the highlight moves, so handlers still see the previous
                // active state on the siblings.
                Click(this);
            }
            foreach (EPHeaderPresenter item in (this.Parent as StackPanel).Children)
            {
                item.Active = false;
            }
            Active = true;
        }
    }
}
