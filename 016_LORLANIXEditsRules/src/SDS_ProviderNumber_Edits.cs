/*
 * Builds a cEdits set from one provider-type rule, one main-provider rule and two provider-number
 * rules, each created with the constructor's module and false. SDS_ProviderType_09_01_05_B is also
 * created in SDS_ProviderType_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_ProviderNumber_Edits: cEdits
  {
    public SDS_ProviderNumber_Edits(IModule module)
    {
      Include(new SDS_ProviderType_09_01_05_B(module,false));
      Include(new SDS_MainProvider_09_00_16(module,false));
      Include(new SDS_ProviderNumber_09_02_05_A(module,false));
      Include(new SDS_ProviderNumber_09_02_05_B(module,false));
    }
  }
}
