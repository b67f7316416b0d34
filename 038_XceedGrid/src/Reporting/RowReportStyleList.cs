/*
 * Typed wrapper over the ListBase helpers that holds RowReportStyle items and refuses a value
 * already present.
 */
using System;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  public class RowReportStyleList : ListBase
  {
    public RowReportStyleList()
    {
    }

    protected RowReportStyleList( int initialCapacity )
      : base( initialCapacity )
    {
    }

    public bool Contains( RowReportStyle value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( RowReportStyle value )
    {
      return this.ListIndexOf( value );
    }

    public RowReportStyle this[ int index ]
    {
      get
      {
        return ( RowReportStyle )this.ListGetItem( index );
      }
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, RowReportStyle value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( RowReportStyle value )
    {
      this.ListRemove( value );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public int Add( RowReportStyle value )
    {
      return this.ListAdd( value );
    }

    /// <summary>
    /// A null array throws before anything is added; items are then added one at a time, so
    /// duplicates within the array go through the same insert check as single adds.
    /// </summary>
    public void AddRange( RowReportStyle[] values )
    {
      if( values == null )
        throw new ArgumentNullException( "values" );

      foreach( RowReportStyle item in values )
      {
        this.ListAdd( item );
      }
    }

    /// <summary>
    /// The contains test runs first, and the base handler runs only for a value not yet in the
    /// list.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      //not allow duplicates
      if( this.ListContains( value ) )
        cancel = true;

      if( !cancel )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
