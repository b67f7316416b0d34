/*
 * Holds the loaded hospitals keyed by record ID and enumerates them in the dictionary's order. The
 * indexer returns null for an unknown ID. Include adds each hospital under its RecordID, so adding
 * a second hospital with the same ID throws ArgumentException.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cHospitalsEE : IEnumerable<cHospitalEE>
    {
        private Dictionary<long, cHospitalEE> dictionary;

        public cHospitalsEE()
        {
            dictionary = new Dictionary<long, cHospitalEE>();
        }

        public cHospitalEE this[long key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }

                return null;
            }
        }

        public cHospitalEE Default
        {
            get
            {
                // Default is the first value in the dictionary's enumeration. When there are no
                // hospitals, ElementAt(0) throws ArgumentOutOfRangeException.
                return dictionary.Values.ElementAt(0);
            }
        }

        public int Count
        {
            get { return dictionary.Count; }
        }

        internal void Include(cHospitalEE hospital)
        {
            dictionary.Add(hospital.RecordID, hospital);
        }

        public IEnumerator<cHospitalEE> GetEnumerator()
        {
            foreach (KeyValuePair<long, cHospitalEE> item in dictionary)
            {
                yield return item.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
