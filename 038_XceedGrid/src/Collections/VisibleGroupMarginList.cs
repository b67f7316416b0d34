/*
 * Holds VisibleGroupMargin entries behind a read-only, fixed-size public face; internal code edits
 * them through the Internal* wrappers. Entries are found by their GroupSideMargin using linear
 * scans.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class VisibleGroupMarginList : ListBase
  {
    public VisibleGroupMarginList()
      : base( 16 )
    {
    }

    public bool Contains( VisibleGroupMargin value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( VisibleGroupMargin value )
    {
      return this.ListIndexOf( value );
    }

    public VisibleGroupMargin this[ int index ]
    {
      get
      {
        return (VisibleGroupMargin)this.ListGetItem( index );
      }
    }

    /// <summary>
    /// Forward scan that returns the first entry whose GroupSideMargin is the given margin, or
    /// null. The cast throws if an entry is not a VisibleGroupMargin.
    /// </summary>
    public VisibleGroupMargin this[ GroupMargin groupSideMargin ]
    {
      get
      {
        int count = this.Count;
        for( int i = 0; i < count; i++ )
        {
          VisibleGroupMargin visibleGroupMargin = (VisibleGroupMargin)this.ListGetItem( i );

          if( visibleGroupMargin.GroupSideMargin == groupSideMargin )
            return visibleGroupMargin;
        }

        return null;
      }
    }

    /// <summary>
    /// Backward scan: with duplicates it finds the last match, unlike the GroupMargin indexer. It
    /// returns -1 when there is no match or the list is empty.
    /// </summary>
    public int GetIndexFromGroupMargin( GroupMargin value )
    {
      for( int i = base.Count - 1; i >= 0; i-- )
      {
        if( this[ i ].GroupSideMargin == value )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Returns null for a margin with no visible entry.
    /// </summary>
    public VisibleGroupMargin GetVisibleGroupMarginFromGroupMargin( GroupMargin value )
    {
      int index = this.GetIndexFromGroupMargin( value );
      if( index == -1 )
        return null;

      return this[ index ];
    }

    /// <summary>
    /// Both flags report true to outside callers only; the Internal* methods still change the
    /// contents.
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

    // VisibleGroupMargin
    internal int InternalAdd( VisibleGroupMargin visibleGroupMargin )
    {
      return base.InternalAdd( visibleGroupMargin );
    } // InternalAdd method

    internal void InternalInsert( int index, VisibleGroupMargin visibleGroupMargin )
    {
      base.InternalInsert( index, visibleGroupMargin );
    } // InternalInsert method

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    } // InternalRemoveAt method

    internal void InternalRemove( VisibleGroupMargin visibleGroupMargin )
    {
      base.InternalRemove( visibleGroupMargin );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    } // InternalClear method
  }
} // namespace Xceed.Grid.Collections
