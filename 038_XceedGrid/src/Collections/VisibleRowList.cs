/*
 * Holds VisibleRow entries behind a read-only, fixed-size public face. Only this assembly can
 * create it, through the internal constructor, and change it, through the Internal* wrappers over
 * ListBase.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class VisibleRowList : ListBase
  {
    internal VisibleRowList()
      : base( 32 )
    {
    }

    public bool Contains( VisibleRow value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( VisibleRow value )
    {
      return base.ListIndexOf( value );
    }

    public VisibleRow this[ int index ]
    {
      get
      {
        return (VisibleRow)ListGetItem( index );
      }
    }

    /// <summary>
    /// Backward scan that returns the highest index whose VisibleRow wraps the given Row, or -1
    /// when none does, including for an empty list.
    /// </summary>
    public int GetIndexFromRow( Row value )
    {
      for( int i = base.Count - 1; i >= 0; i-- )
      {
        if( this[ i ].Row == value )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Returns null instead of throwing when the row has no visible entry.
    /// </summary>
    public VisibleRow GetVisibleRowFromRow( Row value )
    {
      int index = this.GetIndexFromRow( value );
      if( index == -1 )
        return null;

      return this[ index ];
    }

    /// <summary>
    /// Both flags report true to outside callers, while the Internal* methods still change the
    /// list.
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

    // VisibleRow
    internal int InternalAdd( VisibleRow visibleRow )
    {
      return base.InternalAdd( visibleRow );
    } // InternalAdd method

    internal void InternalInsert( int index, VisibleRow visibleRow )
    {
      base.InternalInsert( index, visibleRow );
    } // InternalInsert method

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    } // InternalRemoveAt method

    internal void InternalRemove( VisibleRow visibleRow )
    {
      base.InternalRemove( visibleRow );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    } // InternalClear method
  }
} // namespace Xceed.Grid.Collections
