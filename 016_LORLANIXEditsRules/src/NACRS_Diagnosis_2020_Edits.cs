namespace LORLANIX.EditsRules
{
    //The Presenting Complaint and Problem Diagnosis fields are completed only if the patient is assessed in the ED.
    //ON – If the ED Diagnosis is populated, IGA should be completed (“ED Diagnosis Description” PIC = yes).
    //Additional context from CIHI: https://www.cihi.ca/sites/default/files/document/nacrs-data-quality-documentation-2020-2021-web-v2.pdf#page=140&zoom=100,56,846
    //136.01
    //AB - SHOULD NEVER BE BLANK (1)
    //BC - SHOULD NEVER BE BLANK (1)
    //ON - SHOULD NEVER BE BLANK (1)

    public class NACRS_PresentingComplaint_Edits : cEdits
    {
        /// <summary>
        /// Presenting complaint changes also run discharge problem 137a01, so the two fields are
        /// checked against each other both ways. The Ontario check is last.
        /// </summary>
        public NACRS_PresentingComplaint_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_PresentingComplaint_136a01(module, false) );
            Include(new NACRS_PresentingComplaint_136a03(module, false) );
            Include(new NACRS_PresentingComplaint_136a05(module, false) );
            Include(new NACRS_EDDischargeProblem_137a01(module, false) );
            Include(new NACRS_ON_PresentingComplaint_136a04(module, false) );
        }
    }

    public class NACRS_EDDischargeDiagnosis_Edits : cEdits
    {
        public NACRS_EDDischargeDiagnosis_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Here 136a01 is built with true, while the presenting complaint group passes false
            // for the same check. The flag depends on which field starts the check.
            Include(new NACRS_PresentingComplaint_136a01(module, true) );
            Include(new NACRS_EDDischargeProblem_137a01(module, false) );
            Include(new NACRS_EDDischargeProblem_137a04(module, false) );
        }
    }
}
