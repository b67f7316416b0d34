using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Represents a strongly typed collection of GridReportStyle objects.
  /// </summary>
  public class GridReportStyleList : ListBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GridReportStyleList"/> class that is empty.
    /// </summary>
    public GridReportStyleList()
      : base()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GridReportStyleList"/> class using the specified initial capacity.
    /// </summary>
    /// <param name="initialCapacity">The initial number of elements that the <see cref="GridReportStyleList"/> 
    /// constructed using this constructor can contain before resizing is necessary.</param>
    protected GridReportStyleList( int initialCapacity )
      : base( initialCapacity )
    {
    }

    /// <summary>
    /// Determines whether the list contains a specific item.
    /// </summary>
    /// <param name="value"> The GridReportStyle to search for.</param>
    /// <returns>True if item is found in the list; otherwise, false.</returns>
    public bool Contains( GridReportStyle value )
    {
      return ( this.ListContains( value ) );
    }


    /// <summary>
    /// Determines the index of a specific item in the list.
    /// </summary>
    /// <param name="value">The GridReportStyle to search for.</param>
    /// <returns>The index of the item if found in the list; otherwise, -1.</returns>
    public int IndexOf( GridReportStyle value )
    {
      return ( this.ListIndexOf( value ) );
    }

    /// <summary>
    /// Gets the item at the specified index.
    /// </summary>
    public GridReportStyle this[ int index ]
    {
      get
      {
        return ( GridReportStyle )this.ListGetItem( index );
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
    /// <param name="value">The GridReportStyle to insert into the list.</param>
    public void Insert( int index, GridReportStyle value )
    {
      this.ListInsert( index, value );
    }

    /// <summary>
    /// Removes the first occurrence of a specific item from the list.
    /// </summary>
    /// <param name="value">The GridReportStyle to remove from the list.</param>
    public void Remove( GridReportStyle value )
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
    /// <param name="value">The GridReportStyle to add to the list.</param>
    /// <returns>The List position into which the new element was inserted.</returns>
    public int Add( GridReportStyle value )
    {
      return ( this.ListAdd( value ) );
    }

    /// <summary>
    /// Adds the elements of an GridReportStyle array to the end of the list.
    /// </summary>
    /// <param name="values">The array of GridReportStyles to be appended to the list. The array itself can not be null, 
    /// but can contain elements that are null.</param>
    public void AddRange( GridReportStyle[] values )
    {
      // A null array throws, while null elements are passed one by one to ListAdd.
      if( values == null )
        throw new System.ArgumentNullException( "values" );

      // Each element passes through OnInsert, so duplicates are skipped silently instead of
      // throwing.
      foreach( GridReportStyle value in values )
        this.ListAdd( value );
    }

    /// <summary>
    /// Prevents the insertion of a null or duplicate GridReportStyle to the list.
    /// </summary>
    /// <param name="index">The index of insertion.</param>
    /// <param name="value">The GridReportStyle value.</param>
    /// <param name="cancel">A flag indicating if the insertion should be canceled.</param>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      // Only duplicates are rejected here. Despite the summary, null is not checked in this
      // override.
      if( this.ListContains( value ) )
        cancel = true;

      // Once an earlier handler has cancelled, the base hook is skipped.
      if( !cancel )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
