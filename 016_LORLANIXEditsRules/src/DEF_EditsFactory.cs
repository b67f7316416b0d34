/*
 * Maps a field key to the edit group to run for it. Both detail date fields share the date edits,
 * and every other key gets null, meaning no edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_EditsFactory : IEditsFactory
    {
        public DEF_EditsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            return DoCreate(fieldKey);
        }

        private IEdits DoCreate(string fieldKey)
        {
            cEdits edits = null;

            if (fieldKey == "FK2070405" || fieldKey == "FK2070406")
            {
                edits = new DEF_DetailDate_Edits(Module);
            }

            return edits;

        }
    }
}
