/*
 * Implements an abstract grid cell: a visual element tied to one parent row and one parent column,
 * whose display and editing settings live in a sparse property bag keyed by private static
 * objects. Most settings resolve in three tiers: a value stored on the cell, else an ambient value
 * taken from the parent column (or from the row through AmbientParent), else a virtual default
 * that subclasses can override. Setters compare against the stored value, write it, request a
 * repaint and raise a matching changed event. Reset methods remove the entry so the ambient tier
 * takes over again. The cell's data goes through the abstract GetValue and SetValue, editing is
 * driven through the root grid's editor core, and error text feeds tooltips, blinking and the
 * merged paint style.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Win32;

namespace Xceed.Grid
{

  /// <summary>
  /// The class declares only two instance fields, m_parentRow and m_parentColumn. Everything else
  /// it keeps, including its field name while detached, goes into the inherited property bag, so a
  /// cell with no local settings carries almost no per-instance state.
  /// </summary>
  [DesignerSerializerAttribute( "Xceed.Grid.Design.CellSerializer,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
  [DesignerAttribute( "Xceed.Grid.Design.CellDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public abstract class Cell : VisualGridElement
  {
    // Protected Constructors
    //
    // APIs for cell's construction and destruction
    protected Cell()
    {
    }

    /// <summary>
    /// Builds a cell with no parent column. Initialize stores the name locally because
    /// m_parentColumn is still null here. It also adds the cell to any list registered for it in
    /// the static pending table.
    /// </summary>
    protected Cell( string fieldName )
    {
      this.Initialize( fieldName );
    }

    /// <summary>
    /// Builds a cell bound to a column, so the field name is read from the column on every access
    /// and Initialize is not called. A null column throws ArgumentNullException before any state is
    /// set.
    /// </summary>
    protected Cell( Column parentColumn )
    {
      if( parentColumn == null )
        throw new System.ArgumentNullException( "parentColumn", "A Cell cannot be constructed without a parent column." );

      m_parentColumn = parentColumn;
    }

    internal protected abstract Cell CreateInstance();

    // this is to be used by sub-classes ONLY for copy constructing instances
    protected Cell( Cell template )
      : base( template )
    {
      // The copy shares the template's column reference but leaves m_parentRow null, so the row
      // must be attached afterwards through SetParentRow. Copying the property bag is left to the
      // base copy constructor.
      m_parentColumn = template.m_parentColumn;
    }

    /// <summary>
    /// Gives the cell its field name. A second call with the same name is a no-op, a different name
    /// on an initialized cell throws InvalidOperationException, and null or empty throws
    /// ArgumentNullException. A cell built with a column already counts as initialized, so passing
    /// the column's own name returns at once and any other name throws.
    /// </summary>
    protected void Initialize( string fieldName )
    {
      // The flag is read once, before anything is stored, so both checks below see the state from
      // before this call.
      bool wasInitialized = this.Initialized;

      // allow Initialize() to be called repeatedly with the same fieldName
      if( ( wasInitialized == true ) && ( this.FieldName == fieldName ) )
        return;

      // disallow Initialize() to be called when already initialized.
      if( wasInitialized == true )
      {
        throw new System.InvalidOperationException( "An attempt was made to call Initialize on an already initialized cell." );
      }

      // disallow construction without fieldName
      if( fieldName == null || fieldName == System.String.Empty )
        throw new System.ArgumentNullException( "fieldName", "A Cell cannot be constructed without a field name." );

      // validate that we are not using the same field name as our parent's
      if( m_parentColumn == null )
      {
        // This line is reached only when m_parentColumn is null, because a cell with a column
        // counts as initialized and has either returned or thrown above. Storing the name is what
        // makes Initialized true from now on.
        this.SetPropertyValue( Cell.FieldNamePropertyKey, fieldName );
      }

      // add ourselves to the containing list, if any
      CellList cellList = this.FuturContainingList;
      // A cell may have been registered in the static m_futurContainingList table before it had a
      // name. It joins that list only now, once FieldName is known.
      if( cellList != null )
      {
        cellList.InternalAdd( this );
        // Clearing the entry drops the static table's reference to this cell, so the table holds
        // only cells that are still waiting for Initialize.
        this.FuturContainingList = null;
      }
    }

    // "Initialized" indicates either a locally stored field name, or the existence of a parentColumn.
    internal bool Initialized
    {
      get
      {
        // True when a column is attached or a field name is stored locally. PropertyNotSetObject
        // is the sentinel that GetPropertyValue returns for an absent key, and it is compared by
        // reference.
        return ( ( m_parentColumn != null )
                || ( ( this.GetPropertyValue( Cell.FieldNamePropertyKey ) != Cell.PropertyNotSetObject ) ) );
      }
    }

    // This property is a stop gap
    internal CellList FuturContainingList
    {
      get
      {
        // The table is static and shared by every cell, keyed by cell instance. The Hashtable
        // indexer yields null for a missing key, so a cell that was never registered reads null.
        return ( (CellList)( m_futurContainingList[ this ] ) );
      }
      set
      {
        if( value == null )
        {
          // Assigning null removes the entry instead of storing null, which keeps the table
          // limited to registered cells.
          m_futurContainingList.Remove( this );
        }
        else
        {
          m_futurContainingList[ this ] = value;
        }
      }
    }



    // private, protected and public member
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ICellEditor CellEditor
    {
      get
      {
        // Resolution order is an explicitly stored editor (which may be null), then the ambient
        // editor while nothing is stored, then DefaultCellEditor. IsCellEditorAmbient means
        // exactly "nothing stored", so the last line is reached only if a subclass overrides it to
        // report false with no stored value.
        object value = this.GetPropertyValue( Cell.CellEditorPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (ICellEditor)value;

        if( this.IsCellEditorAmbient == true )
          return this.AmbientCellEditor;

        return this.DefaultCellEditor;
      }
      set
      {
        // The comparison is by reference. Reassigning the same editor instance does nothing and
        // raises no event, while an equal but distinct instance is stored again and replaces the
        // manager.
        if( ( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) == true )
          && ( this.GetPropertyValue( Cell.CellEditorPropertyKey ) == value ) )
          return;

        this.SetPropertyValue( Cell.CellEditorPropertyKey, value );

        // Setting an editor also replaces the manager with a fresh CellEditorManager that wraps
        // it, keeping the two paired. Assigning null stores a null editor and a null manager, so
        // both getters return null instead of falling back to the column.
        if( value == null )
          this.SetCellEditorManager( null );
        else
          this.SetCellEditorManager( new CellEditorManager( value ) );

        // Raised after the manager is updated, so handlers that read CellEditorManager already see
        // the new wrapper.
        this.OnCellEditorChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected virtual ICellEditor DefaultCellEditor
    {
      get
      {
        return null;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected virtual ICellEditor AmbientCellEditor
    {
      get
      {
        // When a column is attached the editor is inherited from it. A detached cell falls back to
        // its own default, which is null in this class.
        if( m_parentColumn != null )
          return m_parentColumn.CellEditor;

        return this.DefaultCellEditor;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual bool IsCellEditorAmbient
    {
      get
      {
        // Ambient means there is no entry for the key, so an explicitly stored null still counts
        // as not ambient.
        return ( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) == false );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public void ResetCellEditor()
    {
      // Removes the editor entry, then the manager entry through ResetCellEditorManager. That call
      // repaints and raises CellEditorManagerChanged before CellEditorChanged is raised here. When
      // no editor was stored, nothing happens and no event fires.
      if( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.CellEditorPropertyKey );
        this.ResetCellEditorManager();
        this.OnCellEditorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the ShouldSerializeX naming convention that the component model uses to decide
    /// whether a designer persists the property. Only explicitly stored values are written.
    /// </summary>
    bool ShouldSerializeCellEditor()
    {
      return this.IsPropertyDefined( Cell.CellEditorPropertyKey );
    }

    [Description( "Raised when the value of the CellEditor property is changed" )]
    [Category( "Property Changed" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public event EventHandler CellEditorChanged
    {
      add
      {
        // Handlers are registered under a static key through AddHandler instead of a delegate
        // field per event. RaiseEvent with the same key invokes them.
        this.AddHandler( Cell.CellEditorChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellEditorChangedEventKey, value );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    protected virtual void OnCellEditorChanged( EventArgs e )
    {
      // Virtual so subclasses can act before or after raising; an override that skips the base
      // call suppresses the event for all subscribers.
      this.RaiseEvent( Cell.CellEditorChangedEventKey, e );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public CellEditorManager CellEditorManager
    {
      get
      {
        // Same three-tier lookup as CellEditor: stored manager, then ambient, then default.
        object value = this.GetPropertyValue( CellEditorManagerPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (CellEditorManager)value;

        if( this.IsCellEditorManagerAmbient )
          return this.AmbientCellEditorManager;

        return this.DefaultCellEditorManager;
      }
      set
      {
        // Verify about the license.

        GridControl grid = this.GridControl;

        // The license check runs on every assignment, through the owning grid when attached or the
        // static Licenser otherwise. It runs before SetCellEditorManager's no-op comparison, so
        // even reassigning the current manager is checked.
        if( grid != null )
          grid.VerifyLicense( FeatureID.CellEditorManager );
        else
          Licenser.VerifyLicense( FeatureID.CellEditorManager );

        this.SetCellEditorManager( value );
      }
    }

    protected virtual CellEditorManager DefaultCellEditorManager
    {
      get
      {
        // Each read builds a new CellEditorManager, so two reads return distinct objects and a
        // reference comparison between them is false. Returns null when the cell has no default
        // editor.
        ICellEditor defaultCellEditor = this.DefaultCellEditor;
        if( defaultCellEditor != null )
          return new CellEditorManager( defaultCellEditor );

        return null;
      }
    }

    protected virtual CellEditorManager AmbientCellEditorManager
    {
      get
      {
        // When an editor is stored on the cell but no manager is, the column's manager is skipped
        // and one is built from the default editor. Only a cell with no stored editor inherits the
        // column's manager.
        if( this.IsCellEditorAmbient == false )
          return this.DefaultCellEditorManager;

        if( m_parentColumn != null )
          return m_parentColumn.CellEditorManager;

        return this.DefaultCellEditorManager;
      }
    }

    [Browsable( false )]
    public virtual bool IsCellEditorManagerAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( CellEditorManagerPropertyKey ) == false );
      }
    }

    public void ResetCellEditorManager()
    {
      // Does nothing, and raises nothing, unless a manager is stored. Removing it lets the ambient
      // chain apply again.
      if( this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.CellEditorManagerPropertyKey );
        this.SmartInvalidate( true, true );
        this.OnCellEditorManagerChanged( EventArgs.Empty );
      }
    }

    bool ShouldSerializeCellEditorManager()
    {
      return this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey );
    }

    [Description( "Raised when the value of the CellEditorManager property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellEditorManagerChanged
    {
      add
      {
        this.AddHandler( Cell.CellEditorManagerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellEditorManagerChangedEventKey, value );
      }
    }

    protected virtual void OnCellEditorManagerChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.CellEditorManagerChangedEventKey, e );
    }

    private void SetCellEditorManager( CellEditorManager value )
    {
      // Assigning the instance that is already stored is ignored, with no repaint and no event.
      if( ( this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) == true ) &&
        ( value == this.GetPropertyValue( Cell.CellEditorManagerPropertyKey ) ) )
        return;

      // do NOT keep the default manager in the visual style (reset ambient if value is the default manager)
      if( value == CellEditorManager.DefaultCellEditorManager )
      {
        // The shared default manager is never stored. Assigning it removes any stored manager so
        // the ambient chain applies; if nothing was stored, the reset does nothing and no event is
        // raised.
        this.ResetCellEditorManager();
        return;
      }

      this.SetPropertyValue( Cell.CellEditorManagerPropertyKey, value );

      // Only a null manager or an in-place manager triggers a repaint. A manager whose InPlace is
      // false is stored without one, but the changed event below still fires.
      if( ( value == null ) || ( value.InPlace == true ) )
        this.SmartInvalidate( true, true );

      this.OnCellEditorManagerChanged( EventArgs.Empty );
    }


    // Cell viewer properties
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ICellViewer CellViewer
    {
      get
      {
        // Viewer lookup mirrors the editor: stored viewer, then the column's viewer while nothing
        // is stored, then DefaultCellViewer.
        object value = this.GetPropertyValue( Cell.CellViewerPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (ICellViewer)value;

        if( this.IsCellViewerAmbient == true )
          return this.AmbientCellViewer;

        return this.DefaultCellViewer;
      }
      set
      {
        // As with the editor, viewers are compared by reference, and replacing one rebuilds the
        // viewer manager around it. Null stores null for both, so GetDisplayText falls back to
        // GetDisplayTextCore.
        if( ( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) == true )
          && ( this.GetPropertyValue( Cell.CellViewerPropertyKey ) == value ) )
          return;

        this.SetPropertyValue( Cell.CellViewerPropertyKey, value );

        if( value == null )
          this.SetCellViewerManager( null );
        else
          this.SetCellViewerManager( new CellViewerManager( value ) );

        this.OnCellViewerChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected virtual ICellViewer DefaultCellViewer
    {
      get
      {
        return null;
      }
    }


    [EditorBrowsable( EditorBrowsableState.Never )]
    protected virtual ICellViewer AmbientCellViewer
    {
      get
      {
        // Inherited from the column when attached; otherwise DefaultCellViewer, which is null in
        // this class.
        if( m_parentColumn != null )
          return m_parentColumn.CellViewer;

        return this.DefaultCellViewer;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual bool IsCellViewerAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) == false );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public void ResetCellViewer()
    {
      // Removes the viewer, then the viewer manager. Removing the manager detaches any hosted
      // control, repaints and raises its own event before CellViewerChanged fires.
      if( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.CellViewerPropertyKey );
        this.ResetCellViewerManager();
        this.OnCellViewerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellViewer()
    {
      return this.IsPropertyDefined( Cell.CellViewerPropertyKey );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Description( "Raised when the value of the CellViewer property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellViewerChanged
    {
      add
      {
        this.AddHandler( Cell.CellViewerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellViewerChangedEventKey, value );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected virtual void OnCellViewerChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.CellViewerChangedEventKey, e );
    }



    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Xceed.Grid.Viewers.CellViewerManager CellViewerManager
    {
      get
      {
        // Stored manager first, then ambient while none is stored, then DefaultCellViewerManager.
        object value = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (CellViewerManager)value;

        if( this.IsCellViewerManagerAmbient == true )
          return this.AmbientCellViewerManager;

        return this.DefaultCellViewerManager;
      }
      set
      {
        // Verify about the license.
        GridControl grid = this.GridControl;

        // As for CellEditorManager, license verification runs before SetCellViewerManager compares
        // against the stored value.
        if( grid != null )
          grid.VerifyLicense( FeatureID.CellViewerManager );
        else
          Licenser.VerifyLicense( FeatureID.CellViewerManager );

        this.SetCellViewerManager( value );
      }
    }

    protected virtual Xceed.Grid.Viewers.CellViewerManager DefaultCellViewerManager
    {
      get
      {
        // Builds a fresh manager on each read, or returns null when there is no default viewer.
        ICellViewer defaultCellViewer = this.DefaultCellViewer;
        if( defaultCellViewer != null )
          return new CellViewerManager( defaultCellViewer );

        return null;
      }
    }

    protected virtual Xceed.Grid.Viewers.CellViewerManager AmbientCellViewerManager
    {
      get
      {
        // A cell whose viewer is stored but whose manager entry was removed by
        // ResetCellViewerManager gets a manager built from the default viewer, not from the stored
        // viewer or the column. Only a cell with no stored viewer inherits the column's manager.
        if( this.IsCellViewerAmbient == false )
          return this.DefaultCellViewerManager;

        if( m_parentColumn != null )
          return m_parentColumn.CellViewerManager;

        return this.DefaultCellViewerManager;
      }
    }

    [Browsable( false )]
    public virtual bool IsCellViewerManagerAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Xceed.Grid.Cell.CellViewerManagerPropertyKey ) == false );
      }
    }

    public void ResetCellViewerManager()
    {
      if( this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) == true )
      {
        // A viewer manager can host a Control. Clearing that control's Parent takes it out of its
        // container's Controls before the manager is dropped, so it no longer stays on screen.
        Xceed.Grid.Viewers.CellViewerManager manager = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey ) as Xceed.Grid.Viewers.CellViewerManager;
        if( manager != null && manager.Control != null )
          manager.Control.Parent = null;

        this.RemovePropertyValue( Cell.CellViewerManagerPropertyKey );
        this.SmartInvalidate( true, true );
        this.OnCellViewerManagerChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellViewerManager()
    {
      return this.IsPropertyDefined( CellViewerManagerPropertyKey );
    }

    [Description( "Raised when the value of the CellViewerManager property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CellViewerManagerChanged
    {
      add
      {
        this.AddHandler( Cell.CellViewerManagerChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellViewerManagerChangedEventKey, value );
      }
    }

    protected virtual void OnCellViewerManagerChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.CellViewerManagerChangedEventKey, e );
    }

    private void SetCellViewerManager( Xceed.Grid.Viewers.CellViewerManager value )
    {
      // The old manager's control is detached only when a different manager is being assigned;
      // assigning the same instance returns before touching it.
      if( this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) == true )
      {
        object oldValue = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey );
        if( oldValue == value )
          return;

        Xceed.Grid.Viewers.CellViewerManager manager = oldValue as Xceed.Grid.Viewers.CellViewerManager;
        if( manager != null && manager.Control != null )
          manager.Control.Parent = null;
      }

      // do NOT keep the default manager in the visual style (reset ambient if value is the default manager)
      if( value == CellViewerManager.DefaultCellViewerManager )
      {
        // The shared default manager is not stored. The reset removes the previous entry (its
        // control was already detached above), repaints and raises the changed event, or does
        // nothing if no manager was stored.
        this.ResetCellViewerManager();
        return;
      }

      this.SetPropertyValue( Cell.CellViewerManagerPropertyKey, value );
      // Unlike SetCellEditorManager, every viewer-manager change repaints, whatever the new
      // manager is.
      this.SmartInvalidate( true, true );
      this.OnCellViewerManagerChanged( EventArgs.Empty );
    }



    // Cells content properties implementation
    [Category( "Behavior" )]
    [Description( "The null (Nothing in Visual Basic) value of the cell." )]
    [ApplyToDesigner( false )]
    public object NullValue
    {
      get
      {
        // Stored value first, then the column's NullValue while nothing is stored, then
        // DefaultNullValue.
        object value = this.GetPropertyValue( Cell.NullValuePropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return value;

        if( this.IsNullValueAmbient == true )
          return this.AmbientNullValue;

        return this.DefaultNullValue;
      }
      set
      {
        // Object.Equals compares by value, so assigning a boxed 0 while a boxed 0 is stored is a
        // no-op, and null equals null.
        if( ( this.IsPropertyDefined( Cell.NullValuePropertyKey ) == true )
          && ( System.Object.Equals( value, this.GetPropertyValue( Cell.NullValuePropertyKey ) ) == true ) )
          return;

        this.SetPropertyValue( Cell.NullValuePropertyKey, value );
        // Repaints with the first SmartInvalidate flag false. NullText, FormatSpecifier and
        // FormatProvider use the same form, while editor and viewer manager changes pass true.
        this.SmartInvalidate( false, true );
        this.OnNullValueChanged( EventArgs.Empty );
      }
    }

    protected virtual object DefaultNullValue
    {
      get
      {
        return null;
      }
    }

    protected virtual object AmbientNullValue
    {
      get
      {
        // Inherited from the column when attached, otherwise DefaultNullValue.
        if( m_parentColumn != null )
          return m_parentColumn.NullValue;

        return this.DefaultNullValue;
      }
    }

    [Browsable( false )]
    public virtual bool IsNullValueAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Cell.NullValuePropertyKey ) == false );
      }
    }

    public void ResetNullValue()
    {
      if( this.IsPropertyDefined( Cell.NullValuePropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.NullValuePropertyKey );
        this.SmartInvalidate( false, true );
        this.OnNullValueChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeNullValue()
    {
      return this.IsPropertyDefined( Cell.NullValuePropertyKey );

    }

    [Description( "Raised when the value of the NullValue property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler NullValueChanged
    {
      add
      {
        this.AddHandler( Cell.NullValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.NullValueChangedEventKey, value );
      }
    }

    protected virtual void OnNullValueChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.NullValueChangedEventKey, e );
    }


    [Category( "Appearance" )]
    [Description( "The text that is displayed when the cell contains a null reference." )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( false )]
    public string NullText
    {
      get
      {
        // Stored text, then the column's text while nothing is stored, then DefaultNullText, which
        // is the empty string in this class.
        object value = this.GetPropertyValue( Cell.NullTextPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        if( this.IsNullTextAmbient == true )
          return this.AmbientNullText;

        return this.DefaultNullText;
      }
      set
      {
        // Null cannot be stored. Assigning null resets the property, so it falls back to the
        // column or to the empty default.
        if( value == null )
        {
          this.ResetNullText();
        }
        else
        {
          // The static Equals with an object argument compares the strings ordinally and
          // case-sensitively. For example, "n/a" and "N/A" differ, so the second one is stored and
          // raises the event.
          if( ( this.IsPropertyDefined( Cell.NullTextPropertyKey ) == true ) 
            && ( System.String.Equals( value, this.GetPropertyValue( Cell.NullTextPropertyKey ) ) == true ) )
            return;

          this.SetPropertyValue( Cell.NullTextPropertyKey, value );
          this.SmartInvalidate( false, true );
          this.OnNullTextChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual string DefaultNullText
    {
      get
      {
        return System.String.Empty;
      }
    }

    protected virtual string AmbientNullText
    {
      get
      {
        if( m_parentColumn != null )
          return m_parentColumn.NullText;

        return this.DefaultNullText;
      }
    }

    [Browsable( false )]
    public virtual bool IsNullTextAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Cell.NullTextPropertyKey ) == false );
      }
    }

    public void ResetNullText()
    {
      if( this.IsPropertyDefined( Cell.NullTextPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.NullTextPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnNullTextChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeNullText()
    {
      return this.IsPropertyDefined( Cell.NullTextPropertyKey );

    }

    [Description( "Raised when the value of the NullText property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler NullTextChanged
    {
      add
      {
        this.AddHandler( Cell.NullTextChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.NullTextChangedEventKey, value );
      }
    }

    protected virtual void OnNullTextChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.NullTextChangedEventKey, e );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public object Value
    {
      get
      {
        // the info should not be stored in the Cell.
        return this.GetValue(); ;
      }
      set
      {
        // The current value is read first. The setter returns early when both values are null or
        // when the old value's Equals accepts the new one, so no ValueChanging fires. Example: old
        // boxed int 5 with new int 5 returns early, but new long 5 goes on, because Int32.Equals
        // rejects a boxed long.
        object oldValue = this.GetValue();
        if( ( ( value == null ) && ( oldValue == null ) )
          || ( ( oldValue != null ) && ( oldValue.Equals( value ) == true ) ) )
          return;


        // ValueChanging handlers receive the proposed value and can set Cancel. SetValue later
        // writes e.NewValue rather than value, so the args object decides what is finally stored.
        ValueChangingEventArgs e = new ValueChangingEventArgs( value );
        this.OnValueChanging( e );

        // When the change is cancelled, nothing is written, nothing is repainted and ValueChanged
        // is not raised.
        if( e.Cancel == false )
        {
          // check if value is the same type as expected
          if( ( m_parentRow != null ) && ( m_parentRow.EnforceCellDataTypes == true )
            && ( value != null ) )
          {
            // && binds tighter than ||, so the test reads (row is neither DataRow nor
            // InsertionRow) or (column is not a DataBoundColumn). Example: a DataRow under a
            // DataBoundColumn skips the type check, while a DataRow under any other column, or any
            // other row kind, is checked.
            if( ( m_parentRow is DataRow == false )
              && ( m_parentRow is InsertionRow == false )
              || ( m_parentColumn is DataBoundColumn == false ) )
            {
              // IsAssignableFrom accepts the exact type, subclasses and implemented interfaces. A
              // column typed Object accepts anything; a column typed Int32 rejects the string "5"
              // with an ArgumentException naming Value.
              if( ( m_parentColumn != null ) && ( m_parentColumn.DataType.IsAssignableFrom( value.GetType() ) == false ) )
                throw new System.ArgumentException( "The value of the cell must be of type : " + m_parentColumn.DataType.ToString( ) + ".", "Value" );
            }
          }

          // The order is write, repaint, then notify. InvokeOnValueChanged(true) also tells the
          // parent row, as the last step.
          this.SetValue( e.NewValue );
          this.SmartInvalidate( false, true );
          this.InvokeOnValueChanged( true );
        }
      }
    }

    [Description( "Raised when a cell's value is being changed." )]
    [Category( "Data" )]
    public event ValueChangingEventHandler ValueChanging
    {
      add
      {
        this.AddHandler( Cell.ValueChangingEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.ValueChangingEventKey, value );
      }
    }

    protected virtual void OnValueChanging( ValueChangingEventArgs e )
    {
      this.RaiseEvent( Cell.ValueChangingEventKey, e );
    }

    [Description( "Raised when a cell's value has been changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ValueChanged
    {
      add
      {
        this.AddHandler( Cell.ValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.ValueChangedEventKey, value );
      }
    }

    protected virtual void OnValueChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.ValueChangedEventKey, e );
    }

    /// <summary>
    /// Writes straight through SetValue with no equality check, no ValueChanging, no type
    /// enforcement, no repaint and no ValueChanged. Callers that need notification must call
    /// InvokeOnValueChanged themselves.
    /// </summary>
    internal void InternalSetValue( object value )
    {
      this.SetValue( value );
    }

    internal void InvokeOnValueChanged( bool adviseParent )
    {
      // The cell's own ValueChanged handlers run before the row is told.
      this.OnValueChanged( EventArgs.Empty );

      // Passing false limits notification to the cell's own event.
      if( ( adviseParent == true ) && ( m_parentRow != null ) )
      {
        // invoke this last, this way, the parent knows we are constructed.
        m_parentRow.InvokeOnCellValueChanged( true, this );
      }
    }

    protected abstract void SetValue( object value );

    protected abstract object GetValue();

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public CellRow ParentRow
    {
      get
      {
        return m_parentRow;
      }
    }

    internal void SetParentRow( CellRow row )
    {
      // A plain assignment with no event, no repaint and no change to the field name, unlike
      // SetParentColumn.
      m_parentRow = row;
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Column ParentColumn
    {
      get
      {
        return m_parentColumn;
      }
    }

    internal void SetParentColumn( Column column )
    {
      // Assigning the current column is a no-op.
      if( m_parentColumn == column )
        return;

      Column oldParentColumn = m_parentColumn;
      m_parentColumn = column;

      // keep the field name locally when the cell loses its parent column
      if( column == null && oldParentColumn != null )
      {
        // The field name follows the column change. Losing a column copies its name into the bag,
        // so a cell removed from a "Price" column still reports FieldName "Price". Gaining a
        // column removes the local entry, because FieldName then reads the column.
        this.SetPropertyValue( Cell.FieldNamePropertyKey, oldParentColumn.FieldName );
      }
      else
      {
        this.RemovePropertyValue( Cell.FieldNamePropertyKey );
      }
    }


    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public string FieldName
    {
      get
      {
        // When a column is attached its name always wins. Otherwise the locally stored name is
        // used, and a cell that was never initialized reports the empty string.
        if( m_parentColumn != null )
          return m_parentColumn.FieldName;

        object value = this.GetPropertyValue( Cell.FieldNamePropertyKey );
        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        return String.Empty;
      }
    }

    [Category( "Appearance" )]
    [Description( "The format that will be used to display cell's content." )]
    [TypeConverter( "Xceed.Grid.Design.FormatSpecifierConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( false )]
    public string FormatSpecifier
    {
      get
      {
        // Same three tiers as NullText, with an empty-string default.
        object value = this.GetPropertyValue( Cell.FormatSpecifierPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        if( this.IsFormatSpecifierAmbient == true )
          return this.AmbientFormatSpecifier;

        return this.DefaultFormatSpecifier;
      }
      set
      {
        // As with NullText, null resets the property instead of being stored.
        if( value == null )
        {
          this.ResetFormatSpecifier();
        }
        else
        {
          // Ordinal string comparison, so assigning an identical specifier is a no-op.
          if( ( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) == true )
            && ( System.String.Equals( value, this.GetPropertyValue( Cell.FormatSpecifierPropertyKey ) ) == true ) )
            return;

          this.SetPropertyValue( Cell.FormatSpecifierPropertyKey, value );
          this.SmartInvalidate( false, true );
          this.OnFormatSpecifierChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual string DefaultFormatSpecifier
    {
      get
      {
        return System.String.Empty;
      }
    }

    protected virtual string AmbientFormatSpecifier
    {
      get
      {
        if( m_parentColumn != null )
          return m_parentColumn.FormatSpecifier;

        return this.DefaultFormatSpecifier;
      }
    }

    [Browsable( false )]
    public virtual bool IsFormatSpecifierAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) == false );
      }
    }

    public void ResetFormatSpecifier()
    {
      if( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.FormatSpecifierPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnFormatSpecifierChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeFormatSpecifier()
    {
      return this.IsPropertyDefined( FormatSpecifierPropertyKey );
    }

    [Description( "Raised when the value of the FormatSpecifier property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FormatSpecifierChanged
    {
      add
      {
        this.AddHandler( Cell.FormatSpecifierChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.FormatSpecifierChangedEventKey, value );
      }
    }

    protected virtual void OnFormatSpecifierChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.FormatSpecifierChangedEventKey, e );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public System.IFormatProvider FormatProvider
    {
      get
      {
        // Stored provider, then the column's provider while nothing is stored, then null.
        object value = this.GetPropertyValue( Cell.FormatProviderPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (System.IFormatProvider)value;

        if( this.IsFormatProviderAmbient == true )
          return this.AmbientFormatProvider;

        return this.DefaultFormatProvider;
      }
      set
      {
        // Providers are compared by reference, so an equivalent but distinct CultureInfo instance
        // is stored again and raises the event.
        if( ( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) == true )
          && ( this.GetPropertyValue( Cell.FormatProviderPropertyKey ) == value ) )
          return;

        this.SetPropertyValue( Cell.FormatProviderPropertyKey, value );
        this.SmartInvalidate( false, true );
        this.OnFormatProviderChanged( EventArgs.Empty );
      }
    }

    protected virtual System.IFormatProvider DefaultFormatProvider
    {
      get
      {
        return null;
      }
    }

    protected virtual System.IFormatProvider AmbientFormatProvider
    {
      get
      {
        if( m_parentColumn != null )
          return m_parentColumn.FormatProvider;

        return this.DefaultFormatProvider;
      }
    }

    [Browsable( false )]
    public virtual bool IsFormatProviderAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) == false );
      }
    }

    public void ResetFormatProvider()
    {
      if( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.FormatProviderPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnFormatProviderChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeFormatProvider()
    {
      return this.IsPropertyDefined( FormatProviderPropertyKey );
    }

    [Description( "Raised when the value of the FormatProvider property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler FormatProviderChanged
    {
      add
      {
        this.AddHandler( Cell.FormatProviderChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.FormatProviderChangedEventKey, value );
      }
    }

    protected virtual void OnFormatProviderChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.FormatProviderChangedEventKey, e );
    }



    // VisualElement overrides
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public sealed override DetailGrid ParentGrid
    {
      get
      {
        // A cell has no grid of its own; it reports its row's grid, or null when it has no row.
        // The override is sealed, so subclasses cannot change this link.
        if( m_parentRow != null )
          return m_parentRow.ParentGrid;

        return null;
      }
    }

    // GridElement overrides
    protected override bool AmbientOverrideUIStyle
    {
      // Uses the column's OverrideUIStyle only when the column sets it explicitly
      // (IsOverrideUIStyleAmbient false); otherwise the base lookup decides.
      get
      {
        // If available, gets the overrideUIStyle value from the column (up the hierarchy). Else, use the default one.
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsOverrideUIStyleAmbient == false ) )
          return m_parentColumn.OverrideUIStyle;

        return base.AmbientOverrideUIStyle;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsBeingEdited
    {
      get
      {
        // A cell is being edited only when it is the very instance stored as the root grid's
        // EditingCell. A cell with no root grid never is.
        MasterGrid rootGrid = this.GetRootGrid();

        if( ( rootGrid != null ) && ( rootGrid.EditingCell == this ) )
          return true;

        return false;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsCurrent
    {
      get
      {
        // A cell is current only when the GridControl's CurrentCell is this instance, so a
        // detached cell is never current.
        GridControl grid = this.GridControl;
        if( ( grid != null ) && ( grid.CurrentCell == this ) )
          return true;

        return false;
      }
    }

    [Category( "Behavior" )]
    [Description( "Indicates if the cell can be the current cell." )]
    [ApplyToDesigner( false )]
    public bool CanBeCurrent
    {
      get
      {
        // There is no ambient tier: the value is a stored bool, else DefaultCanBeCurrent, which is
        // true in this class. Changing it raises the event but requests no repaint.
        object value = this.GetPropertyValue( Cell.CanBeCurrentPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultCanBeCurrent;
      }
      set
      {
        // The stored object is unboxed for the comparison, so assigning the same bool again is a
        // no-op.
        if( ( this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey ) == true )
          && ( value == (bool)this.GetPropertyValue( Cell.CanBeCurrentPropertyKey ) ) )
          return;

        this.SetPropertyValue( Cell.CanBeCurrentPropertyKey, value );
        this.OnCanBeCurrentChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultCanBeCurrent
    {
      get
      {
        return true;
      }
    }

    public void ResetCanBeCurrent()
    {
      if( this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.CanBeCurrentPropertyKey );
        this.OnCanBeCurrentChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCanBeCurrent()
    {
      return this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey );
    }

    [Description( "Raised when the value of the CanBeCurrent property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CanBeCurrentChanged
    {
      add
      {
        this.AddHandler( Cell.CanBeCurrentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CanBeCurrentChangedEventKey, value );
      }
    }

    protected virtual void OnCanBeCurrentChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.CanBeCurrentChangedEventKey, e );
    }



    // Cell editor behavior
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public ICellEditor CurrentEditor
    {
      get
      {
        // Null unless an editor container is currently shown for this cell. The editor then comes
        // from that container's manager, which can differ from the cell's CellEditorManager
        // property.
        EditorContainer editor = this.EditorShown;
        if( editor == null )
          return null;

        return editor.CellEditorManager.CellEditor;
      }
    }

    [Category( "Behavior" )]
    [Description( "Represents under what conditions a cell's editor is displayed." )]
    [ApplyToDesigner( true )]
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      get
      {
        // Stored value, then the ambient value while none is stored, then None.
        object value = this.GetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (CellEditorDisplayConditions)value;

        if( this.IsCellEditorDisplayConditionsAmbient == true )
          return this.AmbientCellEditorDisplayConditions;

        return this.DefaultCellEditorDisplayConditions;
      }
      set
      {
        // Verify about the license.
        GridControl grid = this.GridControl;

        // The license check comes before the equality test, so even assigning the current value
        // runs it.
        if( grid != null )
          grid.VerifyLicense( FeatureID.CellEditorDisplayConditions );
        else
          Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );

        // The enum value is boxed, and Equals compares it by value.
        if( ( this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) == true )
          && ( value.Equals( this.GetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey ) ) == true ) )
          return;

        this.SetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey, value );
        this.SmartInvalidate( true, true );
        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    protected virtual CellEditorDisplayConditions DefaultCellEditorDisplayConditions
    {
      get
      {
        return CellEditorDisplayConditions.None;
      }
    }

    protected virtual CellEditorDisplayConditions AmbientCellEditorDisplayConditions
    {
      get
      {
        // The column's conditions apply only when they are stored on the column itself. Otherwise
        // the parent row's conditions are used, reached through AmbientParent (which returns
        // m_parentRow). A cell with no row gets None.
        if( ( m_parentColumn != null ) && ( m_parentColumn.ShouldSerializeCellEditorDisplayConditions() == true ) )
          return m_parentColumn.CellEditorDisplayConditions;

        CellRow cellRow = this.AmbientParent as CellRow;

        if( cellRow != null )
          return cellRow.CellEditorDisplayConditions;

        return this.DefaultCellEditorDisplayConditions;
      }
    }

    [Browsable( false )]
    public virtual bool IsCellEditorDisplayConditionsAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( CellEditorDisplayConditionsPropertyKey ) == false );
      }
    }

    public void ResetCellEditorDisplayConditions()
    {
      if( this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.CellEditorDisplayConditionsPropertyKey );
        this.SmartInvalidate( true, true );
        this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeCellEditorDisplayConditions()
    {
      return this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey );
    }

    [Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler CellEditorDisplayConditionsChanged
    {
      add
      {
        this.AddHandler( Cell.CellEditorDisplayConditionsChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellEditorDisplayConditionsChangedEventKey, value );
      }
    }

    protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.CellEditorDisplayConditionsChangedEventKey, e );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public System.Windows.Forms.Control CellEditorControl
    {
      get
      {
        // Returns the live editor control while an editor is shown, otherwise null.
        EditorContainer editor = this.EditorShown;
        if( editor == null )
          return null;

        return editor.Control;
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public string ErrorDescription
    {
      get
      {
        // Returns the empty string when nothing is stored. The bag never holds an empty
        // description, because the setter resets on empty.
        object value = this.GetPropertyValue( Cell.ErrorDescriptionPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        return String.Empty;
      }
      set
      {
        // Verify about the license.
        GridControl grid = this.GridControl;

        // The license check runs first, on every assignment.
        if( grid != null )
          grid.VerifyLicense( FeatureID.ErrorDescription );
        else
          Licenser.VerifyLicense( FeatureID.ErrorDescription );

        // Null throws, while the empty string clears the error. NullText and FormatSpecifier, by
        // contrast, treat null as a reset.
        if( value == null )
          throw new System.ArgumentNullException( "ErrorDescription" );

        if( value.Equals( System.String.Empty ) )
        {
          this.ResetErrorDescription();
        }
        else
        {
          if( ( this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey ) == true )
            && ( value.Equals( this.GetPropertyValue( Cell.ErrorDescriptionPropertyKey ) ) == true ) )
            return;

          // The row's description is read before and after the cell's text is stored. Only if it
          // differs are the row's and the selector's tooltips, blinking and repaints updated.
          string oldRowErrorDescription = m_parentRow.ErrorDescription;

          this.SetPropertyValue( Cell.ErrorDescriptionPropertyKey, value );

          RowSelector rowSelector = m_parentRow.RowSelector;

          // Without a grid, only the value is stored and the event raised; tooltips, blinking and
          // repaint all need the grid.
          if( grid != null )
          {
            ErrorBehaviors errorBehaviors = grid.ErrorBehaviors;

            // With checkMouse true, the cell tooltip is shown only if the mouse is over the cell's
            // visible rectangle at this moment.
            this.SetErrorToolTips( value, true );

            // Adds the cell to the grid's set of blinking error elements.
            grid.SetBlinkingErrorElement( this );

            string newRowErrorDescription = m_parentRow.ErrorDescription;

            if( oldRowErrorDescription != newRowErrorDescription )
            {
              m_parentRow.SetErrorToolTips( newRowErrorDescription, true );
              rowSelector.SetErrorToolTips( newRowErrorDescription, true );

              // An empty row description means the row no longer reports an error, so the row and
              // its selector leave the blinking set; otherwise both join it.
              if( newRowErrorDescription == System.String.Empty )
              {
                grid.RemoveBlinkingErrorElement( rowSelector );
                grid.RemoveBlinkingErrorElement( m_parentRow );
              }
              else
              {
                grid.SetBlinkingErrorElement( rowSelector );
                grid.SetBlinkingErrorElement( m_parentRow );
              }

              // The selector is repainted only when RowSelectorBlink or RowSelectorIcon is
              // enabled, and the row only for RowBlink or RowColor. Example: with only CellToolTip
              // enabled, neither repaint happens.
              if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
                rowSelector.Invalidate();

              if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
                m_parentRow.Invalidate();
            }
            // The cell itself is always repainted when it is attached to a grid.
            this.Invalidate();
          }

          this.OnErrorDescriptionChanged( EventArgs.Empty );
        }
      }
    }

    public void ResetErrorDescription()
    {
      if( this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey ) == true )
      {
        // Mirrors the setter in reverse: remove the text, compare the row's description before and
        // after, and update row-level tooltips and blinking only if it changed.
        string oldRowErrorDescription = m_parentRow.ErrorDescription;

        this.RemovePropertyValue( Cell.ErrorDescriptionPropertyKey );

        RowSelector rowSelector = m_parentRow.RowSelector;

        GridControl grid = this.GridControl;
        if( grid != null )
        {
          ErrorBehaviors errorBehaviors = grid.ErrorBehaviors;

          // Tooltips are removed at once here, not deferred to Application.Idle as they are on
          // mouse leave.
          this.RemoveErrorToolTips( null, null );

          grid.RemoveBlinkingErrorElement( this );

          string newRowErrorDescription = m_parentRow.ErrorDescription;

          if( oldRowErrorDescription != newRowErrorDescription )
          {
            rowSelector.SetErrorToolTips( newRowErrorDescription, true );
            m_parentRow.SetErrorToolTips( newRowErrorDescription, true );

            if( newRowErrorDescription == System.String.Empty )
            {
              grid.RemoveBlinkingErrorElement( rowSelector );
              grid.RemoveBlinkingErrorElement( m_parentRow );
            }
            else
            {
              grid.SetBlinkingErrorElement( rowSelector );
              grid.SetBlinkingErrorElement( m_parentRow );
            }

            if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
              rowSelector.Invalidate();

            if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
              m_parentRow.Invalidate();
          }

          // The cell repaint here uses SmartInvalidate(false, false), whereas the setter calls
          // plain Invalidate.
          this.SmartInvalidate( false, false );
        }

        this.OnErrorDescriptionChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeErrorDescription()
    {
      return this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey );
    }

    [Description( "Raised when the value of the ErrorDescription property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ErrorDescriptionChanged
    {
      add
      {
        this.AddHandler( Cell.ErrorDescriptionChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.ErrorDescriptionChangedEventKey, value );
      }
    }

    protected virtual void OnErrorDescriptionChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.ErrorDescriptionChangedEventKey, e );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public object GetValidationExpression()
    {
      // Returns null when nothing is stored, and SetValidationExpression removes the entry for
      // null, so a stored null never exists. Neither method raises an event or repaints.
      object value = this.GetPropertyValue( Cell.ValidationExpressionPropertyKey );

      if( value != Cell.PropertyNotSetObject )
        return value;

      return null;
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public void SetValidationExpression( object value )
    {
      if( value == null )
      {
        this.RemovePropertyValue( Cell.ValidationExpressionPropertyKey );
      }
      else
      {
        this.SetPropertyValue( Cell.ValidationExpressionPropertyKey, value );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool InputValidatorValidateAndSetErrorParameters( System.Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements, System.Drawing.Icon errorIcon, int blinkRate, System.Windows.Forms.ErrorBlinkStyle blinkStyle )
    {
      // A true result means valid. True is returned without validating when invisible elements are
      // excluded and the cell could not be painted even with a paintable parent, when there is no
      // root grid, or when the cell is listed in ignoredElements.
      if( validateInvisibleElements == false && this.GetCanBePaintableAssumingParentIsPaintable() == false )
        return true;

      MasterGrid rootGrid = this.GetRootGrid();

      if( rootGrid != null )
      {
        // The blink rate, icon and blink style are written to the root grid before validation, so
        // they apply grid-wide, not only to this cell.
        rootGrid.ErrorBlinkRate = blinkRate;
        rootGrid.ErrorIcon = errorIcon;
        rootGrid.ErrorBlinkStyle = blinkStyle;

        bool ignore = false;

        // An ignored entry matches either this exact instance or this cell's exact runtime type.
        // Type.Equals compares identity, so listing a base type does not exclude a subclass.
        if( ignoredElements != null )
        {
          System.Type cellType = this.GetType();

          for( int i = 0; i < ignoredElements.Length; i++ )
          {
            if( ignoredElements[ i ].Equals( this ) || ignoredElements[ i ].Equals( cellType ) )
            {
              ignore = true;
              break;
            }
          }
        }

        if( ignore == false )
        {
          // Returns the delegate's verdict. By this point InputValidatorValidate has already
          // updated ErrorDescription from the delegate's message.
          return this.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
        }
      }
      return true;
    }

    internal bool InputValidatorValidate( System.Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements )
    {
      // When there is no editor, the value to be validated must be stored into the cell itself.
      string stringToValidate = System.String.Empty;

      // When both an editor control is shown and a manager exists, the value comes from the live
      // control, so validation sees text not yet committed. Otherwise the cell's Value is read.
      object cellValue = null;

      Control editor = this.CellEditorControl;
      CellEditorManager cellEditor = this.CellEditorManager;

      if( ( cellEditor != null ) && ( editor != null ) )
      {
        // With type enforcement on, the editor is asked for a value of the column's DataType;
        // otherwise for Object.
        Type expectedType = ( m_parentRow.EnforceCellDataTypes == true )
         ? m_parentColumn.DataType
         : SystemTypes.ObjectType;

        cellValue = cellEditor.GetControlValue( editor, this, expectedType );
      }
      else
      {
        // NOTE: Efficient or not, lets pick up the value from the Cell.
        cellValue = this.Value;
      }

      // Check if the cell's value is not null so we can prevent
      // a possible null exception.
      if( cellValue != null )
        stringToValidate = cellValue.ToString();

      // The delegate receives four arguments: this cell, the value as text (empty for null), the
      // stored validation expression, and a one-element array. It reports an error message by
      // writing element 0. DynamicInvoke returns its result, which is unboxed as bool.
      object[] args = new object[ 1 ];

      bool validationResult
        = (bool)validationDelegate.DynamicInvoke(
          new object[] { this, stringToValidate, this.GetValidationExpression(), args } );

      string errorDescription = (string)args[ 0 ];

      // A null message becomes empty, which clears any previous error through the ErrorDescription
      // setter; a non-empty message sets one. Either way that setter's license check runs.
      this.ErrorDescription = errorDescription == null
        ? System.String.Empty
        : errorDescription;

      return validationResult;
    }

    // IAccessible-related methods.
    [Category( "Accessibility" )]
    [Description( "The default action description of the element for use by accessibility client applications." )]
    [Localizable( true )]
    public string AccessibleDefaultActionDescription
    {
      get
      {
        // The accessibility text properties have no ambient tier and raise no events; each reads a
        // stored string or falls back to a virtual default.
        object value = this.GetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleDefaultActionDescription;
      }
      set
      {
        // Null resets the property, and assigning equal text is a no-op.
        if( value == null )
        {
          this.ResetAccessibleDefaultActionDescription();
          return;
        }

        if( ( this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey ) == true )
          && ( value.Equals( this.GetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey ) ) == true ) )
          return;

        this.SetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey, value );
      }
    }

    protected virtual string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        // The default action text is "Edit".
        return "Edit";
      }
    }

    public void ResetAccessibleDefaultActionDescription()
    {
      if( this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDefaultActionDescription()
    {
      return this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey );
    }

    [Category( "Accessibility" )]
    [Description( "The description of the element used by accessibility client applications." )]
    [Localizable( true )]
    public string AccessibleDescription
    {
      get
      {
        object value = this.GetPropertyValue( Cell.AccessibleDescriptionPropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleDescription;
      }
      set
      {
        if( value == null )
        {
          this.ResetAccessibleDescription();
          return;
        }

        if( ( this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey ) == true )
          && ( value.Equals( this.GetPropertyValue( Cell.AccessibleDescriptionPropertyKey ) ) == true ) )
          return;

        this.SetPropertyValue( Cell.AccessibleDescriptionPropertyKey, value );
      }
    }

    protected virtual string DefaultAccessibleDescription
    {
      get
      {
        return System.String.Empty;
      }
    }

    public void ResetAccessibleDescription()
    {
      if( this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.AccessibleDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDescription()
    {
      return this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey );
    }

    [Category( "Accessibility" )]
    [Description( "The name of the element used by accessibility client applications." )]
    [Localizable( true )]
    public string AccessibleName
    {
      get
      {
        object value = this.GetPropertyValue( Cell.AccessibleNamePropertyKey );

        if( value != Cell.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleName;
      }
      set
      {
        if( value == null )
        {
          this.ResetAccessibleName();
          return;
        }

        if( ( this.IsPropertyDefined( Cell.AccessibleNamePropertyKey ) == true )
          && ( value.Equals( this.GetPropertyValue( Cell.AccessibleNamePropertyKey ) ) == true ) )
          return;

        this.SetPropertyValue( Cell.AccessibleNamePropertyKey, value );
      }
    }

    protected virtual string DefaultAccessibleName
    {
      get
      {
        // The accessible name defaults to FieldName, so it tracks the column's field name unless a
        // name is stored.
        return this.FieldName;
      }
    }

    public void ResetAccessibleName()
    {
      if( this.IsPropertyDefined( Cell.AccessibleNamePropertyKey ) == true )
      {
        this.RemovePropertyValue( Cell.AccessibleNamePropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleName()
    {
      return this.IsPropertyDefined( Cell.AccessibleNamePropertyKey );
    }

    [Category( "Behavior" )]
    [Description( "Raised when an Accessibility client invokes help for that element" )]
    public event System.Windows.Forms.QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
    {
      add
      {
        this.AddHandler( Cell.QueryAccessibilityHelpEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.QueryAccessibilityHelpEventKey, value );
      }
    }

    protected internal virtual void OnQueryAccessibilityHelp( System.Windows.Forms.QueryAccessibilityHelpEventArgs e )
    {
      this.RaiseEvent( Cell.QueryAccessibilityHelpEventKey, e );
    }

    /// <summary>
    /// A StrongNameIdentityPermission inheritance demand requires any class that overrides this
    /// member to come from an assembly signed with the listed public key, under code access
    /// security.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      // Each call creates a new accessible object that wraps this cell.
      return new CellAccessibleObject( this );
    }

    [Category( "Data" )]
    [Description( "Raised when the value of the Value property of one of the cell's siblings is changed." )]
    public event EventHandler SiblingValueChanged
    {
      add
      {
        this.AddHandler( Cell.SiblingValueChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.SiblingValueChangedEventKey, value );
      }
    }

    protected internal virtual void OnSiblingValueChanged( EventArgs e )
    {
      this.RaiseEvent( Cell.SiblingValueChangedEventKey, e );
    }

    // Cell edition API
    public void EnterEdit()
    {
      // With no mouse button, EnterEdit skips the click replay and only begins editing.
      this.EnterEdit( MouseButtons.None, new Point( 0, 0 ) );
    }

    public void EnterEdit( MouseButtons mouseButton, Point mousePosition )
    {
      // check if we are in a gridControl
      MasterGrid masterGrid = this.GetRootGrid();

      // A cell outside any grid throws InvalidOperationException, and a grid whose editor core is
      // gone throws ObjectDisposedException.
      if( masterGrid == null )
        throw new System.InvalidOperationException( "An attempt was made to edit a cell that does not belong to a grid." );

      CellEditorManagerCore cellEditorManagerCore = masterGrid.CellEditorManagerCore;

      if( cellEditorManagerCore == null )
        throw new System.ObjectDisposedException( "The grid control is disposed." );

      // BeginEdit does the actual entry into edit mode. FocusedEditor, read afterwards, is the
      // container the rest of this method works on and may be null.
      cellEditorManagerCore.BeginEdit( this );

      EditorContainer editorContainer = cellEditorManagerCore.FocusedEditor;

      // If the InPlace property is set to false, the editor will
      // be a modal and no activation click must be handled.
      if( ( ( mouseButton != MouseButtons.None ) && ( editorContainer != null ) ) 
        && ( editorContainer.CellEditorManager.InPlace == true ) )
      {
        // mousePosition is treated as a screen point. The editor's bounds, converted to screen
        // coordinates through its parent, must contain it, and the manager must accept the
        // activation click, before any input is replayed.
        if( ( editorContainer.Control.Parent.RectangleToScreen( editorContainer.Control.Bounds ).Contains( mousePosition ) )
          && ( editorContainer.CellEditorManager.HandleActivationClick( editorContainer.Control,
                                                                       editorContainer.Cell,
                                                                       mousePosition ) == true ) )
        {
          // Pending messages are pumped, then the grid releases mouse capture. Without that
          // release, the synthesized press would be delivered to the grid that captured the
          // original press rather than to the window under the pointer.
          Application.DoEvents();
          masterGrid.GridControl.Capture = false;

          // determine if we need to lift up the mouse button
          bool mustLiftUp = ( ( mouseButton & Control.MouseButtons ) == 0 );

          // turn off forwarding filter
          EditorMessageFilter.SuspendForwarding();

          // Forwarding was suspended just before this block and is resumed in finally, so an
          // exception from the input calls cannot leave it off.
          try
          {
            // get current mouse position
            int initialMouseX;
            int initialMouseY;
            // The cursor position is saved so that the last input can move the pointer back.
            Point initialLocation = System.Windows.Forms.Cursor.Position;
            // Converts the saved point into the dx/dy form used together with the absolute flag.
            UserInput.ScreenPointToMouseInput( initialLocation.X, initialLocation.Y, out initialMouseX, out initialMouseY );

            // compute down and up mouse inputs
            UserInput.INPUT[] inputs;
            // Example: the user clicked and has already released the left button, so
            // Control.MouseButtons lacks it and mustLiftUp is true, giving three inputs: press,
            // release and move back. If the button is still held, only two are sent, and the
            // user's own release completes the click.
            if( mustLiftUp == true )
              inputs = new UserInput.INPUT[] { new UserInput.INPUT(), new UserInput.INPUT(), new UserInput.INPUT() };
            else
              inputs = new UserInput.INPUT[] { new UserInput.INPUT(), new UserInput.INPUT() };

            int inputIndex = 0;

            // The same input and mouseInput variables are reused for every step; each array slot
            // is assigned after that step's fields are set.
            UserInput.INPUT input = new UserInput.INPUT();
            UserInput.MOUSEINPUT mouseInput = new UserInput.MOUSEINPUT();

            // move mouse to click location and press the button
            UserInput.ScreenPointToMouseInput( mousePosition.X, mousePosition.Y,
                                              out mouseInput.dx, out mouseInput.dy );
            // The first input moves to the click point and presses the left button, in absolute
            // coordinates. The left button is used whichever button mouseButton named.
            mouseInput.dwFlags = ( Cell.MouseEventMove | Cell.MouseEventLeftDown | Cell.MouseEventAbsolute );
            input.type = Cell.InputMouse;
            input.mi = mouseInput;
            inputs[ inputIndex++ ] = input;

            if( mustLiftUp == true )
            {
              // simulate release click
              mouseInput.dwFlags = Cell.MouseEventLeftUp;
              // The release carries no move flag, so it happens where the press did.
              input.mi = mouseInput;
              inputs[ inputIndex++ ] = input;
            }

            // move mouse back to original location
            mouseInput.dwFlags = ( Cell.MouseEventMove | Cell.MouseEventAbsolute );
            // The last input moves the pointer back to its saved position, leaving the cursor
            // where the user had it.
            mouseInput.dx = initialMouseX;
            mouseInput.dy = initialMouseY;
            input.mi = mouseInput;
            inputs[ inputIndex ] = input;

            // send the inputs, and let the OS handle them.
            UserInput.SendInput( (uint)inputs.Length, inputs, System.Runtime.InteropServices.Marshal.SizeOf( inputs[ 0 ] ) );

            // Pumping messages again while forwarding is still suspended gives the injected events
            // a chance to be processed before the filter resumes.
            Application.DoEvents();
          }
          finally
          {
            // turn back on forwarding filter.
            EditorMessageFilter.ResumeForwarding();
          }
        }
      }
    }

    [Category( "Data" )]
    [Description( "Raised before editing a cell." )]
    public event EnteringEditEventHandler EnteringEdit
    {
      add
      {
        this.AddHandler( Cell.EnteringEditEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.EnteringEditEventKey, value );
      }
    }

    internal protected virtual void OnEnteringEdit( EnteringEditEventArgs e )
    {
      this.RaiseEvent( Cell.EnteringEditEventKey, e );
    }

    [Category( "Data" )]
    [Description( "Raised when the cell has entered edit mode." )]
    public event EventHandler EditEntered
    {
      add
      {
        this.AddHandler( Cell.EditEnteredEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.EditEnteredEventKey, value );
      }
    }

    protected virtual void OnEditEntered( EventArgs e )
    {
      this.RaiseEvent( Cell.EditEnteredEventKey, e );
    }

    /// <summary>
    /// An internal entry point that lets other grid code raise the protected EditEntered event
    /// through the virtual OnEditEntered.
    /// </summary>
    internal void InvokeEditEntered( EventArgs e )
    {
      this.OnEditEntered( e );
    }

    public void LeaveEdit( bool commit )
    {
      // check to see if we are in a gridControl

      MasterGrid masterGrid = this.GetRootGrid();

      if( masterGrid == null )
        throw new System.InvalidOperationException( "An attempt was made to call LeaveEdit when the cell does not belong to a grid." );

      CellEditorManagerCore cellEditorManagerCore = masterGrid.CellEditorManagerCore;

      if( cellEditorManagerCore == null )
        throw new System.ObjectDisposedException( "The grid control is disposed." );

      EditorContainer editorContainer = cellEditorManagerCore.FocusedEditor;
      // This very cell must own the focused editor; otherwise the call throws before EndEdit, so
      // commit is applied only to the cell's own edit.
      if( ( editorContainer == null ) || ( editorContainer.Cell != this ) )
        throw new System.InvalidOperationException( "An attempt was made to call LeaveEdit when the cell is not being edited." );

      // commit is passed unchanged to the editor core, which performs the actual exit from edit
      // mode.
      cellEditorManagerCore.EndEdit( commit );
    }

    [Category( "Data" )]
    [Description( "Raised after a cell has been edited to validate the content of the cell." )]
    public event LeavingEditEventHandler LeavingEdit
    {
      add
      {
        this.AddHandler( Cell.LeavingEditEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.LeavingEditEventKey, value );
      }
    }

    internal protected virtual void OnLeavingEdit( LeavingEditEventArgs e )
    {
      this.RaiseEvent( Cell.LeavingEditEventKey, e );
    }

    [Category( "Data" )]
    [Description( "Raised when the cell has exited edit mode." )]
    public event EditLeftEventHandler EditLeft
    {
      add
      {
        this.AddHandler( Cell.EditLeftEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.EditLeftEventKey, value );
      }
    }

    protected virtual void OnEditLeft( EditLeftEventArgs e )
    {
      this.RaiseEvent( Cell.EditLeftEventKey, e );
    }

    internal void InvokeEditLeft( EditLeftEventArgs e )
    {
      this.OnEditLeft( e );
    }

    [Category( "Data" )]
    [Description( "Raised when the value of the cell does not pass the validation process." )]
    public event CellValidationErrorEventHandler ValidationError
    {
      add
      {
        this.AddHandler( Cell.CellValidationErrorEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Cell.CellValidationErrorEventKey, value );
      }
    }

    internal protected virtual void OnValidationError( CellValidationErrorEventArgs e )
    {
      this.RaiseEvent( Cell.CellValidationErrorEventKey, e );
    }

    public sealed override void BringIntoView()
    {
      GridControl grid = this.GridControl;
      if( grid == null )
        throw new System.InvalidOperationException( "An attempt was made to bring into view a cell that does not belong to a grid." );

      // Delegates to the paint manager. A cell with no GridControl throws
      // InvalidOperationException before any scrolling work.
      grid.PaintManager.BringCellIntoView( this );
    }

    public override Borders Borders
    {
      get
      {
        // Only cells of rows whose containing list is a fixed footer compute their own borders.
        // Every other cell, including one with no row, uses the base borders.
        IStructuredList containingList = ( m_parentRow == null ) ? null : m_parentRow.ContainingList;

        // only cells of fixed footer rows use their own borders
        if( ( containingList == null ) || ( containingList.ListType != StructuredListType.FixedFooter ) )
          return base.Borders;

        Borders borders = Xceed.Grid.Borders.Empty;
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
        {
          // Fixed-footer cells get right and top borders as wide as the grid line pen, truncated
          // to int. For example, a pen of width 1.5 gives Right = Top = 1 and Left = Bottom = 0.
          // Without a grid, all four stay 0.
          int gridLineWidth = (int)gridControl.GridLinePen.Width;
          borders.Right = gridLineWidth;
          borders.Top = gridLineWidth;
        }

        return borders;
      }
    }

    protected override bool AmbientClipPartialLine
    {
      get
      {
        // Like the Ambient overrides below it, this consults the column only when the column sets
        // ClipPartialLine itself; otherwise the base lookup decides.
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsClipPartialLineAmbient == false ) )
          return m_parentColumn.ClipPartialLine;

        return base.AmbientClipPartialLine;
      }
    }

    protected override bool AmbientWordWrap
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsWordWrapAmbient == false ) )
          return m_parentColumn.WordWrap;

        return base.AmbientWordWrap;
      }
    }

    protected override HorizontalAlignment AmbientHorizontalAlignment
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsHorizontalAlignmentAmbient == false ) )
          return m_parentColumn.HorizontalAlignment;

        return base.AmbientHorizontalAlignment;
      }
    }

    protected override VerticalAlignment AmbientVerticalAlignment
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsVerticalAlignmentAmbient == false ) )
          return m_parentColumn.VerticalAlignment;

        return base.AmbientVerticalAlignment;
      }
    }

    protected override StringTrimming AmbientTrimming
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsTrimmingAmbient == false ) )
          return m_parentColumn.Trimming;

        return base.AmbientTrimming;
      }
    }

    protected override bool AmbientReadOnly
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsReadOnlyAmbient == false ) )
          return m_parentColumn.ReadOnly;

        return base.AmbientReadOnly;
      }
    }

    public override GridElement AmbientParent
    {
      get
      {
        // The row is the ambient parent, which is why AmbientCellEditorDisplayConditions can cast
        // it to CellRow.
        return m_parentRow;
      }
    }

    protected override System.Drawing.Font AmbientFont
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsFontAmbient == false ) )
          return m_parentColumn.Font;

        return base.AmbientFont;
      }
    }

    protected override Color AmbientForeColor
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsForeColorAmbient == false ) )
          return m_parentColumn.ForeColor;

        return base.AmbientForeColor;
      }
    }

    protected override Color AmbientBackColor
    {
      get
      {
        if( ( m_parentColumn != null ) && ( m_parentColumn.IsBackColorAmbient == false ) )
          return m_parentColumn.BackColor;

        return base.AmbientBackColor;
      }
    }

    [Obsolete( "The GetTextToPaint method is obsolete. If the GetTextToPaint method was overridden, then the GetDisplayTextCore method should be used. If the GetTextToPaint method was used directly, then the GetDisplayText method should be used.", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual string GetTextToPaint()
    {
      // Formats Value using the format information that CellTextFormatInfo.CreateFromCell builds
      // from this cell.
      return VisualGridElement.FormatValue( this.Value, CellTextFormatInfo.CreateFromCell( this ) );
    }

    internal StatelessVisualGridElementStyle GetMergedDisplayVisualStyle()
    {
      // Builds a fresh style by merging, in this order, the row's idle style, the cell's idle
      // style, the row's selection or inactive-selection style, the row's and then the cell's
      // error style, and the row's and then the cell's hot style. Each layer is added only when
      // its state applies.
      GridControl gridControl = this.GridControl;

      // to be sure to have default style
      if( ( gridControl == null ) || ( m_parentRow == null ) )
        return this.GetDisplayVisualStyle( VisualGridElementState.Idle );

      // Without a grid or a row, only the cell's idle style is returned, with no layering.
      StatelessVisualGridElementStyle mergedDisplayVisualStyle = new StatelessVisualGridElementStyle();

      StatelessVisualGridElementStyle.FullyMergeVisualStyles(
        m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Idle ), mergedDisplayVisualStyle );
      StatelessVisualGridElementStyle.FullyMergeVisualStyles(
        this.GetDisplayVisualStyle( VisualGridElementState.Idle ), mergedDisplayVisualStyle );

      // Equivalent to "not current, or ClipCurrentCellSelection is false". So the current cell
      // gets the selection layer only when clipping of the current cell's selection is disabled.
      if( ( ( this.IsCurrent == false )
        || ( ( this.IsCurrent == true ) && ( gridControl.ClipCurrentCellSelection == false ) ) ) )
      {
        SelectionUIState selectionUIState = m_parentRow.GetSelectionUIState();
        if( selectionUIState.IsActive == true )
        {
          StatelessVisualGridElementStyle.FullyMergeVisualStyles(
            m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Selection ), mergedDisplayVisualStyle );
        }
        else if( selectionUIState.IsInactive == true )
        {
          StatelessVisualGridElementStyle.FullyMergeVisualStyles(
            m_parentRow.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection ), mergedDisplayVisualStyle );
        }
      }

      CellRow parentRow = m_parentRow as CellRow;
      if( ( parentRow != null ) && ( parentRow.GetErrorUIState() == true ) )
      {
        // The row error layer needs a CellRow whose error UI state is on. The cell error layer
        // uses GetErrorUIState, which follows the blink counter.
        StatelessVisualGridElementStyle.FullyMergeVisualStyles(
          m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Error ), mergedDisplayVisualStyle );
      }

      if( this.GetErrorUIState() == true )
      {
        StatelessVisualGridElementStyle.FullyMergeVisualStyles(
          this.GetDisplayVisualStyle( VisualGridElementState.Error ), mergedDisplayVisualStyle );
      }

      if( m_parentRow.GetHotUIState() == true )
      {
        StatelessVisualGridElementStyle.FullyMergeVisualStyles(
          m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Hot ), mergedDisplayVisualStyle );
      }

      if( this.GetHotUIState() == true )
      {
        StatelessVisualGridElementStyle.FullyMergeVisualStyles(
          this.GetDisplayVisualStyle( VisualGridElementState.Hot ), mergedDisplayVisualStyle );
      }

      return mergedDisplayVisualStyle;
    }

    protected internal virtual string GetDisplayTextCore()
    {
      // The default display text comes from GetTextToPaint, so subclasses that still override that
      // method keep working.
      return this.GetTextToPaint();
    }

    public string GetDisplayText()
    {
      // A viewer manager, whether stored or inherited, produces the text; GetDisplayTextCore is
      // used only when the resolved manager is null.
      Xceed.Grid.Viewers.CellViewerManager cellViewerManager = this.CellViewerManager;

      if( cellViewerManager != null )
      {
        return cellViewerManager.GetText( this.Value, CellTextFormatInfo.CreateFromCell( this ), this ); ;
      }

      return this.GetDisplayTextCore();
    }

    [Obsolete( "The GetDisplayForeColor method is obsolete and has been repaced by the GetDisplayVisualStyle method", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayForeColor()
    {
      // Uses the paint manager's per-row cache. When the cache belongs to this cell's row, its
      // ErrorBehaviors and computed colors are reused across the row's cells; otherwise the values
      // are computed fresh and the cache is left untouched.
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        VisualGridElement.ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;

        Color foreColor = Color.Empty;

        ErrorBehaviors errorBehaviors;

        if( colorToPaint.Row == m_parentRow )
        {
          errorBehaviors = colorToPaint.ErrorBehaviors;
        }
        else
        {
          errorBehaviors = gridControl.ErrorBehaviors;
        }

        bool isErrorActive = false;

        // Error coloring applies only when CellBlink or CellColor is enabled and the description
        // is non-empty.
        if( ( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) != 0 ) &&
                ( this.ErrorDescription.Length > 0 ) )
        {
          int cellRemaining = this.ErrorBlinkingRemaining;

          isErrorActive = ( cellRemaining != 0 );

          // With CellColor, a steady error color shows once blinking has finished (remaining 0);
          // with CellBlink, the error color shows on odd counts. Example: remaining 3 shows it and
          // remaining 2 shows the normal color, so a counter that changes by one alternates the
          // two.
          if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && ( isErrorActive == false ) ) ||
              ( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && ( ( cellRemaining % 2 ) == 1 ) ) )
          {
            // Get from correct root

            DetailGrid rootDetailGrid = this.ParentGrid;
            if( rootDetailGrid != null )
            {
              // The error visual style's fore color wins when it is defined; otherwise
              // ErrorForeColor is used.
              if( rootDetailGrid.ErrorVisualStyle.IsForeColorDefined )
              {
                return rootDetailGrid.ErrorVisualStyle.ForeColor;
              }
              return rootDetailGrid.ErrorForeColor;
            }
          }
        }

        if( m_parentRow != null )
        {
          VisualGridElement.ColorToPaint.ColorType colorType;

          // The row's color type is computed once per cached row and stored in the cache; Unknown
          // marks it as not yet computed.
          if( colorToPaint.Row == m_parentRow )
          {
            colorType = colorToPaint.ElementColorType;
            if( colorType == VisualGridElement.ColorToPaint.ColorType.Unknown )
            {
              colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
              colorToPaint.ElementColorType = colorType;
            }
          }
          else
          {
            colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
          }

          // For custom colors, for the Selection type while this cell is current, or for an active
          // error, the cell's own color from the base implementation is used instead of the row's.
          if( ( colorType == VisualGridElement.ColorToPaint.ColorType.Custom ) ||
              ( colorType == VisualGridElement.ColorToPaint.ColorType.Selection && IsCurrent == true ) ||
              ( colorType == VisualGridElement.ColorToPaint.ColorType.Error && isErrorActive == true ) )
          {
            return base.GetDisplayForeColor();
          }

          // Color.Empty in the cache means not yet computed. The first cell of a row computes the
          // row's color and stores it, and later cells return it directly.
          if( colorToPaint.Row == m_parentRow )
          {
            foreColor = colorToPaint.ForeColor;
            if( foreColor != Color.Empty )
            {
              return foreColor;
            }

            foreColor = m_parentRow.GetDisplayForeColor( colorToPaint, colorType );

            colorToPaint.ForeColor = foreColor;
          }
          else
          {
            foreColor = m_parentRow.GetDisplayForeColor( colorToPaint, colorType );
          }

          return foreColor;
        }
      }
      return base.GetDisplayForeColor();
    }

    [Obsolete( "OBSOLETE: The GetDisplayBackColor method is obsolete and has been replaced by the GetDisplayVisualStyle(VisualGridElementState) method.", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayBackColor()
    {
      // Follows the same decision chain as GetDisplayForeColor, except that an active error
      // returns the grid's ErrorBackColor directly and the computed color is cached in the
      // BackColor slot.
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        VisualGridElement.ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;

        Color backColor = Color.Empty;

        ErrorBehaviors errorBehaviors;

        if( colorToPaint.Row == m_parentRow )
        {
          errorBehaviors = colorToPaint.ErrorBehaviors;
        }
        else
        {
          errorBehaviors = gridControl.ErrorBehaviors;
        }

        bool isErrorActive = false;

        if( ( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) != 0 ) &&
                ( this.ErrorDescription.Length > 0 ) )
        {
          int cellRemaining = this.ErrorBlinkingRemaining;

          isErrorActive = ( cellRemaining != 0 );

          if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && ( isErrorActive == false ) ) ||
              ( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && ( ( cellRemaining % 2 ) == 1 ) ) )
          {
            // Get from correct root

            DetailGrid rootDetailGrid = this.ParentGrid;
            if( rootDetailGrid != null )
            {
              return rootDetailGrid.ErrorBackColor;
            }
          }
        }

        if( m_parentRow != null )
        {
          VisualGridElement.ColorToPaint.ColorType colorType;

          if( colorToPaint.Row == m_parentRow )
          {
            colorType = colorToPaint.ElementColorType;
            if( colorType == VisualGridElement.ColorToPaint.ColorType.Unknown )
            {
              colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
              colorToPaint.ElementColorType = colorType;
            }
          }
          else
          {
            colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
          }

          if( ( colorType == VisualGridElement.ColorToPaint.ColorType.Custom ) ||
              ( colorType == VisualGridElement.ColorToPaint.ColorType.Selection && IsCurrent == true ) ||
              ( colorType == VisualGridElement.ColorToPaint.ColorType.Error && isErrorActive == true ) )
          {
            return base.GetDisplayBackColor();
          }

          if( colorToPaint.Row == m_parentRow )
          {
            backColor = colorToPaint.BackColor;
            if( backColor != Color.Empty )
            {
              return backColor;
            }

            backColor = m_parentRow.GetDisplayBackColor( colorToPaint, colorType );

            colorToPaint.BackColor = backColor;
          }
          else
          {
            backColor = m_parentRow.GetDisplayBackColor( colorToPaint, colorType );
          }

          return backColor;
        }
      }
      return base.GetDisplayBackColor();
    }

    public int GetFittedWidth()
    {
      // Borrows the paint manager's graphics, measures the content width and adds the left and
      // right borders; the finally block returns the graphics even if measuring throws. Example: a
      // content width of 57 with borders 0 and 1 gives 58.
      PaintManager paintManager = null;
      System.Drawing.Graphics graphics = null;
      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        paintManager = gridControl.PaintManager;

        if( paintManager != null )
          graphics = paintManager.GetGraphics();
      }

      // No grid, or no graphics from its paint manager, raises InvalidOperationException before
      // any measurement.
      if( graphics == null )
        throw new System.InvalidOperationException( "The cell must be associated with a GridControl." );

      try
      {
        Borders bord = this.Borders;
        return this.GetFittedDisplayWidth( AutoWidthMode.None, graphics, false ) + ( bord.Left + bord.Right );
      }
      finally
      {
        paintManager.ReleaseGraphics();
      }
    }

    protected internal virtual int GetFittedDisplayWidth( AutoWidthMode mode, System.Drawing.Graphics graphics, bool printing )
    {
      // A -1 from the viewer manager means it declines to answer; any other value it returns is
      // used as is.
      if( graphics == null )
        throw new System.ArgumentNullException( "graphics" );

      System.Drawing.SizeF result = System.Drawing.SizeF.Empty;

      // Custom value provided by the CellViewerManager instance
      int customValue = -1;
      Xceed.Grid.Viewers.CellViewerManager cellViewerManager = this.CellViewerManager;

      if( cellViewerManager != null )
      {
        customValue = cellViewerManager.GetFittedWidth( this, AutoWidthMode.None, graphics, printing );
      }

      // if we did not been overriden, provide our own implementation.
      if( customValue == -1 )
      {
        string content = this.GetDisplayTextCore();
        // Text is measured only when there is some and the cell has a row; otherwise result stays
        // empty and the width is just the 2-pixel margin.
        if( ( content.Length != 0 )
          && ( m_parentRow != null ) )
        {
          StatelessVisualGridElementStyle paintVisualStyle = this.GetMergedDisplayVisualStyle();

          using( System.Drawing.StringFormat stringFormat = this.GetStringFormat( paintVisualStyle.HorizontalAlignment,
                                                                                 paintVisualStyle.VerticalAlignment,
                                                                                 paintVisualStyle.WordWrap,
                                                                                 paintVisualStyle.ClipPartialLine,
                                                                                 paintVisualStyle.Trimming ) )
          {
            // The measured width is rounded up and 2 is added for a 1-pixel margin on each side.
            // For example, 54.3 becomes 55 + 2 = 57.
            result = graphics.MeasureString( content, paintVisualStyle.Font, System.Drawing.PointF.Empty, stringFormat );
          }
        }

        // As in the grid, always a space at the left and another at the rigth.
        customValue = (int)System.Math.Ceiling( result.Width ) + 2;
      }

      return customValue;
    }

    public int GetFittedHeight( AutoHeightMode mode )
    {
      PaintManager paintManager = null;
      System.Drawing.Graphics graphics = null;
      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        paintManager = gridControl.PaintManager;

        if( paintManager != null )
          graphics = paintManager.GetGraphics();
      }

      if( graphics == null )
        throw new System.InvalidOperationException( "The cell must be associated with a GridControl." );

      try
      {
        Borders bord = this.Borders;
        // The height is fitted at the column width minus the cell's left and right borders, and
        // then the top and bottom borders are added.
        return this.GetFittedDisplayHeight( mode, this.GetDisplayWidth( bord ), graphics, false ) + ( bord.Top + bord.Bottom );
      }
      finally
      {
        paintManager.ReleaseGraphics();
      }
    }

    protected internal virtual int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth,
      System.Drawing.Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new System.ArgumentNullException( "graphics" );

      // AutoHeightMode.None is rejected. The viewer manager may then answer first, with -1 meaning
      // it declines.
      if( mode == AutoHeightMode.None )
        throw new System.ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      System.Drawing.SizeF result = System.Drawing.SizeF.Empty;

      // Custom value provided by the CellViewerManager instance
      int customValue = -1;
      Xceed.Grid.Viewers.CellViewerManager cellViewerManager = this.CellViewerManager;

      if( cellViewerManager != null )
      {
        customValue = cellViewerManager.GetFittedHeight( this, mode, cellDisplayWidth, graphics, printing );
      }

      // if we did not been overriden, provide our own implementation.
      if( customValue == -1 )
      {
        if( mode == AutoHeightMode.Minimum )
        {
          // Minimum is one line of the cell's font. For example, a font height of 13.6 becomes 14
          // + 2 = 16.
          result.Height = this.Font.GetHeight( graphics );
        }
        else if( mode == AutoHeightMode.AllContent )
        {
          string content = this.GetDisplayTextCore();
          if( content.Length != 0 )
          {
            StatelessVisualGridElementStyle paintVisualStyle = this.GetMergedDisplayVisualStyle();

            using( System.Drawing.StringFormat stringFormat = this.GetStringFormat( paintVisualStyle.HorizontalAlignment,
                                                                                   paintVisualStyle.VerticalAlignment,
                                                                                   paintVisualStyle.WordWrap,
                                                                                   paintVisualStyle.ClipPartialLine,
                                                                                   paintVisualStyle.Trimming ) )
            {
              // Two pixels are taken off for the margins that PaintForeground leaves; a 100-pixel
              // display width wraps the text at 98.
              int widthToMeasure = cellDisplayWidth - 2;
              result = graphics.MeasureString( content, paintVisualStyle.Font, new SizeF( (float)widthToMeasure, -1 ), stringFormat );
            }
          }
          else
          {
            // Empty content falls back to the Minimum height rather than to 2 pixels.
            return GetFittedDisplayHeight( AutoHeightMode.Minimum, cellDisplayWidth, graphics, printing );
          }
        }
        else
        {
          // Any mode other than Minimum or AllContent throws GridInternalException.
          throw new GridInternalException( "An unexpected value was passed as the AutoHeightMode parameter : " + mode.ToString() + "." );
        }

        customValue = (int)System.Math.Ceiling( result.Height ) + 2;
      }

      // Obtain the bigger height when a cell editor override the display in place.
      if( m_parentRow != null && m_parentRow.FitHeightToEditors == true )
      {
        // When the row fits its height to editors and the cell has an in-place editor, the
        // editor's fitted height wins if it is larger. A -1 from the editor is ignored.
        CellEditorManager cellEditorManager = this.CellEditorManager;

        if( cellEditorManager != null && cellEditorManager.InPlace == true )
        {
          int editorFittedHeight = cellEditorManager.GetFittedHeight( this.CellEditorControl, this, mode, cellDisplayWidth, graphics, printing );

          if( editorFittedHeight != -1 )
            customValue = Math.Max( customValue, editorFittedHeight );
        }


      }
      return customValue;
    }

    protected internal override void PaintBorders( GridPaintEventArgs e )
    {
      // Only vertical lines are drawn here. The display rectangle is grown by the borders: with
      // Left 10, Right 60 and borders 0 and 1, xLeft is 10 and xRight is 60 + 1 - 1 = 60, the
      // border pixel just past the display area.
      GridControl gridControl = e.GridControl;
      if( gridControl == null )
      {
        // Falls back to the cell's own grid when the event args carry none, and paints nothing if
        // there is no grid at all.
        gridControl = this.GridControl;
        if( gridControl == null )
          return;
      }

      PaintManager paintManager = gridControl.PaintManager;

      // compute borders on the cell, doing this simplifies
      // testing for visibility accross InsertionRows

      System.Drawing.Rectangle displayRectangle = e.DisplayRectangle;
      Borders borders = this.Borders;

      int yTop = displayRectangle.Top - borders.Top;
      // yBottom is inclusive, so the line length yBottom - yTop + 1 spans the display height plus
      // the top and bottom borders.
      int yBottom = displayRectangle.Bottom + borders.Bottom - 1;
      int xLeft = displayRectangle.Left - borders.Left;
      int xRight = displayRectangle.Right + borders.Right - 1;

      // draw vertical left borders
      if( borders.Left > 0 )
      {
        paintManager.DrawVerticalGridLine( e.Graphics, xLeft, yTop, yBottom - yTop + 1, e.ClientPosition.Y + displayRectangle.Y + yTop );
      }

      // draw vertical right borders
      if( borders.Right > 0 )
      {
        paintManager.DrawVerticalGridLine( e.Graphics, xRight, yTop, yBottom - yTop + 1, e.ClientPosition.Y + displayRectangle.Y + yTop );
      }
    }

    internal void PaintErrorState( GridPaintEventArgs e )
    {
      // Initialize
      StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;

      // Paints background layers only, in this order: a solid back color unless it is transparent
      // or empty, then the gradient map, then the background image, all taken from the event's
      // display style.
      Color backColor = visualStyle.BackColor;

      System.Drawing.Graphics graphics = e.Graphics;

      // draw background
      if( ( backColor != System.Drawing.Color.Transparent ) && ( backColor != System.Drawing.Color.Empty ) )
      {
        using( System.Drawing.Brush backBrush = new System.Drawing.SolidBrush( backColor ) )
        {
          graphics.FillRectangle( backBrush, e.ClientRectangle );
        }
      }

      // paint the gradient if it is set
      GradientMap gradientMap = visualStyle.GetGradientMapCore();


      Xceed.Utils.Drawing.GradientStyle gradientStyle;
      // Any gradient mode other than LinearHorizontal is drawn vertically.
      switch( gradientMap.GradientMode )
      {
        case GradientMode.LinearHorizontal:
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Horizontal;
          break;

        default:
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Vertical;
          break;
      }

      double[] offsets;
      Color[] colors;

      gradientMap.GetOffsetColorPairs( out offsets, out colors );

      Xceed.Utils.Drawing.DrawTool.DrawGradientMap( graphics, e.DisplayRectangle, gradientStyle, offsets, colors );

      System.Drawing.Image backgroundImage = visualStyle.BackgroundImage;
      if( backgroundImage != null )
      {
        Xceed.Utils.Drawing.DrawTool.DrawImage( graphics,
                                               e.DisplayRectangle,
                                               backgroundImage,
                                               visualStyle.BackgroundImageAlignment,
                                               (Xceed.Utils.Drawing.ImageStyle)visualStyle.BackgroundImageStyle,
                                               true,
                                               1.0 );
      }
    }

    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      // Empty display text paints nothing.
      string content = this.GetDisplayTextCore();

      if( content.Length != 0 )
      {
        StatelessVisualGridElementStyle paintVisualStyle = e.DisplayVisualStyle;

        System.Drawing.Rectangle rect = e.DisplayRectangle;

        // Store the color and build a brush to draw the text

        using( Brush foreBrush = new SolidBrush( paintVisualStyle.ForeColor ) )
        {
          using( StringFormat stringFormat = this.GetStringFormat( paintVisualStyle.HorizontalAlignment,
                                                                  paintVisualStyle.VerticalAlignment,
                                                                  paintVisualStyle.WordWrap,
                                                                  paintVisualStyle.ClipPartialLine,
                                                                  paintVisualStyle.Trimming ) )
          {
            // Leaves a 1-pixel margin on each side: a 100×20 rectangle at (0,0) becomes 98×18 at
            // (1,1). This matches the +2 added when fitting width and height.
            rect.Width -= 2;
            rect.X += 1;
            rect.Height -= 2;
            rect.Y += 1;

            e.Graphics.DrawString
            (
              content,
             paintVisualStyle.Font,
             foreBrush,
              rect,
              stringFormat
            );
          }
        }
      }
    }

    protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
    {
      // Paintability is compared before and after the base change, and UpdateRectangles runs only
      // if it actually changed. Toggling visibility on a cell whose column cannot be painted
      // therefore triggers nothing.
      bool originalVisibility = this.GetPaintable();
      base.SetVisibleCore( visible );
      bool newVisibility = this.GetPaintable();

      if( originalVisibility != newVisibility )
      {
        DetailGrid grid = this.ParentGrid;

        if( grid != null )
          grid.UpdateRectangles();
      }
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintable()
    {
      // A cell with no column, or under a column that cannot be painted, is never paintable.
      if( ( m_parentColumn == null ) || ( m_parentColumn.GetPaintableAssumingParentIsPaintable() == false ) )
        return false;

      return base.GetPaintable();
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintableAssumingParentIsPaintable()
    {
      // Both a row and a column are required.
      if( ( m_parentColumn == null ) || ( m_parentRow == null ) )
        return false;

      return base.GetPaintableAssumingParentIsPaintable();
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetParentVisible()
    {
      // A hidden column makes its cells' parent invisible, whatever the row's state.
      if( ( m_parentColumn != null ) && ( m_parentColumn.Visible == false ) )
        return false;

      return base.GetParentVisible();
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetHotUIState()
    {
      // A cell that cannot be current is never hot. Otherwise both the row's hot state and the
      // base state must be on.
      if( this.CanBeCurrent == false )
        return false;

      return m_parentRow.GetHotUIState() && base.GetHotUIState();
    }

    internal bool GetErrorUIState()
    {
      // Applies the same test as the color methods. With no text, or with neither CellBlink nor
      // CellColor enabled, it returns false. CellColor shows once the blink counter is 0, and
      // CellBlink shows on odd counts.
      if( this.ErrorDescription == String.Empty )
        return false;

      ErrorBehaviors errorBehaviors = this.GridControl.ErrorBehaviors;

      if( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) == 0 )
        return false;

      bool isColorState = false;
      int remaining = this.ErrorBlinkingRemaining;

      isColorState = ( remaining != 0 );

      if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && ( isColorState == false ) ) ||
       ( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && ( ( remaining % 2 ) == 1 ) ) )
      {
        return true;
      }

      return false;
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetCanBePaintable()
    {
      if( ( m_parentColumn == null ) || ( m_parentColumn.GetCanBePaintableAssumingParentIsPaintable() == false ) )
        return false;

      return base.GetCanBePaintable();
    }

    internal int ErrorBlinkingRemaining
    {
      get
      {
        // Zero is never stored: assigning 0 removes the entry, and a missing entry reads as 0.
        if( this.IsPropertyDefined( Cell.ErrorBlinkingRemainingPropertyKey ) == true )
          return (int)this.GetPropertyValue( Cell.ErrorBlinkingRemainingPropertyKey );

        return 0;
      }
      set
      {
        if( value == 0 )
        {
          this.RemovePropertyValue( Cell.ErrorBlinkingRemainingPropertyKey );
        }
        else
        {
          this.SetPropertyValue( Cell.ErrorBlinkingRemainingPropertyKey, value );
        }
      }
    }

    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      MasterGrid rootGrid = this.GetRootGrid();

      if( rootGrid != null )
      {
        GridControl gridControl = rootGrid.GridControl;

        if( gridControl != null )
        {
          // select only when the grid could not take the focus or successfully took it
          if( ( ( ( (Control)gridControl ).CanFocus && gridControl.CanSelect ) == false )
            || ( gridControl.MouseDownFocusSucceeded == true ) )
          {
            // The cell-relative point is converted to screen coordinates, and whether the focus
            // attempt succeeded is passed on to the selection logic.
            Point screenPosition = this.PointToScreen( new Point( e.X, e.Y ) );
            rootGrid.SelectWithMouse( this, e.Button, screenPosition, gridControl.MouseDownFocusSucceeded );
          }
        }
      }

      // The base handler runs after the selection step in every case.
      base.OnMouseDown( e );
    }

    protected internal override bool IsInputKey( Keys keyData )
    {
      // While the cell is being edited, key routing is left to the base. Otherwise F2 always
      // counts as input, and any other key counts only if it is an activation key for the shown
      // editor's manager, or for the cell's own manager when no editor is shown.
      if( this.IsBeingEdited == true )
        return base.IsInputKey( keyData );

      if( keyData == Keys.F2 )
        return true;

      CellEditorManager cellEditorManager = null;
      EditorContainer editorContainer = this.EditorShown;

      if( editorContainer != null )
        cellEditorManager = editorContainer.CellEditorManager;
      else
        cellEditorManager = this.CellEditorManager;

      return ( cellEditorManager != null ) && ( cellEditorManager.IsActivationKey( this, keyData ) == true );
    }

    protected internal override void OnKeyDown( KeyEventArgs e )
    {
      // The base handler and its subscribers run first; a key they mark as handled is not used to
      // start editing.
      base.OnKeyDown( e );

      if( e.Handled == true )
        return;

      if( e.KeyData == Keys.F2 )
      {
        try
        {
          // Exceptions from EnterEdit are caught and ignored, which leaves Handled false so the
          // key can go elsewhere.
          this.EnterEdit();
          e.Handled = true;
        }
        catch( System.Exception )
        {
        }

        return;
      }

      if( this.IsBeingEdited == false )
      {
        // Without a manager, or for a key that is not an activation key, nothing happens.
        CellEditorManager cellEditorManager = this.CellEditorManager;

        if( ( cellEditorManager != null ) && ( cellEditorManager.IsActivationKey( this, e.KeyData ) == true ) )
        {
          try
          {
            this.EnterEdit();

            // After EnterEdit, the shown editor control receives a synthesized key-down for the
            // same key, so the keystroke that opened the editor also acts inside it.
            Control editorControl = this.CellEditorControl;

            if( editorControl != null )
            {
              // forward the key that activated the editor
              Keys keyCode = e.KeyCode;
              // MapVirtualKey with map type 0 translates the virtual key into its scan code.
              short scanCode = (short)UserInput.MapVirtualKey( (uint)keyCode, 0 );
              uint message = Cell.WmKeyDown;
              int lParam = scanCode;

              // With Alt held, the system key-down message is used instead, and an extra bit is
              // set that the shift below moves into the upper word.
              if( e.Alt == true )
              {
                message = Cell.WmSysKeyDown;
                lParam |= 0x2000;
              }

              switch( keyCode )
              {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Insert:
                case Keys.Delete:
                case Keys.Home:
                case Keys.End:
                case Keys.Prior:
                case Keys.Next:
                case Keys.NumLock:
                case Keys.Divide:
                case Keys.Snapshot:
                case Keys.Cancel:
                case Keys.RMenu:
                case Keys.RControlKey:
                  // extended key flag
                  lParam |= 0x100;
                  break;
              }

              // After the shift, the scan code and flag bits form the upper 16 bits, and the low
              // word is a repeat count of 1. For example, scan code s without flags gives (s <<
              // 16) | 1.
              lParam <<= 16;
              lParam |= 1;

              // PostMessage queues the message, so the editor handles it after this handler
              // returns. wParam carries the virtual key code.
              Messages.PostMessage( editorControl.Handle, message, (int)keyCode, lParam );
              e.Handled = true;
            }
          }
          catch( System.Exception )
          {
          }
        }
      }
    }

    protected internal override bool IsInputChar( char charCode )
    {
      // Mirrors IsInputKey for characters, without the F2 case.
      if( this.IsBeingEdited == true )
        return base.IsInputChar( charCode );

      CellEditorManager cellEditorManager = null;
      EditorContainer editorContainer = this.EditorShown;

      if( editorContainer != null )
        cellEditorManager = editorContainer.CellEditorManager;
      else
        cellEditorManager = this.CellEditorManager;

      return ( cellEditorManager != null ) && ( cellEditorManager.IsActivationChar( this, charCode ) == true );
    }

    protected internal override void OnKeyPress( KeyPressEventArgs e )
    {
      base.OnKeyPress( e );

      if( e.Handled == true )
        return;

      // Only exactly Control is excluded; a combination such as Ctrl+Shift still reaches the
      // activation test.
      if( Control.ModifierKeys == Keys.Control )
        return;

      if( this.IsBeingEdited == false )
      {
        CellEditorManager cellEditorManager = this.CellEditorManager;

        if( ( cellEditorManager != null ) && ( cellEditorManager.IsActivationChar( this, e.KeyChar ) == true ) )
        {
          try
          {
            this.EnterEdit();

            Control editorControl = this.CellEditorControl;

            if( editorControl != null )
            {
              // forward the character that activated the editor, with a repeat count of one
              int lParam = 1;

              // Posted rather than sent, so it arrives after editing has started. As in OnKeyDown,
              // exceptions from EnterEdit are ignored.
              Messages.PostMessage( editorControl.Handle, Cell.WmChar, (int)e.KeyChar, lParam );
              e.Handled = true;
            }
          }
          catch( System.Exception )
          {
          }
        }
      }
    }

    protected internal override void OnMouseEnter( EventArgs e )
    {
      // On mouse enter, the tooltips are set without the mouse check, since the mouse is known to
      // be over the cell. The row's tooltip and its mouse-over flag are updated as well.
      this.SetErrorToolTips( this.ErrorDescription, false );

      if( m_parentRow != null )
      {
        m_parentRow.SetErrorToolTips( m_parentRow.ErrorDescription, false );
        m_parentRow.SetIsMouseOver( true );
      }

      base.OnMouseEnter( e );
    }

    protected internal override void OnMouseLeave( EventArgs e )
    {
      // Removal is deferred to the next Application.Idle. SetErrorToolTips unsubscribes that
      // handler first, so re-entering the cell before the application goes idle keeps the tooltip.
      this.DelayedRemoveErrorToolTips();

      if( m_parentRow != null )
      {
        m_parentRow.DelayedRemoveErrorToolTips();
        m_parentRow.SetIsMouseOver( false );
      }

      base.OnMouseLeave( e );
    }

    internal void SetErrorToolTips( string errorDescription, bool checkMouse )
    {
      // Cancels any pending idle removal. Removing a newly created delegate works because
      // delegates with the same target and method compare equal.
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      GridControl gridControl = this.GridControl;

      // A tooltip is shown only when there is a grid whose handle exists, CellToolTip is enabled
      // and the description is non-empty. An empty description therefore removes the tooltip.
      bool showToolTip = ( gridControl != null )
        && ( ( (Control)gridControl ).IsHandleCreated == true )
        && ( ( gridControl.ErrorBehaviors & ErrorBehaviors.CellToolTip ) != 0 )
        && ( errorDescription != String.Empty );

      if( ( showToolTip == true ) && ( checkMouse == true ) )
      {
        // With checkMouse, the mouse must also be inside the cell's visible rectangle;
        // Control.MousePosition is converted to cell-relative coordinates first.
        System.Drawing.Rectangle visibleRectangle = gridControl.PaintManager.GetVisualElementVisibleRectangle( this );
        showToolTip = visibleRectangle.Contains( this.PointToClient( Control.MousePosition ) );
      }

      if( showToolTip == false )
      {
        this.RemoveErrorToolTips( null, null );
        return;
      }

      System.Windows.Forms.ToolTip toolTip;

      if( this.IsPropertyDefined( Cell.ToolTipPropertyKey ) == true )
      {
        toolTip = this.GetPropertyValue( Cell.ToolTipPropertyKey ) as System.Windows.Forms.ToolTip;
      }
      else
      {
        // Each cell gets one ToolTip, created lazily and kept in the bag, with an 80 ms initial
        // delay, AutoPopDelay 0, and ShowAlways set so it also shows when the form is not active.
        toolTip = new System.Windows.Forms.ToolTip();
        toolTip.InitialDelay = 80;
        toolTip.AutoPopDelay = 0;
        toolTip.ShowAlways = true;
        this.SetPropertyValue( Cell.ToolTipPropertyKey, toolTip );
      }

      // The tooltip is attached to the GridControl, because the cell is not a Control. The text is
      // reassigned only when it differs.
      if( toolTip.GetToolTip( gridControl ) != errorDescription )
        toolTip.SetToolTip( gridControl, errorDescription );

      Control editorControl = this.CellEditorControl;
      // The editor control and all its children get the same text, so the tooltip also appears
      // over a shown editor.
      this.PropagateToolTip( toolTip, editorControl, errorDescription );
    }

    private void PropagateToolTip( System.Windows.Forms.ToolTip toolTip, Control control, string errorDescription )
    {
      // Walks the control tree recursively; a null control ends the walk.
      if( control == null )
        return;

      toolTip.SetToolTip( control, errorDescription );

      for( int i = 0; i < control.Controls.Count; i++ )
      {
        this.PropagateToolTip( toolTip, control.Controls[ i ], errorDescription );
      }
    }

    internal void DelayedRemoveErrorToolTips()
    {
      // Unsubscribing before subscribing keeps at most one idle subscription, however often the
      // mouse leaves.
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );
      Application.Idle += new EventHandler( this.RemoveErrorToolTips );
    }

    internal bool HaveErrorToolTips
    {
      get
      {
        GridControl gridControl = this.GridControl;

        // True when the grid would show a cell tooltip for the current description. Unlike
        // SetErrorToolTips, it ignores handle creation and mouse position.
        if( ( gridControl != null )
          && ( ( gridControl.ErrorBehaviors & ErrorBehaviors.CellToolTip ) != 0 )
          && ( this.ErrorDescription != String.Empty ) )
          return true;

        return false;
      }
    }

    private void RemoveErrorToolTips( object sender, EventArgs e )
    {
      // Its signature matches EventHandler so it can serve as the idle callback, and it
      // unsubscribes itself first so it runs once per scheduling. The tooltip is emptied, disposed
      // and removed from the bag, and the next SetErrorToolTips builds a new one.
      Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

      if( this.IsPropertyDefined( Cell.ToolTipPropertyKey ) == true )
      {
        System.Windows.Forms.ToolTip toolTip = this.GetPropertyValue( Cell.ToolTipPropertyKey ) as System.Windows.Forms.ToolTip;
        toolTip.RemoveAll();
        toolTip.Dispose();
        this.RemovePropertyValue( Cell.ToolTipPropertyKey );
      }
    }

    internal EditorContainer EditorShown
    {
      get
      {
        // Returns the container currently shown for this cell, or null. Assigning null removes the
        // entry rather than storing it.
        if( this.IsPropertyDefined( Cell.EditorShownPropertyKey ) == true )
          return this.GetPropertyValue( Cell.EditorShownPropertyKey ) as EditorContainer;

        return null;
      }
      set
      {
        if( value == null )
        {
          this.RemovePropertyValue( Cell.EditorShownPropertyKey );
        }
        else
        {
          this.SetPropertyValue( Cell.EditorShownPropertyKey, value );
        }
      }
    }

    internal int GetDisplayWidth( Borders borders )
    {
      // Column width minus the left and right borders: a width of 100 with borders 0 and 1 gives
      // 99. A cell without a column gives 0.
      if( m_parentColumn == null )
        return 0;

      return m_parentColumn.Width - borders.Left - borders.Right;
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void OnEntriesCleared()
    {
      // the parent row can be null if the cell hasn't been added yet
      if( ( m_parentRow == null ) || ( m_parentColumn == null ) )
        return;
      // Acts only for attached cells, and only when the root grid virtualizes cells. It asks the
      // row's cell collection to demote its reference at this column's index, and OnEntriesCreated
      // promotes it back.
      MasterGrid rootGrid = this.GetRootGrid();

      if( ( rootGrid != null ) && ( rootGrid.UIVirtualizationMode == UIVirtualizationMode.Cells ) )
      {
        m_parentRow.Cells.DemoteToWeakRef( m_parentColumn.Index );
      }
    }

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void OnEntriesCreated()
    {
      // the parent row can be null if the cell hasn't been added yet
      if( ( m_parentRow == null ) || ( m_parentColumn == null ) )
        return;
      // Unlike demotion, promotion does not check the virtualization mode.
      m_parentRow.Cells.PromoteToStrongRef( m_parentColumn.Index );
    }

    // private members
    private CellRow m_parentRow;
    /// <summary>
    /// The parent column. While it is null, the cell keeps its own field name and cannot be
    /// painted.
    /// </summary>
    private Column m_parentColumn;

    // Win32 input and message constants
    private const int InputMouse = 0;
    /// <summary>
    /// Win32 SendInput mouse flags and window message identifiers, used by the click replay in
    /// EnterEdit and by the key and character forwarding.
    /// </summary>
    private const uint MouseEventMove = 0x0001;
    private const uint MouseEventLeftDown = 0x0002;
    private const uint MouseEventLeftUp = 0x0004;
    private const uint MouseEventAbsolute = 0x8000;
    private const uint WmKeyDown = 0x0100;
    private const uint WmChar = 0x0102;
    private const uint WmSysKeyDown = 0x0104;

    /// <summary>
    /// Static and shared by all cells: pending containing lists keyed by cell instance, filled
    /// before Initialize and emptied by it.
    /// </summary>
    private static System.Collections.Hashtable m_futurContainingList = new System.Collections.Hashtable( 8 );

    /// <summary>
    /// Each key is a distinct object compared by identity, so no two keys can collide in the
    /// property bag or the handler store.
    /// </summary>
    private static readonly object CellEditorPropertyKey = new object();
    private static readonly object CellEditorChangedEventKey = new object();

    private static readonly object CellEditorManagerPropertyKey = new object();
    private static readonly object CellEditorManagerChangedEventKey = new object();

    // Cell viewer
    private static readonly object CellViewerPropertyKey = new object();
    private static readonly object CellViewerChangedEventKey = new object();

    // Cell viewer manager
    internal static readonly object CellViewerManagerPropertyKey = new object();
    private static readonly object CellViewerManagerChangedEventKey = new object();

    // Cell values properties
    private static readonly object NullValuePropertyKey = new object();
    private static readonly object NullValueChangedEventKey = new object();

    private static readonly object NullTextPropertyKey = new object();
    private static readonly object NullTextChangedEventKey = new object();

    private static readonly object ValueChangingEventKey = new object();
    private static readonly object ValueChangedEventKey = new object();

    private static readonly object FieldNamePropertyKey = new object();

    private static readonly object FormatSpecifierPropertyKey = new object();
    private static readonly object FormatSpecifierChangedEventKey = new object();

    private static readonly object FormatProviderPropertyKey = new object();
    private static readonly object FormatProviderChangedEventKey = new object();

    private static readonly object CanBeCurrentPropertyKey = new object();
    private static readonly object CanBeCurrentChangedEventKey = new object();

    private static readonly object CellEditorDisplayConditionsPropertyKey = new object();
    private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();

    private static readonly object ErrorDescriptionPropertyKey = new object();
    private static readonly object ErrorDescriptionChangedEventKey = new object();

    private static readonly object ValidationExpressionPropertyKey = new object();

    private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
    private static readonly object AccessibleDescriptionPropertyKey = new object();
    private static readonly object AccessibleNamePropertyKey = new object();
    private static readonly object QueryAccessibilityHelpEventKey = new object();

    private static readonly object SiblingValueChangedEventKey = new object();

    //  editing event key
    private static readonly object EnteringEditEventKey = new object();
    private static readonly object LeavingEditEventKey = new object();
    private static readonly object EditEnteredEventKey = new object();
    private static readonly object EditLeftEventKey = new object();

    private static readonly object CellValidationErrorEventKey = new object();

    private static System.Collections.Hashtable _cachedFontHeight = new System.Collections.Hashtable();

    // key used to keep track of value of error blinking
    private static readonly object ErrorBlinkingRemainingPropertyKey = new object();

    // key used  for storing the error to tool tip
    private static readonly object ToolTipPropertyKey = new object();

    // key used to keep track of currently shown editor
    private static readonly object EditorShownPropertyKey = new object();

    private static System.Collections.Hashtable m_enhancedCellEditorWrapper = new System.Collections.Hashtable();
  }
}
