using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_DischargeTrackingType_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the discharge tracking type changes. The set matches the discharge
        /// assessment type edits.
        /// </summary>
        public IRRS_LTC_DischargeTrackingType_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetRecordType(module));
            Include(new IRRS_LTC_SetEnctrID(module));
        }
    }
}
