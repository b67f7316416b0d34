/*
 * Builds cStates sets for the health care number checks. AA5a stands alone. The HCNVersion and
 * HCNProvince_AA5b sets hold the same three checks, HCNVersion, HCNProvince_AA5b and BedType_AD2,
 * and differ only in which of the first two comes first.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_HealthCareNumber_AA5a_States : cStates
    {
        public CCRS_HealthCareNumber_AA5a_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_HealthCareNumber_AA5a(module, false));
        }
    }
    public class CCRS_HCNVersion_States : cStates
    {
        public CCRS_HCNVersion_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_HCNVersion(module, false));
            Include(new CCRS_HCNProvince_AA5b(module, false));
            Include(new CCRS_BedType_AD2(module, false));
        }
    }
    /// <summary>
    /// Mirror of the HCNVersion set, with its first two checks swapped.
    /// </summary>
    public class CCRS_HCNProvince_AA5b_States : cStates
    {
        public CCRS_HCNProvince_AA5b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_HCNProvince_AA5b(module, false));
            Include(new CCRS_HCNVersion(module, false));
            Include(new CCRS_BedType_AD2(module, false));
        }
    }
}
