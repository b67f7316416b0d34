/*
 * Keeps maintenance elements in a dictionary keyed by their RecordID and enumerates them in the
 * dictionary's order; looking up an absent key returns null instead of throwing.
 */
using LORLANIX.ClassInterfaces;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    public class cEditEngineElementList : IEnumerable<IMaintenanceElements>
    {
        private Dictionary<long, IMaintenanceElements> list;

        public cEditEngineElementList(ICoreController coreController)
        {
            CoreController = coreController;
            list = new Dictionary<long, IMaintenanceElements>();
        }

        public ICoreController CoreController { get; private set; }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        public IMaintenanceElements this[long key]
        {
            get
            {
                if (list.ContainsKey(key))
                {
                    return list[key];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The first element added for a RecordID is kept and later ones with the same ID are
        /// silently dropped; a null argument throws when RecordID is read.
        /// </summary>
        public void Include(IMaintenanceElements maintenanceElements)
        {
            if (!list.ContainsKey(maintenanceElements.RecordID))
            {
                list.Add(maintenanceElements.RecordID, maintenanceElements);
            }
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Values are yielded lazily, so changing the list during a foreach, such as calling
        /// Include, throws from the dictionary.
        /// </summary>
        public IEnumerator<IMaintenanceElements> GetEnumerator()
        {
            foreach (KeyValuePair<long, IMaintenanceElements> element in list)
            {
                yield return element.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
