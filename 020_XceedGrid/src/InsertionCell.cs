/*
 * Cell of an insertion row whose value is read from and written to the matching cell of the row's
 * pending DataRow (RowToInsert). While no such row exists, the cell shows IdleValue instead.
 * IdleValue is converted to the column's data type when assigned and kept in the element's
 * property store. Its change event goes through a keyed handler list.
 */
namespace Xceed.Grid
{
   using System;
   using System.ComponentModel;

   [ DefaultEvent( "ValidationError" ) ]
   public class InsertionCell : Xceed.Grid.Cell
   {
      #region Constructors

      public InsertionCell()
      {
      }

      public InsertionCell( string name )
      {
         this.Initialize( name );
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Exposes the base Initialize publicly for cells built with the parameterless constructor.
      /// </summary>
      public void Initialize( string name )
      {
         base.Initialize( name );
      }

      #endregion Public Methods

      #region Protected Methods

      protected InsertionCell( InsertionCell template )
         : base( template )
      {
      }

      /// <summary>
      /// Used by InsertionRow.CreateCell to build one cell per column.
      /// </summary>
      protected internal InsertionCell( Column parentColumn )
         : base( parentColumn )
      {
      }

      protected internal override Cell CreateInstance()
      {
         return new InsertionCell( this );
      }

      #endregion Protected Methods

      [Browsable( true )]
      [ApplyToDesigner( true )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
      [Category( "Appearance" )]
      [Localizable( true )]
      [TypeConverter( "Xceed.Grid.Design.IdleValueConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [Description( "The value displayed in an InsertionCell when it is not in edition." )]
      [MergableProperty( false )]
      public object IdleValue
      {
         get
         {
            object value = this.GetPropertyValue( InsertionCell.IdleValuePropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return value;

            return this.DefaultIdleValue;
         }
         // A null value, a value already assignable to the column's DataType, or any value on a
         // cell without a column is stored as given. Anything else goes through
         // XceedConvert.ChangeType with the column's format provider, and the result is stored. A
         // failed conversion is rethrown as a GridException naming the field and the type, and the
         // stored value stays unchanged.
         set
         {
            // The == on object compares references, so an equal value in a different box or string
            // instance is stored again and raises the event.
            if( this.IsPropertyDefined( InsertionCell.IdleValuePropertyKey ) && value == this.GetPropertyValue( InsertionCell.IdleValuePropertyKey ) )
               return;

            Column containingColumn = this.ParentColumn;

            if( ( value != null ) && ( containingColumn != null ) && !( containingColumn.DataType.IsAssignableFrom( value.GetType() ) ) )
            {
               try
               {
                  object convertedValue = Xceed.Utils.XceedConvert.ChangeType( value, containingColumn.DataType, containingColumn.FormatProvider );

                  this.SetPropertyValue( InsertionCell.IdleValuePropertyKey, convertedValue );
               }
               catch( Exception ex )
               {
                  throw new GridException( "IdleValue is not convertible into the InsertionCell's ParentColumn's dataType. The "
                     + this.FieldName + " cell's IdleValue must be convertible to type " + containingColumn.DataType.ToString() + ".", ex );
               }
            }
            else
            {
               this.SetPropertyValue( InsertionCell.IdleValuePropertyKey, value );
            }

            this.SmartInvalidate( false, true );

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
      /// Removes a stored value and raises IdleValueChanged; nothing happens when no value is
      /// stored.
      /// </summary>
      public void ResetIdleValue()
      {
         if( this.IsPropertyDefined( InsertionCell.IdleValuePropertyKey ) )
         {
            this.RemovePropertyValue( InsertionCell.IdleValuePropertyKey );
            this.OnIdleValueChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Serialized only when an idle value was explicitly set.
      /// </summary>
      internal bool ShouldSerializeIdleValue()
      {
         return this.IsPropertyDefined( InsertionCell.IdleValuePropertyKey );
      }


      [ Category( "Property Changed" ) ]
      [ Description( "Raised when the value of the IdleValue property is changed." ) ]
      public event EventHandler IdleValueChanged
      {
         add
         {
            this.AddHandler( InsertionCell.IdleValueChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( InsertionCell.IdleValueChangedEventKey, value );
         }
      }

      protected virtual void OnIdleValueChanged( EventArgs e )
      {
         this.RaiseEvent( InsertionCell.IdleValueChangedEventKey, System.EventArgs.Empty );
      }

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

      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Browsable( false )]
      new public Xceed.Grid.Reporting.VisualGridElementReportStyle ReportStyle
      {
         get
         {
            return base.ReportStyle;
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      new public void ResetReportStyle()
      {
         base.ResetReportStyle();
      }

      #endregion Not Browsable Public Properties

      #region Protected Overrides

      /// <summary>
      /// Writes through to the pending DataRow's cell at this column's index and flags the row as
      /// modified, which EndEditCore checks before committing. Throws when the cell is outside an
      /// InsertionRow, has no column, or belongs to a row with no pending DataRow.
      /// </summary>
      protected sealed override void SetValue( object value )
      {
         InsertionRow parentInsertionRow = this.ParentRow as InsertionRow;
         Column parentColumn = this.ParentColumn;

         if( parentInsertionRow == null )
            throw new InvalidOperationException( "An attempt was made to set the value of the cell which does not have a parent row." );

         if( parentColumn == null )
            throw new InvalidOperationException( "An attempt was made to set the value of the cell which does not have a parent column." );

         DataRow adapterOwningRow = parentInsertionRow.RowToInsert;

         if( adapterOwningRow == null )
            throw new InvalidOperationException( "An attempt was made to set the value of the cell whose parent InsertionRow does not have an underlying DataRow." );

         adapterOwningRow.Cells[ parentColumn.Index ].Value = value;
         parentInsertionRow.CellValueModified = true;
      }

      /// <summary>
      /// Unlike SetValue, this never throws. It returns null when the cell is detached, IdleValue
      /// when no insertion is pending, and otherwise the pending DataRow's cell value.
      /// </summary>
      protected sealed override object GetValue()
      {
         InsertionRow parentInsertionRow = this.ParentRow as InsertionRow;
         Column parentColumn = this.ParentColumn;

         if( ( parentInsertionRow == null ) || ( parentColumn == null ) )
            return null;
         else
         {
            DataRow adapterOwningRow = parentInsertionRow.RowToInsert;

            if( adapterOwningRow == null )
               return this.IdleValue;
            else
               return ( adapterOwningRow.Cells[ this.ParentColumn.Index ].Value );
         }
      }

      #endregion

      #region Internal Overrides

      /// <summary>
      /// Cached type that InsertionRow.CellType returns.
      /// </summary>
      internal static readonly Type InsertionCellType = typeof( InsertionCell );

      #endregion Internal Overrides

      #region Private / Internal Static Readonly Field

      /// <summary>
      /// Identity-only keys for the property store and event handler list.
      /// </summary>
      static readonly private
      object IdleValuePropertyKey = new object();

      static readonly private
      object IdleValueChangedEventKey = new object();

      #endregion Private / Internal Static Readonly Fields
   }
}
