/*
 * Collects nine edits, each a new rule object made from module with false and handed to Include in
 * the written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentDate_Edits : cEdits
    {
        public NACRS_NonPhysicianInitialAssessmentDate_Edits(IModule module)
        {
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13301(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13302(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13303(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13305(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13308(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentTime_13402(module, false));
            // These ON_ rules are shared with other sets. 13304 also goes into the ED visit and
            // both provider sets, while 13306 and 13307 also go into the time, physician and
            // provider sets.
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module, false));
        }
    }
}
