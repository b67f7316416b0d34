/*
 * Row that collects values for a new data row and inserts it into the grid. BeginEditCore asks the
 * parent grid's DataRows for a new DataRow, makes it the current data row and subscribes to its
 * events. InsertionCell values are written into that pending row and set CellValueModified.
 * EndEditCore commits the pending row only when a cell was modified and cancels it otherwise,
 * while CancelEditCore discards it; after a successful commit or a cancel, RowToInsert goes back
 * to null. The DataManager's current-row-changed events are suppressed around each step that
 * touches the pending row and resumed in finally blocks.
 */
namespace Xceed.Grid
{
   using System;
   using System.Data;

   using System.ComponentModel;
   using System.Collections;

   [ Description( "Represents a row that contains a cell for each column in the grid and is used to insert new DataRow objects into a grid." ) ]
   [ToolboxItem( false )]
   [ DefaultEvent( "RowInserted" ) ]
   public class InsertionRow : Xceed.Grid.CellRow
   {
      public InsertionRow()
      {
      }

      #region Public Events

      [Category("Data")]
      [ Description( "Raised when a new datarow is inserted into a grid using the InsertionRow." ) ]
      public event Xceed.Grid.RowInsertedEventHandler RowInserted
      {
         add
         {
            this.AddHandler( InsertionRow.RowInsertedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( InsertionRow.RowInsertedEventKey, value );
         }
      }

      protected internal virtual void OnRowInserted( Xceed.Grid.RowInsertedEventArgs e )
      {
         this.RaiseEvent( InsertionRow.RowInsertedEventKey, e );
      }

      #endregion Public Events

      #region Not Browsable Public Properties

      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool IsReportStyleDefined
      {
         get
         {
            return base.IsReportStyleDefined;
         }
      }

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      new public Xceed.Grid.Reporting.RowReportStyle ReportStyle
      {
         get
         {
            return base.ReportStyle;
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      new public void ResetReportStyle()
      {
         base.ResetReportStyle();
      }

      #endregion Not Browsable Public Properties

      #region Protected Overrides

      protected InsertionRow( InsertionRow template )
         : base( template )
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

      #endregion Protected Overrides

      # region Internal Overrides

      /// <summary>
      /// Cells of this row are InsertionCell instances, built per column by CreateCell.
      /// </summary>
      protected internal sealed override Type CellType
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
      /// While a row is already pending, only the base logic runs. Otherwise the base edit starts
      /// first. If AddNew then fails, the base edit is cancelled with an empty change list before
      /// the exception is rethrown.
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
         else
         {
            base.BeginEditCore();

            try
            {
               // Assigning through the property snapshots the new row's cells and clears
               // CellValueModified. m_previousInsertedRow keeps the row after a commit clears
               // RowToInsert.
               this.RowToInsert = parentGrid.DataRows.AddNew( false );
               m_previousInsertedRow = m_rowToInsert;
            }
            catch
            {
               base.CancelEditCore( new ArrayList( 0 ) );
               throw;
            }

            //We try to prevent the currentDataRowChanged events as often as we can on the underlying
            //  DataManager because certain objects would do strange things if we let them continue handling
            //  currentDataRowChanged events during the process.
            DataManager dataManager = parentGrid.DataManager;
            dataManager.PreventCurrentDataRowChangedEvent();

            try
            { 
               dataManager.SetCurrentDataRow( m_previousInsertedRow );
            }
            finally
            {
               dataManager.ResumeCurrentDataRowChangedEvent();
            }

            // The handlers are attached only here; the RowToInsert setter only removes them.
            m_rowToInsert.EditEnded += new EventHandler( this.RowToInsert_EditEnded );
            m_rowToInsert.CellValueChanged += new EventHandler( this.RowToInsert_CellValueChanged );
         }
      }

      /// <summary>
      /// With no pending row, only the base logic runs. With a pending row whose cells were never
      /// set, CancelEdit discards it instead of inserting an untouched record.
      /// </summary>
      protected sealed override void EndEditCore()
      {
         if( m_rowToInsert == null )
         {
            base.EndEditCore();
            return;
         }
         else
         {
            if( m_cellValueModified )
            {
               DetailGrid parentGrid = this.ParentGrid;

               // Detached before committing, so RowToInsert_EditEnded, which nulls RowToInsert,
               // cannot run while m_rowToInsert is still in use here.
               m_rowToInsert.EditEnded -= new EventHandler( this.RowToInsert_EditEnded );
               m_rowToInsert.CellValueChanged -= new EventHandler( this.RowToInsert_CellValueChanged );

               //We try to prevent the currentDataRowChanged events as often as we can on the underlying
               //  DataManager because certain objects would do strange things if we let them continue handling
               //  currentDataRowChanged events during the process.
               if( parentGrid != null )
                  parentGrid.DataManager.PreventCurrentDataRowChangedEvent();

               try
               {
                  m_rowToInsert.EndEdit();
               }
               catch
               {
                  // On a failed commit the handlers are reattached and the row stays pending, so
                  // values can be corrected and the commit retried.
                  m_rowToInsert.EditEnded += new EventHandler( this.RowToInsert_EditEnded );
                  m_rowToInsert.CellValueChanged += new EventHandler( this.RowToInsert_CellValueChanged );
                  throw;
               }
               finally
               {
                  if( parentGrid != null )
                     parentGrid.DataManager.ResumeCurrentDataRowChangedEvent();
               }

               base.EndEditCore();

               MasterGrid masterGrid = ( parentGrid == null ) ? null : parentGrid.GetRootGrid();
               // Runs only when EndEdit(true) asked for it and this row is current. The row is
               // brought into view, the current cell is moved leftmost and the grid is scrolled to
               // its leftmost page.
               if( m_positionCurrent && IsCurrent && ( masterGrid != null ) )
               {
                  this.BringIntoView();

                  masterGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );
                  masterGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );
                  masterGrid.GridControl.MoveCurrentCell( HorizontalDirection.Leftmost );

                  masterGrid.GridControl.Scroll( ScrollDirection.LeftmostPage );

                  if( masterGrid.CurrentCell != null)
                     masterGrid.CurrentCell.BringIntoView();
               }

               // Releases the committed row and clears CellValueModified; PreviousInsertedRow
               // still refers to the committed row.
               RowToInsert = null;
            }
            else
            {
               this.CancelEdit();
            }
         }
      }

