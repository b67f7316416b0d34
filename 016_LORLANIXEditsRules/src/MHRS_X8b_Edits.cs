/*
 * Builds six rule objects from the given module and hands each to the Include method of cEdits in
 * the order written. The two 0020x0 rules are shared with the X8a set, and the three X8c-named
 * rules are shared with the X8c set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_X8b_Edits : cEdits
    {
        public MHRS_X8b_Edits(IModule module)
        {
            Include(new MHRS_ArrivedInpatientUnitFromED_X8b_002090(module));
            Include(new MHRS_ArrivedInpatientUnitFromED_X8b_002100(module));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002110(module));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002120(module));
            // Among the X8 sets shown, only this one includes this rule.
            Include(new MHRS_ForensicStatusAssessment_X9b_002300(module));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002370(module));
        }
    }
}
