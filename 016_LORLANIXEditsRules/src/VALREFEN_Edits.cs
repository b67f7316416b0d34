/*
 * Defines an edit that settles its check only at validation time. The record's fiscal year picks
 * an edit-method object from VALREFEN_EditMethodFactory, and the getter delegate given at
 * construction picks which method on that object to call with the messages and the module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFENEdit : cEdit
    {
        public VALREFENEdit(IModule module, string messageKey, VALREFENEditMethodGetterDelegate editMethodGetter, bool externalOccurrence)
            : base(module, messageKey, externalOccurrence)
        {
            EditMethodGetter = editMethodGetter;
        }

        private VALREFENEditMethodGetterDelegate EditMethodGetter { get; }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = VALREFEN_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When no object exists for the year, the edit adds nothing to messages and returns
            // without error.
            if (editMethod == null)
            {
                return;
            }

            EditMethodGetter(editMethod)(messages, Module);
        }

        public override string ToString()
        {
            // Names the module and message key so that a single edit instance can be told apart in
            // logs or a debugger.
            return $"VALREFEN Edit; Module:{Module.ModuleElement.ModuleID}; Message:{MessageKey}";
        }
    }

    internal class VALREFEN_Edits
    {
        public VALREFEN_Edits()
        {
        }
    }
}
