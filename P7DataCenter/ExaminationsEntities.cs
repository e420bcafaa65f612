using System;
using System.ComponentModel.DataAnnotations;

namespace P7DataCenter
{
    // The examinations' tables: a scored examination protocol (headers, their children, the
    // questions of a child, the answers of a question with their score), the answers chosen at an
    // appointment, the remark of each exam and its findings. The protocol's texts are the
    // captions of family "protocoled-examination", by the row's code.

    public partial class ProtocoledExamHeader
    {
        [Key]
        public string Preh_ID { get; set; }
        public string Preh_Code { get; set; }
        public int? Preh_Order { get; set; }
        public int? Preh_MaxScore { get; set; }
    }

    public partial class ProtocoledExamChild
    {
        [Key]
        public string Prec_ID { get; set; }
        public string Prec_HeaderID { get; set; }
        public string Prec_Code { get; set; }
        public int? Prec_Order { get; set; }
    }

    public partial class ProtocoledExamQuestion
    {
        [Key]
        public string Preq_ID { get; set; }
        public string Preq_ChildID { get; set; }
        public string Preq_Code { get; set; }
        public int? Preq_Order { get; set; }
    }

    public partial class ProtocoledExamAnswer
    {
        [Key]
        public string Prpa_ID { get; set; }
        public string Prpa_QuestionID { get; set; }
        public string Prpa_Code { get; set; }
        public int? Prpa_Order { get; set; }
        public int? Prpa_Score { get; set; }
    }

    public partial class ProtocoledExamResult
    {
        [Key]
        public string Prer_ID { get; set; }
        public string Prer_AppointmentID { get; set; }
        public string Prer_AnswerID { get; set; }
        public string Prer_CreatedBy { get; set; }
        public DateTime? Prer_CreatedDate { get; set; }
    }

    public partial class ExamRemark
    {
        [Key]
        public string Exre_ID { get; set; }
        public string Exre_ExamType { get; set; }
        public string Exre_ExamID { get; set; }
        public string Exre_Remark { get; set; }
    }

    // A finding of an exam (a "labels" caption code): its left, its right and its note; a
    // pedicure comment keeps its text only.
    public partial class ExamFinding
    {
        [Key]
        public string Exfi_ID { get; set; }
        public string Exfi_ExamType { get; set; }
        public string Exfi_ExamID { get; set; }
        public string Exfi_Code { get; set; }
        public bool? Exfi_Left { get; set; }
        public bool? Exfi_Right { get; set; }
        public string Exfi_Text { get; set; }
    }
}
