/*
 * Tests the protocoled examination. Headers, their children, questions and answers are read per
 * language and appointment; answers are added to and removed from an appointment's report; scores
 * are summed per header; and results are copied between appointments. Appointment IDs are plain
 * strings such as "t1" or "past". Most tests never insert an appointment row, and the tests expect
 * the report calls to work with those strings as they are. Choose builds answer IDs from numbers
 * following the seeded pattern given in its comment.
 */
using System;
using System.Linq;
using P7DataCenter;
using P7DataCenter.Models;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The protocoled examination (E1) and its history (E2), and the rules of the answers, the
    /// score and the clones.
    /// </summary>
    public class ProtocoledExaminationTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// IDs of the two seeded headers, in the order the result resume lists them.
        /// </summary>
        private const string Pain = "e7a40001-0000-4000-8000-000000000001";
        private const string Function = "e7a40001-0000-4000-8000-000000000002";
        private readonly TempDatabase _db;

        public ProtocoledExaminationTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        // The seeded answers: 1-4 for the first question (scores 0-3), 5-8 the second, ...
        private static void Choose(string appointmentID, params int[] answers)
        {
            // Each number n becomes an answer ID ending in n padded to twelve digits; for example,
            // 8 gives an ID ending in 000000000008. Only Prpa_ID is set on the EpAnswerVM.
            foreach (int n in answers)
                PodosatDataProvider.AddAnswerToReport(new EpAnswerVM() { Prpa_ID = "e7a40004-0000-4000-8000-" + n.ToString("D12") }, appointmentID, TempDatabase.AdminID);
        }

        [Fact]
        public void AnswerAQuestionOfTheProtocol()
        {
            // The page: the headers; a header's children; EPChildPresenter: the questions; a question: its answers.
            var headers = PodosatDataProvider.GetEPHeaders("EN", "e1");
            Assert.Equal(new[] { "Pain", "Function" }, headers.Select(ro => ro.Display));
            // No answer is chosen yet, so the header's score is null rather than 0.
            Assert.Null(headers[0].CalculatedScore);
            Assert.Equal(12, headers[0].Preh_MaxScore);
            EpChildVM child = PodosatDataProvider.GetEpChildren("EN", headers[0].Preh_ID)[0];
            Assert.Equal("At rest", child.Display);
            EpQuestionVM question = PodosatDataProvider.GetEpQuestions("EN", child.Prec_ID, "e1")[0];
            Assert.Equal("Pain on getting up", question.Display);
            Assert.Null(question.ResponseText);
            var answers = PodosatDataProvider.GetEpAnswers("EN", question.Preq_ID, "e1");
            Assert.Equal(new[] { "None", "Mild", "Moderate", "Severe" }, answers.Select(ro => ro.Display));
            Assert.DoesNotContain(answers, ro => ro.Checked);

            // AnswerPresenter: a click adds the answer; the question, then the header, show its score.
            PodosatDataProvider.AddAnswerToReport(answers[2], "e1", TempDatabase.AdminID);
            Assert.True(PodosatDataProvider.GetEpAnswers("EN", question.Preq_ID, "e1")[2].Checked);
            question = PodosatDataProvider.GetEpQuestions("EN", child.Prec_ID, "e1")[0];
            Assert.Equal(2, question.Score);
            Assert.Equal("Moderate", question.ResponseText);
            Assert.Equal(2, PodosatDataProvider.GetEPHeaders("EN", "e1")[0].CalculatedScore);
        }

        [Fact]
        public void AnswerReplacesTheQuestionsOtherOneAndScoresSumPerHeader()
        {
            // t1 picks 2, then 4, both from the first question, then 8, the last answer of the
            // second question. Choosing 4 replaces 2, so only the fourth answer is ticked. Pain
            // sums 3 + 3 = 6 out of 12, which reads "50 %".
            Choose("t1", 2, 4, 8);
            Choose("t2", 1);
            var answers = PodosatDataProvider.GetEpAnswers("FR", "e7a40003-0000-4000-8000-000000000001", "t1");
            Assert.Equal(new[] { false, false, false, true }, answers.Select(ro => ro.Checked));
            EpHeaderVM pain = PodosatDataProvider.GetEPHeaders("FR", "t1")[0];
            Assert.Equal(6, pain.CalculatedScore);
            Assert.Equal("50 %", pain.ResponseCoef);

            // Removing answer 4 leaves only answer 8, whose score is 3.
            PodosatDataProvider.RemoveAnswerFromReport(answers[3].Prpa_ID, "t1");
            Assert.Equal(3, PodosatDataProvider.GetEPHeaders("FR", "t1")[0].CalculatedScore);
            // With the last answer removed, the score goes back to null and the coefficient to an
            // empty string, not to 0.
            PodosatDataProvider.RemoveAnswerFromReport("e7a40004-0000-4000-8000-000000000008", "t1");
            pain = PodosatDataProvider.GetEPHeaders("FR", "t1")[0];
            Assert.Null(pain.CalculatedScore);
            Assert.Equal("", pain.ResponseCoef);
            // t2 chose answer 1, which scores 0. A header whose answers add up to zero shows 0,
            // while a header with no answers shows null.
            Assert.Equal(0, PodosatDataProvider.GetEPHeaders("FR", "t2")[0].CalculatedScore);
        }

        [Fact]
        public void HistoryShowsThePastResultsAndClonesOneHeader()
        {
            // The answers are stored before any appointment rows exist. By the pattern, 4 and 16
            // each score 3 under Pain, and 19 scores 2 under Function.
            Choose("past", 4, 16, 19);
            using (PodosatContext db = new PodosatContext())
            {
                // The appointment rows are added straight through the context so that the history
                // can find them by patient.
                db.Appointment.Add(new Appointment() { Appo_ID = "past", Appo_PatientID = "pat-e2", Appo_StartDate = new DateTime(2025, 3, 4, 9, 30, 0) });
                db.Appointment.Add(new Appointment() { Appo_ID = "now", Appo_PatientID = "pat-e2", Appo_StartDate = DateTime.Now });
                db.SaveChanges();
            }
            // The page lists the patient's other appointments with results; HistoryItem, then
            // HistoryPresenter and its CopyItemPresenters.
            Assert.Equal(new[] { "past" }, PodosatDataProvider.GetVAppointmentsOfPatient("pat-e2").Where(ro => ro.Appo_ID != "now" && PodosatDataProvider.GetExaminationCount(ro.Appo_ID) > 0).Select(ro => ro.Appo_ID));
            Assert.Equal(new DateTime(2025, 3, 4, 9, 30, 0), PodosatDataProvider.GetAppointmentByID("past").Appo_StartDate);
            // The test expects 2 for three answers spread over two headers.
            Assert.Equal(2, PodosatDataProvider.GetExaminationCount("past"));
            var resume = PodosatDataProvider.GetEPRresultResume("past");
            Assert.Equal(new[] { Pain, Function }, resume.Select(ro => ro.HeaderID));
            // The resume takes no language argument, and the test expects the French label.
            Assert.Equal("Douleur", resume[0].Display);
            Assert.Equal(6, resume[0].Score);
            Assert.Equal(12, resume[0].MaxScore);
            Assert.Contains(PodosatDataProvider.GetEPHeaders("FR", "now"), ro => ro.Preh_ID == resume[1].HeaderID);

            // Passing a header ID copies only that header, so "now" ends with Function alone and
            // its score of 2.
            PodosatDataProvider.CloneProtocoledExamenResult("past", "now", Function, TempDatabase.AdminID);
            resume = PodosatDataProvider.GetEPRresultResume("now");
            Assert.Equal(Function, resume.Single().HeaderID);
            Assert.Equal(2, resume[0].Score);
            // An appointment with no answers counts 0.
            Assert.Equal(0, PodosatDataProvider.GetExaminationCount("other"));
        }

        [Fact]
        public void CloneAllReplacesTheTargetsAnswersAndLeavesTheSource()
        {
            Choose("from", 4, 19);
            Choose("to", 1, 5);
            // A null header copies every header. The answers already stored for "to" (1 and 5) are
            // replaced: the scores become 3 and 2, and only the fourth answer of the first
            // question stays ticked.
            PodosatDataProvider.CloneProtocoledExamenResult("from", "to", null, TempDatabase.AdminID);
            var to = PodosatDataProvider.GetEPRresultResume("to");
            Assert.Equal(new int?[] { 3, 2 }, to.Select(ro => ro.Score));
            Assert.Equal(new[] { false, false, false, true }, PodosatDataProvider.GetEpAnswers("FR", "e7a40003-0000-4000-8000-000000000001", "to").Select(ro => ro.Checked));
            // The source keeps its own results.
            Assert.Equal(new int?[] { 3, 2 }, PodosatDataProvider.GetEPRresultResume("from").Select(ro => ro.Score));
        }
    }
}
