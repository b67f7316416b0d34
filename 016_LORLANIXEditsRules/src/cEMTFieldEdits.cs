namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents a collection of IFieldEdit instances.
/// </summary>
public class cEMTFieldEdits : IEngineFieldEdits
{
    /// <summary>
    /// The Dictionary of IFieldEdit objects.
    /// </summary>
    private Dictionary<string, IFieldEdit> dictionary;

    /// <summary>
    /// Flag to detect redundant calls when disposing
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTFieldEdits"/> class.
    /// </summary>        
    internal cEMTFieldEdits()
    {
        dictionary = new Dictionary<string, IFieldEdit>();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="cEMTFieldEdits"/> class.
    /// </summary>
    ~cEMTFieldEdits()
    {
        Dispose(false);
    }

    /// <summary>
    /// Gets a field edit record from the supplied key.
    /// </summary>
    /// <param name="key">The key.</param>
    private IFieldEdit this[string key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
                return dictionary[key];

            return null;
        }
    }

    /// <summary>
    /// Gets the count of this collection.
    /// </summary>
    public int Count 
    {
        get { return dictionary.Count; }
    }

    /// <summary>
    /// Includes the specified field edit in this collection.
    /// </summary>
    /// <param name="fieldEdit">The field edit.</param>
    public void Include(IFieldEdit fieldEdit)
    {
        // Keyed by FieldKey, so only one edit per field is kept and later occurrences of the same
        // field are ignored.
        if (fieldEdit != null && !dictionary.ContainsKey(fieldEdit.FieldKey))
            dictionary.Add(fieldEdit.FieldKey, fieldEdit);                        
    }

    /// <summary>
    /// Returns an enumerator that iterates this collection. 
    /// </summary>
    public IEnumerator<IFieldEdit> GetEnumerator()
    {
        foreach(var pair in dictionary)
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
