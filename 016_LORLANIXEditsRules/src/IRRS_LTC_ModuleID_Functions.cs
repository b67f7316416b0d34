using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_ModuleID_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the module ID field changes. Each one receives the same module
        /// instance.
        /// </summary>
        public IRRS_LTC_ModuleID_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetModuleLink(module));
            Include(new IRRS_LTC_SetRecordType(module));
            Include(new IRRS_LTC_SetA8ReasonForAssessmentType(module));
            Include(new IRRS_LTC_SetFirstID(module));
        }
    }
}
