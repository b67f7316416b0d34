/*
 * Edit "07 03 52" sends Weight_07_03_52 the fiscal year parsed to an integer by
 * cCommonMethods.ParseInteger, plus FieldEdit(1) of FK20502 and FK20306. The call runs on the rule
 * object DAD_EditMethodFactory creates for that fiscal year, and is skipped when the object is
 * null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_Weight_07_03_52 : cEdit
{
    public SDS_Weight_07_03_52(IModule module, bool externalOccurrence) : base(module, "07 03 52", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_07_03_52(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()), Module.Fields["FK20502"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
    }
}
