/*
 * Defines four edit sets for the given module, each filling itself in its constructor by passing
 * new rule objects to the inherited Include. Three of them include the M08_63_64_65_MaxOcc rule,
 * and rule classes recur across sets, so one rule class can belong to several sets while each set
 * holds its own instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DateDesignatedALC_Edits : cEdits
    {
        public MADE_SDS_DateDesignatedALC_Edits(IModule module)
        {
            Include(new MADE_SDS_DateDesignatedALC_M08_63_A(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_B(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_C(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_D(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_E(module, false));
            // A reassigned-acute rule, also listed in the next set.
            Include(new MADE_SDS_DateReassignedAcute_M08_64_B(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_64_65_MaxOcc(module, false));
        }
    }

    /// <summary>
    /// Takes the four M08_64 variants plus the shared MaxOcc rule.
    /// </summary>
    public class MADE_SDS_DateReassignedAcute_Edits : cEdits
    {
        public MADE_SDS_DateReassignedAcute_Edits(IModule module)
        {
            Include(new MADE_SDS_DateReassignedAcute_M08_64_A(module, false));
            Include(new MADE_SDS_DateReassignedAcute_M08_64_B(module, false));
            Include(new MADE_SDS_DateReassignedAcute_M08_64_C(module, false));
            Include(new MADE_SDS_DateReassignedAcute_M08_64_D(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_64_65_MaxOcc(module, false));
        }
    }

    public class MADE_SDS_ALCReasonCode_Edits : cEdits
    {
        public MADE_SDS_ALCReasonCode_Edits(IModule module)
        {
            // Shares the M08_63_D rule with the designated ALC set.
            Include(new MADE_SDS_DateDesignatedALC_M08_63_D(module, false));
            Include(new MADE_SDS_DateDesignatedALC_M08_63_64_65_MaxOcc(module, false));
            Include(new MADE_SDS_ALCReasonCode_M_08_65(module, false));
        }
    }

    /// <summary>
    /// Holds only the M08_67 rule and none of the shared ones.
    /// </summary>
    public class MADE_SDS_NonALCDelayReason_Edits : cEdits
    {
        public MADE_SDS_NonALCDelayReason_Edits(IModule module)
        {
            Include(new MADE_SDS_NonALCDelayReasonCode_M08_67(module, false));
        }
    }
}
