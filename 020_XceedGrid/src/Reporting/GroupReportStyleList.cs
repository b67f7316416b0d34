using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Represents a strongly typed collection of GroupReportStyle objects.
  /// </summary>
  public class GroupReportStyleList : ListBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GroupReportStyleList"/> class that is empty.
    /// </summary>
    public GroupReportStyleList()
        : base()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GroupReportStyleList"/> class using the specified initial capacity.
    /// </summary>
    /// <param name="initialCapacity">The initial number of elements that the <see cref="GroupReportStyleList"/> 
    /// constructed using this constructor can contain before resizing is necessary.</param>
    protected GroupReportStyleList( int initialCapacity )
        : base( initialCapacity )
    {
    }

    /// <summary>
    /// Determines whether the list contains a specific item.
    /// </summary>
    /// <param name="value"> The GroupReportStyle to search for.</param>
    /// <returns>True if item is found in the list; otherwise, false.</returns>
    public bool Contains( GroupReportStyle value )
    {
      return ( this.ListContains( value ) );
    }


    /// <summary>
    /// Determines the index of a specific item in the list.
    /// </summary>
    /// <param name="value">The GroupReportStyle to search for.</param>
    /// <returns>The index of the item if found in the list; otherwise, -1.</returns>
    public int IndexOf( GroupReportStyle value )
    {
      return ( this.ListIndexOf( value ) );
    }

    /// <summary>
    /// Gets the item at the specified index.
    /// </summary>
    public GroupReportStyle this[ int index ]
    {
      get
      {
        return ( GroupReportStyle )this.ListGetItem( index );
      }
    }

    /// <summary>
    /// Removes the item at the specified index
    /// </summary>
    /// <param name="index">The index of the item to remove.</param>
    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    /// <summary>
    /// Inserts an item to the list at the specified index.
    /// </summary>
    /// <param name="index">The zero-based index at which value should be inserted.</param>
    /// <param name="value">The GroupReportStyle to insert into the list.</param>
    public void Insert( int index, GroupReportStyle value )
    {
      this.ListInsert( index, value );
    }

    /// <summary>
    /// Removes the first occurrence of a specific item from the list.
    /// </summary>
    /// <param name="value">The GroupReportStyle to remove from the list.</param>
    public void Remove( GroupReportStyle value )
    {
      this.ListRemove( value );
    }

    /// <summary>
    /// Removes all items from the list.
    /// </summary>
    public void Clear()
    {
      this.ListClear();
    }

    /// <summary>
    /// Adds an item to the list.
    /// </summary>
    /// <param name="value">The GroupReportStyle to add to the list.</param>
    /// <returns>The List position into which the new element was inserted.</returns>
    public int Add( GroupReportStyle value )
    {
      return ( this.ListAdd( value ) );
    }

    /// <summary>
    /// Adds the elements of an GroupReportStyle array to the end of the list.
    /// </summary>
    /// <param name="values">The array of GroupReportStyles to be appended to the list. The array itself can not be null, 
    /// but can contain elements that are null.</param>
    public void AddRange( GroupReportStyle[] values )
    {
      // A null array throws, while null elements are passed one by one to ListAdd.
      if( values == null )
        throw new System.ArgumentNullException( "values" );

      // Each element passes through OnInsert, so duplicates are skipped silently.
      foreach( GroupReportStyle value in values )
        this.ListAdd( value );
    }

    /// <summary>
    /// Prevents the insertion of a null or duplicate GroupReportStyle to the list.
    /// </summary>
    /// <param name="index">The index of insertion.</param>
    /// <param name="value">The GroupReportStyle value.</param>
    /// <param name="cancel">A flag indicating if the insertion should be canceled.</param>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      // Only duplicates are rejected here; null is not checked in this override.
      if( this.ListContains( value ) )
        cancel = true;

      // The base hook runs only while the insertion is still allowed.
      if( !cancel )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
