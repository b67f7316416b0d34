/*
 * Builds a cEdits set from SDS_ProviderType_09_01_05_C and five provider-service rules, each
 * created with the constructor's module and false. All six classes are also created, as separate
 * instances, in SDS_ProviderType_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_ProviderService_Edits: cEdits
  {
    public SDS_ProviderService_Edits(IModule module)
    {
      Include(new SDS_ProviderType_09_01_05_C(module,false));
      Include(new SDS_ProviderService_09_03_05_A(module,false));
      Include(new SDS_ProviderService_09_03_05_B(module,false));
      Include(new SDS_ProviderService_09_03_05_C(module,false));
      Include(new SDS_ProviderService_09_03_05_D(module,false));
      Include(new SDS_ProviderService_09_03_05_E(module,false));
    }
  }
}
