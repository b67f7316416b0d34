/*
 * Implements a row that adds new data rows to a grid through its InsertionCells. BeginEditCore
 * creates a pending DataRow through DataRows.AddNew, makes it the current data row with the change
 * event held back, and subscribes to its events. Cells then read and write that pending row.
 * EndEditCore commits it only when some cell value was set, and cancels it otherwise.
 * CancelEditCore discards the pending row. The RowToInsert setter keeps subscriptions, the cached
 * cells and the modified flag consistent whenever the pending row changes.
 */
using System;
using System.Collections;

using System.ComponentModel;
using Xceed.Grid.Reporting;


namespace Xceed.Grid
{
  [Description( "Represents a row that contains a cell for each column in the grid and is used to insert new DataRow objects into a grid." )]
  [DefaultEvent( "RowInserted" )]
  [ToolboxItem( false )]
  public class InsertionRow : CellRow
  {
    private static readonly object RowInsertedEventKey = new object();

    /// <summary>
    /// Set by InsertionCell.SetValue, and reset to false each time RowToInsert is assigned.
    /// </summary>
    private bool m_cellValueModified;
    private DataRow m_rowToInsert;
    /// <summary>
    /// Keeps the last row created by BeginEditCore after a commit clears RowToInsert. Only
    /// CancelEditCore clears it.
    /// </summary>
    private DataRow m_previousInsertedRow;

    /// <summary>
    /// Snapshot of the pending row's cells, taken when RowToInsert is assigned.
    /// </summary>
    private Cell[] m_rowToInsertCachedCells;
    /// <summary>
    /// True only while EndEdit(bool) runs, so caret positioning happens only for that call.
    /// </summary>
    private bool m_positionCurrent = false;

    #region Event : RowInserted

