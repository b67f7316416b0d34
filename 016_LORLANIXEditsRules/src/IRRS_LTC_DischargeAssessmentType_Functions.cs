using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_DischargeAssessmentType_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the discharge assessment type changes. The record type is set
        /// before the encounter ID.
        /// </summary>
        public IRRS_LTC_DischargeAssessmentType_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetRecordType(module));
            Include(new IRRS_LTC_SetEnctrID(module));
        }
    }
}
