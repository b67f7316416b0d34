/*
 * Assembles the edits for the disposition time, each built with the shared module. Besides the
 * differences the summary lists, this group also leaves out project field edit 158a07. As a
 * result, 11410, 11411, 11619 and 11620 follow straight after the clinical decision unit edits.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Groups the edits for the disposition time. It mirrors the date group, drops 11401 and 11402,
    /// and adds 11502.
    /// </summary>
    public class NACRS_DispositionTime_Edits : cEdits
    {
        public NACRS_DispositionTime_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_DispositionDate_11403(module, false));
            Include(new NACRS_DispositionDate_11404(module, false));
            Include(new NACRS_DispositionDate_11405(module, false));
            Include(new NACRS_DispositionDate_11406(module, false));
            Include(new NACRS_DispositionDate_11407(module, false));
            Include(new NACRS_DispositionDate_11408(module, false));
            Include(new NACRS_DispositionDate_11409(module, false));
            // 11502 is the one edit here that the disposition date group lacks. 11503 follows it,
            // as it does in that group.
            Include(new NACRS_DispositionTime_11502(module, false));
            Include(new NACRS_DispositionTime_11503(module, false));
            // Patient-left-ED edits 11613 and 11614 appear in both disposition groups and both
            // patient-left-ED groups, each as a separate instance.
            Include(new NACRS_DatePatientLeftED_11613(module, false));
            Include(new NACRS_DatePatientLeftED_11614(module, false));
            Include(new NACRS_DispositionDate_W11401(module, false));
            Include(new NACRS_DispositionDate_W11402(module, false));
            Include(new NACRS_DispositionDate_W11403(module, false));
            Include(new NACRS_DispositionDate_W11405(module, false));
            Include(new NACRS_DispositionDate_W11406(module, false));
            // W11407 and W11408 are the only edits in this group built with true as the second
            // argument.
            Include(new NACRS_DispositionDate_W11407(module, true));
            Include(new NACRS_DispositionDate_W11408(module, true));
            Include(new NACRS_DispositionDate_W11411(module, false));
            Include(new NACRS_DispositionDate_W11412(module, false));
            Include(new NACRS_DatePatientLeftED_W11601(module, false));
            Include(new NACRS_DatePatientLeftED_W11602(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateIn_12308(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateOut_12504(module, false));
            Include(new NACRS_DispositionDate_11410(module, false));
            Include(new NACRS_DispositionDate_11411(module, false));
            Include(new NACRS_DatePatientLeftED_11619(module, false));
            Include(new NACRS_DatePatientLeftED_11620(module, false));
        }
    }
}
