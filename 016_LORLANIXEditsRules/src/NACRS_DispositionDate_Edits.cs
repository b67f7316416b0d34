/*
 * Assembles the disposition date group. It mixes disposition date and time edits with edits named
 * for the patient-left-ED, clinical decision unit and project fields. Each edit gets the shared
 * module, and the second argument is true only for W11407, W11408 and project field edit 158a07.
 * Many of these classes also appear in the disposition time and registration groups, and each
 * group builds its own instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DispositionDate_Edits : cEdits
    {
        public NACRS_DispositionDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_DispositionDate_11401(module, false));
            Include(new NACRS_DispositionDate_11402(module, false));
            Include(new NACRS_DispositionDate_11403(module, false));
            Include(new NACRS_DispositionDate_11404(module, false));
            Include(new NACRS_DispositionDate_11405(module, false));
            Include(new NACRS_DispositionDate_11406(module, false));
            Include(new NACRS_DispositionDate_11407(module, false));
            Include(new NACRS_DispositionDate_11408(module, false));
            Include(new NACRS_DispositionDate_11409(module, false));
            // Time edit 11503 is the only disposition time edit in this group, because 11502 is
            // listed only in the time group.
            Include(new NACRS_DispositionTime_11503(module, false));
            Include(new NACRS_DatePatientLeftED_11613(module, false));
            Include(new NACRS_DatePatientLeftED_11614(module, false));
            Include(new NACRS_DispositionDate_W11401(module, false));
            Include(new NACRS_DispositionDate_W11402(module, false));
            Include(new NACRS_DispositionDate_W11403(module, false));
            Include(new NACRS_DispositionDate_W11405(module, false));
            Include(new NACRS_DispositionDate_W11406(module, false));
            // W11407 and W11408 pass true here and in the disposition time group, unlike the other
            // warning edits.
            Include(new NACRS_DispositionDate_W11407(module, true));
            Include(new NACRS_DispositionDate_W11408(module, true));
            Include(new NACRS_DispositionDate_W11411(module, false));
            Include(new NACRS_DispositionDate_W11412(module, false));
            Include(new NACRS_DatePatientLeftED_W11601(module, false));
            Include(new NACRS_DatePatientLeftED_W11602(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateIn_12308(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateOut_12504(module, false));
            // This project field edit passes true and is absent from the disposition time group.
            Include(new NACRS_ProjectField13_158a07(module, true));
            // Edits 11410 and 11411 are listed after the project field edit, so they run near the
            // end of this group.
            Include(new NACRS_DispositionDate_11410(module, false));
            Include(new NACRS_DispositionDate_11411(module, false));
            Include(new NACRS_DatePatientLeftED_11619(module, false));
            Include(new NACRS_DatePatientLeftED_11620(module, false));
        }
    }
}
