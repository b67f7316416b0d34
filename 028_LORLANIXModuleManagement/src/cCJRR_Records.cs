/*
 * Wraps a list of cCJRR_Record in insertion order and exposes it only through Count, Include and
 * enumeration.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    public class cCJRR_Records : IEnumerable<cCJRR_Record>
    {
        private List<cCJRR_Record> listObjects = null;

        public cCJRR_Records()
        {
            listObjects = new List<cCJRR_Record>();
        }

        public int Count
        {
            get
            {
                return listObjects.Count;
            }
        }

        /// <summary>
        /// Adds the record without any null or duplicate check, then returns the same instance so
        /// the caller can keep using it.
        /// </summary>
        public cCJRR_Record Include(cCJRR_Record cjrr_Record)
        {
            listObjects.Add(cjrr_Record);
            return cjrr_Record;
        }

        public IEnumerator<cCJRR_Record> GetEnumerator()
        {
            return listObjects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
