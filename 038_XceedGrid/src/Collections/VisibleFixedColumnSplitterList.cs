/*
 * Holds VisibleFixedColumnSplitter entries that outside callers see as read-only and fixed-size,
 * while internal code changes them through the Internal* wrappers over ListBase. Lookup by
 * FixedColumnSplitter is a linear scan, offered both as an indexer and as an index search.
 */
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class VisibleFixedColumnSplitterList : ListBase
  {
    public VisibleFixedColumnSplitterList()
      : base( 16 )
    {
    }

    public bool Contains( VisibleFixedColumnSplitter value )
    {
      return this.ListContains( value );
    }

    public int IndexOf( VisibleFixedColumnSplitter value )
    {
      return this.ListIndexOf( value );
    }

    public VisibleFixedColumnSplitter this[ int index ]
    {
      get
      {
        return (VisibleFixedColumnSplitter)this.ListGetItem( index );
      }
    }

    /// <summary>
    /// Scans from the front and returns the first entry wrapping the given splitter, or null when
    /// there is none.
    /// </summary>
    public VisibleFixedColumnSplitter this[ FixedColumnSplitter fixedColumnSplitter ]
    {
      get
      {
        int count = this.Count;

        for( int i = 0; i < count; i++ )
        {
          VisibleFixedColumnSplitter visibleColumnSplitter = this.ListGetItem( i ) as VisibleFixedColumnSplitter;

          if( visibleColumnSplitter.FixedColumnSplitter == fixedColumnSplitter )
            return visibleColumnSplitter;
        }

        return null;
      }
    }

    /// <summary>
    /// Scans from the back, so with duplicate entries it returns the last match, whereas the
    /// FixedColumnSplitter indexer returns the first. Returns -1 when the splitter is absent.
    /// </summary>
    public int GetIndexFromFixedColumnSplitter( FixedColumnSplitter value )
    {
      for( int i = this.Count - 1; i >= 0; i-- )
      {
        if( this[ i ].FixedColumnSplitter == value )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Returns null rather than throwing when the splitter has no visible entry.
    /// </summary>
    public VisibleFixedColumnSplitter GetVisibleFixedColumnSplitterFromFixedColumnSplitter( FixedColumnSplitter value )
    {
      int index = this.GetIndexFromFixedColumnSplitter( value );
      if( index == -1 )
        return null;

      return this[ index ];
    }

    /// <summary>
    /// IsFixedSize and IsReadOnly both report true, even though the Internal* members below still
    /// add and remove entries.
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

    // VisibleFixedColumnSplitter
    internal int InternalAdd( VisibleFixedColumnSplitter visibleFixedColumnSplitter )
    {
      return base.InternalAdd( visibleFixedColumnSplitter );
    } // InternalAdd method

    internal void InternalInsert( int index, VisibleFixedColumnSplitter visibleFixedColumnSplitter )
    {
      base.InternalInsert( index, visibleFixedColumnSplitter );
    } // InternalInsert method

    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    } // InternalRemoveAt method

    internal void InternalRemove( VisibleFixedColumnSplitter visibleFixedColumnSplitter )
    {
      base.InternalRemove( visibleFixedColumnSplitter );
    }

    internal void InternalClear()
    {
      base.InternalClear();
    } // InternalClear method
  }
} // namespace Xceed.Grid.Collections
