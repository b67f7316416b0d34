/*
 * Assembles the edits for the time the patient left the ED, each with the shared module and false.
 * Against the date group, it drops 11601 to 11603 and disposition date 11411 and adds time edits
 * 11702 and 11703. It keeps 11704 and the warning and closing edits in the same relative order.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_TimePatientLeftED_Edits : cEdits
    {
        public NACRS_TimePatientLeftED_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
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
            // Time edits 11702 to 11704 follow 11618 here. The date group lists only 11704, in the
            // same spot.
            Include(new NACRS_TimePatientLeftED_11702(module, false));
            Include(new NACRS_TimePatientLeftED_11703(module, false));
            Include(new NACRS_TimePatientLeftED_11704(module, false));
            Include(new NACRS_DatePatientLeftED_W11601(module, false));
            Include(new NACRS_DatePatientLeftED_W11602(module, false));
            Include(new NACRS_DatePatientLeftED_11619(module, false));
            Include(new NACRS_DatePatientLeftED_11620(module, false));
        }
    }
}
