/*
 * Builds the transfer-of-care time group. Against the date group, it drops 12001 and W12005 and
 * adds 12101 and W12101. It keeps 12002, 12102 and W12001 to W12004, all with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareTime_Edits : cEdits
    {
        public NACRS_AmbulanceTransferCareTime_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulanceTransferCareDate_12002(module, false));
            Include(new NACRS_AmbulanceTransferCareTime_12101(module, false));
            Include(new NACRS_AmbulanceTransferCareTime_12102(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12001(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12002(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12003(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_W12004(module, false));
            Include(new NACRS_AmbulanceTransferCareTime_W12101(module, false));
        }
    }
}
