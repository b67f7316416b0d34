/*
 * Edit rule 11 06 54 NT follows the same pattern as 11 11 16 NT: it passes the occurrence number,
 * FK20014 at occurrence 1 and all occurrences of seven FK213xx fields to the fiscal-year method
 * set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 06 54 NT - Effective 01/04/2014
    /// </summary>
    public class SDS_NT_InterventionProviderNumber_11_06_54 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_InterventionProviderNumber_11_06_54(IModule module,  bool externalOccurrence) :
                    base(module, "11 06 54 NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is true, the caller's occurrence number is replaced before
            // the call.
            if (ExternalOccurrence)
            {
                // 0 is passed instead, so occurrence 2 reaches the callee as 0.
                occurrenceNumber = 0;
            }

            // The seven lists are positional and differ from those of 11 11 16 NT in FK21323,
            // FK21316 and FK21317; keep their order matched to the callee.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_InterventionProviderNumber_11_06_54(messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21320"].FieldEdits(),
                Module.Fields["FK21323"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits());
        }
    }
}
