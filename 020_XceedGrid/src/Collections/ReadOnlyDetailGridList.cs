/*
 * A DetailGrid list that reports itself read-only and fixed-size to callers, and exposes only
 * typed lookups. Contents change through the internal members, which forward to the base Internal
 * methods. OnValidate rejects any value that is not a DetailGrid.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class ReadOnlyDetailGridList : ListBase
  {

    public bool Contains( DetailGrid value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( DetailGrid value )
    {
      return this.ListIndexOf( value );
    }

    public DetailGrid this[ int index ]
    {
      get
      {
        return ( DetailGrid )this.ListGetItem( index );
      }
    }

    public override bool IsFixedSize
    {
      get
      {
        return true;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return true;
      }
    }

    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      // Runs the base validation first; the type check follows.
      if( !( value is DetailGrid ) )
        throw new ArgumentException( "Only DetailGrid types can be added to a ReadOnlyDetailGridList.", "value" );
    }

    internal ReadOnlyDetailGridList()
    {
    }

    internal int InternalAdd( DetailGrid grid )
    {
      return base.InternalAdd( grid );
    }

    internal void InternalInsert( int index, DetailGrid grid )
    {
      base.InternalInsert( index, grid );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( DetailGrid grid )
    {
      base.InternalRemove( grid );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
