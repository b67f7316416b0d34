/*
 * Holds VisibleCell entries behind a read-only, fixed-size public face; the Internal* wrappers
 * over ListBase are how code in this assembly fills and empties the list. Lookup by the underlying
 * Cell is a linear scan.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class VisibleCellList : ListBase
  {
    public VisibleCellList()
      : base( 16 )
    {
    }

    public bool Contains( VisibleCell value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( VisibleCell value )
    {
      return base.ListIndexOf( value );
    }

    public VisibleCell this[ int index ]
    {
      get
      {
        return (VisibleCell)ListGetItem( index );
      }
    }

    /// <summary>
    /// Backward scan that returns the highest index whose VisibleCell wraps the given Cell, or -1
    /// when none does, including for an empty list.
    /// </summary>
    public int GetIndexFromCell( Cell value )
    {
      for( int i = base.Count - 1; i >= 0; i-- )
      {
        if( this[ i ].Cell == value )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Returns null instead of throwing when the cell has no visible entry, so callers must check
    /// the result.
    /// </summary>
    public VisibleCell GetVisibleCellFromCell( Cell value )
    {
      int index = this.GetIndexFromCell( value );
      if( index == -1 )
        return null;

      return this[ index ];
    }


    /// <summary>
    /// Both flags report true to outside callers, while the Internal* methods below still change
    /// the contents.
    /// </summary>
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

    // VisibleCell
    internal int InternalAdd( VisibleCell visibleCell )
    {
      return base.InternalAdd( visibleCell );
    } // InternalAdd method

    internal void InternalInsert( int index, VisibleCell visibleCell )
    {
      base.InternalInsert( index, visibleCell );
    } // InternalInsert method

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    } // InternalRemoveAt method

    internal void InternalRemove( VisibleCell visibleCell )
    {
      base.InternalRemove( visibleCell );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    } // InternalClear method
  }
}
