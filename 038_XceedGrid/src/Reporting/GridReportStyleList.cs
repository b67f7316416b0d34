/*
 * A typed list of GridReportStyle on top of ListBase, where each public member casts or forwards
 * to the matching List* method. Inserting a value that the list already contains is cancelled in
 * OnInsert.
 */
using System;

using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
  public class GridReportStyleList : ListBase
  {
    public GridReportStyleList()
      : base()
    {
    }

    protected GridReportStyleList( int initialCapacity )
      : base( initialCapacity )
    {
    }

    public bool Contains( GridReportStyle value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( GridReportStyle value )
    {
      return base.ListIndexOf( value );
    }

    public GridReportStyle this[ int index ]
    {
      get
      {
        return ( GridReportStyle )base.ListGetItem( index );
      }
    }

    public void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }

    public void Insert( int index, GridReportStyle value )
    {
      base.ListInsert( index, value );
    }

    public void Remove( GridReportStyle value )
    {
      base.ListRemove( value );
    }

    public void Clear()
    {
      base.ListClear();
    }

    public int Add( GridReportStyle value )
    {
      return base.ListAdd( value );
    }

    public void AddRange( GridReportStyle[] values )
    {
      // A null array throws before anything is added; each element is then passed to ListAdd in
      // order.
      if( values == null )
        throw new ArgumentNullException( "values" );

      foreach( GridReportStyle value in values )
      {
        base.ListAdd( value );
      }
    }

    /// <summary>
    /// When ListContains reports the value already present, cancel is set and the base handler is
    /// skipped, so the duplicate is not inserted.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      if( this.ListContains( value ) )
        cancel = true;

      if( !cancel )
        base.OnInsert( ref index, value, ref cancel );
    }
  }
}
