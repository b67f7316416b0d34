/*
 * Exposes the grid control's behavior, appearance and data settings, mostly by forwarding each
 * getter, setter, Reset method and ShouldSerialize method to the root grid held in m_rootGrid, so
 * that object owns the stored values. Each change event keeps its handlers in the control's Events
 * list under its own static key, and the matching protected internal On method raises it through
 * RaiseEvent. ScrollBars is the exception: it is stored in the control's own property bag, falls
 * back to a virtual default, and recomputes layout rectangles before raising its event.
 * FirstVisibleColumn and FirstVisibleRow validate their argument and then hand scrolling to
 * m_paintManager. The virtual Default properties supply the fallback values that derived controls
 * can override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design;
using Xceed.Utils.Collections;
using Xceed.Utils.Data;
using Xceed.Utils.Exceptions;
using Xceed.UI;
using Xceed.Grid.Collections;
using Xceed.Validation;

namespace Xceed.Grid
{
   public partial class GridControl : Xceed.UI.ThemedControl, ISupportInitialize, ICellEditor, System.ICloneable
   {
      #region UIVirtualizationMode Property

      /// <summary>
      /// Handlers are not kept in a delegate field; they go into the control's Events list under
      /// UIVirtualizationModeChangedEventKey. The same keyed add and remove pattern is used by
      /// every event in this file.
      /// </summary>
      [Description( "Raised when the value of the UIVirtualizationMode property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler UIVirtualizationModeChanged
      {
         add
         {
            this.Events.AddHandler( UIVirtualizationModeChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( UIVirtualizationModeChangedEventKey, value );
         }
      }

      /// <summary>
      /// Derived controls can override this to react to the change; an override that skips the base
      /// call keeps subscribed handlers from running. Being protected internal, it can also be
      /// invoked from elsewhere in the assembly.
      /// </summary>
      protected internal virtual void OnUIVirtualizationModeChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( UIVirtualizationModeChangedEventKey, e );
      }

      #endregion UIVirtualizationMode Property


      #region ClipCurrentCellSelection Property

      /// <summary>
      /// Nothing is stored on the control itself; both accessors go straight to m_rootGrid. Any
      /// validation, repainting or change notification is whatever the root grid's own property
      /// does.
      /// </summary>
      [Description("Indicates whether the selection state of a row will be applied to the current cell.")]
      [Category("Behavior")]
      public bool ClipCurrentCellSelection
      {
         get
         {
            return m_rootGrid.ClipCurrentCellSelection;
         }
         set
         {
            m_rootGrid.ClipCurrentCellSelection = value;
         }
      }

      /// <summary>
      /// The default depends on the theme instead of being a constant. With no Theme it is true;
      /// otherwise it is the negation of GetIsThemeVisualRenderOnVista, so a theme reporting true
      /// gives a default of false.
      /// </summary>
      protected internal virtual bool DefaultClipCurrentCellSelection
      {
         get
         {
             // Guards the call below, which would otherwise dereference a null Theme.
             if( this.Theme == null ) { return true; }
            return !this.Theme.GetIsThemeVisualRenderOnVista();
         }
      }

      /// <summary>
      /// Returning the value to its default is left entirely to the root grid, which is expected to
      /// end up at the value of DefaultClipCurrentCellSelection.
      /// </summary>
      public void ResetClipCurrentCellSelection()
      {
         m_rootGrid.ResetClipCurrentCellSelection();
      }

      /// <summary>
      /// Private, yet still reached: the Windows Forms designer finds ShouldSerializeXxx and
      /// ResetXxx methods by naming convention through reflection. When this returns false, the
      /// property is left out of generated designer code and is not shown in bold.
      /// </summary>
      private bool ShouldSerializeClipCurrentCellSelection()
      {
         return m_rootGrid.ShouldSerializeClipCurrentCellSelection();
      }

      /// <summary>
      /// Uses the same keyed-handler storage as the other change events, under
      /// ClipCurrentCellSelectionChangedEventKey.
      /// </summary>
      [Description("Raised when the value of the ClipCurrentCellSelection property is changed.")]
      [Category("Property Changed")]
      public event EventHandler ClipCurrentCellSelectionChanged
      {
         add
         {
            this.Events.AddHandler(ClipCurrentCellSelectionChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler(ClipCurrentCellSelectionChangedEventKey, value);
         }
      }

      /// <summary>
      /// Only raises the event; it does not touch m_rootGrid. The caller is responsible for having
      /// applied the new value first, so handlers read the updated property.
      /// </summary>
      protected internal virtual void OnClipCurrentCellSelectionChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent(ClipCurrentCellSelectionChangedEventKey, e);
      }

      #endregion ClipCurrentCellSelection Property


      #region HideSelection Property

      /// <summary>
      /// A plain forwarder to m_rootGrid, whose own default is expected to match
      /// DefaultHideSelection below.
      /// </summary>
      [Description("Indicates whether the selected item in the grid remains highlighted when the grid loses focus.")]
      [Category("Behavior")]
      public bool HideSelection
      {
         get
         {
            return m_rootGrid.HideSelection;
         }
         set
         {
            m_rootGrid.HideSelection = value;
         }
      }

      /// <summary>
      /// Fixed at false, so by default the selection stays highlighted after focus leaves. A
      /// derived control can override this to change the fallback without touching the stored
      /// value.
      /// </summary>
      protected internal virtual bool DefaultHideSelection
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Delegates to the root grid, like every Reset method here except ResetScrollBars.
      /// </summary>
      public void ResetHideSelection()
      {
         m_rootGrid.ResetHideSelection();
      }

      /// <summary>
      /// Reports whatever the root grid says about whether HideSelection differs from its default.
      /// </summary>
      private bool ShouldSerializeHideSelection()
      {
         return m_rootGrid.ShouldSerializeHideSelection();
      }

      [Description("Raised when the value of the HideSelection property is changed.")]
      [Category("Property Changed")]
      public event EventHandler HideSelectionChanged
      {
         add
         {
            this.Events.AddHandler(HideSelectionChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler(HideSelectionChangedEventKey, value);
         }
      }

      /// <summary>
      /// Override point for the HideSelection change; raising goes through RaiseEvent with this
      /// property's key.
      /// </summary>
      protected internal virtual void OnHideSelectionChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent(HideSelectionChangedEventKey, e);
      }

      #endregion HideSelection Property


      #region AllowCellNavigation Property

      /// <summary>
      /// Forwarded to m_rootGrid; the root grid's navigation code is what reads this value.
      /// </summary>
      [Description("Indicates if it is possible to navigate to each cell in the grid.")]
      [Category("Behavior")]
      public bool AllowCellNavigation
      {
         get
         {
            return m_rootGrid.AllowCellNavigation;
         }
         set
         {
            m_rootGrid.AllowCellNavigation = value;
         }
      }

      /// <summary>
      /// Defaults to true, so cell-level navigation is on unless turned off.
      /// </summary>
      protected internal virtual bool DefaultAllowCellNavigation
      {
         get
         {
            return true;
         }
      }

      public void ResetAllowCellNavigation()
      {
         m_rootGrid.ResetAllowCellNavigation();
      }

      /// <summary>
      /// Lets the designer skip AllowCellNavigation when the root grid reports it at its default.
      /// </summary>
      private bool ShouldSerializeAllowCellNavigation()
      {
         return m_rootGrid.ShouldSerializeAllowCellNavigation();
      }

      [Description("Raised when the value of the AllowCellNavigation property is changed.")]
      [Category("Property Changed")]
      public event EventHandler AllowCellNavigationChanged
      {
         add
         {
            this.Events.AddHandler(AllowCellNavigationChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler(AllowCellNavigationChangedEventKey, value);
         }
      }

      protected internal virtual void OnAllowCellNavigationChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent(AllowCellNavigationChangedEventKey, e);
      }

      #endregion AllowCellNavigation Property


      #region AutoCreateColumns Property

      /// <summary>
      /// Hidden from the property grid and never written by the designer, so it can only be set in
      /// code at run time. The ShouldSerialize method below has no effect on designer output while
      /// Hidden is set.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool AutoCreateColumns
      {
         get
         {
            return m_rootGrid.AutoCreateColumns;
         }
         set
         {
            m_rootGrid.AutoCreateColumns = value;
         }
      }

      /// <summary>
      /// Defaults to true.
      /// </summary>
      protected internal virtual bool DefaultAutoCreateColumns
      {
         get
         {
            return true;
         }
      }

      public void ResetAutoCreateColumns()
      {
         m_rootGrid.ResetAutoCreateColumns();
      }

      /// <summary>
      /// Consulted only when serialization is not Hidden, so here it matters only to callers that
      /// query it directly.
      /// </summary>
      private bool ShouldSerializeAutoCreateColumns()
      {
         return m_rootGrid.ShouldSerializeAutoCreateColumns();
      }

      [Description("Raised when the value of the AutoCreateColumns property is changed.")]
      [Category("Property Changed")]
      public event EventHandler AutoCreateColumnsChanged
      {
         add
         {
            this.Events.AddHandler(AutoCreateColumnsChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler(AutoCreateColumnsChangedEventKey, value);
         }
      }

      protected internal virtual void OnAutoCreateColumnsChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent(AutoCreateColumnsChangedEventKey, e);
      }

      #endregion AutoCreateColumns Property


      #region Title Property

      /// <summary>
      /// Forwarded to m_rootGrid; an explicitly set title takes precedence over DefaultTitle.
      /// </summary>
      [ApplyToDesigner(true)]
      [Description("The title of the grid in the GroupByRow.")]
      [Category("Appearance")]
      public string Title
      {
         get
         {
            return m_rootGrid.Title;
         }
         set
         {
            m_rootGrid.Title = value;
         }
      }

      /// <summary>
      /// The default title follows the current DataMember, so with no explicit Title it changes
      /// whenever DataMember changes. For example, DataMember "Orders" gives a default title of
      /// "Orders", while a null DataMember gives an empty string.
      /// </summary>
      protected internal virtual string DefaultTitle
      {
         get
         {
            string defaultValue = m_rootGrid.DataMember;
            // Maps null to an empty string so callers of DefaultTitle never receive null from this
            // path.
            if( defaultValue == null )
               return string.Empty ;
            return defaultValue;
         }
      }

      public void ResetTitle()
      {
         m_rootGrid.ResetTitle();
      }

      /// <summary>
      /// Whether Title is written depends on the root grid's comparison, which may involve the
      /// DataMember-based default above.
      /// </summary>
      private bool ShouldSerializeTitle()
      {
         return m_rootGrid.ShouldSerializeTitle();
      }

      [Description("Raised when the value of the Title property is changed.")]
      [Category("Property Changed")]
      public event EventHandler TitleChanged
      {
         add
         {
            this.Events.AddHandler(TitleChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler(TitleChangedEventKey, value);
         }
      }

      protected internal virtual void OnTitleChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent(TitleChangedEventKey, e);
      }

      #endregion Title Property


      #region ScrollBars Property

      /// <summary>
      /// The only property in this file stored on the control itself rather than on m_rootGrid; it
      /// lives in the property bag under ScrollBarsPropertyKey.
      /// </summary>
      [Category("Appearance")]

	   // It is impossible to target a property to the grid control designer. It is necessary to apply it to the designer
       [ApplyToDesigner(true)]
      [Description("Indicates which scrollbars will be diplayed.")]
      public GridScrollBars ScrollBars
      {
         get
         {
            // A null result means the key was never set or has been removed by ResetScrollBars. In
            // that case the virtual DefaultScrollBars is returned.
            object val = this.GetPropertyValue( ScrollBarsPropertyKey );

            if( val != null )
               return ( GridScrollBars )val;
            else
               return this.DefaultScrollBars;
         }
         set
         {
            // Reads the raw stored value, not the getter, so an unset property compares as null
            // and not as the default.
            object val = this.GetPropertyValue( ScrollBarsPropertyKey );

            // value.Equals(null) is false, so the first assignment on a fresh control is always
            // stored, even when it equals the default. For example, setting Both when nothing is
            // stored writes Both, updates rectangles, raises ScrollBarsChanged, and makes
            // ShouldSerializeScrollBars return true.
            if( value.Equals( val ) )
               return;

            this.Properties[ ScrollBarsPropertyKey ] = value;

            // Layout is recomputed before the event fires, so handlers see rectangles that already
            // reflect the new scrollbar setting.
            this.UpdateRectangles();

            OnScrollBarsChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Used whenever nothing is stored; with this default both scrollbars are enabled.
      /// </summary>
      protected internal virtual GridScrollBars DefaultScrollBars
      {
         get
         {
            return GridScrollBars.Both;
         }
      }

      public void ResetScrollBars()
      {
         // Does nothing when no value is stored, so resetting an untouched property neither
         // recomputes layout nor raises the event.
         if( this.IsPropertyDefined( ScrollBarsPropertyKey ) )
         {
            // Removing the key, instead of storing DefaultScrollBars, lets the getter follow an
            // overridden DefaultScrollBars and makes ShouldSerializeScrollBars return false.
            this.RemovePropertyValue( ScrollBarsPropertyKey );

            this.UpdateRectangles();

            OnScrollBarsChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeScrollBars()
      {
         // Judges only whether a value is stored, not whether it differs from the default; an
         // explicitly stored Both is still serialized.
         return this.IsPropertyDefined( ScrollBarsPropertyKey );
      }

      [Description("Raised when the value of the ScrollBars property is changed.")]
      [Category("Property Changed")]
      public event EventHandler ScrollBarsChanged
      {
         add
         {
            this.Events.AddHandler( ScrollBarsChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( ScrollBarsChangedEventKey, value );
         }
      }

      /// <summary>
      /// Unlike the other On methods here, this one is protected, not protected internal. It is
      /// called by both the setter and ResetScrollBars after layout is updated.
      /// </summary>
      protected virtual void OnScrollBarsChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( ScrollBarsChangedEventKey, e );
      }

      #endregion ScrollBars Property


      #region DataSource Property

      /// <summary>
      /// DefaultValue(null) tells the designer that null is the default, so the property is written
      /// only when a source is assigned.
      /// </summary>
      [Category("Data")]
      [DefaultValue(null)]
      [Description("The data source used to populate the grid.")]

      public object DataSource
      {
         get
         {
            // The getter tolerates an absent root grid and reports null; the setter below does not
            // check m_rootGrid.
            if( m_rootGrid == null )
               return null;
            return m_rootGrid.DataSource;
         }
         set
         {
            m_rootGrid.DataSource = value;
         }
      }

      [Description("Raised when the value of the DataSource property is changed.")]
      [Category("Property Changed")]
      public event EventHandler DataSourceChanged
      {
         add
         {
            this.Events.AddHandler( DataSourceChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( DataSourceChangedEventKey, value );
         }
      }

      /// <summary>
      /// Raises DataSourceChanged; nothing in this file calls it, so raising depends on the caller
      /// passing the change through.
      /// </summary>
      protected internal virtual void OnDataSourceChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( DataSourceChangedEventKey, e );
      }

      #endregion DataSource Property


      #region DataMember Property

      /// <summary>
      /// The Editor attribute names the standard Windows Forms data member list editor by an
      /// assembly-qualified string, so it is resolved only when the designer needs it.
      /// DefaultValue("") makes an empty member the unserialized default.
      /// </summary>
      [Description("The specific table in the data source.")]
      [DefaultValue("")]
      [Category("Data")]
      [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, "
           + "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(System.Drawing.Design.UITypeEditor))]

      public string DataMember
      {
         get
         {
            return m_rootGrid.DataMember;
         }
         set
         {
            // Changing DataMember also changes DefaultTitle, which is derived from it.
            m_rootGrid.DataMember = value;
         }
      }

      [Description("Raised when the value of the DataMember property is changed.")]
      [Category("Property Changed")]
      public event EventHandler DataMemberChanged
      {
         add
         {
            this.Events.AddHandler( DataMemberChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( DataMemberChangedEventKey, value );
         }
      }

      protected internal virtual void OnDataMemberChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( DataMemberChangedEventKey, e );
      }

      #endregion DataMember Property


      #region SingleClickEdit Property

      /// <summary>
      /// Forwarded to m_rootGrid; DefaultSingleClickEdit below gives false.
      /// </summary>
      [Description("Indicates if the cell editor should be activated when the cell receives focus.")]
      [ApplyToDesigner(true)]
      [Category("Behavior")]
      public bool SingleClickEdit
      {
         get
         {
            return m_rootGrid.SingleClickEdit;
         }
         set
         {
            m_rootGrid.SingleClickEdit = value;
         }
      }

      /// <summary>
      /// False by default, so the cell editor is not activated merely by the cell receiving focus.
      /// </summary>
      protected internal virtual bool DefaultSingleClickEdit
      {
         get
         {
            return false;
         }
      }

      public void ResetSingleClickEdit()
      {
         m_rootGrid.ResetSingleClickEdit();
      }

      private bool ShouldSerializeSingleClickEdit()
      {
         return m_rootGrid.ShouldSerializeSingleClickEdit();
      }

      [Description("Raised when the value of the SingleClickEdit property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SingleClickEditChanged
      {
         add
         {
            this.Events.AddHandler( SingleClickEditChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( SingleClickEditChangedEventKey, value );
         }
      }

      protected internal virtual void OnSingleClickEditChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( SingleClickEditChangedEventKey, e );
      }

      #endregion SingleClickEdit Property


      #region CurrentRow Property

      /// <summary>
      /// Run-time navigation state: hidden from the property grid and never serialized, because it
      /// depends on loaded rows.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public Row CurrentRow
      {
         get
         {
            return m_rootGrid.CurrentRow;
         }
         set
         {
            // Assignment is handed to the root grid, which decides whether the row is acceptable
            // and what follows from the change.
            m_rootGrid.CurrentRow = value;
         }
      }

      [Description("Raised when the value of the CurrentRow property is changed.")]
      [Category("Property Changed")]
      public event EventHandler CurrentRowChanged
      {
         add
         {
            this.Events.AddHandler( CurrentRowChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( CurrentRowChangedEventKey, value );
         }
      }

      protected internal virtual void OnCurrentRowChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( CurrentRowChangedEventKey, e );
      }

      #endregion CurrentRow Property


      #region CurrentCell Property

      /// <summary>
      /// Like CurrentRow, this is run-time state owned by m_rootGrid and excluded from designer
      /// output.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Xceed.Grid.Cell CurrentCell
      {
         get
         {
            return m_rootGrid.CurrentCell;
         }
         set
         {
            m_rootGrid.CurrentCell = value;
         }
      }

      [Description("Raised when the value of the CurrentCell property is changed.")]
      [Category("Property Changed")]
      public event EventHandler CurrentCellChanged
      {
         add
         {
            this.Events.AddHandler( CurrentCellChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( CurrentCellChangedEventKey, value );
         }
      }

      protected internal virtual void OnCurrentCellChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( CurrentCellChangedEventKey, e );
      }

      #endregion CurrentCell Property


      #region CurrentColumn Property

      /// <summary>
      /// Hidden and unserialized; getting and setting both go through m_rootGrid.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Column CurrentColumn
      {
         get
         {
            return m_rootGrid.CurrentColumn;
         }
         set
         {
            m_rootGrid.CurrentColumn = value;
         }
      }

      [Description("Raised when the value of the CurrentColumn property is changed.")]
      [Category("Property Changed")]
      public event EventHandler CurrentColumnChanged
      {
         add
         {
            this.Events.AddHandler( CurrentColumnChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( CurrentColumnChangedEventKey, value );
         }
      }

      protected internal virtual void OnCurrentColumnChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( CurrentColumnChangedEventKey, e );
      }

      #endregion CurrentColumn Property


      #region CurrentGrid Property

      /// <summary>
      /// Read-only. The grid that currently has focus can be a detail grid, so callers should not
      /// assume it is the root grid.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public DetailGrid CurrentGrid
      {
         get
         {
            return m_rootGrid.CurrentGrid;
         }
      }

      #endregion CurrentGrid Property


      #region FirstVisibleColumn Property

      /// <summary>
      /// Not serialized, since it reflects the current horizontal scroll position kept by
      /// m_paintManager.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Column FirstVisibleColumn
      {
         get
         {
            // Returns null while no paint manager exists, so callers must handle null.
            return ( this.m_paintManager == null ) ? null : this.m_paintManager.RootGridFirstVisibleRow;
         }
         set
         {
            // The null check comes first so that the ParentGrid and GetPaintable calls below
            // cannot throw NullReferenceException.
            if( value == null )
               throw new ArgumentNullException( "FirstVisibleColumn" );

            // Only columns whose ParentGrid is m_rootGrid are accepted; a column belonging to a
            // detail grid is rejected here.
            if( value.ParentGrid != m_rootGrid )
               throw new ArgumentException( "The specified column cannot be used because it does not belong to the grid.", "FirstVisibleColumn" );

            // Columns that cannot be painted have no meaningful PaintIndex to scroll to, so they
            // are refused before m_paintManager is called.
            if( value.GetPaintable() == false )
               throw new System.ArgumentException( "The specified column cannot be used because it is not visible.", "FirstVisibleColumn" );

            // Scrolling is done by paint index, not by the column object, so the column's painted
            // position decides where the view starts. This dereferences m_paintManager without the
            // null check used in the getter.
            this.m_paintManager.SetFirstVisibleColumn( value.PaintIndex );
         }
      }

      [Description("Raised when the value of the FirstVisibleColumn property is changed.")]
      [Category("Property Changed")]
      public event EventHandler FirstVisibleColumnChanged
      {
         add
         {
            this.Events.AddHandler( FirstVisibleColumnChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler( FirstVisibleColumnChangedEventKey, value);
         }
      }

      protected internal virtual void OnFirstVisibleColumnChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( FirstVisibleColumnChangedEventKey, e );
      }

      #endregion FirstVisibleColumn Property


      #region FirstVisibleRow Property

      /// <summary>
      /// Run-time scroll state read from m_paintManager; excluded from the designer.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Row FirstVisibleRow
      {
         get
         {
            // Null while no paint manager exists.
            return ( this.m_paintManager == null ) ? null : this.m_paintManager.FirstVisibleBodyRow;
         }
         set
         {
            if( value == null )
               throw new ArgumentNullException( "FirstVisibleRow" );

            // The row's containing list is needed to tell where in the grid the row sits.
            Xceed.Grid.Collections.IStructuredList list = value.ContainingList;

            // Rejected if the row belongs to another control, has no containing list, or sits in a
            // list that is neither in the grid body nor in a fixed header or footer. Rows from
            // ordinary header or footer lists therefore fail this check.
            if( ( value.GridControl != this ) || ( list == null ) || ( ( list.IsInGridBody() == false ) && ( list.IsInFixedHeaderFooter() == false ) ) )
               throw new ArgumentException( "The specified row cannot be used because it does not belong to the grid.", "FirstVisibleRow" );

            // A row that cannot be painted cannot become the first visible row, so it is refused.
            if( value.GetPaintable() == false )
               throw new System.ArgumentException( "The specified row cannot be used because it is not visible.", "FirstVisibleRow" );

            // Both the row and its paint index, computed by GetRowPaintIndex, are passed; the
            // index is looked up at the moment of the call.
            this.m_paintManager.SetFirstVisibleBodyRow( value, this.m_paintManager.GetRowPaintIndex( value, true ) );
         }
      }

      [Description("Raised when the value of the FirstVisibleRow property is changed.")]
      [Category("Property Changed")]
      public event EventHandler FirstVisibleRowChanged
      {
         add
         {
            this.Events.AddHandler( FirstVisibleRowChangedEventKey, value);
         }
         remove
         {
            this.Events.RemoveHandler( FirstVisibleRowChangedEventKey, value);
         }
      }

      protected internal virtual void OnFirstVisibleRowChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( FirstVisibleRowChangedEventKey, e );
      }

      #endregion FirstVisibleRow Property


      #region SortedColumns Property

      /// <summary>
      /// Content serialization makes the designer write the items of the list rather than assign
      /// the property, which is why no setter is needed.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public SortedColumnList SortedColumns
      {
         get
         {
            return m_rootGrid.SortedColumns;
         }
      }

      [Description("Raised when the value of the SortedColumns property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SortedColumnsChanged
      {
         add
         {
            this.Events.AddHandler( SortedColumnsChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( SortedColumnsChangedEventKey, value );
         }
      }

      /// <summary>
      /// Raises SortedColumnsChanged; this file does not call it itself.
      /// </summary>
      protected internal virtual void OnSortedColumnsChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( SortedColumnsChangedEventKey, e );
      }

      #endregion SortedColumns Property


      #region SelectedRows Property

      /// <summary>
      /// Selection is run-time state, so the list is hidden and never serialized.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public SelectedRowList SelectedRows
      {
         get
         {
            return m_rootGrid.SelectedRows;
         }
      }

      [Description("Raised when the value of the SelectedRows property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SelectedRowsChanged
      {
         add
         {
            this.Events.AddHandler( SelectedRowsChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( SelectedRowsChangedEventKey, value );
         }
      }

      protected internal virtual void OnSelectedRowsChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( SelectedRowsChangedEventKey, e );
      }

      #endregion SelectedRows Property


      #region FixedHeaderRows Property

      /// <summary>
      /// The lists are owned by the root grid; the designer serializes their contents.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public RowList FixedHeaderRows
      {
         get
         {
            return m_rootGrid.FixedHeaderRows;
         }
      }

      #endregion FixedHeaderRows Property


      #region FixedFooterRows Property

      /// <summary>
      /// Rows in this list are among those FirstVisibleRow accepts, since they are in a fixed
      /// header or footer list.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public RowList FixedFooterRows
      {
         get
         {
            return m_rootGrid.FixedFooterRows;
         }
      }

      #endregion FixedFooterRows Property


      #region HeaderRows Property

      /// <summary>
      /// Returns the root grid's list by reference, so adding rows through it changes the grid.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public RowList HeaderRows
      {
         get
         {
            return m_rootGrid.HeaderRows;
         }
      }

      #endregion HeaderRows Property


      #region FooterRows Property

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public RowList FooterRows
      {
         get
         {
            return m_rootGrid.FooterRows;
         }
      }

      #endregion FooterRows Property


      #region SideMargin Property

      /// <summary>
      /// MergableProperty(false) keeps this property off the property grid when several controls
      /// are selected. The type converter is named by string so the design-time assembly is loaded
      /// only by the designer.
      /// </summary>
      [Description("The side margin of the grid.")]
      [MergableProperty(false)]
      [Category("Appearance")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public GroupMargin SideMargin
      {
         get
         {
            return m_rootGrid.SideMargin;
         }
      }

      #endregion SideMargin Property


      #region GridLinePen Property

      /// <summary>
      /// Read-only and hidden; the pen is owned by the root grid, and callers should not dispose
      /// it.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Pen GridLinePen
      {
         get
         {
            return m_rootGrid.GridLinePen;
         }
      }

      #endregion GridLinePen Property


      #region DataRows Property

      /// <summary>
      /// Hidden because the rows come from the bound data and are not designer state.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public DataRowList DataRows
      {
         get
         {
            return m_rootGrid.DataRows;
         }
      }

      #endregion DataRows Property


      #region Groups Property

      /// <summary>
      /// Read-only view of the groups maintained by the root grid; it is not serialized.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public ReadOnlyGroupList Groups
      {
         get
         {
            return m_rootGrid.Groups;
         }
      }

      #endregion Groups Property


      #region Columns Property

      /// <summary>
      /// Content serialization persists the column definitions made in the designer.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public ColumnList Columns
      {
         get
         {
            return m_rootGrid.Columns;
         }
      }

      #endregion Columns Property


      #region DataRowTemplate Property

      /// <summary>
      /// Visible serialization means the designer assigns the template object itself; this is why,
      /// unlike the template lists, it has a setter.
      /// </summary>
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
      [Browsable( false )]
      public DataRow DataRowTemplate
      {
         get
         {
            return m_rootGrid.DataRowTemplate;
         }
         set
         {
            m_rootGrid.DataRowTemplate = value;
         }
      }

      #endregion DataRowTemplate Property


      #region DetailGridTemplates Property

      /// <summary>
      /// Templates are serialized by content, so detail grids defined in the designer are recreated
      /// by adding to this list.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public DetailGridList DetailGridTemplates
      {
         get
         {
            return m_rootGrid.DetailGridTemplates;
         }
      }

      #endregion DetailGridTemplates Property


      #region SynchronizeDetailGrids Property

      /// <summary>
      /// Forwarded to m_rootGrid, with DefaultSynchronizeDetailGrids giving true.
      /// </summary>
      [Description("Indicates if the detail grids should be synchronized.")]
      [Category("Behavior")]
      [ApplyToDesigner( false )]
      public bool SynchronizeDetailGrids
      {
         get
         {
            return m_rootGrid.SynchronizeDetailGrids;
         }
         set
         {
            m_rootGrid.SynchronizeDetailGrids = value;
         }
      }

      /// <summary>
      /// True by default.
      /// </summary>
      protected internal virtual bool DefaultSynchronizeDetailGrids
      {
         get
         {
            return true;
         }
      }

      public void ResetSynchronizeDetailGrids()
      {
         m_rootGrid.ResetSynchronizeDetailGrids();
      }

      /// <summary>
      /// Same designer convention as the other ShouldSerialize methods; the answer comes from the
      /// root grid.
      /// </summary>
      private bool ShouldSerializeSynchronizeDetailGrids()
      {
         return m_rootGrid.ShouldSerializeSynchronizeDetailGrids();
      }

      [Description("Raised when the value of the SynchronizeDetailGrids property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SynchronizeDetailGridsChanged
      {
          add
          {
              this.Events.AddHandler(SynchronizeDetailGridsChangedEventKey, value);
          }
          remove
          {
              this.Events.RemoveHandler(SynchronizeDetailGridsChangedEventKey, value);
          }
      }

      /// <summary>
      /// Override point for the synchronization setting; raising goes through the keyed Events
      /// list.
      /// </summary>
      protected internal virtual void OnSynchronizeDetailGridsChanged(EventArgs e)
      {
         // Invokes the delegates.
         this.RaiseEvent( SynchronizeDetailGridsChangedEventKey, e );
      }

      #endregion SynchronizeDetailGrids Property


      #region GroupTemplates Property

      /// <summary>
      /// Group templates are persisted by content, like the detail grid templates.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public GroupList GroupTemplates
      {
         get
         {
            return m_rootGrid.GroupTemplates;
         }
      }

      #endregion GroupTemplates Property


      #region RowSelectorPane Property

      /// <summary>
      /// Exposed as an expandable object in the property grid via the string-named converter; the
      /// pane itself belongs to m_rootGrid.
      /// </summary>
      [Description("The grid's RowSelectorPane.")]
      [MergableProperty(false)]
      [Category("Appearance")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public RowSelectorPane RowSelectorPane
      {
         get
         {
            return m_rootGrid.RowSelectorPane;
         }
      }

      #endregion RowSelectorPane Property


      #region FixedColumnSplitter Property

      /// <summary>
      /// Same design-time treatment as RowSelectorPane; the splitter object is owned by the root
      /// grid.
      /// </summary>
      [Description("The grid's fixed column splitter.")]
      [MergableProperty(false)]
      [Category("Appearance")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public FixedColumnSplitter FixedColumnSplitter
      {
         get
         {
            return m_rootGrid.FixedColumnSplitter;
         }
      }

      #endregion FixedColumnSplitter Property


      #region ShowUnlinkedColumns Property

      /// <summary>
      /// When true, data-bound columns with no matching field in the data source are still
      /// displayed.
      /// </summary>
      [Description("Indicates if the DataBoundColumns should be visible even if they are not linked to a field in the data source.")]
      [Category("Behavior")]
      public bool ShowUnlinkedColumns
      {
         get
         {
            return m_rootGrid.ShowUnlinkedColumns;
         }
         set
         {
            m_rootGrid.ShowUnlinkedColumns = value;
         }
      }

      /// <summary>
      /// False by default, so unlinked columns are hidden.
      /// </summary>
      protected internal virtual bool DefaultShowUnlinkedColumns
      {
         get
         {
            return false;
         }
      }

      public void ResetShowUnlinkedColumns()
      {
         m_rootGrid.ResetShowUnlinkedColumns();
      }

      private bool ShouldSerializeShowUnlinkedColumns()
      {
         return m_rootGrid.ShouldSerializeShowUnlinkedColumns();
      }

      [Description("Raised when the value of the ShowUnlinkedColumns property is changed.")]
      [Category("Property Changed")]
      public event EventHandler ShowUnlinkedColumnsChanged
      {
         add
         {
            this.Events.AddHandler( ShowUnlinkedColumnsChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( ShowUnlinkedColumnsChangedEventKey, value );
         }
      }

      /// <summary>
      /// Raises ShowUnlinkedColumnsChanged; the property setter above only forwards to m_rootGrid
      /// and does not call this.
      /// </summary>
      protected internal virtual void OnShowUnlinkedColumnsChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( ShowUnlinkedColumnsChangedEventKey, e );
      }

      #endregion ShowUnlinkedColumns Property


      #region Text Property

      // Hide it from the designer.
      [EditorBrowsable(EditorBrowsableState.Never)]
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override string Text
      {
         // Only the attributes differ from the base property: the value is passed straight
         // through, but Text is hidden from IntelliSense, the property grid and designer
         // serialization.
         get
         {
            return base.Text;
         }
         set
         {
            base.Text = value; ;
         }
      }

      #endregion Text Property


      #region DataRowTemplateStyles Property

      /// <summary>
      /// The style list belongs to m_rootGrid; its contents are serialized so styles set in the
      /// designer are restored.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public VisualGridElementStyleList DataRowTemplateStyles
      {
         get
         {
            return m_rootGrid.DataRowTemplateStyles;
         }
      }

      /// <summary>
      /// Any style change invalidates the whole control, which queues a full repaint rather than
      /// drawing immediately. The sender and arguments are ignored.
      /// </summary>
      private void m_dataRowTemplateStyles_StyleChanged( object sender, EventArgs e )
      {
         this.Invalidate();
      }

      #endregion DataRowTemplateStyles Property


      #region ValueMember Property

      /// <summary>
      /// The type converter, named by string, supplies the choices at design time; the value itself
      /// is kept on m_rootGrid.
      /// </summary>
      [Description("Specifies the property of the data source from which to draw the value.")]
      [MergableProperty(false)]
      [Category("Data")]
      [TypeConverter("Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public string ValueMember
      {
         get
         {
            return m_rootGrid.ValueMember;
         }
         set
         {
            m_rootGrid.ValueMember = value;
         }
      }

      /// <summary>
      /// An empty string is the default.
      /// </summary>
      protected internal virtual string DefaultValueMember
      {
         get
         {
            return string.Empty;
         }
      }

      public void ResetValueMember()
      {
         m_rootGrid.ResetValueMember();
      }

      private bool ShouldSerializeValueMember()
      {
         // Lets the designer skip ValueMember when the root grid reports it unchanged.
         return m_rootGrid.ShouldSerializeValueMember();
      }

      [Description("Raised when the value of the ValueMember property is changed.")]
      [Category("Property Changed")]
      public event EventHandler ValueMemberChanged
      {
         add
         {
            this.Events.AddHandler( ValueMemberChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( ValueMemberChangedEventKey, value );
         }
      }

      /// <summary>
      /// Raises ValueMemberChanged; the caller must have updated the value before calling.
      /// </summary>
      protected internal virtual void OnValueMemberChanged( EventArgs e )
      {
         // Invokes the delegates.
         this.RaiseEvent( ValueMemberChangedEventKey, e );
      }

      #endregion ValueMember Property
   }
}
