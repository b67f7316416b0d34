/*
 * Gathers the ambulance transfer-of-care date edits: 12001, 12002, time edit 12102 and warnings
 * W12001 to W12005. Each is constructed with the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareDate_Edits : cEdits
    {
        public NACRS_AmbulanceTransferCareDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulanceTransferCareDate_12001(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_12002(module, false));
            // Time edit 12102 also appears in the transfer-of-care time group, and each group
            // constructs its own instance of it.
            Include(new NACRS_AmbulanceTransferCareTime_12102(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12001(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12002(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12003(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12004(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12005(module, false));
        }
    }
}
