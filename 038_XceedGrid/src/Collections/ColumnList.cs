/*
 * Keeps a grid's columns in list order and, alongside that order, maintains several derived
 * structures: a field-name lookup table, bound and unbound counts, and a running top data index
 * for unbound columns. It also maintains three orderings: all columns sorted by VisibleIndex, then
 * the paintable ones split into fixed and scrolling lists, each with its own paint indexes. The
 * insert, remove and clear hooks of the base list keep these in step. They pass each change to the
 * parent DetailGrid, which adds or removes the column's cells in rows, updates sorting and raises
 * the column events. ResequenceColumnDisplayPosition adjusts or rebuilds the visible order and
 * ends by recomputing paint indexes, so the displayable and paint-index lookups reflect the last
 * resequence.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
    public class ColumnList : ListBase
    {
        /// <summary>
        /// Number of DataBoundColumn instances in the list; every other column counts in
        /// _unboundColumnCount. Both are kept by the insert, remove and clear hooks and by
        /// AddColumnsWitoutInsertingCellInRows.
        /// </summary>
        private int _boundColumnCount;
        private int _unboundColumnCount;
        /// <summary>
        /// Holds the columns taken out by OnClear, from last to first, until OnClearComplete raises
        /// their removal events; null outside a clear.
        /// </summary>
        private ArrayList _tempRemovedColumns;
        private DetailGrid _parentGrid;
        /// <summary>
        /// True only while ResequenceColumnDisplayPosition runs; ColumnDisplayPositionChanged
        /// checks it and does not forward to the parent grid while it is set.
        /// </summary>
        private bool _inResequenceColumnVisibleIndex;
        /// <summary>
        /// Highest DataIndex given to or seen on an unbound column, or -1 when there is none. A new
        /// unbound column without a DataIndex gets this value plus one.
        /// </summary>
        private int _lastDataIndexForUnboundColumn = -1;
        /// <summary>
        /// Maps FieldName to Column. The string indexer and IndexOf(string) read only this table,
        /// so it must be updated whenever a column is added, removed or renamed.
        /// </summary>
        private Hashtable _columnDictionary = new Hashtable();
        /// <summary>
        /// Every column of the list ordered by VisibleIndex, as kept by
        /// ResequenceColumnDisplayPosition.
        /// </summary>
        private ArrayList _visibleColumns = new ArrayList();
        /// <summary>
        /// Paintable non-fixed columns in visible order; a column's position here is its
        /// PaintIndex. _paintableFixedColumns does the same for fixed columns, numbered separately
        /// from 0.
        /// </summary>
        private ArrayList _paintableScrollingColumns = new ArrayList();
        private ArrayList _paintableFixedColumns = new ArrayList();

        // The internal constructor prevents the exposing of the ColumnList object,
        // which should only be instantiated from a DetailGrid object.
        internal ColumnList( DetailGrid grid )
          : base( 8 )
        {
            if( grid == null )
                throw new ArgumentNullException( "grid" );

            _parentGrid = grid;
        }

        public int DisplayableColumnCount
        {
            get
            {
                return _paintableFixedColumns.Count + _paintableScrollingColumns.Count;
            }
        }

        public void Insert( int index, Column value )
        {
            this.ListInsert( index, value );
        }

        public void Remove( Column value )
        {
            this.ListRemove( value );
        }

        public void RemoveAt( int index )
        {
            this.ListRemoveAt( index );
        }

        public bool Contains( Column value )
        {
            return this.ListContains( value );
        }

        /// <summary>
        /// Reads the column's stored Index instead of searching; a column removed from the list
        /// reports -1 because ResetColumn sets its Index to -1.
        /// </summary>
        public int IndexOf( Column value )
        {
            return value.Index;
        }

        /// <summary>
        /// Looks the name up in the field-name table and returns -1 when no column has that
        /// FieldName.
        /// </summary>
        public int IndexOf( string fieldName )
        {
            Column column = this[fieldName];

            if( column != null )
                return column.Index;

            return -1;
        }

        public int Add( Column value )
        {
            return this.ListAdd( value );
        }

        public Column this[int index]
        {
            get
            {
                return ( Column )this.ListGetItem( index );
            }
        }

        /// <summary>
        /// Returns null for an unknown field name, since a Hashtable returns null for a missing
        /// key.
        /// </summary>
        public Column this[string fieldName]
        {
            get
            {
                return ( Column )_columnDictionary[fieldName];
            }
        }

        public void Clear()
        {
            this.ListClear();
        }

        /// <summary>
        /// Removes only the chosen kind of column. The combined flag value clears everything, and
        /// any other value changes nothing. The loops run from the end so that each RemoveAt only
        /// shifts positions already visited.
        /// </summary>
        public void Clear( ColumnTypes columnType )
        {
            switch( columnType )
            {
                case ColumnTypes.DataBound:
                    for( int i = this.Count - 1; i >= 0; i-- )
                    {
                        if( this[i] is DataBoundColumn )
                            this.RemoveAt( i );
                    }
                    break;

                case ColumnTypes.Unbound:
                    for( int i = this.Count - 1; i >= 0; i-- )
                    {
                        if( !( this[i] is DataBoundColumn ) )
                            this.RemoveAt( i );
                    }
                    break;

                case ColumnTypes.DataBound | ColumnTypes.Unbound:
                    this.Clear();
                    break;
            }
        }

        /// <summary>
        /// Fixed columns come first in displayable order, then scrolling ones. Example: with fixed
        /// A and B and scrolling C and D, index 1 gives B, and index 3 gives D (3 minus the 2 fixed
        /// columns is 1 in the scrolling list). Unpaintable columns have no displayable index.
        /// </summary>
        public Column GetColumnAtDisplayableIndex( int displayableIndex )
        {
            if( ( displayableIndex < 0 ) || ( displayableIndex >= this.DisplayableColumnCount ) )
                throw new ArgumentOutOfRangeException( "displayableIndex", displayableIndex, "The index must be greater than or equal to 0 and less than Count." );

            int fixedCount = _paintableFixedColumns.Count;

            if( displayableIndex < fixedCount )
                return ( Column )_paintableFixedColumns[displayableIndex];

            displayableIndex -= fixedCount;

            return ( Column )_paintableScrollingColumns[displayableIndex];
        }

        /// <summary>
        /// Unlike displayable indexes, visible indexes cover every column in the visible order,
        /// whether or not it is paintable.
        /// </summary>
        public Column GetColumnAtVisibleIndex( int visibleIndex )
        {
            if( ( visibleIndex < 0 ) || ( visibleIndex >= _visibleColumns.Count ) )
                throw new ArgumentOutOfRangeException( "visibleIndex", visibleIndex, "The index must be greater than or equal to 0 and less than Count." );

            return ( Column )_visibleColumns[visibleIndex];
        }

        /// <summary>
        /// The license check goes through the grid control when the parent grid has one, otherwise
        /// through Licenser, and it runs before the null check on type. Each browsable property
        /// becomes a DataBoundColumn named after the property, titled with its display name and
        /// given data index -1. OnInsertComplete then resolves that index against the bound data
        /// source. A property name already used as a FieldName makes Add throw unless the grid is
        /// in batch initialization.
        /// </summary>
        public void GenerateFromType( Type type )
        {
            bool licenseVerified = false;

            if( _parentGrid != null )
            {
                GridControl gridControl = _parentGrid.GridControl;

                if( gridControl != null )
                {
                    licenseVerified = true;
                    gridControl.VerifyLicense( FeatureID.ShowUnlikedColumns );
                }
            }

            if( !licenseVerified )
                Licenser.VerifyLicense( FeatureID.ShowUnlikedColumns );

            if( type == null )
                throw new ArgumentNullException( "type" );

            Attribute[] attributes = new Attribute[ 1 ];
            attributes[0] = new BrowsableAttribute( true );

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( type, attributes );
            int propertyCount = properties.Count;

            for( int i = 0; i < propertyCount; i++ )
            {
                PropertyDescriptor property = properties[i];
                DataBoundColumn column = new DataBoundColumn( property.Name );

                column.Title = property.DisplayName;
                column.SetDataBindingInfo( property.PropertyType, property.IsReadOnly, -1 );

                this.Add( column );
            }
        }

        /// <summary>
        /// Replacing an item through the list indexer is refused; columns change only through
        /// insert, remove and clear.
        /// </summary>
        protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
        {
            throw new NotSupportedException( "The indexer is not supported by a ColumnList object." );
        }

        protected override void OnValidate( object value )
        {
            base.OnValidate( value );

            // Anything that is not a Column, null included, fails this test before the insert
            // hooks cast the value.
            if( !( value is Column ) )
                throw new ArgumentException( "Only Column types can be added to a ColumnList.", "value" );
        }

        /// <summary>
        /// Runs before every insert. Outside batch initialization, it throws for an uninitialized
        /// column, a duplicate FieldName or a column already in a list. During batch
        /// initialization, an uninitialized column is only remembered through FuturContainingList
        /// and the insert is cancelled. A duplicate FieldName instead replaces the existing column
        /// at its position.
        /// </summary>
        protected override void OnInsert( ref int index, object value, ref bool cancel )
        {
            Column column = ( Column )value;

            if( !column.Initialized )
            {
                // During batch initialization, the column will be added once initialized.
                if( _parentGrid.InBatchInitialization )
                {
                    column.FuturContainingList = this;
                    cancel = true;
                    return;
                }

                throw new InvalidOperationException( "An attempt was made to add an uninitialized column to a ColumnList." );
            }

            int existingIndex = this.IndexOf( column.FieldName );

            if( existingIndex != -1 )
            {
                if( _parentGrid.InBatchInitialization )
                {
                    // Replace the existing column by the new one, keeping its binding information.
                    Column existingColumn = this[existingIndex];
                    DataBoundColumn existingDataBoundColumn = existingColumn as DataBoundColumn;
                    DataBoundColumn newDataBoundColumn = column as DataBoundColumn;

                    if( ( existingDataBoundColumn != null ) && ( newDataBoundColumn != null ) )
                    {
                        // When both columns are bound, the new one takes the old one's data type,
                        // read-only flag and data index; otherwise only a set data index carries
                        // over.
                        newDataBoundColumn.SetDataBindingInfo( existingDataBoundColumn.DataType, existingDataBoundColumn.ReadOnlyDataSource, existingDataBoundColumn.DataIndex );
                    }
                    else if( existingColumn.DataIndex != -1 )
                    {
                        column.DataIndex = existingColumn.DataIndex;
                    }

                    this.InternalRemoveAt( existingIndex );
                    this.InternalInsert( existingIndex, column );
                    // Cancelling stops the base insert, because the replacement has already been
                    // put in place at existingIndex.
                    cancel = true;
                }
                else
                {
                    throw new InvalidOperationException( "An attempt was made to add an existing column to a ColumnList. FieldName: " + column.FieldName );
                }
            }

            if( !cancel )
            {
                if( column.ContainingList != null )
                    throw new InvalidOperationException( "An attempt was made to add a column to the grid that already exists in a grid." );

                base.OnInsert( ref index, value, ref cancel );
            }
        }

        /// <summary>
        /// Runs after the column is in the array at index. Index values are renumbered and the
        /// column counted before its display position is reported. Cells are added to rows before
        /// ContainingList is set and the added event is raised.
        /// </summary>
        protected override void OnInsertComplete( int index, object value )
        {
            base.OnInsertComplete( index, value );

            Column column = ( Column )value;
            string fieldName = column.FieldName;

            // Hashtable.Add throws if the FieldName is already a key, which OnInsert's duplicate
            // check rules out first.
            _columnDictionary.Add( fieldName, value );
            // Renumbers from index to the end, since every later column moved up by one.
            this.ResetColumnIndex( index );

            if( column is DataBoundColumn )
            {
                _boundColumnCount++;
            }
            else
            {
                _unboundColumnCount++;
            }

            this.ColumnDisplayPositionChanged( column );

            int dataIndex = column.DataIndex;

            // A bound column without a DataIndex takes the position of the first data source field
            // with the same name. If the manager is not bound or no field matches, it keeps -1. An
            // unbound column gets the next number: with _lastDataIndexForUnboundColumn at 2, it
            // receives 3.
            if( dataIndex == -1 )
            {
                DataBoundColumn dataBoundColumn = column as DataBoundColumn;

                if( dataBoundColumn != null )
                {
                    // Find the matching field in the data source.
                    if( _parentGrid.DataManager.Bound )
                    {
                        FieldDescriptor[] fields = _parentGrid.DataManager.GetFields();

                        for( int fieldCount = fields.Length, i = 0; i < fieldCount; i++ )
                        {
                            FieldDescriptor field = fields[i];

                            if( field.Name == fieldName )
                            {
                                dataBoundColumn.SetDataBindingInfo( field.DataType, field.ReadOnly, i );
                                break;
                            }
                        }
                    }
                }
                else
                {
                    _lastDataIndexForUnboundColumn++;
                    column.DataIndex = _lastDataIndexForUnboundColumn;
                }
            }
            else if( !( column is DataBoundColumn ) && ( dataIndex > _lastDataIndexForUnboundColumn ) )
            {
                _lastDataIndexForUnboundColumn = dataIndex;
            }

            _parentGrid.AddColumnToRows( column );
            column.ContainingList = this;

            // A column that arrives already sorted joins the sorted columns, and the rows are
            // resorted at once.
            if( column.SortDirection != SortDirection.None )
            {
                _parentGrid.SortedColumns.InternalAdd( column );
                _parentGrid.ResortDataRows();
            }

            _parentGrid.InvokeColumnAdded( column );
        }

        /// <summary>
        /// Layout is suspended while counts, cells, the lookup table, indexes and sorting are
        /// updated, and it is resumed in finally even if a step throws. The removed event is raised
        /// only after the base completion, with the column's former index.
        /// </summary>
        protected override void OnRemoveComplete( int index, object value )
        {
            Column column = ( Column )value;
            GridControl gridControl = _parentGrid.GridControl;

            if( gridControl != null )
                gridControl.PaintManager.SuspendLayout();

            try
            {
                if( column is DataBoundColumn )
                {
                    _boundColumnCount--;
                }
                else
                {
                    _unboundColumnCount--;

                    // Example: with unbound data indexes 0, 1 and 2, removing the column holding 2
                    // lowers the top to 1. Removing the last unbound column resets the top to -1,
                    // so numbering starts again at 0.
                    if( _unboundColumnCount == 0 )
                    {
                        _lastDataIndexForUnboundColumn = -1;
                    }
                    else if( column.DataIndex == _lastDataIndexForUnboundColumn )
                    {
                        _lastDataIndexForUnboundColumn--;
                    }
                }

                _parentGrid.RemoveColumnFromRows( column );
                _columnDictionary.Remove( column.FieldName );
                this.ResetColumnIndex( index );
                // ResetColumn sets Index to -1 before the position change is reported;
                // ResequenceColumnDisplayPosition treats Index -1 as a column to drop from the
                // visible order.
                this.ResetColumn( column );
                this.ColumnDisplayPositionChanged( column );
                _parentGrid.SortedColumns.InternalRemove( column );
            }
            finally
            {
                if( gridControl != null )
                    gridControl.PaintManager.ResumeLayout();
            }

            base.OnRemoveComplete( index, value );

            _parentGrid.InvokeColumnRemoved( column, index );
        }

        /// <summary>
        /// Walks from the last column to the first, taking each one's cells out of the rows and
        /// resetting it. The columns are kept so OnClearComplete can raise removal events once the
        /// list is empty. Layout is suspended for the loop and resumed in finally.
        /// </summary>
        protected override void OnClear( ref bool cancel )
        {
            _tempRemovedColumns = new ArrayList();

            GridControl gridControl = _parentGrid.GridControl;

            if( gridControl != null )
                gridControl.PaintManager.SuspendLayout();

            try
            {
                for( int i = this.Count - 1; i >= 0; i-- )
                {
                    Column column = this[i];

                    _parentGrid.RemoveColumnFromRows( column );
                    this.ResetColumn( column );
                    _tempRemovedColumns.Add( column );
                }
            }
            finally
            {
                if( gridControl != null )
                    gridControl.PaintManager.ResumeLayout();
            }

            base.OnClear( ref cancel );
        }

        /// <summary>
        /// All derived state is reset to empty before any event is raised, so handlers see an empty
        /// list.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            _columnDictionary.Clear();
            _boundColumnCount = 0;
            _unboundColumnCount = 0;
            _lastDataIndexForUnboundColumn = -1;
            _visibleColumns.Clear();
            _paintableScrollingColumns.Clear();
            _paintableFixedColumns.Clear();
            _parentGrid.SortedColumns.InternalClear();

            if( _tempRemovedColumns != null )
            {
                // The columns were stored from the last one to the first one.
                for( int count = _tempRemovedColumns.Count, i = 0; i < count; i++ )
                {
                    // Stored order is last to first, so count - i - 1 gives each column's former
                    // position. With three columns, the first stored one is reported at index 2
                    // and the last at 0.
                    _parentGrid.InvokeColumnRemoved( _tempRemovedColumns[i] as Column, count - i - 1 );
                }

                _tempRemovedColumns = null;
            }
        }

        internal int BoundCount
        {
            get
            {
                return _boundColumnCount;
            }
        }

        internal int UnboundCount
        {
            get
            {
                return _unboundColumnCount;
            }
        }

        internal int PaintableScrollingColumnCount
        {
            get
            {
                return _paintableScrollingColumns.Count;
            }
        }

        internal int PaintableFixedColumnCount
        {
            get
            {
                return _paintableFixedColumns.Count;
            }
        }

        internal int LastDataIndexForUnboundColumn
        {
            get
            {
                return _lastDataIndexForUnboundColumn;
            }
        }

        internal DetailGrid ParentGrid
        {
            get
            {
                return _parentGrid;
            }
        }

        /// <summary>
        /// Bulk load into the array, the field-name table and the counters; this method itself adds
        /// no cells to rows and raises no added event. Each Index is set to the array position,
        /// which matches the list position only when the list starts empty. The unbound top becomes
        /// the DataIndex of the last unbound column in the array. The visible order is rebuilt with
        /// renumbering before ContainingList is set.
        /// </summary>
        internal void AddColumnsWitoutInsertingCellInRows( Column[] columns )
        {
            for( int i = 0; i < columns.Length; i++ )
            {
                Column column = columns[i];
                string fieldName = column.FieldName;

                this.ArrayAdd( column );
                column.SetIndex( i );
                _columnDictionary.Add( fieldName, column );

                if( column is DataBoundColumn )
                {
                    _boundColumnCount++;
                }
                else
                {
                    _unboundColumnCount++;
                    _lastDataIndexForUnboundColumn = column.DataIndex;
                }
            }

            this.ResequenceColumnDisplayPosition( null, true );

            for( int i = 0; i < columns.Length; i++ )
            {
                columns[i].ContainingList = this;
            }
        }

        /// <summary>
        /// Paint indexes come from the last RecalculateColumnPaintIndex run, with scrolling and
        /// fixed columns numbered separately from 0.
        /// </summary>
        internal Column GetScrollingColumnFromPaintIndex( int paintIndex )
        {
            if( ( paintIndex < 0 ) || ( paintIndex >= _paintableScrollingColumns.Count ) )
                throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be greater than or equal to 0 and less than Count." );

            return ( Column )_paintableScrollingColumns[paintIndex];
        }

        internal Column GetFixedColumnFromPaintIndex( int paintIndex )
        {
            if( ( paintIndex < 0 ) || ( paintIndex >= _paintableFixedColumns.Count ) )
                throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be greater than or equal to 0 and less than Count." );

            return ( Column )_paintableFixedColumns[paintIndex];
        }

        /// <summary>
        /// With a column given, only that column moves. Index -1 removes it, a column not yet
        /// present is inserted at its VisibleIndex (clamped to the end), and a present one is moved
        /// there (clamped to the last slot, as it is removed first). With null, the whole order is
        /// rebuilt from the list. If modifyVisibleIndex is true, each VisibleIndex is rewritten to
        /// its position, closing gaps; paint indexes are recomputed last.
        /// </summary>
        internal void ResequenceColumnDisplayPosition( Column currentColumn, bool modifyVisibleIndex )
        {
            _inResequenceColumnVisibleIndex = true;

            try
            {
                if( currentColumn != null )
                {
                    if( currentColumn.Index == -1 )
                    {
                        _visibleColumns.Remove( currentColumn );
                    }
                    else
                    {
                        int currentPosition = _visibleColumns.IndexOf( currentColumn );

                        if( currentPosition == -1 )
                        {
                            int visibleIndex = currentColumn.VisibleIndex;

                            if( visibleIndex > _visibleColumns.Count )
                                visibleIndex = _visibleColumns.Count;

                            _visibleColumns.Insert( visibleIndex, currentColumn );
                        }
                        else
                        {
                            int visibleIndex = currentColumn.VisibleIndex;

                            // Example: with three visible columns, a VisibleIndex of 5 becomes 2,
                            // so after its removal the column is put back as the last of the
                            // three.
                            if( visibleIndex >= _visibleColumns.Count )
                                visibleIndex = _visibleColumns.Count - 1;

                            if( currentPosition != visibleIndex )
                            {
                                _visibleColumns.RemoveAt( currentPosition );
                                _visibleColumns.Insert( visibleIndex, currentColumn );
                            }
                        }
                    }
                }
                else
                {
                    _visibleColumns.Clear();

                    // Build a linked list of the columns sorted by their visible index.
                    VisibleColumnItem firstItem = null;

                    foreach( Column column in this )
                    {
                        if( firstItem == null )
                        {
                            firstItem = new VisibleColumnItem( column );
                        }
                        else
                        {
                            VisibleColumnItem item = firstItem;
                            VisibleColumnItem previousItem = null;

                            // Stops at the first item with a larger VisibleIndex, so a column with
                            // an equal VisibleIndex goes after those already placed and list order
                            // breaks ties. Example: A(2), B(0), C(2) in list order gives B, A, C.
                            for( ; item != null; item = item.Next )
                            {
                                if( column.VisibleIndex < item.Column.VisibleIndex )
                                    break;

                                previousItem = item;
                            }

                            // No earlier item was passed, so the column becomes the new head.
                            if( previousItem == null )
                            {
                                VisibleColumnItem oldFirstItem = firstItem;

                                firstItem = new VisibleColumnItem( column );
                                oldFirstItem.Previous = firstItem;
                                firstItem.Next = oldFirstItem;
                            }
                            else
                            {
                                VisibleColumnItem nextItem = previousItem.Next;
                                VisibleColumnItem newItem = new VisibleColumnItem( column );

                                previousItem.Next = newItem;
                                newItem.Next = nextItem;
                                newItem.Previous = previousItem;

                                if( nextItem != null )
                                    nextItem.Previous = newItem;
                            }
                        }
                    }

                    while( firstItem != null )
                    {
                        _visibleColumns.Add( firstItem.Column );
                        firstItem = firstItem.Next;
                    }
                }

                if( modifyVisibleIndex )
                {
                    for( int i = _visibleColumns.Count - 1; i >= 0; i-- )
                    {
                        ( ( Column )_visibleColumns[i] ).VisibleIndex = i;
                    }
                }
            }
            finally
            {
                // Cleared in finally so that a failure does not leave position changes suppressed.
                _inResequenceColumnVisibleIndex = false;
            }

            this.RecalculateColumnPaintIndex();
        }

        internal void ColumnDisplayPositionChanged( Column currentColumn )
        {
            if( !_inResequenceColumnVisibleIndex )
                _parentGrid.ColumnDisplayPositionChanged( currentColumn, true );
        }

        /// <summary>
        /// Reports the position change to the parent grid, then passes the paint-state change to
        /// the root grid's paint manager. This happens when the parent is a MasterGrid, sits in a
        /// containing list whose ListType is not 0, or IsSynchronizedRoot(null) is true.
        /// </summary>
        internal void InvokePaintableScrollingColumnChanged( Column column, int oldPaintIndex, bool enableVisibleIndexModification, int oldPaintableScrollingColumnCount )
        {
            _parentGrid.ColumnDisplayPositionChanged( column, enableVisibleIndexModification );

            IStructuredList containingList = _parentGrid.ContainingList;
            MasterGrid rootGrid = _parentGrid as MasterGrid;

            if( ( ( containingList != null ) && ( containingList.ListType != 0 ) )
                || ( rootGrid != null )
                || _parentGrid.IsSynchronizedRoot( null ) )
            {
                if( rootGrid == null )
                    rootGrid = _parentGrid.GetRootGrid();

                if( rootGrid != null )
                    rootGrid.GridControl.PaintManager.InvokeScrollingColumnPaintableStateChanged( _parentGrid, column, oldPaintIndex, oldPaintableScrollingColumnCount );
            }
        }

        internal int InternalAdd( Column column )
        {
            return base.InternalAdd( column );
        }

        /// <summary>
        /// Re-keys the field-name table; newName must not already belong to another column, since
        /// Hashtable.Add throws on an existing key.
        /// </summary>
        internal void UpdateColumnName( Column column, string newName )
        {
            _columnDictionary.Remove( column.FieldName );
            _columnDictionary.Add( newName, column );
        }

        /// <summary>
        /// Detaches the cell viewer control from its parent when one is set. It also clears
        /// DataIndex, ContainingList, Index and PaintIndex, so the column passes OnInsert's
        /// ContainingList check if it is added again.
        /// </summary>
        private void ResetColumn( Column column )
        {
            if( column.IsPropertyDefined( Column.CellViewerManagerPropertyKey ) && column.CellViewerManager != null && column.CellViewerManager.Control != null )
            {
                column.CellViewerManager.Control.Parent = null;
            }

            column.DataIndex = -1;
            column.ContainingList = null;
            column.SetIndex( -1 );
            column.PaintIndex = -1;
        }

        /// <summary>
        /// Walks the visible order and numbers paintable columns per kind. Example: visible A
        /// (fixed), B (not paintable), C, D (fixed) gives fixed A=0 and D=1, scrolling C=0, and B
        /// gets PaintIndex -1.
        /// </summary>
        private void RecalculateColumnPaintIndex()
        {
            _paintableScrollingColumns.Clear();
            _paintableFixedColumns.Clear();

            int fixedPaintIndex = 0;
            int scrollingPaintIndex = 0;

            foreach( Column column in _visibleColumns )
            {
                if( column.GetPaintableAssumingParentIsPaintable() )
                {
                    if( column.Fixed )
                    {
                        _paintableFixedColumns.Add( column );
                        column.PaintIndex = fixedPaintIndex;
                        fixedPaintIndex++;
                    }
                    else
                    {
                        _paintableScrollingColumns.Add( column );
                        column.PaintIndex = scrollingPaintIndex;
                        scrollingPaintIndex++;
                    }
                }
                else
                {
                    column.PaintIndex = -1;
                }
            }
        }

        /// <summary>
        /// Rewrites Index from the end down to startingIndex; positions before it are unaffected by
        /// an insert or removal there.
        /// </summary>
        private void ResetColumnIndex( int startingIndex )
        {
            for( int i = this.Count - 1; i >= startingIndex; i-- )
            {
                this[i].SetIndex( i );
            }
        }

        /// <summary>
        /// Node of the doubly linked list used only while ResequenceColumnDisplayPosition rebuilds
        /// the whole visible order.
        /// </summary>
        private class VisibleColumnItem
        {
            public VisibleColumnItem Previous;
            public Column Column;
            public VisibleColumnItem Next;

            public VisibleColumnItem( Column column )
            {
                this.Column = column;
            }
        }
    }
}
