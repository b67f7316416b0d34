/*
 * Registers five rules through Include, all bound to the same module, in the order written:
 * CCRS_SetModuleLink, CCRS_SetRecordType, CCRS_SetAA7AdmissionType,
 * CCRS_SetAA8ReasonForAssessmentType and CCRS_SetAA9AdmissionType.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_ModuleID_Functions : cFunctions
    {
        public CCRS_ModuleID_Functions(IModule module)
        {
            Include(new CCRS_SetModuleLink(module));
            Include(new CCRS_SetRecordType(module));
            Include(new CCRS_SetAA7AdmissionType(module));
            Include(new CCRS_SetAA8ReasonForAssessmentType(module));
            Include(new CCRS_SetAA9AdmissionType(module));
        }
    }
}
