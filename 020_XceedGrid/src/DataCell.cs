/*
 * A cell whose value lives in the grid's data rather than in the cell: GetValue reads it through
 * the parent grid's DataManager, and SetValue writes through SetCurrentValue. For a data-bound
 * column the write goes into the data source item, in a way chosen by the DataManager's array
 * type; for other columns it goes into the row's UserData list at the column's DataIndex. Each
 * write is bracketed by suspending and resuming the row-modified event.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Utils.Data;
using Xceed.Utils.Exceptions;
using Xceed.Editors;

namespace Xceed.Grid
{
  [DefaultEvent( "ValidationError" )]
  public class DataCell : Cell
  {

    #region Constructors

    public DataCell()
    {
    }

    public DataCell( string fieldName )
    {
      this.Initialize( fieldName );
    }

    #endregion

    #region Methods

    public void Initialize( string fieldName )
    {
      base.Initialize( fieldName );
    }

    #endregion

    #region Protected Members

    protected DataCell( DataCell template )
      : base( template )
    {
    }

    /// <summary>
    /// Sealed, so every write from a derived cell goes through SetCurrentValue and its checks.
    /// </summary>
    protected sealed override void SetValue( object value )
    {
      this.SetCurrentValue( value );
    }

    protected sealed override object GetValue()
    {
      DataRow parentDataRow = this.ParentRow as DataRow;
      Column parentColumn = this.ParentColumn;
      DetailGrid parentGrid = this.ParentGrid;

      // Package-level access members are calling this member
      // before the initialization process has completed. Return null
      // is this may be the case.
      if( ( parentColumn == null ) || ( parentDataRow == null ) || ( parentGrid == null ) )
        return null;

      DataManager dataManager = parentGrid.DataManager;

      // The bound flag tells the DataManager whether to read from the data source or from the
      // row's own stored values.
      return dataManager.GetDataCellValue( parentDataRow, parentDataRow.Index, parentColumn.DataIndex, ( parentColumn is DataBoundColumn ) );
    }

    #endregion

    #region Package Members

    protected internal DataCell( Column parentColumn )
      : base( parentColumn )
    {
    }

    protected internal override Cell CreateInstance()
    {
      return new DataCell( this );
    }

    /// <summary>
    /// Requires a parent column, data row and grid, and a DataIndex on both the column and the row;
    /// any missing one throws InvalidOperationException before anything is written.
    /// </summary>
    internal void SetCurrentValue( object value )
    {
      DataRow parentDataRow = this.ParentRow as DataRow;
      Column parentColumn = this.ParentColumn;
      DetailGrid parentGrid = this.ParentGrid;

      if( ( parentColumn == null )
      || ( parentDataRow == null )
      || ( parentGrid == null ) )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell that is not yet associated with a grid." );

      int columnDataIndex = parentColumn.DataIndex;
      int dataIndex = parentDataRow.Index;

      if( columnDataIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell that is not associated with a parent column." );

      if( dataIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell in a data row that has no data source." );

      DataManager dataManager = parentGrid.DataManager;

      // The finally block resumes the event even if the write throws, so the row is not left with
      // its modified event suspended.
      dataManager.SuspendDataRowModifiedEvent( parentDataRow );
      try
      {
        DataBoundColumn parentDataBoundColumn = parentColumn as DataBoundColumn;
        if( parentDataBoundColumn != null )
        {
          switch( dataManager.DataSourceArrayType )
          {
            // Each data item is itself an array, and the column's index picks the element to set.
            case Xceed.Grid.DataManager.ArrayType.JaggedArray:
              ( ( Array )dataManager.DataList[ dataIndex ] ).SetValue( value, columnDataIndex );
              break;

            case Xceed.Grid.DataManager.ArrayType.SystemTypeArray:
              // The item itself is the value, so the whole item is replaced and the column index
              // is not used.
              dataManager.DataList[ dataIndex ] = value;
              break;

            case Xceed.Grid.DataManager.ArrayType.NotAnArray:
              // The entry at the column's index in DataProperties sets the value on the row's data
              // item.
              dataManager.DataProperties[ columnDataIndex ].SetValue( dataManager.DataList[ dataIndex ], value );
              break;

            default:
              throw new GridInternalException( "Unhandled datatype." );
          }
        }
        else
        {
          // This is an unbound column
          ArrayList rowUserData = parentDataRow.UserData;
          // Unbound values are kept per row in UserData, indexed by the column's DataIndex and
          // grown on demand. For example, with 2 stored values and a column index of 5, nulls fill
          // indexes 2 to 4 and the value lands at index 5.
          int rowUserDataCount = ( rowUserData == null ) ? 0 : rowUserData.Count;

          if( columnDataIndex >= rowUserDataCount )
          {
            // The list is created only on the first unbound write and attached to the row so later
            // writes find it.
            if( rowUserData == null )
            {
              // Increase initial capacity
              // if we need to add too many null items to continue.
              rowUserData = new ArrayList( 8 );
              parentDataRow.UserData = rowUserData;
            }

            for( int i = rowUserDataCount; i < columnDataIndex; i++ )
            {
              rowUserData.Add( null );
            }

            rowUserData.Add( value );
          }
          else
          {
            // The slot already exists, so the value is overwritten in place.
            rowUserData[ columnDataIndex ] = value;
          }
        }
      }
      finally
      {
        dataManager.ResumeDataRowModifiedEvent( parentDataRow );
      }
    }

    // Cached type of this class
    internal static readonly System.Type DataCellType = typeof( DataCell );

    #endregion

  }
}
