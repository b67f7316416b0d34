using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Object for storing a dictionary of <see cref="cImportBuffer">cImportBuffer</see> objects.
    /// </summary>
    public class cImportBuffers : IEnumerable<cImportBuffer>
    {        
        Dictionary<string, cImportBuffer> dictionary;

        /// <summary>
        /// Initialize with occurrence number.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence number.</param>
        public cImportBuffers(int occurrenceNumber)
        {
            Initialize(occurrenceNumber, 0);
        }

        /// <summary>
        /// Initialize with occurrence number and file occurrence.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence number.</param>
        /// <param name="fileOccurrence">File occurrence.</param>
        public cImportBuffers(int occurrenceNumber, int fileOccurrence)
        {
            Initialize(occurrenceNumber, fileOccurrence);
        }

        /// <summary>
        /// Initialize cImportBuffers.
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence number.</param>
        /// <param name="fileOccurrence">File occurrence.</param>
        private void Initialize(int occurrenceNumber, int fileOccurrence)
        {
            OccurrenceNumber = occurrenceNumber;
            FileOccurrence = fileOccurrence;
            dictionary = new Dictionary<string, cImportBuffer>();
        }

        /// <summary>
        /// Item indexer for <see cref="cImportBuffer">cImportBuffer</see> by key.
        /// </summary>
        /// <param name="key">Field key.</param>
        /// <returns><see cref="cImportBuffer">cImportBuffer</see> object.</returns>
        public cImportBuffer this[string key]
        {
            get
            {
                // A missing key yields null instead of throwing, so callers must check the result.
                return dictionary.ContainsKey(key) ? dictionary[key] : null;
            }
            set
            {
                // Setting an existing key replaces its buffer, so each field key holds at most one
                // value per occurrence.
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, null);
                }
                dictionary[key] = value;
            }
        }

        /// <summary>
        /// Occurrence number.
        /// </summary>
        public int OccurrenceNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// File occurrence number.
        /// </summary>
        public int FileOccurrence
        {
            get;
            private set;
        }

        /// <summary>
        /// Include a <see cref="cImportBuffer">cImportBuffer</see> element.
        /// </summary>
        /// <param name="importBuffer"><see cref="cImportBuffer">cImportBuffer</see> element.</param>
        public void Include(cImportBuffer importBuffer)
        {
            if (importBuffer == null)
            {
                return;
            }
            // Including a second buffer with the same field key overwrites the first.
            this[importBuffer.FieldKey] = importBuffer;
        }

        /// <summary>
        /// Get enumerator for interation of <see cref="cImportBuffer">cImportBuffer</see> objects.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public IEnumerator<cImportBuffer> GetEnumerator()
        {
            // Enumeration order follows the dictionary and is not guaranteed to match insertion
            // order.
            return dictionary.Values.GetEnumerator();
        }

        /// <summary>
        /// Get non-generic enumerator for interation of <see cref="cImportBuffer">cImportBuffer</see> objects.
        /// </summary>
        /// <returns>Enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
