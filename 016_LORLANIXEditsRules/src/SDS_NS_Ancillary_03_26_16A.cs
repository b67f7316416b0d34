/*
 * Runs edit 03 26 16A NS by picking the method set for the record's fiscal year. It passes
 * messages plus FK20014, FK20221, FK20222, FK20226 and FK20227, each through FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Note 03-26-16A NS
/// </summary>
public class SDS_NS_Ancillary_03_26_16A : cEdit
{
    public SDS_NS_Ancillary_03_26_16A(IModule module, bool externalOccurrence) : base(module, "03 26 16A NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // SDS_NS_Ancillary_03_26_16B passes the same five fields in the same order to its own
        // method, and a null from Create skips this check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NS_Ancillary_03_26_16A(
            messages,
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK20221"].FieldEdit(1),
            Module.Fields["FK20222"].FieldEdit(1),
            Module.Fields["FK20226"].FieldEdit(1),
            Module.Fields["FK20227"].FieldEdit(1));
    }
}
