/*
 * Keeps an ordered, growable list of Row objects on top of ListBase. The public members are typed
 * wrappers over the base List* calls, and the internal ones forward to the base Internal* calls.
 * OnValidate rejects any value that is not a Row. When a CellRow leaves through a removal or a
 * clear, each of its cells that has a cell viewer control gets that control detached from its
 * parent.
 */
namespace Xceed.Grid.Collections
{
  public class RowList : Xceed.Utils.Collections.ListBase
  {
    #region PUBLIC METHODS


    public bool Contains( Row value )
    {
      return base.ListContains( value );
    }

    public int IndexOf( Row value )
    {
      return base.ListIndexOf( value );
    }


    // Indexer.
    public new Row this[ int index ]
    {
      get
      {
        // The cast holds because OnValidate keeps every non-Row value out of the list.
        return ( Row )base.ListGetItem( index );
      }
    }

    public new void RemoveAt( int index )
    {
      base.ListRemoveAt( index );
    }


    public void Insert( int index, Row value )
    {
      base.ListInsert( index, value );
    }


    public void Remove( Row value )
    {
      base.ListRemove( value );
    }


    public void Clear()
    {
      base.ListClear();
    }


    public int Add( Row value )
    {
      return base.ListAdd( value );
    }

    /// <summary>
    /// Both this flag and IsReadOnly report false, so callers see a list that can grow and be
    /// written to.
    /// </summary>
    public override bool IsFixedSize
    {
      get { return false; }
    }


    public override bool IsReadOnly
    {
      get { return false; }
    }
    #endregion

    #region PROTECTED METHODS

    /// <summary>
    /// Base validation runs first. A value that is not a Row then throws an ArgumentException
    /// naming the "value" parameter.
    /// </summary>
    protected override void OnValidate( object value )
    {
      base.OnValidate( value );

      // Perform type checking.
      if( !( value is Row ) )
        throw new System.ArgumentException( "Only Row types can be added to a RowList.", "value" );
    }


    /// <summary>
    /// Only CellRow items carry cells, so any other row falls straight through to the base
    /// completion step. The detaching happens before that step runs.
    /// </summary>
    protected override void OnRemoveComplete( int index, object value )
    {
      // Dissociate the cell viewer, if needed.
      CellRow cellRow = value as CellRow;

      if( cellRow != null )
      {
        foreach( Cell cell in cellRow.Cells )
        {
          this.DissociateCellViewerIfNeeded( cell );
        }
      }

      base.OnRemoveComplete( index, value );
    }


    /// <summary>
    /// Viewer controls are detached only when the base hook left cancel false. The loop reads the
    /// rows through the indexer, so it relies on them still being in the list when this hook runs.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      base.OnClear( ref cancel );

      if( !cancel )
      {
        // Dissociate the cell viewer, if needed.
        int count = this.Count;

        for( int i = 0; i != count; i++ )
        {
          CellRow cellRow = this[ i ] as CellRow;

          if( cellRow != null )
          {
            foreach( Cell cell in cellRow.Cells )
            {
              this.DissociateCellViewerIfNeeded( cell );
            }
          }
        }
      }
    }
    #endregion

    #region INTERNAL CONSTRUCTORS
    internal RowList( int initialCapacity )
      : base( initialCapacity )
    {
    }


    internal RowList( RowList template )
      : base( template )
    {
    }
    #endregion

    #region INTERNAL METHODS

    /// <summary>
    /// These internal members call ListBase's Internal* methods, not the List* methods that the
    /// public members use.
    /// </summary>
    internal int InternalAdd( Row row )
    {
      return base.InternalAdd( row );
    }


    internal void InternalInsert( int index, Row row )
    {
      base.InternalInsert( index, row );
    }


    internal void InternalRemoveAt( int index )
    {
      base.InternalRemoveAt( index );
    }


    internal void InternalRemove( Row row )
    {
      base.InternalRemove( row );
    }


    internal void InternalClear()
    {
      base.InternalClear();
    }
    #endregion

    #region PRIVATE METHODS


    /// <summary>
    /// The property must be defined before CellViewerManager is read, and both the manager and its
    /// Control may be null. Clearing Parent unhooks the viewer control from its container.
    /// </summary>
    private void DissociateCellViewerIfNeeded( Cell cell )
    {
      if( cell.IsPropertyDefined( Cell.CellViewerManagerPropertyKey )
      && cell.CellViewerManager != null
      && cell.CellViewerManager.Control != null )
      {
        cell.CellViewerManager.Control.Parent = null;
      }
    }
    #endregion
  }
}
