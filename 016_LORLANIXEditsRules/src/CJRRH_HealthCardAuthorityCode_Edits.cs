/*
 * Checks the issuing authority with authority rules A and B, and also runs health card number
 * rules A, C and D, leaving out number rule B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_HealthCardAuthorityCode_Edits : cEdits
  {
    public CJRRH_HealthCardAuthorityCode_Edits(IModule module) : base()
    {
      Include(new CJRRH_AuthorityIssuingHCN_A(module, false));
      Include(new CJRRH_AuthorityIssuingHCN_B(module, false));
      Include(new CJRRH_HealthCardNumber_A(module, false));
      Include(new CJRRH_HealthCardNumber_C(module, false));
      Include(new CJRRH_HealthCardNumber_D(module, false));
    }
  }
}
