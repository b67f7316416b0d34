/*
 * Edit "07 04 06" passes FieldEdit(1) of field FK20503 to AbstractOverflow_07_04_06. That method
 * runs on the rule object DAD_EditMethodFactory creates for the record's fiscal year. If that
 * object is null, nothing runs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_AbstractOverflow_07_04_06 : cEdit
{
    public SDS_AbstractOverflow_07_04_06(IModule module, bool externalOccurrence) : base(module, "07 04 06", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractOverflow_07_04_06(messages, Module.Fields["FK20503"].FieldEdit(1));

    }
}
