/*
 * Collects boolean flags keyed by eOperationElement that module lifecycle hooks return. Flags that
 * were never set read as false, and Import merges another element's flags into this one, key by
 * key.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cOperationElement : IOperationElement
  {
    #region Fields
    private Dictionary<eOperationElement, bool> elementDictionary;
    #endregion Fields

    #region Constructors
    internal cOperationElement()
    {
      elementDictionary = new Dictionary<eOperationElement, bool>();
    }
    #endregion Constructors

    #region Indexer
    /// <summary>
    /// Setting a key adds it if missing, so enumeration yields every key ever set, including keys
    /// set to false.
    /// </summary>
    public bool this[eOperationElement key]
    {
      get
      {
        if (!elementDictionary.ContainsKey(key)) return false;
        return elementDictionary[key];
      }
      set
      {
        if (!elementDictionary.ContainsKey(key)) elementDictionary.Add(key, false);
        elementDictionary[key] = value;
      }
    }
    #endregion Indexer

    #region IOperationElement
    /// <summary>
    /// Each key from the source overwrites the same key here. For example, InvalidHospitalLink true
    /// here and false in the source ends as false, while keys held only here are kept.
    /// </summary>
    public void Import(IOperationElement operationElement)
    {
      foreach (eOperationElement item in operationElement) this[item] = operationElement[item];
    }
    #endregion IOperationElement

    #region IEnumerable<eOperationElement>
    public IEnumerator<eOperationElement> GetEnumerator()
    {
      foreach(KeyValuePair<eOperationElement, bool> pair in elementDictionary) 
      {
        yield return pair.Key;
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion IEnumerable<eOperationElement>
  }
}
