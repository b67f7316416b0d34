/*
 * Edit "07 03 05a" sends FieldEdit(1) of FK20502 to Weight_07_03_05_A. The method runs on the rule
 * object DAD_EditMethodFactory creates for the record's fiscal year, or not at all when that
 * object is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_Weight_07_03_05_A : cEdit
{
    public SDS_Weight_07_03_05_A(IModule module, bool externalOccurrence) : base(module, "07 03 05a", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_07_03_05_A(messages, Module.Fields["FK20502"].FieldEdit(1));

    }
}
