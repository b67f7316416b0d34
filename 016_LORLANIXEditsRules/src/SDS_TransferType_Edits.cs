/*
 * Builds a cEdits set by creating SDS_TransferType_Check, provider-type rules and diagnosis rules
 * with the constructor's module and a boolean, then passing each to the inherited Include in
 * order. Only the check gets false; every other rule gets true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_TransferType_Edits: cEdits
  {
    public SDS_TransferType_Edits(IModule module)
    {
      // The check is created with false, as it is in SDS_ProviderType_Edits.
      Include(new SDS_TransferType_Check(module, false));
      // These six provider-type rules get true here but false in SDS_ProviderType_Edits, so the
      // flag is set per set and not per rule class.
      Include(new SDS_ProviderType_09_01_60_A(module, true));
      Include(new SDS_ProviderType_09_01_52_A(module, true));
      Include(new SDS_ProviderType_09_01_60_B(module, true));
      Include(new SDS_ProviderType_09_01_52_B(module, true));
      Include(new SDS_ProviderType_09_01_60_C(module, true));
      Include(new SDS_ProviderType_09_01_52_C(module, true));
      Include(new SDS_DiagnosisCode_10_02_61_B(module, true));
      Include(new SDS_DiagnosisCode_10_02_05(module, true));
      // The diagnosis-type rules pair each 59 variant with a 60 variant, from A to C.
      Include(new SDS_DiagnosisType_10_04_59_A(module, true));
      Include(new SDS_DiagnosisType_10_04_60_A(module, true));
      Include(new SDS_DiagnosisType_10_04_59_B(module, true));
      Include(new SDS_DiagnosisType_10_04_60_B(module, true));
      Include(new SDS_DiagnosisType_10_04_59_C(module, true));
      Include(new SDS_DiagnosisType_10_04_60_C(module, true));
    }
  }
}
