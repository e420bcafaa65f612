/*
 * Shows one answer as a toggle whose colors invert when active, and adds or removes that answer in
 * the current appointment's report on each click. Selecting an answer turns off its siblings in
 * the same panel, so the answers there act as a single-choice group, and clicking the active
 * answer clears it. Click is raised after the report call, with true only when the answer was
 * removed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using P7DataCenter.Models;
using P7DataCenter;

namespace AlleVo.SecondaryControls.ProtocoloedExaminations
{
    /// <summary>
    /// Interaction logic for AnswerPresenter.xaml
    /// </summary>
    public partial class AnswerPresenter : UserControl
    {
        private bool _active = false;

        #region Properties
        public EpAnswerVM CurrentAnswer { get; set; }
        /// <summary>
        /// Setting Active only swaps the colors: onColor background with white text, or the
        /// reverse. It never touches the report.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (value)
                {
                    brdColor.Background = onColor;
                    tbDisplay.Foreground = new SolidColorBrush(Colors.White);
                }
                else
                {
                    brdColor.Background = new SolidColorBrush(Colors.White);
                    tbDisplay.Foreground = onColor;
                }
            }
        }
        #endregion

        #region Events
        private SolidColorBrush onColor = new SolidColorBrush(Color.FromArgb(255, 83, 95, 127));

        public delegate void ClickEventHandler(object sender, bool remove);
        public event ClickEventHandler Click;
        #endregion

        public AnswerPresenter(EpAnswerVM _answer)
        {
            InitializeComponent();

            CurrentAnswer = _answer;

            tbDisplay.Text = CurrentAnswer.Display;
            Active = CurrentAnswer.Checked;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if(!Active)
            {
                // Each child of the parent panel is cast to AnswerPresenter, so the parent must be
                // a Panel that holds only these controls. Siblings are cleared visually only, and
                // no remove call is made for them here.
                foreach (AnswerPresenter sibling in (this.Parent as Panel).Children)
                {
                    if (sibling != this) { sibling.Active = false; }
                }

                Active = true;
                AddAnswerToReport();

                if(Click != null)
                    Click(this, false);
            }
            else
            {
                Active = false;
                RemoveAnswerFromReport();

                if (Click != null)
                    Click(this, true);
            }
        }

        private void AddAnswerToReport()
        {
            PodosatDataProvider.AddAnswerToReport(CurrentAnswer, Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID);
        }

        private void RemoveAnswerFromReport()
        {
            PodosatDataProvider.RemoveAnswerFromReport(CurrentAnswer.Prpa_ID, Tools.CurrentAppointment.Appo_ID);
        }
    }
}
