/*
 * Collects institutions keyed by RecordID. It offers lookup by id, enumeration over the values,
 * and a Default that is the first stored entry.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal class cInstitutions : IEnumerable<IInstitution>
{
    private Dictionary<long, IInstitution> dictionary;

    public cInstitutions()
    {
        dictionary = new Dictionary<long, IInstitution>();
    }

    #region IEnumerable<IInstitution> Members
    public IEnumerator<IInstitution> GetEnumerator()
    {
        foreach (var value in dictionary.Values)
        {
            yield return value;
        }
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion

    public IInstitution this[long key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key];
            }

            // An unknown id gives null rather than throwing.
            return null;
        }
    }

    /// <summary>
    /// ElementAt(0) throws when the collection is empty, which happens when the factory finds no
    /// institution rows.
    /// </summary>
    public IInstitution Default => dictionary.Values.ElementAt(0);

    public int Count => dictionary.Count;

    internal void Include(IInstitution institution)
    {
        // Dictionary.Add throws if two institutions share a RecordID.
        dictionary.Add(institution.RecordID, institution);
    }

}
