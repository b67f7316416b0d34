/*
 * Maps a field key to the edits that run for that field, keeping the module given at construction
 * and passing it to each edits collection it builds.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class LOC_EditsFactory : IEditsFactory
    {        
        public LOC_EditsFactory(IModule module)
        {
            this.Module = module;
        }

        #region "Privates"
        private IModule Module { get; set; }
        #endregion

        public IEdits Create(string fieldKey)
        {
            return this.DoCreate(fieldKey);
        }

        #region "Private Implementation"

        private IEdits DoCreate(string fieldKey)
        {
            cEdits tEdits = null;

            // Only FK2060002 produces edits; any other key returns null, so callers must handle a
            // null IEdits, and a new collection is built on every call.
            if (fieldKey == "FK2060002")
                tEdits = new LOC_Check_Blank_Edits(Module);
            
            return tEdits;
        }

        #endregion
    }
}
