/*
 * Builds a cEdits set by creating provider-type and provider-service rules, plus
 * SDS_TransferType_Check, each with the constructor's module and false, and passing them in order
 * to the inherited Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_ProviderType_Edits: cEdits
  {
    public SDS_ProviderType_Edits(IModule module)
    {
      // The check and the six 60/52 rules below match the start of SDS_TransferType_Edits. That
      // set passes true to those six rules, while this one passes false.
      Include(new SDS_TransferType_Check(module, false));
      Include(new SDS_ProviderType_09_01_60_A(module, false));
      Include(new SDS_ProviderType_09_01_52_A(module, false));
      Include(new SDS_ProviderType_09_01_60_B(module, false));
      Include(new SDS_ProviderType_09_01_52_B(module, false));
      Include(new SDS_ProviderType_09_01_60_C(module, false));
      Include(new SDS_ProviderType_09_01_52_C(module, false));
      // These eight rules are also created in SDS_ProviderNumber_Edits or
      // SDS_ProviderService_Edits.
      Include(new SDS_ProviderType_09_01_05_A(module,false));
      Include(new SDS_ProviderType_09_01_05_B(module,false));
      Include(new SDS_ProviderType_09_01_05_C(module,false));
      Include(new SDS_ProviderService_09_03_05_A(module,false));
      Include(new SDS_ProviderService_09_03_05_B(module,false));
      Include(new SDS_ProviderService_09_03_05_C(module,false));
      Include(new SDS_ProviderService_09_03_05_D(module,false));
      Include(new SDS_ProviderService_09_03_05_E(module,false));
    }
  }
}
