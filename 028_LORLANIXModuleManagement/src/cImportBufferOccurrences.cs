using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Object for storing a dictionary of <see cref="cImportBuffers">cImportBuffers</see> objects.
    /// </summary>
    public class cImportBufferOccurrences : IEnumerable<cImportBuffers>
    {
        Dictionary<int, cImportBuffers> dictionary;

        /// <summary>
        /// Initialize.
        /// </summary>
        public cImportBufferOccurrences()
        {
            dictionary = new Dictionary<int, cImportBuffers>();
        }

        /// <summary>
        /// Item indexer for <see cref="cImportBuffers">cImportBuffers</see> by occurrence number.
        /// </summary>
        /// <param name="key">Occurrence number.</param>
        /// <returns><see cref="cImportBuffers">cImportBuffers</see> object.</returns>
        public cImportBuffers this[int key]
        {
            get
            {
                // Unknown occurrence numbers return null rather than throwing.
                return dictionary.ContainsKey(key) ? dictionary[key] : null;
            }
            set
            {
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, null);
                }
                dictionary[key] = value;
            }
        }

        /// <summary>
        /// Count of number of items in <see cref="cImportBufferOccurrences">cImportBufferOccurrences</see>.
        /// </summary>
        public int Count
        {
            get { return dictionary.Count; }
        }

        /// <summary>
        /// Include a <see cref="cImportBuffers">cImportBuffers</see> element.
        /// </summary>
        /// <param name="importBuffers"><see cref="cImportBuffers">cImportBuffers</see> element.</param>
        public void Include(cImportBuffers importBuffers)
        {
            if (importBuffers == null)
            {
                return;
            }
            // Buffers are keyed by occurrence number, so a later set with the same number replaces
            // the earlier one.
            this[importBuffers.OccurrenceNumber] = importBuffers;
        }

        /// <summary>
        /// Get <see cref="cImportBuffers">cImportBuffers</see> object for specified file occurrence. 
        /// </summary>
        /// <param name="fileOccurrence">File occurrence number.</param>
        /// <returns><see cref="cImportBuffers">cImportBuffers</see> object.</returns>
        public cImportBuffers GetImportBuffersByFileOccurrence(int fileOccurrence)
        {
            // Zero and negative values mean no file occurrence, matching the default of 0 given
            // when no file field is used.
            if (fileOccurrence <= 0)
            {
                return null;
            }

            // When no match exists, FirstOrDefault gives a default pair whose Value is null; with
            // several matches, the first found is returned.
            return dictionary.Where(z => z.Value.FileOccurrence == fileOccurrence).FirstOrDefault().Value;            
        }

        /// <summary>
        /// Get enumerator for interation of <see cref="cImportBuffers">cImportBuffers</see> objects.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public IEnumerator<cImportBuffers> GetEnumerator()
        {
            foreach (KeyValuePair<int, cImportBuffers> kvp in dictionary)
            {
                yield return kvp.Value;
            }
        }

        /// <summary>
        /// Get non-generic enumerator for interation of <see cref="cImportBuffers">cImportBuffers</see> objects.
        /// </summary>
        /// <returns>Enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
