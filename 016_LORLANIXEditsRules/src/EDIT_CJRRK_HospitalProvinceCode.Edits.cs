/*
 * Groups HospitalProvince_A and HospitalProvince_B for the module, both created with
 * externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_HospitalProvinceCode_Edits : cEdits
    {
        public CJRRK_HospitalProvinceCode_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_HospitalProvince_A(module, false));
            this.Include(new CJRRK_HospitalProvince_B(module, false));
        }
    }
}
