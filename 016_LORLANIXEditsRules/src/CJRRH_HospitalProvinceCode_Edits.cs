/*
 * Province code group made of hospital province rules A and B, both constructed with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_HospitalProvinceCode_Edits : cEdits
  {
    public CJRRH_HospitalProvinceCode_Edits(IModule module) : base()
    {
      Include(new CJRRH_HospitalProvince_A(module, false));
      Include(new CJRRH_HospitalProvince_B(module, false));
    }
  }
}
