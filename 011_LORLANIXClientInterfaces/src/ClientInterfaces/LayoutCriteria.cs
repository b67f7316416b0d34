/*
 * Search criteria for a layout, looked up by field key. LayoutCriteria holds the fixed key, search
 * type and recode id, plus two mutable criteria strings. LayoutCriterias copies a sequence of
 * criteria into a dictionary keyed on FieldKey once, at construction. After that it offers
 * null-returning lookup and enumeration.
 */
using System.Collections.Generic;


namespace LORLANIX.ClientInterfaces
{
    public class LayoutCriteria : ILayoutCriteria
    {
        public LayoutCriteria(string fieldKey, LayoutCriteriaSearchType searchType, int reCodeID)
        {
            FieldKey = fieldKey;
            SearchType = searchType;
            ReCodeID = reCodeID;
            // Both criteria strings start empty rather than null, so callers can compare or trim
            // them before anything is assigned.
            Criteria = "";
            Criteria2 = "";
        }

        public string FieldKey { get; private set; }
        public LayoutCriteriaSearchType SearchType { get; private set; }
        public int ReCodeID { get; private set; }
        public string Criteria { get; set; }
        public string Criteria2 { get; set; }

    }
    public class LayoutCriterias : ILayoutCriterias
    {
        private Dictionary<string, ILayoutCriteria> dictionaryObjects;

        public LayoutCriterias(IEnumerable<ILayoutCriteria> collection)
        {
            dictionaryObjects = new Dictionary<string, ILayoutCriteria>();
            Build(collection);
        }

        private void Build(IEnumerable<ILayoutCriteria> collection)
        {
            foreach (var item in collection)
            {
                // Dictionary.Add throws when two criteria share a FieldKey or a key is null, so
                // the constructor fails on such input.
                dictionaryObjects.Add(item.FieldKey, item);
            }
        }

        public ILayoutCriteria this[string key]
        {
            get
            {
                // A missing key gives null instead of throwing, so callers must test the result.
                if (dictionaryObjects.ContainsKey(key))
                {
                    return dictionaryObjects[key];
                }

                return null;
            }
        }

        public IEnumerator<ILayoutCriteria> GetEnumerator()
        {
            // Items come out in the dictionary's enumeration order, not necessarily the order of
            // the input collection.
            foreach (var item in dictionaryObjects)
            {
                yield return item.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
