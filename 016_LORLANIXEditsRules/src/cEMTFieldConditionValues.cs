namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents a collection of IFieldConditionValue objects.
/// </summary>
public class cEMTFieldConditionValues : IFieldConditionValues
{
    /// <summary>
    /// The collection of values.
    /// </summary>
    private List<IFieldConditionValue> list;

    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTFieldConditionValues"/> class.
    /// </summary>
    public cEMTFieldConditionValues()
    {
        list = new List<IFieldConditionValue>();
    }

    /// <summary>
    /// Gets the count.
    /// </summary>
    /// <value>The count.</value>
    public int Count
    {
        get { return list.Count; }
    }

    /// <summary>
    /// Gets the IFieldConditionValue at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    public IFieldConditionValue this[int index]
    {
        get
        {
            IFieldConditionValue value = null;
            // Out-of-range indexes return null rather than throwing.
            if (index >= 0 && index < list.Count)
                value = list[index];

            return value;
        }
    }

    /// <summary>
    /// Includes the specified IFieldConditionValue.
    /// </summary>
    /// <param name="value">The value to include.</param>
    public void Include(IFieldConditionValue value)
    {
        // Duplicates and nulls are kept, so the count reflects every occurrence read.
        list.Add(value); 
    }

    /// <summary>
    /// Returns an enumerator that iterates this collection.
    /// </summary>
    public IEnumerator<IFieldConditionValue> GetEnumerator()
    {
        return list.GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates this collection.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
