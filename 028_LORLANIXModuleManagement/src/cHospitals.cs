using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.ModuleManagement;

/// <summary>
/// Hospitals keyed by RecordID.
/// </summary>
internal class cHospitals : IEnumerable<IHospital>
{
    private Dictionary<long, IHospital> dictionary;

    public cHospitals()
    {
        dictionary = new Dictionary<long, IHospital>();
    }

    #region IEnumerable<IHospital> Members

    public IEnumerator<IHospital> GetEnumerator()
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

    /// <summary>
    /// Returns null for an unknown RecordID.
    /// </summary>
    public IHospital this[long key]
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

    /// <summary>
    /// Throws if empty, though the factory never returns an empty collection.
    /// </summary>
    public IHospital Default => dictionary.Values.ElementAt(0);

    public int Count => dictionary.Count;

    internal void Include(IHospital hospital)
    {
        // Throws on a duplicate RecordID.
        dictionary.Add(hospital.RecordID, hospital);
    }

}
