/*
 * Passes nine rule objects to Include. The two DiagnosisPrefix rules take true, then seven
 * location and episode date or time rules take false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_LocationCode_Edits : cEdits
{
    public SDS_LocationCode_Edits(IModule module)
    {
        Include(new SDS_DiagnosisPrefix_10_01_54(module, true));
        Include(new SDS_DiagnosisPrefix_10_01_55(module, true));
        Include(new SDS_InterventionLocation_11_10_05_A(module, false));
        // InterventionLocation_11_10_05_B is created only in this set. Its 05_A sibling is also in
        // the EpisodeStartDate set.
        Include(new SDS_InterventionLocation_11_10_05_B(module, false));
        Include(new SDS_InterventionLocation_11_10_16(module, false));
        Include(new SDS_EpisodeStartTime_11_17_16(module, false));
        Include(new SDS_EpisodeEndDate_11_18_16(module, false));
        Include(new SDS_EpisodeEndTime_11_19_16(module, false));
        Include(new SDS_EpisodeStartDate_11_01_05(module, false));
    }
}
