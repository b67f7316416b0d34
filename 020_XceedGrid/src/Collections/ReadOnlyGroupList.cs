/*
 * A Group list that reports itself read-only and fixed-size, with typed Contains, IndexOf and
 * index lookups. Changes go through the internal members. GroupList derives from it and reports
 * itself writable. OnValidate rejects any value that is not a Group.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class ReadOnlyGroupList : ListBase
  {
    public bool Contains( Group value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( Group value )
    {
      return this.ListIndexOf( value );
    }

    public Group this[ int index ]
    {
      get
      {
        return ( Group )this.ListGetItem( index );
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

      // Runs after the base validation, so both checks apply to every validated value.
      if( !( value is Group ) )
        throw new ArgumentException( "Only Group types can be added to a ReadOnlyGroupList.", "value" );
    }

    internal ReadOnlyGroupList()
    {
    }

    internal int InternalAdd( Group group )
    {
      return base.InternalAdd( group );
    }

    internal void InternalInsert( int index, Group group )
    {
      base.InternalInsert( index, group );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( Group group )
    {
      base.InternalRemove( group );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
