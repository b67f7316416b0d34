/*
 * Registers the clinical decision unit checks for the flag, date in, time in, date out and time
 * out elements. Each constructor passes its module, with false, to new check instances. The date
 * and time checks are cross-listed: the date-in set includes time-in check 12402, and the time-in
 * set includes date-in checks 12302 to 12306 and 12308. The out sets mirror this through 12602,
 * 12502 and 12504. Date-in checks 12305 and 12306 appear in all four date and time sets.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Changing the flag also runs the time-in check 12403, the time-out check 12603 and the
    /// Ontario and British Columbia 12203 checks. The province checks are included for every
    /// record, so any limit to one province has to come from those checks.
    /// </summary>
    public class NACRS_ClinicDecisionUnitFlag_Edits : cEdits
    {
        public NACRS_ClinicDecisionUnitFlag_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // 12201 and 12202 are the flag's own checks, and both are included only in this set.
            Include(new NACRS_ClinicalDecisionUnitFlag_12201(module, false) );
            Include(new NACRS_ClinicalDecisionUnitFlag_12202(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12403(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12603(module, false) );
            Include(new NACRS_ON_ClinicalDecisionUnitFlag_12203(module, false) );
            Include(new NACRS_BC_ClinicalDecisionUnitFlag_12203(module, false) );
        }
    }

    public class NACRS_ClinicDecisionUnitDateIn_Edits : cEdits
    {
        /// <summary>
        /// The date-in set covers the full 12301 to 12308 range, and 12301 and 12307 appear in no
        /// other set here. Time-in check 12402 is placed between 12307 and 12308.
        /// </summary>
        public NACRS_ClinicDecisionUnitDateIn_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ClinicalDecisionUnitDateIn_12301(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12302(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12303(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12304(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12305(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12306(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12307(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12402(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12308(module, false) );
        }
    }

    public class NACRS_ClinicDecisionUnitTimeIn_Edits : cEdits
    {
        /// <summary>
        /// The time-in set leaves out 12301 and 12307 but includes all four time-in checks, 12401
        /// to 12404. Of these, 12401 and 12404 are included only here, while 12403 is also in the
        /// flag set.
        /// </summary>
        public NACRS_ClinicDecisionUnitTimeIn_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ClinicalDecisionUnitDateIn_12302(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12303(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12304(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12305(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12306(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12401(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12402(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12403(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12404(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12308(module, false) );
        }
    }

    public class NACRS_ClinicDecisionUnitDateOut_Edits : cEdits
    {
        /// <summary>
        /// The date-out set puts date-in checks 12305 and 12306 ahead of its own 12501 to 12504
        /// checks and adds time-out check 12602. 12501 and 12503 appear in no other set.
        /// </summary>
        public NACRS_ClinicDecisionUnitDateOut_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ClinicalDecisionUnitDateIn_12305(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12306(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12501(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12502(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12503(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12602(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12504(module, false) );
        }
    }

    public class NACRS_ClinicDecisionUnitTimeOut_Edits : cEdits
    {
        /// <summary>
        /// The time-out set takes 12502 and 12504 from the date-out checks and adds all four
        /// time-out checks, 12601 to 12604. 12603 is also part of the flag set.
        /// </summary>
        public NACRS_ClinicDecisionUnitTimeOut_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_ClinicalDecisionUnitDateIn_12305(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateIn_12306(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12502(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12601(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12602(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12603(module, false) );
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12604(module, false) );
            Include(new NACRS_ClinicalDecisionUnitDateOut_12504(module, false) );
        }
    }
}
