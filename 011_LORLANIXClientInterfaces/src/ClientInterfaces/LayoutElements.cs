namespace LORLANIX.ClientInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class LayoutElements : ILayoutElements
    {
        // Singleton
        public static readonly ILayoutElements Empty = new EmptyLayoutElements();

        private Dictionary<string, ILayoutElement> indexKeyElementsMap;

        private Dictionary<string, HashSet<string>> fieldKeyIndexKeyMap;

        public LayoutElements(LayoutKeyFields keyFields, IEnumerable<ILayoutElement> fields)
        {
            // case insensitive, index keys should be UPPER case by definition
            this.indexKeyElementsMap 
                = new Dictionary<string, ILayoutElement>(StringComparer.OrdinalIgnoreCase); 
            
            // New with IBT Field Key fix, we need to know the fieldkey for lookup in the indexKeyElementsMap dictionary
            this.fieldKeyIndexKeyMap 
                = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

            this.KeyFields = keyFields;

            foreach (ILayoutElement layoutElement in fields)
            {
                // multiple elements with the same index key throw an exception here
                this.AddElement(layoutElement);
            }
        }

        public LayoutKeyFields KeyFields { get; }

        public ILayoutElement this[string key] => this.GetElement(key);

        public ILayoutElement GetElement(string key)
        {
            // see if we have a direct match first
            if (this.indexKeyElementsMap.TryGetValue(key, out ILayoutElement element))
            {
                return element;
            }

            // If the element is not found, key might be an IBT field key.
            // The IBT field Key has the IBT number at the end, which needs to be stripped before 
            // we can lookup the IndexKey in the indexKeyElementsMap dictionary
            if (this.fieldKeyIndexKeyMap.TryGetValue(key, out HashSet<string> indexKeySet))
            {
                foreach (string indexKey in indexKeySet)
                {
                    //  the incomming element might only be for one of the IBT field indexes.
                    if (this.indexKeyElementsMap.TryGetValue(indexKey, out element))
                    {
                        return element;
                    }
                }
            }

            return null;
        }

        public void Add(ILayoutElement layoutElement) => this.AddElement(layoutElement);

        public bool Remove(ILayoutElement layoutElement)
        {
            string key = layoutElement.Target.Key;

            if (key == null)
            {
                return false;
            }

            return this.indexKeyElementsMap.Remove(key);
        }

        private void AddElement(ILayoutElement layoutElement)
        {
            this.indexKeyElementsMap.Add(layoutElement.Target.Key, layoutElement);

            if (layoutElement.Target is MappingTarget.WinRecsMappingTarget winRecMappingTarget)
            {
                // if the field key doesn't exist in this collection, add it now
                if (!this.fieldKeyIndexKeyMap.TryGetValue(winRecMappingTarget.FieldKey, out HashSet<string> indexKeys))
                {
                    this.fieldKeyIndexKeyMap[winRecMappingTarget.FieldKey] = indexKeys = new HashSet<string>();
                }

                // When is WinRecs target a FieldKey and not an IndexKey?  (external is the other option)
                // In IBT, the FieldKeys are repeated for the subfields. FX1234, FX1234-2, FX1234-3. 
                // We need the FieldKey to be maped to the the IndexKey, and then when look ups are done 
                // we can strip the -2,-3 from the end of the target key and still get the correct data record.
                indexKeys.Add(layoutElement.Target.Key);
            }
        }

        public IEnumerator<ILayoutElement> GetEnumerator() => this.indexKeyElementsMap.Values.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();

        private class EmptyLayoutElements : ILayoutElements
        {
            public ILayoutElement this[string key] => LayoutElement.Empty;

            public LayoutKeyFields KeyFields => null;

            public ILayoutElement GetElement(string key) => null;

            public void Add(ILayoutElement layoutElement)
            {
                // intentionally throws away added elements
            }

            public bool Remove(ILayoutElement layoutElement) => false;

            public IEnumerator<ILayoutElement> GetEnumerator() => Enumerable.Empty<ILayoutElement>().GetEnumerator();

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
        }
    }
}
