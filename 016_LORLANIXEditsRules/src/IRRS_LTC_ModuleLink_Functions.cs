using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_ModuleLink_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the module link field changes. The record type, module link and
        /// province code are set together.
        /// </summary>
        public IRRS_LTC_ModuleLink_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetRecordType(module));
            Include(new IRRS_LTC_SetModuleLink(module));
            Include(new IRRS_LTC_SetProvinceCode(module));
        }
    }
}
