/*
 * Keeps a mapping's layout elements in a dictionary keyed by IndexKey. Add throws
 * ArgumentException when the IndexKey is already present, so a duplicate key in one layout aborts
 * building it. The indexer returns null for an unknown key, and MappingVisit.Fill appends the
 * elements in the order this class enumerates them.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor
{
    public class MappingElements : IMappingElements
    {
        
        private Dictionary<string, IMappingElement> dictionary;

        public MappingElements()
        {
            dictionary = new Dictionary<string, IMappingElement>();
        }

        public IMappingElement this[string indexKey]
        {
            get
            {
                dictionary.TryGetValue(indexKey, out var element);
                return element;
            }
            
        }

        public void Add(IMappingElement item)
        {
            dictionary.Add(item.IndexKey, item);
        }

        public IEnumerator<IMappingElement> GetEnumerator()
        {
            return dictionary.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
