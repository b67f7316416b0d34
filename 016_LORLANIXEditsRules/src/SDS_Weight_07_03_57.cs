/*
 * Edit "07 03 57" sends Weight_07_03_57 FieldEdit(1) of FK20502 and FK20306 and all FieldEdits of
 * FK21104 and FK21105, with no occurrence number. The call goes to the fiscal-year rule object and
 * is skipped if that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_Weight_07_03_57 : cEdit
{
    public SDS_Weight_07_03_57(IModule module, bool externalOccurrence) : base(module, "07 03 57", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_07_03_57(messages, Module.Fields["FK20502"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());

    }
}
