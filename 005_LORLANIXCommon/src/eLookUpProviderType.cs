namespace LORLANIX.Ancillary.DataAccess
{
    /// <summary>
    /// LU_ProviderServiceList.Type codes used by the default provider service lookups.
    /// 701 is the "Main Service (All)" type (see the 701/702/703 main service columns of the
    /// provider search). The anaesthesiologist code is not stated anywhere in the code; 706 is
    /// taken as the class that follows the 704/705 codes the anaesthesia lookup names beside it.
    /// </summary>
    public enum eLookUpProviderType
    {
        PROV_CLASS_ANY = 701,
        PROV_CLASS_ANESTHESIOLOGIST = 706
    }
}
