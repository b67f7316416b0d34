/*
 * Implements IEditsFactory for a module, storing it in Module; Create returns null for every field
 * key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VOL_EditsFactory : IEditsFactory
    {
        public VOL_EditsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            return null;
        }
    }
}