    [Description( "Raised when a new datarow is inserted into a grid " +
                  "using the InsertionRow." )]
    [Category( "Data" )]
    public event RowInsertedEventHandler RowInserted
    {
      add
      {
        this.AddHandler( RowInsertedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( RowInsertedEventKey, value );
      }
    }

    protected internal virtual void OnRowInserted(
       RowInsertedEventArgs e )
    {
      this.RaiseEvent( RowInsertedEventKey, e );
    }

    #endregion RowInserted Event

    [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool IsReportStyleDefined
    {
      get
      {
        return base.IsReportStyleDefined;
      }
    }

    [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new Xceed.Grid.Reporting.RowReportStyle ReportStyle
    {
      get
      {
        return base.ReportStyle;
      }
    }

    [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
    new public void ResetReportStyle()
    {
      base.ResetReportStyle();
    }

    #region Constructors

    public InsertionRow()
      : base()
    {
    }

    protected InsertionRow( InsertionRow template )
      : base( ( CellRow )template )
    {
    }

    public InsertionRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    protected internal override Row CreateInstance()
    {
      return new InsertionRow( this );
    }

    #endregion Constructors

    /// <summary>
    /// Together with CreateCell, this makes every cell of this row an InsertionCell.
    /// </summary>
    protected internal sealed override System.Type CellType
    {
      get
      {
        return InsertionCell.InsertionCellType;
      }
    }

    protected internal override Cell CreateCell( Column parentColumn )
    {
      return new InsertionCell( parentColumn );
    }

    protected internal sealed override bool EnforceCellDataTypes
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// A grid is required. A second BeginEditCore while a row is pending only repeats the base step
    /// and creates no further DataRow.
    /// </summary>
    protected sealed override void BeginEditCore()
    {
      GridControl gridControl = this.GridControl;
      DetailGrid parentGrid = this.ParentGrid;

      if( gridControl == null )
        throw new InvalidOperationException( "An attempt was made to begin the edition of an insertion row which is not in the grid." );

      if( m_rowToInsert != null )
      {
        base.BeginEditCore();
        return;
      }

      base.BeginEditCore();

      // If AddNew throws, the base edit already begun is undone with an empty change list before
      // the exception is rethrown.
      try
      {
        this.RowToInsert = parentGrid.DataRows.AddNew( false );

        m_previousInsertedRow = m_rowToInsert;
      }
      catch
      {
        base.CancelEditCore( new ArrayList( 0 ) );
        throw;
      }

      DataManager dataManager = parentGrid.DataManager;

      // Makes the new row current without raising the current-row-changed event. The finally block
      // guarantees that Resume always pairs with Prevent.
      dataManager.PreventCurrentDataRowChangedEvent();

      try
      {
        dataManager.SetCurrentDataRow( m_previousInsertedRow );
      }
      finally
      {
        dataManager.ResumeCurrentDataRowChangedEvent();
      }

      // Subscribes after RowToInsert is assigned, because that setter unsubscribes from the old
      // row.
      m_rowToInsert.EditEnded += new EventHandler( this.RowToInsert_EditEnded );
      m_rowToInsert.CellValueChanged += new EventHandler( RowToInsert_CellValueChanged );
    }

    protected sealed override void EndEditCore()
    {
      if( m_rowToInsert == null )
      {
        base.EndEditCore();
        return;
      }

      // When no cell was written, the empty new row is cancelled rather than committed.
      if( m_cellValueModified )
      {
        DetailGrid parentGrid = ParentGrid;

        // Unsubscribes before committing, so EditEnded from this EndEdit does not clear
        // RowToInsert halfway through. On failure the handlers are re-attached and the row stays
        // pending.
        m_rowToInsert.EditEnded -= new EventHandler( this.RowToInsert_EditEnded );
        m_rowToInsert.CellValueChanged -= new EventHandler( RowToInsert_CellValueChanged );

        if( parentGrid != null )
        {
          parentGrid.DataManager.PreventCurrentDataRowChangedEvent();
        }

        try
        {
          m_rowToInsert.EndEdit();
        }
        catch
        {
          m_rowToInsert.EditEnded += new EventHandler( this.RowToInsert_EditEnded );
          m_rowToInsert.CellValueChanged += new EventHandler( RowToInsert_CellValueChanged );
          throw;
        }
        finally
        {
          if( parentGrid != null )
          {
            parentGrid.DataManager.ResumeCurrentDataRowChangedEvent();
          }
        }

        base.EndEditCore();

        MasterGrid rootGrid = ( parentGrid == null ) ? null : parentGrid.GetRootGrid();

        // Position the current cell only when requested and the row is current;
        // also make sure the row is within view so focus is set on the cell.
        if( ( this.m_positionCurrent == true ) && ( this.IsCurrent == true ) && ( rootGrid != null ) )
        {
          this.BringIntoView();

          rootGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );
          rootGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );
          rootGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );
          rootGrid.GridControl.Scroll( ScrollDirection.LeftmostPage );

          if( rootGrid.CurrentCell != null )
          {
            rootGrid.CurrentCell.BringIntoView();
          }
        }

        // Clearing the pending row also resets the modified flag. PreviousInsertedRow still refers
        // to the committed row.
        this.RowToInsert = null;
      }
      else
      {
        this.CancelEdit();
      }
    }

    /// <summary>
    /// The caller's list is emptied first, so no per-cell changes are reported for an insertion
    /// row.
    /// </summary>
    protected sealed override void CancelEditCore( ArrayList cellChangedIndex )
    {
      cellChangedIndex.Clear();

      if( m_rowToInsert == null )
      {
        base.CancelEditCore( cellChangedIndex );
        return;
      }

      DetailGrid parentGrid = this.ParentGrid;
      DataManager dataManager = ( parentGrid == null ) ? null : parentGrid.DataManager;

      if( dataManager != null )
      {
        dataManager.PreventCurrentDataRowChangedEvent();
      }

      try
      {
        m_rowToInsert.CancelEdit();
      }
      finally
      {
        if( dataManager != null )
        {
          dataManager.ResumeCurrentDataRowChangedEvent();
        }
      }

      // Both references are cleared, so a cancelled row is not reported as previously inserted.
      this.RowToInsert = null;
      m_previousInsertedRow = null;

      base.CancelEditCore( cellChangedIndex );
    }

    internal DataRow RowToInsert
    {
      get
      {
        return m_rowToInsert;
      }
      // Detaches handlers from the old row, copies the new row's cells into the cache, clears the
      // modified flag and repaints. Null clears the cache.
      set
      {
        if( m_rowToInsert != null )
        {
          m_rowToInsert.EditEnded -= new EventHandler( this.RowToInsert_EditEnded );
          m_rowToInsert.CellValueChanged -= new EventHandler( this.RowToInsert_CellValueChanged );
        }

        if( value != null )
        {
          int count = value.Cells.Count;

          m_rowToInsertCachedCells = new Cell[ count ];

          for( int i = 0; i < count; i++ )
          {
            m_rowToInsertCachedCells[ i ] = value.Cells[ i ];
          }
        }
        else
        {
          m_rowToInsertCachedCells = null;
        }

        m_rowToInsert = value;
        m_cellValueModified = false;

        Invalidate();
      }
    }

    internal bool CellValueModified
    {
      get
      {
        return m_cellValueModified;
      }
      set
      {
        m_cellValueModified = value;
      }
    }

    internal DataRow PreviousInsertedRow
    {
      get
      {
        return m_previousInsertedRow;
      }
    }

    /// <summary>
    /// Passes the positioning request to EndEditCore through a field. The finally block resets it
    /// even when the commit throws.
    /// </summary>
    internal void EndEdit( bool positionCurrent )
    {
      m_positionCurrent = positionCurrent;

      try
      {
        this.EndEdit();
      }
      finally
      {
        m_positionCurrent = false;
      }
    }

    /// <summary>
    /// When the pending row's edit ends outside this class, the row stops tracking it.
    /// </summary>
    private void RowToInsert_EditEnded( object sender, EventArgs e )
    {
      this.RowToInsert = null;
    }

    /// <summary>
    /// Repaints so the cells show values changed on the pending row.
    /// </summary>
    private void RowToInsert_CellValueChanged( object sender, EventArgs e )
    {
      Invalidate();
    }
  }
} //namespace Xceed.Grid
