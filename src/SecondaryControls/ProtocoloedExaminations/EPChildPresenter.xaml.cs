/*
 * Presents one protocoled examination child: its name, a list of QuestionPresenter rows for the
 * current appointment and a panel of answers for the clicked question. A question click loads that
 * question's answers into wpAnswers and remembers the clicked presenter. An answer click writes
 * the answer's score, or null when it is removed, into that presenter's question, refreshes its
 * score text and raises ScoreChanged. Score changes raised by the question presenters themselves
 * are passed up the same way, with this control as sender. Mode sets the column span of the
 * question list and is handed to every question presenter, so changing it rebuilds the list.
 */
using P7DataCenter;
using P7DataCenter.Models;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for EPChildPresenter.xaml
    /// </summary>
    public partial class EPChildPresenter : UserControl
    {
        /// <summary>
        /// Wide gives the question list a column span of 1 and Tight a span of 2; QuestionPresenter
        /// also uses the mode to choose between raising Click and showing answers inline.
        /// </summary>
        public enum DisplayMode
        {
            Wide = 0,
            Tight = 1
        }

        private DisplayMode _displayMode;

        public EpChildVM CurrentChild { get; set; }

        public delegate void ScoreChangedEventHandler(object sender);
        public event ScoreChangedEventHandler ScoreChanged;

        public int? Score { get; set; }

        public DisplayMode Mode
        {
            get { return _displayMode; }
            set
            {
                _displayMode = value;
                if (value == DisplayMode.Wide)
                {
                    Grid.SetColumnSpan(spQuestions, 1);
                }
                else
                {
                    Grid.SetColumnSpan(spQuestions, 2);
                }
                // In the constructor Mode is set before CurrentChild, so this guard skips the fill
                // there and the list is first built on Loaded.
                if (CurrentChild != null)
                {
                    FillQuestions();
                }
            }
        }

        public QuestionPresenter CurrentQuestionPresenter { get; set; }

        public EPChildPresenter(EpChildVM _child, DisplayMode mode)
        {
            InitializeComponent();
            this.Mode = mode;
            CurrentChild = _child;
            this.tbChildName.Text = CurrentChild.Display;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            FillQuestions();
        }

        /// <summary>
        /// Rebuilds every question presenter for this child and the current appointment. Clearing
        /// first avoids duplicating the list when the mode changes; the old question's answers
        /// go with it.
        /// </summary>
        private void FillQuestions()
        {
            spQuestions.Children.Clear();
            wpAnswers.Children.Clear();
            // Cleared so that answer clicks cannot target a presenter that has just been removed
            // from the list.
            CurrentQuestionPresenter = null;
            foreach (EpQuestionVM question in PodosatDataProvider.GetEpQuestions(Tools.CurrentLanguage, this.CurrentChild.Prec_ID, Tools.CurrentAppointment.Appo_ID))
            {
                QuestionPresenter qp = new QuestionPresenter(question, Mode);
                qp.ScoreChanged += Qp_ScoreChanged;
                qp.Click += Qp_Click;
                spQuestions.Children.Add(qp);
            }
        }

        private void Qp_Click(object sender)
        {
            // Answers are loaded before the presenter is stored; Ap_Click later writes the score
            // through the stored presenter.
            GetAnswers((sender as QuestionPresenter).CurrentQuestion.Preq_ID);
            CurrentQuestionPresenter = sender as QuestionPresenter;
        }

        private void GetAnswers(string questionID)
        {
            wpAnswers.Children.Clear();
            foreach (EpAnswerVM answer in PodosatDataProvider.GetEpAnswers(Tools.CurrentLanguage, questionID, Tools.CurrentAppointment.Appo_ID))
            {
                AnswerPresenter ap = new AnswerPresenter(answer);
                ap.Click += Ap_Click;
                wpAnswers.Children.Add(ap);
            }
        }

        private void Ap_Click(object sender, bool remove)
        {
            // For example, an answer with Prpa_Score 3 gives the question a Score of 3 and the
            // text "3"; with remove set to true the Score is null and the text is empty, because a
            // null int? formats as "".
            this.CurrentQuestionPresenter.CurrentQuestion.Score = remove ? null : (sender as AnswerPresenter).CurrentAnswer.Prpa_Score;
            this.CurrentQuestionPresenter.tbScore.Text = this.CurrentQuestionPresenter.CurrentQuestion.Score.ToString();
            if (ScoreChanged != null)
            {
                ScoreChanged(this);
            }
        }

        private void Qp_ScoreChanged(object sender)
        {
            // Re-raised with this control as sender, so listeners see the child rather than the
            // question.
            if (ScoreChanged != null)
            {
                ScoreChanged(this);
            }
        }
    }
}
