/*
 * Stores regions keyed by RecordID, with lookup by id, enumeration over the values and a Default
 * that is the first stored region.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal class cRegions : IEnumerable<IRegion>
{
    private Dictionary<long, IRegion> dictionary;

    public cRegions()
    {
        dictionary = new Dictionary<long, IRegion>();
    }

    #region IEnumerable<IRegion> Members

    public IEnumerator<IRegion> GetEnumerator()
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

    public IRegion this[long key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key];
            }

            // Unknown ids give null.
            return null;
        }
    }

    /// <summary>
    /// When built by cRegionsFactory the collection is never empty, because that factory throws
    /// instead, so ElementAt(0) finds an entry.
    /// </summary>
    public IRegion Default => dictionary.Values.ElementAt(0);

    public int Count => dictionary.Count;

    internal void Include(IRegion region)
    {
        // A duplicate RecordID makes Dictionary.Add throw.
        dictionary.Add(region.RecordID, region);
    }

}
