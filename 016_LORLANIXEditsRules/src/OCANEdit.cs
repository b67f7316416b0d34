/*
 * Runs one OCAN edit. Validate asks OCAN_EditMethodFactory for the module's edit-method object,
 * uses the stored getter delegate to choose a method on that object, and then calls that method
 * with the messages and the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCANEdit : cEdit
    {
        public OCANEdit(IModule module, string messageKey, OCANEditMethodGetterDelegate editMethodGetter, bool externalOccurrence) : base(module, messageKey, externalOccurrence)
        {
            this.EditMethodGetter = editMethodGetter;
        }

        private OCANEditMethodGetterDelegate EditMethodGetter { get; }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            OCAN_EditMethodsBase staticEditMethods = OCAN_EditMethodFactory.Create(Module);
            // When the factory returns null, the method returns without invoking anything on
            // messages.
            if (staticEditMethods == null)
                return;
            EditMethodGetter.Invoke(staticEditMethods).Invoke(messages,Module);
        }

        public override string ToString()
        {
            return $"OCAN Edit; Module:{Module.ModuleElement.ModuleID}; Message:{MessageKey}";
        }
    }
}