      /// <summary>
      /// Empties the caller's change list, then cancels the pending row with current-row events
      /// suppressed. Both RowToInsert and PreviousInsertedRow are cleared before the base cancel
      /// runs.
      /// </summary>
      protected sealed override void CancelEditCore( ArrayList cellChangedIndex )
      {
         cellChangedIndex.Clear();

         if( m_rowToInsert == null )
         {
            base.CancelEditCore( cellChangedIndex );
         }
         else
         {
            DetailGrid parentGrid = this.ParentGrid;
            DataManager dataManager = ( parentGrid == null ) ? null : parentGrid.DataManager;

            if( dataManager != null )
               dataManager.PreventCurrentDataRowChangedEvent();

            try
            {
               m_rowToInsert.CancelEdit();
            }
            finally
            {
               if( dataManager != null )
                  dataManager.ResumeCurrentDataRowChangedEvent();
            }

            RowToInsert = null;
            m_previousInsertedRow = null;

            base.CancelEditCore( cellChangedIndex );
         }
      }

      internal DataRow RowToInsert
      {
         get
         {
            return m_rowToInsert;
         }
         // Detaches the handlers from the old row but does not attach them to the new one;
         // BeginEditCore does that. Every assignment clears CellValueModified and repaints,
         // because the cells display values read through this row.
         set
         {
            if( m_rowToInsert != null )
            {
               m_rowToInsert.EditEnded -= new System.EventHandler( this.RowToInsert_EditEnded );
               m_rowToInsert.CellValueChanged -= new System.EventHandler( this.RowToInsert_CellValueChanged );
            }

            if( value != null )
            {
               int count = value.Cells.Count;

               // Snapshot of the new row's cells, taken at assignment.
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

            this.Invalidate();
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
      /// Sets m_positionCurrent for this call only; the finally block resets it even if the commit
      /// throws.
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

      #endregion Internal Overrides

      #region Private Methods

      /// <summary>
      /// When the pending DataRow ends its edit by another path, this row releases it.
      /// </summary>
      private void RowToInsert_EditEnded( object sender, EventArgs e )
      {
         RowToInsert = null;
      }

      /// <summary>
      /// Repaints so the cells, which read through the pending row, show the new value.
      /// </summary>
      private void RowToInsert_CellValueChanged( object sender, EventArgs e )
      {
         this.Invalidate();
      }

      #endregion Private Methods

      #region Private Fields

      /// <summary>
      /// Set by InsertionCell.SetValue; EndEditCore uses it to choose between commit and cancel.
      /// </summary>
      private bool m_cellValueModified = false;
      private DataRow m_rowToInsert = null;
      private DataRow m_previousInsertedRow = null;
      /// <summary>
      /// True only while EndEdit(true) is running.
      /// </summary>
      private bool m_positionCurrent = false;
      private Cell[] m_rowToInsertCachedCells = null;

      #endregion

      #region Private Static Readonly Fields

      static readonly private object RowInsertedEventKey = new object();

      #endregion Private Static Readonly Fields
   }
}
