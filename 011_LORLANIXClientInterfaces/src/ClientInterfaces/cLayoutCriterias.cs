/*
 * Lookup of layout criteria by field key, built once from a sequence. The indexer returns null for
 * an unknown key, a duplicate field key makes construction throw ArgumentException from
 * Dictionary.Add, and enumeration yields the criteria values in the dictionary's order.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public class cLayoutCriterias : ILayoutCriterias
    {
        private readonly Dictionary<string, ILayoutCriteria> dictionaryObjects;

        public cLayoutCriterias(IEnumerable<ILayoutCriteria> collection)
        {
            dictionaryObjects = new Dictionary<string, ILayoutCriteria>();
            Build(collection);
        }


        public ILayoutCriteria this[string key] => dictionaryObjects.ContainsKey(key) ? dictionaryObjects[key] : null;

        private void Build(IEnumerable<ILayoutCriteria> collection)
        {
            foreach (var criteria in collection) dictionaryObjects.Add(criteria.FieldKey, criteria);
        }

        public IEnumerator<ILayoutCriteria> GetEnumerator()
        {
            foreach (var kvp in dictionaryObjects) yield return kvp.Value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
