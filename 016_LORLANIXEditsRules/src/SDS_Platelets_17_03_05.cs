/*
 * Runs edit 17 03 05 by passing field FK21807, read with FieldEdit(1), to Platelets_17_03_05 on
 * the fiscal-year edit-methods object. Validate ignores its occurrence number, and a null from
 * Create leaves the edit without effect.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 03 05
    /// Edit Method: SDS_Platelets_17_03_05
    /// From 014 ValidateIf: FieldItem[3807] > 0
    /// </summary>
    public class SDS_Platelets_17_03_05 : cEdit
    {
        public SDS_Platelets_17_03_05(IModule module, bool externalOccurrence)
            : base(module, "17 03 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.Platelets_17_03_05(messages, Module.Fields["FK21807"].FieldEdit(1));
        }
    }
}
