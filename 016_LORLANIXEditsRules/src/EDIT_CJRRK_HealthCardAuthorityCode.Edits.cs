/*
 * Groups five edits for the module, each created with externalOccurrence false:
 * AuthorityIssuingHCN_A and _B, plus HealthCardNumber_A, _C and _D, which
 * CJRRK_HealthCardNumber_Edits also includes as its own separate instances.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_HealthCardAuthorityCode_Edits : cEdits
    {
        public CJRRK_HealthCardAuthorityCode_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_AuthorityIssuingHCN_A(module, false));
            this.Include(new CJRRK_AuthorityIssuingHCN_B(module, false));
            this.Include(new CJRRK_HealthCardNumber_A(module, false));
            this.Include(new CJRRK_HealthCardNumber_C(module, false));
            this.Include(new CJRRK_HealthCardNumber_D(module, false));
        }
    }
}
