/*
 * Delegate types for the grid's events, each taking the sender and its own EventArgs subclass. All
 * are public except the handlers for column paintable-state changes and data-row changes, which
 * are internal and so usable only inside this assembly.
 */
namespace Xceed.Grid
{
  public delegate void AddingDataRowEventHandler( object sender, AddingDataRowEventArgs e );

  public delegate void CellValidationErrorEventHandler( object sender, CellValidationErrorEventArgs e );

  public delegate void ColumnAddedEventHandler( object sender, ColumnAddedEventArgs e );

  internal delegate void ColumnPaintableStateChangedEventHandler( object sender, ColumnPaintableStateChangedEventArgs e );

  public delegate void ColumnRemovedEventHandler( object sender, ColumnRemovedEventArgs e );

  internal delegate void DataRowsChangedEventHandler( object sender, DataRowsChangedEventArgs e );

  public delegate void EditLeftEventHandler( object sender, EditLeftEventArgs e );

  public delegate void EnteringEditEventHandler( object sender, EnteringEditEventArgs e );

  public delegate void GridPaintEventHandler( object sender, GridPaintEventArgs e );

  public delegate void GroupAddedEventHandler( object sender, GroupAddedEventArgs e );

  public delegate void InitializingDetailGridEventHandler( object sender, InitializingDetailGridEventArgs e );

  public delegate void InitializingNewDataRowEventHandler( object sender, InitializingNewDataRowEventArgs e );

  public delegate void LeavingEditEventHandler( object sender, LeavingEditEventArgs e );

  public delegate void QueryGroupKeysEventHandler( object sender, QueryGroupKeysEventArgs e );

  public delegate void QueryPrintPageEventHandler( object sender, QueryPrintPageEventArgs e );

  public delegate void RowInsertedEventHandler( object sender, RowInsertedEventArgs e );

  public delegate void RowValidationErrorEventHandler( object sender, RowValidationErrorEventArgs e );

  public delegate void ValueChangingEventHandler( object sender, ValueChangingEventArgs e );
}
