/*
 * A typed list of DockLayoutable items built on ListBase, whose members forward to ListBase's
 * checked helpers. Adding, inserting, setting or removing null fails validation with
 * ArgumentNullException, and bad indexes raise ArgumentOutOfRangeException. The owning group is
 * required at construction.
 */
using System;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows
{
  internal class DockLayoutableCollection: ListBase
  {
    private DockLayoutGroup m_parentGroup;

    public DockLayoutableCollection( DockLayoutGroup parentGroup )
    {
      if( parentGroup == null )
        throw new ArgumentNullException( "parentGroup" );

      m_parentGroup = parentGroup;
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public void Insert( int index, DockLayoutable dockLayoutable )
    {
      this.ListInsert( index, dockLayoutable );
    }

    public void Remove( DockLayoutable dockLayoutable )
    {
      this.ListRemove( dockLayoutable );
    }

    public bool Contains( DockLayoutable dockLayoutable )
    {
      return this.ListContains( dockLayoutable );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public int IndexOf( DockLayoutable dockLayoutable )
    {
      return this.ListIndexOf( dockLayoutable );
    }

    public int Add( DockLayoutable dockLayoutable )
    {
      return this.ListAdd( dockLayoutable );
    }

    public DockLayoutable this[ int index ]
    {
      get
      {
        return ( DockLayoutable )ListGetItem( index );
      }

      set
      {
        // Setting an item goes through ListBase's set path, which puts the old value back if
        // OnSetComplete throws.
        ListSetItem( index, value );
      }
    }

    public void CopyTo( DockLayoutable[] array, int startIndex )
    {
      base.CopyTo( array, startIndex );
    }
  }
}
