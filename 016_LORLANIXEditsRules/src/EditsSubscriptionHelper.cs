/*
 * Performs the same reflection-based subscription as the first EditFactoryHelpers.Subscribe
 * overload, except that externalOccurrence has no default and must be passed. TEdit needs a public
 * constructor taking module, messageKey, editMethodGetter and externalOccurrence.
 */
namespace LORLANIX.EditsRules
{
    public static class EditsSubscriptionHelper
    {
        public static void Subscribe<TEdit, TFiscalEdits>(LORLANIX.ClassInterfaces.IModule module, LORLANIX.ClassInterfaces.IEdits parent,
            string messageKey, NewEditMethodGetterDelegate<TFiscalEdits> editMethodGetter, bool externalOccurrence)
            where TEdit : BaseEdit<TFiscalEdits>
        {
            TEdit edit = (TEdit)System.Activator.CreateInstance(typeof(TEdit), module, messageKey, editMethodGetter, externalOccurrence);
            parent.Include(edit);
        }
    }
}
