/*
 * Keeps at most one surgical visit per record ID, so callers that add visits get back the first
 * one stored for that record.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    public class GALNEVIKSurgicalVisitCollection : IEnumerable<GALNEVIKSurgicalVisit>
    {
        private Dictionary<Int64, GALNEVIKSurgicalVisit> dictionaryObjects;

        public GALNEVIKSurgicalVisitCollection()
        {
            dictionaryObjects = new Dictionary<long, GALNEVIKSurgicalVisit>();
        }

        /// <summary>
        /// Returns null instead of throwing for an unknown key.
        /// </summary>
        public GALNEVIKSurgicalVisit this[Int64 key] => this.dictionaryObjects.ContainsKey(key) ? this.dictionaryObjects[key] : null;

        public GALNEVIKSurgicalVisit Include(GALNEVIKSurgicalVisit visit)
        {
            // A RecordID of 0, such as when the record lookup found no row, is refused with null.
            if (visit.RecordID == 0)
            {
                return null;
            }
            // On a duplicate ID the new visit is dropped and the stored one is returned, so
            // callers must use the return value.
            GALNEVIKSurgicalVisit existedVisit = this[visit.RecordID];
            if (existedVisit == null)
            {
                existedVisit = visit;
                this.dictionaryObjects.Add(existedVisit.RecordID, existedVisit);
            }
            return existedVisit;
        }

        public IEnumerator<GALNEVIKSurgicalVisit> GetEnumerator()
        {
            foreach (var item in dictionaryObjects)
            {
                yield return item.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
