/*
 * Assembles the edits for the date the patient left the ED: the run 11601 to 11614, then 11617 and
 * 11618, with 11615 and 11616 not listed. Warnings W11601 and W11602 follow, then 11619 and 11620
 * close the list. Every edit gets the same module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_DatePatientLeftED_Edits : cEdits
    {
        public NACRS_DatePatientLeftED_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_DatePatientLeftED_11601(module, false));
            Include(new NACRS_DatePatientLeftED_11602(module, false));
            Include(new NACRS_DatePatientLeftED_11603(module, false));
            Include(new NACRS_DatePatientLeftED_11604(module, false));
            Include(new NACRS_DatePatientLeftED_11605(module, false));
            Include(new NACRS_DatePatientLeftED_11606(module, false));

            Include(new NACRS_DatePatientLeftED_11607(module, false));
            Include(new NACRS_DatePatientLeftED_11608(module, false));
            Include(new NACRS_DatePatientLeftED_11609(module, false));
            Include(new NACRS_DatePatientLeftED_11610(module, false));
            Include(new NACRS_DatePatientLeftED_11611(module, false));
            Include(new NACRS_DatePatientLeftED_11612(module, false));
            Include(new NACRS_DatePatientLeftED_11613(module, false));
            Include(new NACRS_DatePatientLeftED_11614(module, false));
            Include(new NACRS_DatePatientLeftED_11617(module, false));
            Include(new NACRS_DatePatientLeftED_11618(module, false));
            // Time edit 11704 is listed here as well as in the patient-left-ED time group.
            Include(new NACRS_TimePatientLeftED_11704(module, false));
            Include(new NACRS_DatePatientLeftED_W11601(module, false));
            // Disposition date edit 11411 sits between the two warning edits, and the
            // patient-left-ED time group does not include it.
            Include(new NACRS_DispositionDate_11411(module, false));
            Include(new NACRS_DatePatientLeftED_W11602(module, false));
            Include(new NACRS_DatePatientLeftED_11619(module, false));
            Include(new NACRS_DatePatientLeftED_11620(module, false));
        }
    }
}
