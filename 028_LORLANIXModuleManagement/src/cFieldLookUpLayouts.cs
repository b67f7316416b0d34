/*
 * Keeps one process-wide set of lookup layouts keyed by RecordID. GetInstance creates the set
 * lazily on first use, and Include adds a layout only when its RecordID is new, otherwise handing
 * back the one already stored. The indexer and enumerator read from the same dictionary.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpLayouts : IEnumerable<cFieldLookUpLayout>
    {
        #region Variables

        private static cFieldLookUpLayouts fieldLookUpLayouts;
        /// <summary>
        /// Maps RecordID to layout; enumeration follows this dictionary's order.
        /// </summary>
        private Dictionary<long, cFieldLookUpLayout> fieldLookUpLayoutObjects;

        #endregion

        #region Constructor

        private cFieldLookUpLayouts()
        {
            fieldLookUpLayoutObjects = new Dictionary<long, cFieldLookUpLayout>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns null for an unknown key instead of throwing, which Include relies on to detect
        /// new entries.
        /// </summary>
        public cFieldLookUpLayout this[long key]
        {
            get
            {
                if (fieldLookUpLayoutObjects.ContainsKey(key))
                {
                    return fieldLookUpLayoutObjects[key];
                }
                else
                {
                    return null;
                }
            }
        }

        public int Count
        {
            get
            {
                return fieldLookUpLayoutObjects.Count;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Callers should use the returned layout: for a duplicate RecordID the argument is
        /// discarded and the stored one comes back, even if its other values differ.
        /// </summary>
        public cFieldLookUpLayout Include(cFieldLookUpLayout fieldLookUpLayout)
        {
            cFieldLookUpLayout result = this[fieldLookUpLayout.RecordID];
            if (result == null)
            {
                result = fieldLookUpLayout;
                fieldLookUpLayoutObjects.Add(result.RecordID, result);
            }
            return result;
        }

        public static cFieldLookUpLayouts GetInstance()
        {
            // one instance of cFieldLookUpLayouts per process (not very strong - a strong one uses double lock algorithm)
            if (fieldLookUpLayouts == null)
            {
                fieldLookUpLayouts = InitializeObject();
            }
            return fieldLookUpLayouts;
        }

        private static cFieldLookUpLayouts InitializeObject()
        {
            return new cFieldLookUpLayouts();
        }

        #endregion

        #region IEnumerable<cFieldLookUpLayout> Members

        /// <summary>
        /// Yields values lazily, so changing the set during enumeration makes the next step throw.
        /// </summary>
        public IEnumerator<cFieldLookUpLayout> GetEnumerator()
        {
            foreach (KeyValuePair<long, cFieldLookUpLayout> kvp in fieldLookUpLayoutObjects)
            {
                yield return kvp.Value;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}
