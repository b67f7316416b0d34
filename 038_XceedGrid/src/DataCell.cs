/*
 * Links a grid cell's value to its row and column through the grid's data manager. Reading asks
 * the data manager for the value at the row's index and the column's data index, and returns null
 * while the cell is unattached. Writing goes through SetCurrentValue: a column of type
 * DataBoundColumn writes into the data list in the way its array type requires, and any other
 * column keeps values in the row's UserData list. Each write runs between a suspend and resume of
 * the row-modified event.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Xceed.Grid
{
  [DefaultEvent( "ValidationError" )]
  public class DataCell : Cell
  {
    internal static readonly Type DataCellType = typeof( DataCell );

    #region CONSTRUCTORS
    public DataCell()
      : base()
    {
    }

    public DataCell( string fieldName )
      : this()
    {
      this.Initialize( fieldName );
    }
    #endregion

    #region PUBLIC METHODS
    public void Initialize( string fieldName )
    {
      base.Initialize( fieldName );
    }
    #endregion

    #region PROTECTED/INTERNAL METHODS
    protected DataCell( DataCell template )
      : base( template )
    {
    }

    protected sealed override void SetValue( object value )
    {
      // Setting the value of an unattached cell throws, since SetCurrentValue checks the row,
      // column and grid first.
      this.SetCurrentValue( value );
    }

    protected sealed override object GetValue()
    {
      DataRow row = this.ParentRow as DataRow;
      Column column = this.ParentColumn;
      DetailGrid grid = this.ParentGrid;

      // Unlike SetCurrentValue, a missing row, column or grid yields null instead of an exception.
      if( column == null || row == null || grid == null )
        return null;

      // The last argument uses the same DataBoundColumn test that SetCurrentValue uses to pick
      // between the data source and UserData.
      return grid.DataManager.GetDataCellValue( row, row.Index, column.DataIndex, ( column is DataBoundColumn ) );
    }

    protected internal DataCell( Column parentColumn )
      : base( parentColumn )
    {
    }

    // Duplicate this object using copy constructor
    protected internal override Cell CreateInstance()
    {
      return new DataCell( this );
    }
    #endregion

    internal void SetCurrentValue( object value )
    {
      DataRow row = this.ParentRow as DataRow;
      Column column = this.ParentColumn;
      DetailGrid grid = this.ParentGrid;

      if( column == null || row == null || grid == null )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell that is not yet associated with a grid." );

      int columnDataIndex = column.DataIndex;
      int rowIndex = row.Index;

      // Both indexes are checked before any storage is touched, so a failed check leaves nothing
      // changed.
      if( columnDataIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell that is not associated with a parent column." );
      if( rowIndex == -1 )
        throw new InvalidOperationException( "An attempt was made to set the value of a cell in a data row that has no data source." );

      DataManager dataManager = grid.DataManager;

      // be sure 'BindingValueChanged' event is not raised if value
      // changed is due to updating it according to the data source.
      dataManager.SuspendDataRowModifiedEvent( row );

      // The finally block resumes the event even if a write throws, so the row never stays
      // suspended.
      try
      {
        if( column is DataBoundColumn )
        {
          switch( dataManager.DataSourceArrayType )
          {
            case DataManager.ArrayType.JaggedArray:
              ( ( Array )dataManager.DataList[ rowIndex ] ).SetValue( value, columnDataIndex );
              break;
            case DataManager.ArrayType.SystemTypeArray:
              // Each list item is the row's whole value, so it is replaced outright and the
              // column's data index is not used.
              dataManager.DataList[ rowIndex ] = value;
              break;
            case DataManager.ArrayType.NotAnArray:
              // The row object is written through the property at the column's data index.
              dataManager.DataProperties[ columnDataIndex ].SetValue( dataManager.DataList[ rowIndex ], value );
              break;
            default:
              throw new GridInternalException( "Unhandled datatype." );
          }
        }
        else
        {
          ArrayList userDataList = row.UserData;
          int userDataListCount = ( userDataList == null ? 0 : userDataList.Count );

          // With two stored values and data index 5, nulls fill slots 2, 3 and 4 and the value
          // lands in slot 5.
          if( columnDataIndex >= userDataListCount )
          {
            // Allocate a new ArrayList if required
            if( userDataList == null )
            {
              userDataList = new ArrayList( 8 );
              row.UserData = userDataList;
            }

            // Fill gap if required
            for( int i = userDataListCount; i < columnDataIndex; i++ )
            {
              userDataList.Add( null );
            }

            // Add object at column data index
            userDataList.Add( value );
          }
          else
          {
            // The index is already inside the list, so the existing slot is overwritten.
            userDataList[ columnDataIndex ] = value;
          }
        }
      }
      finally
      {
        dataManager.ResumeDataRowModifiedEvent( row );
      }
    }
  }
}
