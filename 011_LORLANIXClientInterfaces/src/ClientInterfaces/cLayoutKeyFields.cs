using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Holds a list of layout key fields with methods to return a requested set of fields.
    /// </summary>
    public class cLayoutKeyFields : ILayoutKeyFields
    {
        /// <summary>
        /// Keyed by occurrence number; each list keeps the fields in the order they were supplied,
        /// not sorted by Sequence.
        /// </summary>
        private Dictionary<int, List<ILayoutKeyField>> keysByOccurrenceMap;  // Internal datastore

        public cLayoutKeyFields(IEnumerable<ILayoutKeyField> keyFields)
        {
            // iterate over set, insert into map using occurrence number as key
            this.keysByOccurrenceMap = new Dictionary<int, List<ILayoutKeyField>>();
            // Fields sharing an occurrence number land in one list; a null keyFields throws here.
            foreach (var keyGroup in keyFields.GroupBy(kf => kf.OccurrenceNumber))
            {
                this.keysByOccurrenceMap[keyGroup.Key] = keyGroup.ToList();
            }
        }

        public ILayoutKeyField this[string key]
        {
            // Only occurrence 1 is searched; throws if there is none, or if two fields share the
            // name. Returns null when the name is absent.
            get { return this.keysByOccurrenceMap[1].SingleOrDefault(kf => kf.FieldKey == key); }
        }

        public int OccurrenceSetCount
        {
            get
            {
                // Counts distinct occurrence numbers, not fields.
                return this.keysByOccurrenceMap.Count;
            }
        }

        public IEnumerable LayoutKeyByOccurrence(int occurrence)
        {
            List<ILayoutKeyField> result;
            if (!this.keysByOccurrenceMap.TryGetValue(occurrence, out result))
            {
                // An unknown occurrence yields an empty list rather than an exception.
                result = new List<ILayoutKeyField>();
            }
            return result;
        }

        /// <summary>
        /// Returns an enumerator for just the first repeat of eache key
        /// </summary>
        /// <returns></returns>
        public IEnumerator<ILayoutKeyField> GetEnumerator()
        {
            // Throws KeyNotFoundException when no field has occurrence 1, including an empty set.
            return this.keysByOccurrenceMap[1].GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

}
