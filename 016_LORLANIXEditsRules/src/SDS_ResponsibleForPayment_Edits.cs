/*
 * Groups five ResponsibilityForPayment edits built with false: 03_06_05 A, B and C, then 03_06_16,
 * then 03_06_05_D, in that call order. B and C are also listed in SDS_HCNProvince_Edits, and each
 * group constructs its own instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Note 03.06 ResponsibleForPayment
/// </summary>
public class SDS_ResponsibleForPayment_Edits : cEdits
{
    public SDS_ResponsibleForPayment_Edits(IModule module)
    {
        Include(new SDS_ResponsibilityForPayment_03_06_05_A(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_05_B(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_05_C(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_16(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_05_D(module, false));
    }
}
