/*
 * Creates an edit of a given type by reflection and includes it in a parent edits collection. The
 * first Subscribe passes module, messageKey, editMethodGetter and externalOccurrence to TEdit's
 * constructor, so TEdit needs a public constructor taking those four or Activator throws at run
 * time. The second overload adapts a method without an occurrence argument and forwards to the
 * first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class EditFactoryHelpers
    {
        public static void Subscribe<TEdit, TFiscalEdits>(IModule module, IEdits parent,
            string messageKey, NewEditMethodGetterDelegate<TFiscalEdits> editMethodGetter,
            bool externalOccurrence = false)
            where TEdit : BaseEdit<TFiscalEdits>
        {
            TEdit edit = (TEdit)System.Activator.CreateInstance(typeof(TEdit), module, messageKey, editMethodGetter, externalOccurrence);
            parent.Include(edit);
        }

        public static void Subscribe<TEdit, TFiscalEdits>(IModule module, IEdits parent,
            string messageKey, System.Func<TFiscalEdits, System.Action<IMessages, IModule>> methodWithoutOccurrence,
            bool externalOccurrence = false)
            where TEdit : BaseEdit<TFiscalEdits> =>
            Subscribe<TEdit, TFiscalEdits>(
                module,
                parent,
                messageKey,
                (fiscalEdits) => (msgs, mod, _) => methodWithoutOccurrence(fiscalEdits)(msgs, mod),
                externalOccurrence);
    }
}
