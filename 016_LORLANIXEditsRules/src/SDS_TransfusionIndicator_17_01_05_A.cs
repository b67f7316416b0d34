/*
 * Runs edit 17 01 05a by passing sixteen single field values, each read with FieldEdit(1), to
 * TransfusionIndicator_17_01_05_A on the edit-methods object chosen by the record's fiscal year.
 * The occurrence number given to Validate is not forwarded.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 01 05a
    /// Edit Method: SDS_TransfusionIndicator_17_01_05_A
    /// From 014 ValidateIf: FieldItem[3802] >= FieldItem[3803]
    /// </summary>
    public class SDS_TransfusionIndicator_17_01_05_A : cEdit
    {
        public SDS_TransfusionIndicator_17_01_05_A(IModule module, bool externalOccurrence)
            : base(module, "17 01 05a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Binding is positional: FK21802 comes first and the state code FK20014 last. FK21836
            // is placed after FK21848 rather than in key order, and that placement decides which
            // parameter receives it. Reordering any argument would shift values onto other
            // parameters. A null from Create skips the call, so the edit then adds no message.
            DAD?.TransfusionIndicator_17_01_05_A(messages, Module.Fields["FK21802"].FieldEdit(1),
                                                       Module.Fields["FK21803"].FieldEdit(1),
                                                       Module.Fields["FK21807"].FieldEdit(1),
                                                       Module.Fields["FK21811"].FieldEdit(1),
                                                       Module.Fields["FK21815"].FieldEdit(1),
                                                       Module.Fields["FK21819"].FieldEdit(1),
                                                       Module.Fields["FK21824"].FieldEdit(1),
                                                       Module.Fields["FK21828"].FieldEdit(1),
                                                       Module.Fields["FK21832"].FieldEdit(1),
                                                       Module.Fields["FK21840"].FieldEdit(1),
                                                       Module.Fields["FK21844"].FieldEdit(1),
                                                       Module.Fields["FK21848"].FieldEdit(1),
                                                       Module.Fields["FK21836"].FieldEdit(1),
                                                       Module.Fields["FK21852"].FieldEdit(1),
                                                       Module.Fields["FK21856"].FieldEdit(1),
                                                       Module.Fields["FK20014"].FieldEdit(1));
        }
    }
}
