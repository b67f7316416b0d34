/*
 * Builds six rule objects from the same module and passes them one at a time to the Include method
 * inherited from cEdits, in the order written. Two of them, the 000901 and 002550 rules, are also
 * built by the X140 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_P5_Edits : cEdits
    {
        public MHRS_P5_Edits(IModule module)
        {
            Include(new MHRS_DischToFacility_X140_000901(module));
            Include(new MHRS_DischTo_P5_000771(module));
            Include(new MHRS_DischReason_X90_001810(module));
            Include(new MHRS_DischToFacilityNum_X140_002550(module));
            Include(new MHRS_DischargeHomeCareServices_X141_003140(module));
            Include(new MHRS_DischargeHomeCareServices_X141_003150(module));
        }
    }
}
