/*
 * Wires field-level edit rules into a parent edits object for CcrsEditsFactory. Each method covers
 * one field group and calls Subscribe with the parent, a rule code, a lambda that selects the
 * matching member of IEdits, and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits;

public partial class CcrsEditsFactory : IEditsFactory
{
    /// <summary>
    /// Subscribes the discharge-date rules (the R4 codes and C1404) and the
    /// discharge-to-facility-number rules (the R3b codes) to parent.
    /// </summary>
    private void AssessmentType_DC(IEdits parent)
    {
        Subscribe(parent, "R4_C1329", edits => edits.DischargeDate_R4_C1329, false);
        Subscribe(parent, "R4_C1330", edits => edits.DischargeDate_R4_C1330, false);
        Subscribe(parent, "R4_C1364", edits => edits.DischargeDate_R4_C1364, false);
        Subscribe(parent, "C1404", edits => edits.DischargeDate_C1404, false);
        Subscribe(parent, "R3b_C1183", edits => edits.DischToFacilityNumber_R3b_C1183, false);
        Subscribe(parent, "R3b_C1184", edits => edits.DischToFacilityNumber_R3b_C1184, false);
        Subscribe(parent, "R3b_C1326", edits => edits.DischToFacilityNumber_R3b_C1326, false);
        Subscribe(parent, "R4_C1329", edits => edits.DischargeDate_R4_C1329, false);
        Subscribe(parent, "R4_C1330", edits => edits.DischargeDate_R4_C1330, false);
        Subscribe(parent, "R4_C1364", edits => edits.DischargeDate_R4_C1364, false);
        Subscribe(parent, "C1404", edits => edits.DischargeDate_C1404, false);
    }
    /// <summary>
    /// Subscribes the submission-type edit under the single code Y3_C1344.
    /// </summary>
    private void Y3(IEdits parent)
    {
        Subscribe(parent, "Y3_C1344", edits => edits.SubmissionType_Y3_C1344, false);
    }
    private void SiteNumber(IEdits parent) { }
    private void CoderNumber(IEdits parent) { }
    private void SensitivityLevel(IEdits parent) { }
    private void UniversalEpisodeIdentifier(IEdits parent) { }
}
