/*
 * Stores what the examination screens record. Free remarks and left/right findings are kept as one
 * row per key and overwritten on each save. The protocoled examinations record the answers chosen
 * at an appointment. Their reads walk a four-level tree of header, child, question and answer:
 * EpTexts and EpText turn codes into caption texts, and EpHeaderScores sums the chosen answers'
 * scores per header. Choosing an answer goes through ChooseEpAnswer, which keeps one chosen answer
 * per question and appointment and leaves the save to its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using P7DataCenter.Models;

namespace P7DataCenter
{
    public static partial class PodosatDataProvider
    {
        #region Exam remarks

        /// <summary>
        /// One remark per exam type and exam; the whole text each time.
        /// </summary>
        public static void SetExamRemark(string examType, string examID, string remark)
        {
            using (PodosatContext db = Open())
            {
                // The row is found by the pair of exam type and exam ID. The first save creates it
                // with a new ID; later saves replace the whole remark text, even with an empty or
                // null one.
                ExamRemark stored = db.ExamRemark.FirstOrDefault(ro => ro.Exre_ExamType == examType && ro.Exre_ExamID == examID);
                if (stored == null)
                    db.ExamRemark.Add(new ExamRemark() { Exre_ID = Guid.NewGuid().ToString(), Exre_ExamType = examType, Exre_ExamID = examID, Exre_Remark = remark });
                else
                    stored.Exre_Remark = remark;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The stored remark, or null when the exam has none.
        /// </summary>
        public static string GetExamRemark(string examType, string examID)
        {
            using (PodosatContext db = Open())
            {
                // A missing row and a stored null remark both give null.
                return db.ExamRemark.Where(ro => ro.Exre_ExamType == examType && ro.Exre_ExamID == examID).Select(ro => ro.Exre_Remark).FirstOrDefault();
            }
        }

        #endregion

        #region Exam findings

        /// <summary>
        /// One row per finding's code, exam type and exam; its whole state each time.
        /// </summary>
        public static void SetExamFinding(string examType, string examID, string code, bool left, bool right, string text)
        {
            using (PodosatContext db = Open())
            {
                // The row's key is the code within the exam type and exam. A new row gets the same
                // three assignments below as an existing one, and a single SaveChanges inserts it
                // with them.
                ExamFinding stored = db.ExamFinding.FirstOrDefault(ro => ro.Exfi_ExamType == examType && ro.Exfi_ExamID == examID && ro.Exfi_Code == code);
                if (stored == null)
                {
                    stored = new ExamFinding() { Exfi_ID = Guid.NewGuid().ToString(), Exfi_ExamType = examType, Exfi_ExamID = examID, Exfi_Code = code };
                    db.ExamFinding.Add(stored);
                }
                stored.Exfi_Left = left;
                stored.Exfi_Right = right;
                stored.Exfi_Text = text;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The stored findings of the exam.
        /// </summary>
        public static List<ExamFinding> GetExamFindings(string examType, string examID)
        {
            using (PodosatContext db = Open())
            {
                // Codes that were never saved have no row, so the caller gets only the findings
                // set at least once, in no fixed order.
                return db.ExamFinding.Where(ro => ro.Exfi_ExamType == examType && ro.Exfi_ExamID == examID).ToList();
            }
        }

        #endregion

        #region Protocoled examinations

        private static Dictionary<string, string> EpTexts(PodosatContext db, string language)
        {
            // All captions of the family are loaded once per call and then looked up in memory by
            // code. When several captions share a code only the first of the group is kept, and
            // without an OrderBy which one that is depends on the database's row order.
            // CaptionText takes the text for the language from that caption.
            return db.CustomCaption.Where(ro => ro.Capt_Family == "protocoled-examination").ToList()
                .GroupBy(ro => ro.Capt_Code).ToDictionary(ro => ro.Key, ro => CaptionText(ro.First(), language));
        }

        private static string EpText(Dictionary<string, string> texts, string code)
        {
            string text;
            // A code without a caption is shown as the code itself, and a null code gives null
            // without a lookup.
            return code != null && texts.TryGetValue(code, out text) ? text : code;
        }

        /// <summary>
        /// The score of each header that has answers chosen at the appointment.
        /// </summary>
        private static Dictionary<string, int> EpHeaderScores(PodosatContext db, string appointmentID)
        {
            // The inner joins drop any result whose answer, question or child row is missing. A
            // null answer score counts as 0, so a header whose chosen answers all lack a score
            // still appears, with 0. Only headers with at least one chosen answer become keys,
            // which lets callers tell an unanswered header from one scoring 0.
            return (from r in db.ProtocoledExamResult
                    where r.Prer_AppointmentID == appointmentID
                    join a in db.ProtocoledExamAnswer on r.Prer_AnswerID equals a.Prpa_ID
                    join q in db.ProtocoledExamQuestion on a.Prpa_QuestionID equals q.Preq_ID
                    join c in db.ProtocoledExamChild on q.Preq_ChildID equals c.Prec_ID
                    select new { c.Prec_HeaderID, a.Prpa_Score }).ToList()
                   .GroupBy(ro => ro.Prec_HeaderID).ToDictionary(ro => ro.Key, ro => ro.Sum(s => s.Prpa_Score ?? 0));
        }

        /// <summary>
        /// Headers in order. CalculatedScore is null while no answer is chosen; ResponseCoef is
        /// the score as a percentage of the maximum, e.g. "35 %".
        /// </summary>
        public static List<EpHeaderVM> GetEPHeaders(string language, string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                Dictionary<string, string> texts = EpTexts(db, language);
                Dictionary<string, int> scores = EpHeaderScores(db, appointmentID);
                return db.ProtocoledExamHeader.OrderBy(ro => ro.Preh_Order).ToList().Select(ro =>
                {
                    // A header missing from the scores has no chosen answer, which gives null
                    // rather than 0.
                    int? score = scores.ContainsKey(ro.Preh_ID) ? scores[ro.Preh_ID] : (int?)null;
                    // A score of 7 with a maximum of 20 gives 35 %. Math.Round rounds halves to
                    // even, so 1 out of 8 (12.5) shows as 12 %. A null or zero maximum, or no
                    // score, gives an empty string.
                    return new EpHeaderVM()
                    {
                        Preh_ID = ro.Preh_ID,
                        Display = EpText(texts, ro.Preh_Code),
                        CalculatedScore = score,
                        Preh_MaxScore = ro.Preh_MaxScore,
                        ResponseCoef = score != null && ro.Preh_MaxScore > 0 ? Math.Round(100.0 * score.Value / ro.Preh_MaxScore.Value) + " %" : ""
                    };
                }).ToList();
            }
        }

        public static List<EpChildVM> GetEpChildren(string language, string headerID)
        {
            using (PodosatContext db = Open())
            {
                Dictionary<string, string> texts = EpTexts(db, language);
                // The children of one header with their caption texts; no appointment data is
                // involved.
                return db.ProtocoledExamChild.Where(ro => ro.Prec_HeaderID == headerID).OrderBy(ro => ro.Prec_Order).ToList()
                    .Select(ro => new EpChildVM() { Prec_ID = ro.Prec_ID, Display = EpText(texts, ro.Prec_Code) }).ToList();
            }
        }

        /// <summary>
        /// Questions in order, with the score and text of the answer chosen at the appointment
        /// (null when none).
        /// </summary>
        public static List<EpQuestionVM> GetEpQuestions(string language, string childID, string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                Dictionary<string, string> texts = EpTexts(db, language);
                // All the answers chosen at the appointment are read once and matched to each
                // question in memory; a question with more than one chosen answer shows the first
                // one found.
                List<ProtocoledExamAnswer> chosen = (from r in db.ProtocoledExamResult
                                                     where r.Prer_AppointmentID == appointmentID
                                                     join a in db.ProtocoledExamAnswer on r.Prer_AnswerID equals a.Prpa_ID
                                                     select a).ToList();
                return db.ProtocoledExamQuestion.Where(ro => ro.Preq_ChildID == childID).OrderBy(ro => ro.Preq_Order).ToList().Select(ro =>
                {
                    ProtocoledExamAnswer answer = chosen.FirstOrDefault(a => a.Prpa_QuestionID == ro.Preq_ID);
                    return new EpQuestionVM()
                    {
                        Preq_ID = ro.Preq_ID,
                        Display = EpText(texts, ro.Preq_Code),
                        Score = answer == null ? null : answer.Prpa_Score,
                        ResponseText = answer == null ? null : EpText(texts, answer.Prpa_Code)
                    };
                }).ToList();
            }
        }

        public static List<EpAnswerVM> GetEpAnswers(string language, string questionID, string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                Dictionary<string, string> texts = EpTexts(db, language);
                // The answer IDs chosen at the appointment, across all questions; Checked tests
                // each of this question's answers against them.
                List<string> chosen = db.ProtocoledExamResult.Where(ro => ro.Prer_AppointmentID == appointmentID).Select(ro => ro.Prer_AnswerID).ToList();
                return db.ProtocoledExamAnswer.Where(ro => ro.Prpa_QuestionID == questionID).OrderBy(ro => ro.Prpa_Order).ToList()
                    .Select(ro => new EpAnswerVM() { Prpa_ID = ro.Prpa_ID, Display = EpText(texts, ro.Prpa_Code), Prpa_Score = ro.Prpa_Score, Checked = chosen.Contains(ro.Prpa_ID) }).ToList();
            }
        }

        /// <summary>
        /// One answer per question and appointment: the answer chosen replaces the question's
        /// other one.
        /// </summary>
        private static void ChooseEpAnswer(PodosatContext db, string answerID, string appointmentID, string practitionerID)
        {
            // An unknown answer leaves questionID null. The previous choice for the question is
            // removed and the new one added in the same context, so the caller's SaveChanges
            // writes both together. Choosing the answer that is already chosen replaces its row
            // with a new one.
            string questionID = db.ProtocoledExamAnswer.Where(ro => ro.Prpa_ID == answerID).Select(ro => ro.Prpa_QuestionID).FirstOrDefault();
            db.ProtocoledExamResult.RemoveRange((from r in db.ProtocoledExamResult
                                                 where r.Prer_AppointmentID == appointmentID
                                                 join a in db.ProtocoledExamAnswer on r.Prer_AnswerID equals a.Prpa_ID
                                                 where a.Prpa_QuestionID == questionID
                                                 select r).ToList());
            db.ProtocoledExamResult.Add(new ProtocoledExamResult() { Prer_ID = Guid.NewGuid().ToString(), Prer_AppointmentID = appointmentID, Prer_AnswerID = answerID, Prer_CreatedBy = practitionerID, Prer_CreatedDate = DateTime.Now });
        }

        public static void AddAnswerToReport(EpAnswerVM answer, string appointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                ChooseEpAnswer(db, answer.Prpa_ID, appointmentID, practitionerID);
                db.SaveChanges();
            }
        }

        public static void RemoveAnswerFromReport(string answerID, string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // Only the given answer's row is removed, which leaves the question unanswered;
                // its header drops out of the scores once it has no other chosen answer.
                db.ProtocoledExamResult.RemoveRange(db.ProtocoledExamResult.Where(ro => ro.Prer_AppointmentID == appointmentID && ro.Prer_AnswerID == answerID).ToList());
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The headers answered at the appointment, in order, with their score. No language is
        /// given: the texts are the captions' French (else English).
        /// </summary>
        public static List<EPResumeVM> GetEPRresultResume(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // A null language is passed to CaptionText.
                Dictionary<string, string> texts = EpTexts(db, null);
                Dictionary<string, int> scores = EpHeaderScores(db, appointmentID);
                // Headers are sorted by Preh_Order in the database, then filtered in memory to
                // those present in the scores.
                return db.ProtocoledExamHeader.OrderBy(ro => ro.Preh_Order).ToList().Where(ro => scores.ContainsKey(ro.Preh_ID))
                    .Select(ro => new EPResumeVM() { HeaderID = ro.Preh_ID, Display = EpText(texts, ro.Preh_Code), Score = scores[ro.Preh_ID], MaxScore = ro.Preh_MaxScore }).ToList();
            }
        }

        /// <summary>
        /// The number of headers answered at the appointment.
        /// </summary>
        public static int GetExaminationCount(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // Counts headers, not answers: three answers under two headers give 2.
                return EpHeaderScores(db, appointmentID).Count;
            }
        }

        /// <summary>
        /// Copies the answers chosen at one appointment into another, those of one header or of
        /// all when headerID is null; each replaces the target's answer to the same question.
        /// </summary>
        public static void CloneProtocoledExamenResult(string fromAppointmentID, string toAppointmentID, string headerID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // The test on headerID is inside the query, so a null header keeps every answer of
                // the source appointment. Answers whose tree rows are missing are dropped by the
                // inner joins.
                List<string> answers = (from r in db.ProtocoledExamResult
                                        where r.Prer_AppointmentID == fromAppointmentID
                                        join a in db.ProtocoledExamAnswer on r.Prer_AnswerID equals a.Prpa_ID
                                        join q in db.ProtocoledExamQuestion on a.Prpa_QuestionID equals q.Preq_ID
                                        join c in db.ProtocoledExamChild on q.Preq_ChildID equals c.Prec_ID
                                        where headerID == null || c.Prec_HeaderID == headerID
                                        select r.Prer_AnswerID).ToList();
                // Each copy replaces the target's answer to the same question. The removals are
                // found by querying the database, and the one SaveChanges at the end writes all
                // the removals and additions.
                foreach (string answerID in answers)
                    ChooseEpAnswer(db, answerID, toAppointmentID, practitionerID);
                db.SaveChanges();
            }
        }

        #endregion
    }
}
