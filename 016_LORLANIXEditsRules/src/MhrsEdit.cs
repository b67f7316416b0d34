/*
 * Validates a module by building the edit-method set for its record's fiscal year, then running
 * the method that the constructor-supplied getter picks, which reports into the given messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MhrsEdit : cEdit
    {
        public MhrsEdit(IModule module, string messageKey, MhrsEditMethodGetterDelegate editMethodGetter, bool externalOccurrence) : base(module, messageKey, externalOccurrence)
        {
            EditMethodGetter = editMethodGetter;
        }

        private MhrsEditMethodGetterDelegate EditMethodGetter { get; }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The set is rebuilt on each call, so the chosen method always matches the current
            // record's fiscal year.
            var editMethods = MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            var editMethodDelegate = EditMethodGetter(editMethods);
            editMethodDelegate(messages, Module);
        }

        public override string ToString()
        {
            // Identifies the edit by module ID and message key.
            return string.Format("MHRS Edit; Module:{0}; Message:{1}", Module.ModuleElement.ModuleID, MessageKey);
        }
    }
}
