/*
 * Renders one examination question row with its score and chosen response, and works as a toggle
 * within its parent panel. Mode decides how answers appear. In Wide mode, activating the row
 * raises Click so that EPChildPresenter shows the answers in its own panel, and the arrow images
 * are rotated. In Tight mode, activating the row shows the inline wpChildren panel and loads the
 * answers into it, and this presenter handles the answer clicks itself. An inline answer click
 * sets CurrentQuestion.Score and ResponseText, updates the texts and raises ScoreChanged.
 * Deactivating the row clears the highlight and collapses the inline panel.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for QuestionPresenter.xaml
    /// </summary>
    public partial class QuestionPresenter : UserControl
    {
        /// <summary>
        /// A single transform instance is shared by both arrow images and rotates them by -90
        /// degrees in Wide mode.
        /// </summary>
        RotateTransform rTransform = new RotateTransform(-90, 0.5, 0.5);

        private EPChildPresenter.DisplayMode _mode;
        private bool _active;
        /// <summary>
        /// Header background while the row is active.
        /// </summary>
        SolidColorBrush activeColor = new SolidColorBrush(Color.FromArgb(0xFF, 0xCC, 0xCC, 0xFF));

        public EPChildPresenter.DisplayMode Mode
        {
            get { return this._mode; }
            // Only stores the mode; the image rotation is chosen in the constructor, so changing
            // Mode later leaves it as it was.
            set { this._mode = value; }
        }

        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        public delegate void ScoreChangedEventHandler(object sender);
        public event ScoreChangedEventHandler ScoreChanged;

        public EpQuestionVM CurrentQuestion { get; set; }

        public bool Active
        {
            get { return _active; }
            set
            {
                this._active = value;
                if (value == true)
                {
                    brdHeader.Background = activeColor;
                    imgOff.Visibility = Visibility.Collapsed;
                    imgOn.Visibility = Visibility.Visible;
                    // Click is raised from the setter, so in Wide mode setting Active to true in
                    // code also notifies the owner.
                    if (this.Mode == EPChildPresenter.DisplayMode.Tight)
                    {
                        wpChildren.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        if (Click != null)
                        {
                            Click(this);
                        }
                    }
                }
                else
                {
                    brdHeader.Background = null;
                    imgOn.Visibility = Visibility.Collapsed;
                    imgOff.Visibility = Visibility.Visible;
                    // Collapsing the inline panel on deactivation hides answers loaded in Tight
                    // mode.
                    wpChildren.Visibility = Visibility.Collapsed;
                }
            }
        }

        public QuestionPresenter(EpQuestionVM currentQuestion, EPChildPresenter.DisplayMode mode)
        {
            InitializeComponent();
            this.CurrentQuestion = currentQuestion;
            // A null score shows as empty text.
            this.tbScore.Text = this.CurrentQuestion.Score.ToString();
            // The response border is shown for any non-null ResponseText, including an empty
            // string.
            if (currentQuestion.ResponseText != null)
            {
                brdResponse.Visibility = Visibility.Visible;
            }
            else
            {
                brdResponse.Visibility = Visibility.Collapsed;
            }
            this.tbResponseDisplay.Text = currentQuestion.ResponseText;

            this.Mode = mode;
            if (mode == EPChildPresenter.DisplayMode.Wide)
            {
                imgOn.RenderTransform = rTransform;
                imgOff.RenderTransform = rTransform;
            }
            else
            {
                imgOn.RenderTransform = null;
                imgOff.RenderTransform = null;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first row keeps the corner radius set in XAML; later rows get square
            // corners so the rows join up.
            if ((this.Parent as Panel).Children.IndexOf(this) > 0)
            {
                this.brdHeader.CornerRadius = new CornerRadius(0);
            }
            this.tbDisplay.Text = CurrentQuestion.Display;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the row while it is active deactivates it, so the row toggles.
            if (Active == false)
            {
                // Every sibling is reset first, so this row becomes the only active one.
                foreach (QuestionPresenter item in (this.Parent as Panel).Children)
                {
                    item.Active = false;
                }
                // In Wide mode the Active setter raises Click.
                Active = true;
                if (this.Mode == EPChildPresenter.DisplayMode.Tight)
                {
                    // Answers are reloaded on each activation; GetAnswers clears the previous ones
                    // and the panel is already visible.
                    GetAnswers();
                }
            }
            else
            {
                Active = false;
            }
        }

        private void GetAnswers()
        {
            wpChildren.Children.Clear();
            foreach (EpAnswerVM child in PodosatDataProvider.GetEpAnswers(Tools.CurrentLanguage, this.CurrentQuestion.Preq_ID, Tools.CurrentAppointment.Appo_ID))
            {
                AnswerPresenter ap = new AnswerPresenter(child);
                ap.Click += Ap_Click;
                wpChildren.Children.Add(ap);
            }
        }

        private void Ap_Click(object sender, bool remove)
        {
            // The score follows the answer's own Active state: an active answer with Prpa_Score 2
            // sets Score to 2 and the text to "2"; an inactive one sets Score to null and the text
            // to "".
            if ((sender as AnswerPresenter).Active)
            {
                CurrentQuestion.Score = (sender as AnswerPresenter).CurrentAnswer.Prpa_Score;
            }
            else
            {
                CurrentQuestion.Score = null;
            }
            this.tbScore.Text = CurrentQuestion.Score.ToString();
            // ResponseText takes the clicked answer's Display in both cases; only the visible
            // response depends on remove.
            CurrentQuestion.ResponseText = (sender as AnswerPresenter).CurrentAnswer.Display;
            if (!remove)
            {
                tbResponseDisplay.Text = CurrentQuestion.ResponseText;
                brdResponse.Visibility = Visibility.Visible;
            }
            else
            {
                tbResponseDisplay.Text = "";
                brdResponse.Visibility = Visibility.Collapsed;
            }
            if (ScoreChanged != null)
            {
                ScoreChanged(this);
            }
        }
    }
}
