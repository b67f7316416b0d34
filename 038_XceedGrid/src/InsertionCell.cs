/*
 * Implements a cell of an insertion row, whose value lives in the row's pending DataRow at the
 * parent column's index rather than in the cell itself. When no pending row exists, reads return
 * IdleValue, an optional placeholder stored in the property store. Values assigned to IdleValue
 * are converted to the column's data type when needed. Writing a value marks the parent
 * InsertionRow as modified, which decides whether ending the edit commits or cancels the new row.
 */
using System;
using System.ComponentModel;
using Xceed.Utils;

namespace Xceed.Grid
{
  [DefaultEvent( "ValidationError" )]
  public class InsertionCell : Cell
  {
    #region Constructors

    public InsertionCell()
      : base()
    {
    }

    /// <summary>
    /// Builds the cell and assigns its name through the base Initialize.
    /// </summary>
    public InsertionCell( string name )
      : base()
    {
      base.Initialize( name );
    }

    /// <summary>
    /// Re-exposes the base Initialize publicly, unchanged.
    /// </summary>
    public new void Initialize( string name )
    {
      base.Initialize( name );
    }

    protected InsertionCell( InsertionCell template )
      : base( ( Cell )template )
    {
    }

    /// <summary>
    /// Used by InsertionRow.CreateCell to make one cell per column.
    /// </summary>
    protected internal InsertionCell(
       Column parentColumn )
      : base( parentColumn )
    {
    }

    protected internal override Cell CreateInstance()
    {
      return new InsertionCell( this );
    }

    #endregion

    #region IdleValue Property [public]

    /// <summary>
    /// Cached type returned by InsertionRow.CellType.
    /// </summary>
    internal static readonly Type InsertionCellType = typeof( InsertionCell );
    private static readonly object IdleValuePropertyKey = new object();
    [Browsable( true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Description( "The value displayed in an InsertionCell when it is not in edition." )]
    [TypeConverter( "Xceed.Grid.Design.IdleValueConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    public object IdleValue
    {
      // Falls back to DefaultIdleValue, which is null in this class, when nothing is stored.
      get
      {
        object valueObject = base.GetPropertyValue( IdleValuePropertyKey );
        if( valueObject != GridElementBase.PropertyNotSetObject )
          return valueObject;

        return this.DefaultIdleValue;
      }

      set
      {
        // The unchanged check compares object references. Only the very instance already stored
        // counts as unchanged; an equal but separately boxed value goes on to be stored again.
        if( this.IsPropertyDefined( IdleValuePropertyKey )
            && value == base.GetPropertyValue( IdleValuePropertyKey ) )
          return;

        Column parentColumn = this.ParentColumn;

        // Conversion is attempted only when a column exists and the value's type is not assignable
        // to its DataType. For example, a String assigned to an Int32 column goes through
        // ChangeType with the column's FormatProvider. Null, or a value with no parent column, is
        // stored as given.
        if( ( value != null ) && ( parentColumn != null )
            && ( !parentColumn.DataType.IsAssignableFrom( value.GetType() ) ) )
        {
          try
          {
            // try to convert the value to the Cell.ParentColumn's data type
            object valuetceVal = XceedConvert.ChangeType( value, parentColumn.DataType, parentColumn.FormatProvider );
            base.SetPropertyValue( IdleValuePropertyKey, valuetceVal );
          }
          catch( Exception ex )
          {
            // A failed conversion leaves the previous IdleValue in place and wraps the original
            // exception as the inner one.
            throw new GridException( "IdleValue is not convertible into the InsertionCell's ParentColumn's dataType. " +
              "The " + this.FieldName + " cell's IdleValue must be convertible to type "
              + parentColumn.DataType.ToString() + ".", ex );
          }
        }
        else
        {
          // new value is definitely acceptable...
          base.SetPropertyValue( IdleValuePropertyKey, value );
        }

        // Repaints before notifying, so handlers run after the cell has been invalidated.
        base.SmartInvalidate( false, true );
        this.OnIdleValueChanged( EventArgs.Empty );
      }
    }

    protected virtual object DefaultIdleValue
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Raises IdleValueChanged only when a value was stored.
    /// </summary>
    public void ResetIdleValue()
    {
      if( this.IsPropertyDefined( IdleValuePropertyKey ) )
      {
        this.RemovePropertyValue( IdleValuePropertyKey );
        this.OnIdleValueChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeIdleValue()
    {
      return this.IsPropertyDefined( IdleValuePropertyKey );
    }

    private static readonly object IdleValueChangedEventKey = new object();
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the IdleValue property is changed." )]
    public event EventHandler IdleValueChanged
    {
      add
      {
        this.AddHandler( IdleValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( IdleValueChangedEventKey, value );
      }
    }

    protected virtual void OnIdleValueChanged( EventArgs e )
    {
      this.RaiseEvent( IdleValueChangedEventKey, EventArgs.Empty );
    }

    #endregion

    #region VisualStyles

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
    public new Xceed.Grid.Reporting.VisualGridElementReportStyle ReportStyle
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

    #endregion

    /// <summary>
    /// Writes into the pending DataRow at the column's index, then flags the row as modified. It
    /// throws without an InsertionRow parent, a column, or a pending row, so the row must already
    /// be in edit.
    /// </summary>
    protected sealed override void SetValue( object value )
    {
      InsertionRow parentRow = this.ParentRow as InsertionRow;
      Column parentColumn = this.ParentColumn;

      if( parentRow == null )
        throw new InvalidOperationException( "An attempt was made to set the value of the cell which does not have a parent row." );

      if( parentColumn == null )
        throw new InvalidOperationException( "An attempt was made to set the value of the cell which does not have a parent column." );

      DataRow dataRow = parentRow.RowToInsert;

      if( dataRow == null )
        throw new InvalidOperationException( "An attempt was made to set the value of the cell whose parent InsertionRow does not have an underlying DataRow." );

      dataRow.Cells[ parentColumn.Index ].Value = value;

      parentRow.CellValueModified = true;
    }

    /// <summary>
    /// Returns null when detached from a row or column, and IdleValue while no edit has created a
    /// pending row.
    /// </summary>
    protected sealed override object GetValue()
    {
      InsertionRow parentRow = this.ParentRow as InsertionRow;
      Column parentColumn = this.ParentColumn;

      if( ( parentRow == null ) || ( parentColumn == null ) )
        return null;

      DataRow dataRow = parentRow.RowToInsert;

      if( dataRow == null )
        return this.IdleValue;

      return dataRow.Cells[ this.ParentColumn.Index ].Value;
    }
  }
}
