/*
 * Edit rule 11 11 16 NT passes FK20014 at occurrence 1 and all occurrences of six FK213xx fields
 * to the fiscal-year method set, together with the occurrence number being validated.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 11 16 NT - Effective 01/04/2014
    /// </summary>
    public class SDS_NT_Anaesthetist_11_11_16 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_Anaesthetist_11_11_16(IModule module,  bool externalOccurrence) :
                    base(module, "11 11 16 NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence is the base class's property; when it is true, the caller's
            // occurrence number is not passed through.
            if (ExternalOccurrence)
            {
                // 0 is passed instead of the occurrence being validated, so occurrence 3, for
                // example, reaches the callee as 0.
                occurrenceNumber = 0;
            }

            // The six FieldEdits lists are positional; FK21320 precedes FK21319 here, and that
            // order must match the callee's parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_Anaesthetist_11_11_16(messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21320"].FieldEdits(),
                Module.Fields["FK21319"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21318"].FieldEdits());
        }
    }
}
