/*
 * A fixed-size but writable list of group key values, indexed by group level. Callers can replace
 * values through the indexer but cannot change the count. Items are added and removed only through
 * the internal members.
 */
using System.Xml.Serialization;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class GroupKeyList : ListBase
  {
    public bool Contains( object value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( object value )
    {
      return this.ListIndexOf( value );
    }

    /// <summary>
    /// groupLevel is a zero-based position.
    /// </summary>
    public object this[ int groupLevel ]
    {
      get
      {
        return this.ListGetItem( groupLevel );
      }
      set
      {
        this.ListSetItem( groupLevel, value );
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
        return false;
      }
    }

    /// <summary>
    /// Does not call the base validation, so any object type can be stored.
    /// </summary>
    protected override void OnValidate( object value )
    {
    }

    internal GroupKeyList()
    {
    }

    internal int InternalAdd( object value )
    {
      return base.InternalAdd( value );
    }

    internal void InternalInsert( int index, object value )
    {
      base.InternalInsert( index, value );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( object value )
    {
      base.InternalRemove( value );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
