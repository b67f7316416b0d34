/*
 * Builds an IEdits for a field key by looking up the key in a dictionary of group actions and
 * running the matching action on a new cEdits. The dictionary is built once in the constructor and
 * only read afterwards; keys with no entry get an action that adds nothing.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public class IrrsEditsFactory : IEditsFactory
    {
        private readonly IModule _module;
        private readonly Dictionary<string, Action<IEdits>> _editMethodMappings;

        public IrrsEditsFactory(IModule module)
        {
            _module = module;
            // The mapping is filled once per factory, so each later Create call does a lookup
            // only.
            _editMethodMappings = GetEditMethodMappings();
        }

        public IEdits Create(string fieldKey)
        {
            IEdits edits = new cEdits();

            var createEditsGroupMethod = GetCreateEditsGroupMethod(fieldKey);
            createEditsGroupMethod(edits);

            return edits;
        }

        private Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            // A null fieldKey makes TryGetValue throw ArgumentNullException, so Create throws too.
            if (!_editMethodMappings.TryGetValue(fieldKey, out Action<IEdits> group))
            {
                // there are no edits to apply
                group = (edits) => { };
            }

            return group;
        }

        private void Subscribe(IEdits parent, string messageKey, EditMethodGetterDelegate editMethodGetter, bool externalOccurrence = false)
        {
        }

        private void Behavioural(IEdits parent)
        {
        }

        private void LinkID(IEdits parent)
        {
        }

        private void VisitDate(IEdits parent)
        {
        }

        private void VisitTime(IEdits parent)
        {
        }

        private Dictionary<string, Action<IEdits>> GetEditMethodMappings()
        {
            return new Dictionary<string, Action<IEdits>>();
        }
    }
}
