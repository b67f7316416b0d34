/*
 * A read-only, fixed-size list of GroupLevel items for grid internals. It is filled all at once by
 * InitFromArray, or changed through the internal members that forward to the base.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class GroupLevelList : ListBase
  {
    public GroupLevelList()
      : base( 0 )
    {

    }

    #region IList Members



    public bool Contains( GroupLevel value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( GroupLevel value )
    {
      return this.ListIndexOf( value );
    }

    public GroupLevel this[ int index ]
    {
      get
      {
        return ( GroupLevel )this.ListGetItem( index );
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

    #endregion

    /// <summary>
    /// Loads the contents from the given array through the base ArrayInit.
    /// </summary>
    public void InitFromArray(
      GroupLevel[] groupLevels )
    {
      this.ArrayInit( groupLevels );
    }

    internal int InternalAdd( GroupLevel groupLevel )
    {
      return base.InternalAdd( groupLevel );
    }

    internal void InternalInsert( int index, GroupLevel groupLevel )
    {
      base.InternalInsert( index, groupLevel );
    }

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }

    internal void InternalRemove( GroupLevel groupLevel )
    {
      base.InternalRemove( groupLevel );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    }
  }
}
