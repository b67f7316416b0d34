/*
 * Edit "09 00 16" sends FieldEdit(1) of FK21004 to MainProvider_09_00_16. The method runs on the
 * rule object DAD_EditMethodFactory creates for the record's fiscal year, or not at all when that
 * object is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_MainProvider_09_00_16 : cEdit
{
    public SDS_MainProvider_09_00_16(IModule module, bool externalOccurrence) : base(module, "09 00 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProvider_09_00_16(messages, Module.Fields["FK21004"].FieldEdit(1));
    }
}
