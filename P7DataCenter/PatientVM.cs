/*
 * One patient search row, whose gender and foot size can be set only by the constructor and whose
 * display text is rebuilt on each read.
 */
using System;

namespace P7DataCenter
{
    /// <summary>
    /// Patient search row. Display is computed from the names and birth date, since callers
    /// only set those.
    /// </summary>
    public partial class PatientVM
    {
        public PatientVM(string gender, int footSize)
        {
            Gender = gender;
            FootSize = footSize;
        }

        public string Pati_ID { get; set; }
        public string City_Name { get; set; }
        public DateTime? Pati_BirthDate { get; set; }
        public string Pati_FirstName { get; set; }
        public string Pati_LastName { get; set; }
        public string Gender { get; private set; }
        public int FootSize { get; private set; }

        public string Display
        {
            get
            {
                // Upper-cases the last name and trims the result, so 'Doe' and 'Ann' give 'DOE
                // Ann', and a missing last name leaves 'Ann' with no leading space.
                string display = ((Pati_LastName ?? "").ToUpper() + " " + (Pati_FirstName ?? "")).Trim();
                if (Pati_BirthDate.HasValue)
                    display += " (" + Pati_BirthDate.Value.ToString("dd/MM/yyyy") + ")";
                return display;
            }
        }
    }
}
