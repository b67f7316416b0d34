namespace Xceed.Grid
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Collections;
  using System.Security.Permissions;
  using Xceed.Grid.Collections;

  [ToolboxItem( false )]
  [Description( "A row in the grid or group." )]
  [DefaultEvent( "CellValueChanged" )]
  [Designer( "Xceed.Grid.Design.DataRowDesigner,Xceed.Grid.v4.3.Design," +
#if WINFX
            "Version=4.3.40077.03500" + 
#else
"Version=4.3.20077.03500" + 
#endif
            ",Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class DataRow : CellRow
  {
    private const string StrongNamePublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";

    public DataRow()
      : base()
    {
    }

    public DataRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    // Clone constructor.
    protected internal DataRow( DataRow template )
      : base( ( CellRow )template )
    {
    }

    #region DefaultShowPlusMinus Read-Only Property

    [Description( "Indicates whether plus-sign (+) and minus-sign (-) buttons are displayed next to DataRows that contain child DetailGrids.." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( false )] //just to show only 1 entry in the designer
    public ShowPlusMinus ShowPlusMinus
    {
      get
      {
        object showPlusMinus = this.GetPropertyValue( ShowPlusMinusPropertyKey );

        if( showPlusMinus != GridElementBase.PropertyNotSetObject )
        {
          return ( ShowPlusMinus )showPlusMinus;
        }

        // The ShowPlusMinus value has not been set.  Return the
        // default value.
        return this.DefaultShowPlusMinus;
      }
      set
      {
        if( this.IsPropertyDefined( ShowPlusMinusPropertyKey ) && value.Equals( this.GetPropertyValue( ShowPlusMinusPropertyKey ) ) )
        {
          return;
        }

        this.SetPropertyValue( ShowPlusMinusPropertyKey, value );

        this.InvalidatePaintManager();
        this.OnShowPlusMinusChanged( EventArgs.Empty );
      }
    }

    protected virtual ShowPlusMinus DefaultShowPlusMinus
    {
      get
      {
        return ShowPlusMinus.WhenDetailGridPresent;
      }
    }

    public void ResetShowPlusMinus()
    {
      if( this.IsPropertyDefined( ShowPlusMinusPropertyKey ) )
      {
        this.RemovePropertyValue( ShowPlusMinusPropertyKey );

        this.InvalidatePaintManager();
        this.OnShowPlusMinusChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeShowPlusMinus()
    {
      return this.IsPropertyDefined( ShowPlusMinusPropertyKey );
    }

    [Description( "Raised when the value of the ShowPlusMinus property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ShowPlusMinusChanged
    {
      add
      {
        this.AddHandler( ShowPlusMinusChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( ShowPlusMinusChangedEventKey, value );
      }
    }
    protected virtual void OnShowPlusMinusChanged( EventArgs e )
    {
      this.RaiseEvent( ShowPlusMinusChangedEventKey, e );
    }

    private static readonly object ShowPlusMinusPropertyKey = new object();
    private static readonly object ShowPlusMinusChangedEventKey = new object();

    #endregion

    [Browsable( false )]
    public object SourceObject
    {
      get
      {
        //Return null if it is an edited new row.
        if( m_dataItemIndex == -1 )
          return null;

        DetailGrid grid = this.ParentGrid;
        if( grid == null )
          return null;

        DataManager dataManager = grid.DataManager;
        if( dataManager == null )
          return null;

        IList dataList = dataManager.DataList;
        if( dataList == null )
          return null;

        return dataList[ m_dataItemIndex ];
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public int Index
    {
      get
      {
        return m_dataItemIndex;
      }
    }

    // Bind data properties
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( false )] //in the designer, it show the collapsed row.
    public new bool VisibleWhenCollapsed
    {
      get
      {
        return base.VisibleWhenCollapsed;
      }
      set
      {
        throw new NotSupportedException( "Cannot set the VisibleWhenCollapsed property of a DataRow. A DataRow can never be visible when in a collapsed group." );
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [ApplyToDesigner( false )]
    public ReadOnlyDetailGridList DetailGrids
    {
      get
      {
        if( m_detailGrids == null )
          m_detailGrids = new StructuredDetailGridList( this );

        return m_detailGrids;
      }
    }

    internal ReadOnlyDetailGridList GetDetailGridsCore()
    {
      return m_detailGrids;
    }

    public override void Remove()
    {
      DetailGrid parentGrid = this.ParentGrid;
      int index = this.Index;

      //If it is a DataRow from data, remove it from the DataRows collection
      //If it is an unbound row, try to remove it from the Row collection (the parent list).
      if( parentGrid != null && index != -1 )
      {
        parentGrid.DataRows.InternalRemoveAt( index );
      }
      else
      {
        base.Remove();
      }
    }

    protected sealed override bool DefaultVisibleWhenCollapsed
    {
      get
      {
        //The VisibleWhenCollapsed for a data row is always False (make no sense).
        return false;
      }
    }

    protected override StatelessVisualGridElementStyle DefaultHotVisualStyle
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( style != null && style.ShouldSerializeHotVisualStyle() )
          return style.HotVisualStyle;

        return base.DefaultHotVisualStyle;
      }
    }

    protected override Image DefaultBackgroundImage
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( style != null && style.IsBackgroundImageDefined )
          return style.BackgroundImage;

        return base.DefaultBackgroundImage;
      }
    }

    protected override ContentAlignment DefaultBackgroundImageAlignment
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( style != null && style.IsBackgroundImageAlignmentDefined )
          return style.BackgroundImageAlignment;

        return base.DefaultBackgroundImageAlignment;
      }
    }

    protected override Xceed.Grid.ImageStyle DefaultBackgroundImageStyle
    {
      get
      {
        VisualGridElementStyle style = this.GetStyle();
        if( style != null && style.IsBackgroundImageStyleDefined )
          return style.BackgroundImageStyle;

        return base.DefaultBackgroundImageStyle;
      }
    }

    protected override bool DefaultCanBeSelected
    {
      get
      {
        // DataRow can always be selected by default
        return true;
      }
    }

    protected sealed internal override Type CellType
    {
      get
      {
        return DataCell.DataCellType;
      }
    }

    protected internal override Row CreateInstance()
    {
      // Return a deep copy of this DataRow,
      return new DataRow( this );
    }

    protected internal override Cell CreateCell( Column parentColumn )
    {
      return new DataCell( parentColumn );
    }

    protected sealed override void BeginEditCore()
    {
      DetailGrid detailItemGrid = this.ParentGrid;
      if( detailItemGrid == null )
        throw new InvalidOperationException( "An attempt was made to call BeginEdit on DataRow that does not belong to a grid." );

      DataManager manager = detailItemGrid.DataManager;
      if( !manager.AllowEdit )
        throw new InvalidOperationException( "An attempt was made to edit a data row from a data source that does not allow editing." );

      if( m_dataItemIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to call BeginEdit on a data row that has no data source." );

      // If we're using data binding, tell the associated data item
      // to begin edit.  If the data item supports the IEditableObject
      // interface, tell it to begin edit.  Not all data binding sources
      // support IEditableObject.
      if( manager.Bound )
      {
        IEditableObject item = manager.DataList[ m_dataItemIndex ] as IEditableObject;
        if( item != null )
          item.BeginEdit();
      }

      base.BeginEditCore();
    }

    protected sealed override void CancelEditCore( ArrayList cellChangedIndex )
    {
      DetailGrid parentGrid = this.ParentGrid;
      DataManager manager = ( parentGrid == null ) ? null : parentGrid.DataManager;
      bool isNewRow = ( ( manager != null ) && ( manager.NewDataRow == this ) );

      if( isNewRow )
      {
        //cancell the changed index for a NewDataRow. No event changed for a New row.
        cellChangedIndex.Clear();
      }

      //If it is a existing DataRow and bound, notify its data item that the EditEnd is cancel.
      //Note: be carreful, the CancelEdit on data item will send some event back to the grid.
      if( ( manager != null ) && ( m_dataItemIndex != -1 ) && ( manager.Bound ) )
      {
        // Prevent OnDataRowModified and OnCurrentDataRowChanged to fire when cancelling
        // the edit of current item or another element of the list.
        manager.SuspendDataRowModifiedEvent( this );
        manager.PreventCurrentDataRowChangedEvent();

        try
        {
          if( m_dataItemIndex == manager.GetPosition() )
          {
            //it is the current data item
            manager.CancelCurrentEdit();
          }
          else
          {
            //it is not the current data item
            IEditableObject item = manager.DataList[ m_dataItemIndex ] as IEditableObject;
            if( item != null )
              item.CancelEdit();
          }
        }
        finally
        {
          manager.ResumeDataRowModifiedEvent( this );
          manager.ResumeCurrentDataRowChangedEvent();
        }
      }

      //must be done before the removeitem if this is a bound cancel item.
      //That why it is not at the parent cancel call.
      base.CancelEditCore( cellChangedIndex );

      //take care of new row
      if( manager != null & isNewRow )
      {
        int index = this.Index;

        //Remove the datarow from the grid collection
        if( index != -1 )
        {
          manager.DataRows.InternalRemoveAt( index );
        }

        manager.SetNewDataRow( null );
      }
    }

    protected sealed override void EndEditCore()
    {
      DetailGrid parentGrid = this.ParentGrid;
      DataManager manager = ( parentGrid == null ) ? null : parentGrid.DataManager;
      bool isNewRow = ( ( manager != null ) && ( manager.NewDataRow == this ) );

      //It is a dataRow  
      if( ( manager != null ) && ( m_dataItemIndex != -1 ) && ( manager.Bound ) && ( m_dataItemIndex < manager.DataList.Count ) )
      {
        CellList cells = this.Cells;
        int nbCells = cells.Count;
        object[] cellsValue = new object[ nbCells ];

        // Keep a copy of the data in case an exception (such as data validation)
        // occurs during the EndEdit so that we can restore the
        // original value.
        for( int cellIndex = 0; cellIndex != nbCells; cellIndex++ )
        {
          cellsValue[ cellIndex ] = cells[ cellIndex ].Value;
        }

        if( isNewRow )
        {
          manager.IgnoreItemAddedEvent( this );
        }

        // We must prevent the SelectionChanged event to be raised when
        // manager.EndCurrentEdit() is called below because the DataList
        // will raise a SelectionChanged event if the data item implements IEditableObject
        manager.PreventCurrentDataRowChangedEvent();

        IEditableObject item = manager.DataList[ m_dataItemIndex ] as IEditableObject;
        try
        {
          if( m_dataItemIndex == manager.GetPosition() )
          {
            //it is the current data item
            manager.EndCurrentEdit(); //this will set all the cells (data binding cell) for other data row of the same row in the grid
          }
          else
          {
            if( item != null )
              item.EndEdit(); 
          }

        }
        catch  // some invalid value on this datarow
        {
          if( item != null )
            item.BeginEdit();

          //restore the old value (The bound value may also have change)
          for( int cellIndex = 0; cellIndex != nbCells; cellIndex++ )
          {
            object oldValue = cells[ cellIndex ].Value;
            object newValue = cellsValue[ cellIndex ];

            bool different;
            if( oldValue == null )
              different = ( oldValue != newValue );
            else
              different = ( ! oldValue.Equals( newValue ) );

            if( different )
              ( ( DataCell )cells[ cellIndex ] ).SetCurrentValue( newValue );
          }

          throw;
        }
        finally
        {
          if( isNewRow )
          {
            manager.ResumeItemAddedEvent( this );
          }

          manager.ResumeCurrentDataRowChangedEvent();
        }
      }

      base.EndEditCore();

      //DataManager or DetailGrid could be null for a new row, because if the bound row are changed (for example a detail grid), it should prevent.
      DetailGrid regridedparentGrid = this.ParentGrid;

      //row was a NewDataRow
      if( isNewRow )
      {
        if( parentGrid != null )
          parentGrid.DataManager.SetNewDataRow( null );

        // Do not raise DataRowsChanged (inserted) if the row was not really added (if MaxItemCount was reached)
        // or if it was, but there was conversion/validation errors (htsWithError when calling base.EndEditCore())
        if( ( regridedparentGrid != null ) && ( ( !manager.Bound ) || ( m_dataItemIndex < manager.DataList.Count ) ) )
        {
          regridedparentGrid.DataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, this ) );
        }
      }
      else if( regridedparentGrid != null )
      {
        regridedparentGrid.DataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Modified, this, this ) );
      }
    }

    protected int GetStyleIndex()
    {
      DetailGrid grid = this.ParentGrid;

      if( grid != null )
      {
        int styleCount = grid.DataRowTemplateStyles.Count;

        if( styleCount != 0 )
        {
          int listIndex = this.ContainingListIndex;

          if( listIndex != -1 )
          {
            return ( listIndex % styleCount );
          }
        }
      }

      return -1;
    }

    //The grid must be set before calling this function.
    protected VisualGridElementStyle GetStyle()
    {
      int styleIndex = this.GetStyleIndex();
      if( styleIndex != -1 )
        return this.ParentGrid.DataRowTemplateStyles[ styleIndex ];

      return null;
    }

    // It is all the time OK to enforce cell data type according to column data type
    protected internal sealed override bool EnforceCellDataTypes
    {
      get
      {
        return true;
      }
    }

    // Must be a new state. The BeginEdit was called before (this state was not setted).
    internal void BeginEditForNewDataRow( DetailGrid futurParentGrid )
    {
      if( futurParentGrid == null )
        throw new ArgumentNullException( "futurParentGrid" );

      futurParentGrid.DataManager.SetNewDataRow( this );

      // Do now because the SetPosition of the item manager will set a value for the cells.
      this.KeepDataForBeginEdit();
    }

    // Colums unbound data storage.
    internal ArrayList UserData
    {
      get
      {
        return m_userData;
      }
      set
      {
        m_userData = value;
      }
    }

    internal void InitializeBinding( int dataItemIndex, ColumnList columns )
    {
      m_dataItemIndex = dataItemIndex;

      if( columns.UnboundCount != 0 )
      {
        //Create a userdata array. Just to make the code less complicated, an item is created for each column, if some column are bound. the unbound column will have its value.
        m_userData = new ArrayList( columns.LastDataIndexForUnboundColumn ); //just complete the array with null
      }
    }

    internal void InitializeCloneBinding( DataRow template )
    {
      m_dataItemIndex = template.m_dataItemIndex;

      if( template.m_userData != null )
      {
        m_userData = new ArrayList( template.m_userData );
      }
    }

    internal void SetIndex( int dataItemIndex )
    {
      m_dataItemIndex = dataItemIndex;
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override void KeepDataForBeginEdit()
    {
      DetailGrid grid = ParentGrid;

      if( GetOldValueArray() == GridElementBase.PropertyNotSetObject )
      {
        if( grid == null )
        {
          int numCells = Cells.Count;

          //The parent grid is null. The value of the cells are used as the old value.
          SetOldValueArray( new object[ numCells ] );
        }
        else
        {
          ColumnList columns = grid.Columns;
          int numItems = Cells.Count;
          object[] oldValues = new object[ numItems ];
          int index = this.Index;

          // Do not use the cell value. Must get it from the manager because
          // we don't know what are the cells values (newValue, oldValue or invalidValue), for both bound and unbound rows.
          for( int i = 0; i < numItems; i++ )
          {
            Column column = columns[ i ];

            oldValues[ i ] = grid.DataManager.GetDataCellValue( this, index, column.DataIndex, column is DataBoundColumn );
          }

          this.SetOldValueArray( oldValues );
        }
      }
    }

    protected override Font AmbientFont
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsFontDefined )
          return style.Font;

        return base.AmbientFont;
      }
    }

    protected override Color AmbientForeColor
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsForeColorDefined )
          return style.ForeColor;

        return base.AmbientForeColor;
      }
    }

    protected override Color AmbientBackColor
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsBackColorDefined )
          return style.BackColor;

        return base.AmbientBackColor;
      }
    }

    protected override bool AmbientClipPartialLine
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsClipPartialLineDefined )
          return style.ClipPartialLine;

        return base.AmbientClipPartialLine;
      }
    }

    protected override bool AmbientWordWrap
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsWordWrapDefined )
          return style.WordWrap;

        return base.AmbientWordWrap;
      }
    }

    protected override HorizontalAlignment AmbientHorizontalAlignment
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsHorizontalAlignmentDefined )
          return style.HorizontalAlignment;

        return base.AmbientHorizontalAlignment;
      }
    }

    protected override VerticalAlignment AmbientVerticalAlignment
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsVerticalAlignmentDefined )
          return style.VerticalAlignment;

        return base.AmbientVerticalAlignment;
      }
    }

    protected override StringTrimming AmbientTrimming
    {
      get
      {
        GridElementStyle style = this.GetStyle();
        if( style != null && style.IsTrimmingDefined )
          return style.Trimming;

        return base.AmbientTrimming;
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override bool GetPaintable()
    {
      if( !base.GetPaintable() )
        return false;

      if( ContainingList.ListType == StructuredListType.Group )
        return false;
      //isValidParentForChild don't need to be tested, because the grid take care of that when adding rows (AddRange, Insert, Add, ...).

      return true;
    }

    internal DataRow RootParentDataRow
    {
      get
      {
        DetailGrid grid = this.ParentGrid;
        DataRow dataRow = this;

        while( grid != null && !( grid is MasterGrid ) )
        {
          dataRow = grid.ParentDataRow;
          grid = grid.ParentGrid;
        }

        return dataRow;
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override void ChangeParentGridIfNeeded( IStructuredList oldContainingList )
    {
      IStructuredList newContainingList = this.ContainingList;

      if( ( newContainingList != null && newContainingList.ListType != StructuredListType.Data ) 
        || (oldContainingList != null && oldContainingList.ListType != StructuredListType.Data ) 
        )
      {
        base.ChangeParentGridIfNeeded( oldContainingList );
      }
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
    {
      this.ResetDetailGridsPaintableRowCount();

      if( unbindSubGrid && m_detailGrids != null )
        m_detailGrids.ClearWithoutRaisingEvent( false, null );

      base.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override void ChangePaintableState( bool paintable, bool isInFixedHeaderFooter, MasterGrid rootGrid,
      Row previousPaintableRow, Row nextPaintableRow, bool calculatePreviousNextPaintableRow )
    {
      if( !paintable && calculatePreviousNextPaintableRow )
      {
        int subRowIndex = 0;
        previousPaintableRow = rootGrid.GetPreviousGridRow( this, RowState.Paintable, ref subRowIndex );

        nextPaintableRow = null;

        if( m_detailGrids != null )
          nextPaintableRow = m_detailGrids.GetLastRow( RowState.Paintable, ref subRowIndex );

        calculatePreviousNextPaintableRow = false;

        if( nextPaintableRow == null )
          nextPaintableRow = rootGrid.GetNextGridRow( this, RowState.Paintable, ref subRowIndex );
        else
          nextPaintableRow = rootGrid.GetNextGridRow( nextPaintableRow, RowState.Paintable, ref subRowIndex );
      }

      if( this.ContainingList.IsInGridBody() | isInFixedHeaderFooter )
      {
        rootGrid.GridControl.PaintManager.BeginChangePaintableRowState();
        try
        {
          int detailGridCount = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;
          for( int i = 0; i < detailGridCount; i++ )
          {
            DetailGrid detailGrid = m_detailGrids[ i ];

            if( detailGrid.GetPaintableAssumingParentIsPaintable() )
            {
              detailGrid.UpdatePaintableStateOfAllRowsOnVisibleChanged( paintable, previousPaintableRow, nextPaintableRow );
            }
          }
        }
        finally
        {
          rootGrid.GridControl.PaintManager.EndChangePaintableRowState( previousPaintableRow );
        }
      }

      base.ChangePaintableState( paintable, isInFixedHeaderFooter, rootGrid, previousPaintableRow, nextPaintableRow, calculatePreviousNextPaintableRow );
    }

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = StrongNamePublicKey )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new DataRowAccessibleObject( this );
    }

    internal bool GetDetailGridsAreCollapsed()
    {
      int count = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;
      for( int i = 0; i < count; i++ )
      {
        if( !m_detailGrids[ i ].Collapsed )
          return false;
      }

      return true;
    }

    internal bool IsParentOf( Row row )
    {
      DetailGrid parent = row.VisualParentGrid;

      while( parent != null )
      {
        if( parent.ParentDataRow == this )
        {
          return true;
        }

        parent = parent.ParentGrid;
      }

      return false;
    }

    private void ResetDetailGridsPaintableRowCount()
    {
      bool parentGridHaveDetailGrid = true;
      DetailGrid parentGrid = this.ParentGrid;
      if( parentGrid != null )
        parentGridHaveDetailGrid = parentGrid.HaveDetailGrids;

      int detailGridCount = ( m_detailGrids == null ) ? 0 : m_detailGrids.Count;

      if( parentGridHaveDetailGrid )
      {
        //the parent grid has DetailGrid, so the childs could. It is needed to call recursivelly.
        for( int i = 0; i < detailGridCount; i++ )
        {
          ReadOnlyDataRowList datarow = m_detailGrids[ i ].GetDataRowsCore();
          int count = datarow.Count;
          for( int j = 0; j < count; j++ )
          {
            datarow[ j ].ResetDetailGridsPaintableRowCount();
          }
          m_detailGrids[ i ].ResetPaintableRowCount();
        }
      }
      else
      {
        //the parent grid has no DetailGrid. No need to recurse call of the childs (a child grid HaveDetailGrids = False for sure).
        for( int i = 0; i < detailGridCount; i++ )
        {
          m_detailGrids[ i ].ResetPaintableRowCount();
        }
      }
    }


    private void InvalidatePaintManager()
    {
      GridControl control = this.GridControl;
      if( control != null )
        control.PaintManager.Invalidate();

    }

    private ArrayList m_userData;
    private int m_dataItemIndex = -1; // -1 ==  a new edited row
    private Collections.StructuredDetailGridList m_detailGrids;

  }
}
