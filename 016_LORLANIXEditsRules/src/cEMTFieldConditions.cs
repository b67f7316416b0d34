namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents a collection of IFieldCondition instances.
/// </summary>
public class cEMTFieldConditions : IFieldConditions
{
    /// <summary>
    /// The Dictionary of IFieldCondition objects.
    /// </summary>
    private Dictionary<string, IFieldCondition> dictionary;

    /// <summary>
    /// Flag to detect redundant calls when disposing
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTFieldConditions"/> class.
    /// </summary>
    public cEMTFieldConditions()
    {
        dictionary = new Dictionary<string, IFieldCondition>();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="cEMTFieldConditions"/> class.
    /// </summary>
    ~cEMTFieldConditions()
    {
        Dispose(false);
    }

    /// <summary>
    /// Gets the count of this collection.
    /// </summary>
    public int Count 
    {
        get {  return dictionary.Values.Count; }        
    }

    /// <summary>
    /// Gets a field condition at the specified key.
    /// </summary>
    /// <param name="key">The key.</param>
    public IFieldCondition this[string key]
    {
        get
        {
            // Missing keys return null instead of throwing, which the catalog's link steps rely
            // on.
            if (dictionary.ContainsKey(key))
                return dictionary[key];

            return null;
        }
    }

    /// <summary>
    /// Includes the specified FieldCondition instance in this collection.
    /// </summary>
    /// <param name="condition">The condition.</param>
    public void Include(IFieldCondition condition)
    {
        // Null conditions and duplicate KeyCodes are ignored; the first condition with a key wins.
        if (condition != null && !dictionary.ContainsKey(condition.KeyCode))
            dictionary.Add(condition.KeyCode, condition);                        
    }

    /// <summary>
    /// Returns an enumerator that iterates this collection. 
    /// </summary>
    public IEnumerator<IFieldCondition> GetEnumerator()
    {
        foreach (var pair in dictionary)
            yield return pair.Value;
    }

    /// <summary>
    /// Returns an enumerator that iterates this collection.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// Dispose of the unmanaged resouces.
    /// </summary>
    public void Dispose()
    {
        // Tell the garbage collector not to call the finalize 
        // method that frees unmanaged resources, because we have
        // already done that in the call to dispose.
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dipsose of this objects resouces and release its underlying pointers
                if (dictionary != null)
                {
                    dictionary.Clear();
                    dictionary = null;
                }
            }
        }

        disposed = true;
    }
}
