/*
 * Edit "07 03 05b" sends Weight_07_03_05_B the fiscal year as an integer and FieldEdit(1) of
 * FK20502. The integer comes from FiscalYear's text parsed by cCommonMethods.ParseInteger, while
 * FiscalYear itself also selects the rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_Weight_07_03_05_B : cEdit
{
    public SDS_Weight_07_03_05_B(IModule module, bool externalOccurrence) : base(module, "07 03 05b", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_07_03_05_B(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()) , Module.Fields["FK20502"].FieldEdit(1));

    }
}
