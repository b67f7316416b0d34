/*
 * Runs edit 17 01 05b by passing seven single field values, each read with FieldEdit(1), to
 * TransfusionIndicator_17_01_05_B on the fiscal-year edit-methods object. The values are FK21802,
 * FK21803, FK21807, FK21811, FK21815, FK21819 and the state code FK20014.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 01 05b
    /// Edit Method: SDS_TransfusionIndicator_17_01_05_B
    /// From 014 ValidateIf: FieldItem[3802] ≥ FieldItem[3803] + FieldItem[3807] + FieldItem[3811] + FieldItem[3815] + FieldItem[3819]
    /// </summary>
    public class SDS_TransfusionIndicator_17_01_05_B : cEdit
    {
        public SDS_TransfusionIndicator_17_01_05_B(IModule module, bool externalOccurrence)
            : base(module, "17 01 05b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments bind by position, with FK21802 first and the state code last. The
            // occurrence number is not passed on, and a null from Create makes this call a no-op.
            DAD?.TransfusionIndicator_17_01_05_B(messages, Module.Fields["FK21802"].FieldEdit(1),
                                                           Module.Fields["FK21803"].FieldEdit(1),
                                                           Module.Fields["FK21807"].FieldEdit(1),
                                                           Module.Fields["FK21811"].FieldEdit(1),
                                                           Module.Fields["FK21815"].FieldEdit(1),
                                                           Module.Fields["FK21819"].FieldEdit(1),
                                                           Module.Fields["FK20014"].FieldEdit(1));
        }
    }
}
