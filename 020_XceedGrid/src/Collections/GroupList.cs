/*
 * A writable, growable Group list. It reuses ReadOnlyGroupList's typed reads and Group-only
 * validation, and its public changes forward to the base List helpers.
 */
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class GroupList : ReadOnlyGroupList
  {
    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, Group value )
    {
      this.ListInsert( index, value );
    }

    public void Remove( Group value )
    {
      this.ListRemove( value );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public int Add( Group value )
    {
      return this.ListAdd( value );
    }

    #region PublicTypedList Members

    public override bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    #endregion

    #region Internal Functions

    internal GroupList()
    {
    }

    #endregion
  }
}
