/*
 * Runs one edit rule chosen per fiscal year: Validate asks the subclass for an edits object for
 * the record's fiscal year, then the stored getter picks a method on that object and invokes it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class BaseEdit<TFiscalEdits> : cEdit
    {
        private readonly NewEditMethodGetterDelegate<TFiscalEdits> editMethodGetter;

        protected BaseEdit(IModule module, string messageKey, NewEditMethodGetterDelegate<TFiscalEdits> editMethodGetter, bool externalOccurrence) : base(module, messageKey, externalOccurrence)
        {
            this.editMethodGetter = editMethodGetter;
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are always validated as occurrence 0, whatever number the
            // caller passes.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var fiscalEdits = CreateFiscalEdits(Module.ModuleElement.RecordElement.FiscalYear);
            // A null edits object ends validation without adding anything to messages.
            if (fiscalEdits == null)
            {
                return;
            }

            editMethodGetter(fiscalEdits)(messages, Module, occurrenceNumber);
        }

        public override string ToString()
        {
            return $"{GetType().Name}; Module:{Module.ModuleElement.ModuleID}; Message:{MessageKey}";
        }

        protected abstract TFiscalEdits CreateFiscalEdits(int fiscalYear);
    }
}
