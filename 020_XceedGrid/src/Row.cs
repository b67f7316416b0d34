/*
 * Defines the abstract base for every row shown in a grid or group. Per-row settings are kept in
 * the inherited property bag: current and selectable flags, automatic and fixed height with min
 * and max limits, indentation, tree line, visibility inside a collapsed group, and accessibility
 * strings. When a setting is not stored, the row falls back to an overridable default. Setters
 * compare with the stored value, write it, ask the parent grid to relayout or repaint when the row
 * is paintable, and then raise the matching changed event. Assigning the containing list drives
 * the paintable-state notifications sent to the paint manager and updates the parent grid. The row
 * also walks to neighbouring rows across lists, groups and detail grids, and orders two rows by
 * their display position.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;
using Xceed.UI;
using Xceed.Validation;

namespace Xceed.Grid
{
  /// <summary>
  /// Abstract base row that concrete row types derive from. It owns one RowSelector and tracks four
  /// pieces of placement state: the containing structured list, its index in that list, the parent
  /// grid and the selection flag. Everything else is stored through keyed property-bag entries that
  /// are declared at the bottom of the class.
  /// </summary>
  [Designer( "Xceed.Grid.Design.RowDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  [ToolboxItem( false )]
  [Description( "A row in the grid or group." )]
  public abstract class Row : VisualGridElement
  {
    #region Internal Static Methods

    /// <summary>
    /// Resolves the grid that visually hosts a structured list. When the list's parent is itself a
    /// DetailGrid, that grid is returned. Otherwise the parent is treated as an element nested
    /// inside a grid, such as a group, and its ParentGrid is returned. The argument must not be
    /// null, because its Parent is read straight away.
    /// </summary>
    internal static DetailGrid GetParentGridFromContainingList( Xceed.Grid.Collections.IStructuredList structuredList )
    {
      GridElement parentGridElement = structuredList.Parent;

      // The cast should not fail when the structured list is actually bound to a grid.
      DetailGrid detailGrid = parentGridElement as DetailGrid;

      // A list owned directly by a grid stops here, so a grid is never asked for its own
      // ParentGrid.
      if( detailGrid != null )
        return detailGrid;

      // A list owned by a group is not a grid, so the lookup climbs to the grid that contains that
      // group.
      return parentGridElement.ParentGrid;
    }

    #endregion Internal Static Methods

    #region Construction, Disposal


    /// <summary>
    /// Each concrete row type must return a fresh row of its own type.
    /// </summary>
    protected internal abstract Row CreateInstance();

    /// <summary>
    /// Gives every row built without an explicit selector a new RowSelector of its own, so
    /// m_rowSelector is non-null on this path.
    /// </summary>
    protected Row()
      : this( new RowSelector() )
    {
    }

    /// <summary>
    /// Rejects a null selector, because the constructor immediately links the selector back to this
    /// row.
    /// </summary>
    protected Row( RowSelector rowSelector )
    {
      if( rowSelector == null )
      {
        throw new ArgumentNullException( "rowSelector" );
      }

      m_rowSelector = rowSelector;
      // The back-link lets the selector find the row it belongs to. It is set before any other
      // code can reach the row.
      m_rowSelector.SetParentRow( this );
    }

    /// <summary>
    /// Copy constructor used when a row is built from a template. The base copies the inherited
    /// state. The selector is not shared: the template's selector builds a new instance bound to
    /// this row. When the template has no selector, m_rowSelector stays null, so code reading
    /// RowSelector must tolerate null on this path.
    /// </summary>
    protected Row( Row template ) : base( template )
    {
      if( template.m_rowSelector != null )
      {
        m_rowSelector = template.m_rowSelector.CreateInstance( this );
      }
    }

    #endregion Construction, Disposal

    #region Property framework

    /// <summary>
    /// Runs the base detach first so the inherited state is separated from the template, then has
    /// the selector detach from the origin row's selector with the same flags and clone table. The
    /// origin must be a Row, because the cast is unchecked and throws InvalidCastException
    /// otherwise.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, System.Collections.Hashtable clonedTemplateList, bool cloningTemplate )
    {
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      Row originRow = ( Row )origin;

      if( originRow.m_rowSelector != null )
        m_rowSelector.DetachFromTemplate( originRow.m_rowSelector, copyEvents, clonedTemplateList, cloningTemplate );
    }

    /// <summary>
    /// Whether navigation may make this row the current row. GetHotUIState also reads it, so rows
    /// that cannot be current never paint a hot state. It is also checked when neighbouring rows
    /// are searched with RowState.Currentable.
    /// </summary>
    [Category( "Behavior" )]
    [Description( "Indicates if the row can be the current row." )]
    public bool CanBeCurrent
    {
      get
      {
        // The property bag returns the PropertyNotSetObject sentinel rather than a default. This
        // keeps an explicitly stored false distinct from "never set".
        object value = this.GetPropertyValue( Row.CanBeCurrentPropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultCanBeCurrent;
      }
      set
      {
        // The setter skips the write only when a value is already stored and equal. Setting an
        // unset property to its default still stores it, raises the event and makes
        // ShouldSerializeCanBeCurrent return true.
        if( this.IsPropertyDefined( Row.CanBeCurrentPropertyKey ) && value.Equals( this.GetPropertyValue( Row.CanBeCurrentPropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.CanBeCurrentPropertyKey, value );
        this.OnCanBeCurrentChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Subclasses override this to change the fallback. The base allows every row to be current
    /// unless a value is stored.
    /// </summary>
    protected virtual bool DefaultCanBeCurrent
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Raises CanBeCurrentChanged only when a stored value was actually removed. Resetting an unset
    /// property does nothing.
    /// </summary>
    public void ResetCanBeCurrent()
    {
      if( this.IsPropertyDefined( Row.CanBeCurrentPropertyKey ) )
      {
        this.RemovePropertyValue( Row.CanBeCurrentPropertyKey );
        this.OnCanBeCurrentChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by name through the ComponentModel ShouldSerialize convention. The designer persists
    /// the property only when a value is stored on this row.
    /// </summary>
    private bool ShouldSerializeCanBeCurrent()
    {
      return this.IsPropertyDefined( Row.CanBeCurrentPropertyKey );
    }

    /// <summary>
    /// Handlers are kept in the keyed handler store under a static key rather than in a delegate
    /// field per event.
    /// </summary>
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the CanBeCurrent property is changed" )]
    public event EventHandler CanBeCurrentChanged
    {
      add
      {
        AddHandler( Row.CanBeCurrentChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.CanBeCurrentChangedEventKey, value );
      }
    }

    /// <summary>
    /// Override to react to the change. Call the base so that subscribers are still notified.
    /// </summary>
    protected virtual void OnCanBeCurrentChanged( EventArgs e )
    {
      RaiseEvent( Row.CanBeCurrentChangedEventKey, e );
    }

    /// <summary>
    /// Whether the row may join the selection. SetSelected refuses to select a row when this is
    /// false.
    /// </summary>
    [Category( "Behavior" )]
    [Description( "Indicates if the row can be selected." )]
    public bool CanBeSelected
    {
      get
      {
        object value = this.GetPropertyValue( Row.CanBeSelectedPropertyKey );

        if( value != PropertyNotSetObject )
          return (bool)value;

        return this.DefaultCanBeSelected;
      }
      set
      {
        if( this.IsPropertyDefined( Row.CanBeSelectedPropertyKey ) && value.Equals( this.GetPropertyValue( Row.CanBeSelectedPropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.CanBeSelectedPropertyKey, value );
        this.OnCanBeSelectedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Rows are not selectable unless a value is stored or a subclass overrides this default.
    /// </summary>
    protected virtual bool DefaultCanBeSelected
    {
      get
      {
        return false;
      }
    }

    public void ResetCanBeSelected()
    {
      if( this.IsPropertyDefined( Row.CanBeSelectedPropertyKey ) )
      {
        this.RemovePropertyValue( Row.CanBeSelectedPropertyKey );
        this.OnCanBeSelectedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCanBeSelected()
    {
      return this.IsPropertyDefined( Row.CanBeSelectedPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the CanBeSelected property is changed" )]
    public event EventHandler CanBeSelectedChanged
    {
      add
      {
        AddHandler( Row.CanBeSelectedChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.CanBeSelectedChangedEventKey, value );
      }
    }

    protected virtual void OnCanBeSelectedChanged( EventArgs e )
    {
      RaiseEvent( Row.CanBeSelectedChangedEventKey, e );
    }

    /// <summary>
    /// Chooses how Height behaves when no fixed height is stored. The mode is read both by
    /// DefaultHeight, to decide whether to measure the row, and by the Height getter, to decide
    /// whether to clamp to MinHeight and MaxHeight.
    /// </summary>
    [Description( "A value indicating what the default height of the row will be in the case where the Height property is not explicitly set." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [RefreshProperties( RefreshProperties.All )]
    public AutoHeightMode AutoHeightMode
    {
      get
      {
        object value = this.GetPropertyValue( Row.AutoHeightModePropertyKey );

        if( value != PropertyNotSetObject )
          return ( AutoHeightMode )value;

        return this.DefaultAutoHeightMode;
      }
      set
      {
        if( this.IsPropertyDefined( Row.AutoHeightModePropertyKey ) && value.Equals( this.GetPropertyValue( Row.AutoHeightModePropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.AutoHeightModePropertyKey, value );

        // The effective height can change with the mode, so a paintable row asks its grid to
        // recompute the row rectangles before the event is raised. A row that is not paintable
        // skips the layout pass.
        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnAutoHeightModeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The base default makes rows size themselves from content unless a subclass or a stored value
    /// says otherwise.
    /// </summary>
    protected virtual AutoHeightMode DefaultAutoHeightMode
    {
      get
      {
        return AutoHeightMode.Minimum;
      }
    }

    /// <summary>
    /// Resetting reverts to the default mode, so it needs the same conditional relayout as the
    /// setter.
    /// </summary>
    public void ResetAutoHeightMode()
    {
      if( this.IsPropertyDefined( Row.AutoHeightModePropertyKey ) )
      {
        this.RemovePropertyValue( Row.AutoHeightModePropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnAutoHeightModeChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAutoHeightMode()
    {
      return this.IsPropertyDefined( Row.AutoHeightModePropertyKey );
    }

    [Description( "Raised when the value of the AutoHeightMode property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler AutoHeightModeChanged
    {
      add
      {
        AddHandler( Row.AutoHeightModeChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.AutoHeightModeChangedEventKey, value );
      }
    }

    protected virtual void OnAutoHeightModeChanged( EventArgs e )
    {
      RaiseEvent( Row.AutoHeightModeChangedEventKey, e );
    }

    /// <summary>
    /// Effective row height in pixels. int.MinValue is the ambient value: assigning it resets the
    /// stored height instead of storing it.
    /// </summary>
    [Description( "The height of the row in pixels." )]
    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    public int Height
    {
      get
      {
        object value = this.GetPropertyValue( Row.HeightPropertyKey );
        // The mode is read before the height is chosen, because it decides both the default and
        // whether clamping applies.
        AutoHeightMode autoHeightMode = this.AutoHeightMode;
        // A stored height wins. Otherwise DefaultHeight supplies one, which may measure the row's
        // content.
        int height =
          ( value == PropertyNotSetObject )
            ? this.DefaultHeight
            : ( int)value;

        // Clamping happens only in automatic modes. For example, with a stored 30 and MaxHeight
        // 20, the getter returns 20 under AutoHeightMode.Minimum but 30 under AutoHeightMode.None.
        if( autoHeightMode != AutoHeightMode.None )
        {
          int maxHeight = this.MaxHeight;
          // A MaxHeight of -1 means there is no upper limit, so only the lower clamp can apply.
          if( ( maxHeight != -1 ) && ( height > maxHeight ) )
            return maxHeight;
                          
          int minHeight = this.MinHeight;
          // The minimum is checked after the maximum. If MinHeight ever exceeded MaxHeight, the
          // maximum would be returned first, but the MinHeight and MaxHeight setters keep the two
          // ordered.
          if( height < minHeight )
            return minHeight;
        }

        return height;
      }
      set 
      {
        // Routes through the virtual SetHeightCore so subclasses can intercept both assignments
        // and resets.
        SetHeightCore( value );
      }
    }

    /// <summary>
    /// Stores an explicit height after validating it against the current limits, triggers a
    /// relayout for paintable rows, and raises HeightChanged. ResetHeight also enters through this
    /// method with the int.MinValue sentinel.
    /// </summary>
    protected virtual void SetHeightCore( int newHeight )
    {
      // int.MinValue is the reset sentinel shared with ResetHeight, so it is never stored as a
      // height.
      if( newHeight == int.MinValue )
      {
        this.InternalResetHeight();
        return;
      }

      // Re-assigning the same stored height is ignored, so no layout pass or event occurs.
      if( this.IsPropertyDefined( Row.HeightPropertyKey ) && newHeight.Equals( this.GetPropertyValue( Row.HeightPropertyKey ) ) )
        return;

      int min = this.MinHeight;
      int max = this.MaxHeight;
      // Rejects heights outside the limits. For example, with MinHeight 10 and MaxHeight 40, 50
      // throws and 40 is accepted. With MaxHeight -1, only values below 10 throw.
      if( ( newHeight < min ) || ( max != -1 && newHeight > max ) )
        throw new ArgumentOutOfRangeException( "Height", newHeight, "Height must be greater than or equal to MinHeight and less than or equal to MaxHeight." );

      this.SetPropertyValue( Row.HeightPropertyKey, newHeight );

      // The relayout is requested only for paintable rows attached to a grid, before listeners
      // learn of the change.
      DetailGrid parentGrid = this.ParentGrid;
      if( parentGrid != null && this.GetPaintable() )
        parentGrid.UpdateRectangles();

      this.OnHeightChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Fallback height when none is stored. AutoHeightMode.None gives the constant fallback. An
    /// automatic mode measures the content, but only when the row is under a root grid.
    /// GetFittedHeight throws without a GridControl, so a detached row uses the constant fallback
    /// instead.
    /// </summary>
    protected virtual int DefaultHeight
    {
      get
      {
        AutoHeightMode autoHeightMode = this.AutoHeightMode;

        if( autoHeightMode == AutoHeightMode.None )
          return this.GetDefaultHeightForAutoHeightModeNone();

        if( this.GetRootGrid() != null )
          return this.GetFittedHeight( autoHeightMode );

        return this.GetDefaultHeightForAutoHeightModeNone();
      }
    }

    /// <summary>
    /// Clamps the fixed fallback of 17 into the limits. MaxHeight 12 gives 12. MinHeight 25 with no
    /// maximum gives 25. MinHeight 0 with MaxHeight -1 gives 17. The maximum is tested first.
    /// </summary>
    private int GetDefaultHeightForAutoHeightModeNone()
    {
      int maxHeight = this.MaxHeight;
      if( ( maxHeight < 17 ) && ( maxHeight != -1 ) )
        return maxHeight;

      int minHeight = this.MinHeight;
      if( minHeight > 17 )
        return minHeight;

      return 17;
    }

    /// <summary>
    /// Sends the reset sentinel through SetHeightCore so a subclass override handles resets the
    /// same way as assignments.
    /// </summary>
    public void ResetHeight()
    {
      this.SetHeightCore( int.MinValue );
    }

    /// <summary>
    /// Does the real reset work. The relayout and the event happen only when a stored height
    /// existed.
    /// </summary>
    private void InternalResetHeight()
    {
      if( this.IsPropertyDefined( Row.HeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.HeightPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Internal rather than private, so other grid code can ask whether this row carries its own
    /// height value.
    /// </summary>
    internal bool ShouldSerializeHeight()
    {
      return this.IsPropertyDefined( Row.HeightPropertyKey );
    }

    /// <summary>
    /// Unlike ShouldSerializeHeight, this also treats a height inherited from a template as fixed.
    /// Callers can then tell a measured height from one set on the row or on its template.
    /// </summary>
    internal bool HasFixedHeight()
    {
      return this.IsPropertyDefined( Row.HeightPropertyKey ) || this.IsTemplatePropertyDefined( Row.HeightPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Height property is changed" )]
    public event EventHandler HeightChanged
    {
      add
      {
        AddHandler( Row.HeightChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.HeightChangedEventKey, value );
      }
    }

    protected virtual void OnHeightChanged( EventArgs e )
    {
      RaiseEvent( Row.HeightChangedEventKey, e );
    }

    /// <summary>
    /// Lower height limit in pixels. Changing it pushes MaxHeight and Height up where needed so
    /// that MinHeight ≤ MaxHeight and MinHeight ≤ Height keep holding. int.MinValue resets it.
    /// </summary>
    [RefreshProperties( RefreshProperties.All )]
    [ApplyToDesigner( true )]
    [Category( "Behavior" )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    [Description( "The minimum height of the row in pixels." )]
    public int MinHeight
    {
      get
      {
        object value = this.GetPropertyValue( Row.MinHeightPropertyKey );

        if( value != PropertyNotSetObject )
          return ( int )value;

        return this.DefaultMinHeight;
      }
      set
      {
        // int.MinValue is handled before the range check below, so the ambient sentinel never
        // throws.
        if( value == int.MinValue )
        {
          this.ResetMinHeight();
          return;
        }

        if( this.IsPropertyDefined( Row.MinHeightPropertyKey ) && value.Equals( this.GetPropertyValue( Row.MinHeightPropertyKey ) ) )
          return;

        // Zero is allowed and negative values throw. The check comes after the equality shortcut,
        // which only skips values that are already stored and therefore already valid.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "MinHeight", value, "MinHeight must be greater than or equal to 0." );

        this.SetPropertyValue( Row.MinHeightPropertyKey, value );
        // Effective values are re-read after the store, so the checks below use the current
        // MaxHeight, whether stored or default.
        int minHeight = this.MinHeight;
        int maxHeight = this.MaxHeight;

        // The maximum is raised first so that the Height assignment below passes SetHeightCore's
        // range check. With MaxHeight 20 and a new MinHeight 30, MaxHeight becomes 30 and then
        // Height may become 30.
        if( ( maxHeight != -1 ) && ( minHeight > maxHeight ) )
          this.MaxHeight = minHeight;

        // In an automatic mode the Height getter already clamps to MinHeight, so this write
        // normally happens only under AutoHeightMode.None, where the getter returns the raw
        // height.
        if( minHeight > this.Height )
          this.Height = minHeight;

        // Raised last, so handlers see the adjusted MaxHeight and Height, whose own events have
        // already fired.
        this.OnMinHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// By default there is no lower limit beyond zero.
    /// </summary>
    protected virtual int DefaultMinHeight
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Applies the same cascade as the setter, using the default minimum that becomes effective
    /// once the stored value is removed.
    /// </summary>
    public void ResetMinHeight()
    {
      if( this.IsPropertyDefined( Row.MinHeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.MinHeightPropertyKey );
        int minHeight = this.MinHeight;
        int maxHeight = this.MaxHeight;

        if( ( maxHeight != -1 ) && ( minHeight > maxHeight ) )
          this.MaxHeight = minHeight;

        if( minHeight > this.Height )
          this.Height = minHeight;

        this.OnMinHeightChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeMinHeight()
    {
      return this.IsPropertyDefined( Row.MinHeightPropertyKey );
    }

    [Description( "Raised when the value of the MinHeight property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler MinHeightChanged
    {
      add
      {
        this.AddHandler( Row.MinHeightChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.MinHeightChangedEventKey, value );
      }
    }

    protected virtual void OnMinHeightChanged( EventArgs e )
    {
      this.RaiseEvent( Row.MinHeightChangedEventKey, e );
    }

    /// <summary>
    /// Upper height limit in pixels, where -1 means unlimited. Lowering it pulls MinHeight and
    /// Height down so the ordering between the three values survives. int.MinValue resets it.
    /// </summary>
    [Category( "Behavior" )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Description( "The maximum height of the row in pixels." )]
    [AmbientValue( int.MinValue )]
    [RefreshProperties( RefreshProperties.All )]
    public int MaxHeight
    {
      get
      {
        object value = this.GetPropertyValue( Row.MaxHeightPropertyKey );

        if( value != PropertyNotSetObject )
          return ( int )value;

        return this.DefaultMaxHeight;
      }
      set
      {
        if( value == int.MinValue )
        {
          this.ResetMaxHeight();
          return;
        }

        if( this.IsPropertyDefined( Row.MaxHeightPropertyKey ) && value.Equals( this.GetPropertyValue( Row.MaxHeightPropertyKey ) ) )
          return;

        // -1 is the only negative value accepted, because it is the "no limit" marker. Zero is
        // accepted as a real limit.
        if( value < -1 )
          throw new ArgumentOutOfRangeException( "MaxHeight", value, "MaxHeight must be greater than or equal to -1." );

        this.SetPropertyValue( Row.MaxHeightPropertyKey, value );
        int minHeight = this.MinHeight;
        int maxHeight = this.MaxHeight;
        // With no limit (-1), neither MinHeight nor Height needs adjusting.
        if( maxHeight != -1 )
        {
          // MinHeight is lowered before Height, because otherwise SetHeightCore would reject the
          // new height. With MinHeight 30 and a new MaxHeight 20, MinHeight becomes 20 first, and
          // then Height 20 passes the range check.
          if( maxHeight < minHeight )
            this.MinHeight = maxHeight;

          // Reads the Height getter, which in automatic modes already clamps to the new maximum.
          // In practice the stored height is rewritten only under AutoHeightMode.None.
          if( this.Height > maxHeight )
            this.Height = maxHeight;
        }

        this.OnMaxHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The default -1 leaves rows unbounded above.
    /// </summary>
    protected virtual int DefaultMaxHeight
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// Applies the same cascade as the setter, evaluated against whatever maximum remains after the
    /// stored value is removed.
    /// </summary>
    public void ResetMaxHeight()
    {
      if( this.IsPropertyDefined( Row.MaxHeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.MaxHeightPropertyKey );
        int minHeight = this.MinHeight;
        int maxHeight = this.MaxHeight;
        if( maxHeight != -1 )
        {
          if( maxHeight < minHeight )
            this.MinHeight = maxHeight;

          if( this.Height > maxHeight )
            this.Height = maxHeight;
        }

        this.OnMaxHeightChanged( EventArgs.Empty );      
      }
    }

    private bool ShouldSerializeMaxHeight()
    {
      return this.IsPropertyDefined( Row.MaxHeightPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the MaxHeight property is changed" )]
    public event EventHandler MaxHeightChanged
    {
      add
      {
        AddHandler( Row.MaxHeightChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.MaxHeightChangedEventKey, value );
      }
    }

    protected virtual void OnMaxHeightChanged( EventArgs e )
    {
      RaiseEvent( Row.MaxHeightChangedEventKey, e );
    }

    /// <summary>
    /// Whether the row is indented. Indentation changes the row rectangles, so paintable rows
    /// trigger UpdateRectangles.
    /// </summary>
    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [Description( "Indicates if the row is indented." )]
    public bool Indented
    {
      get
      {
        object value = this.GetPropertyValue( Row.IndentedPropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultIndented;
      }
      set
      {
        if( this.IsPropertyDefined( Row.IndentedPropertyKey ) && value.Equals( this.GetPropertyValue( Row.IndentedPropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.IndentedPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnIndentedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// By default, rows are indented.
    /// </summary>
    protected virtual bool DefaultIndented
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Resetting may change the indentation, so it gets the same conditional relayout.
    /// </summary>
    public void ResetIndented()
    {
      if( this.IsPropertyDefined( Row.IndentedPropertyKey ) )
      {
        this.RemovePropertyValue( Row.IndentedPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnIndentedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeIndented()
    {
      return this.IsPropertyDefined( Row.IndentedPropertyKey );
    }

    [Description( "Raised when the value of the Indented property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler IndentedChanged
    {
      add
      {
        this.AddHandler( Row.IndentedChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.IndentedChangedEventKey, value );
      }
    }

    protected virtual void OnIndentedChanged( EventArgs e )
    {
      this.RaiseEvent( Row.IndentedChangedEventKey, e );
    }

    /// <summary>
    /// Whether the horizontal tree line is drawn. It only affects painting, so the grid is
    /// invalidated instead of relaid out.
    /// </summary>
    [Description( "Indicates if the Row's horizontal treeline will be displayed." )]
    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    public bool ShowTreeLine
    {
      get
      {
        object value = this.GetPropertyValue( Row.ShowTreeLinePropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultShowTreeLine;
      }
      set
      {
        if( this.IsPropertyDefined( Row.ShowTreeLinePropertyKey ) && value.Equals( this.GetPropertyValue( Row.ShowTreeLinePropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.ShowTreeLinePropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.Invalidate();

        this.OnShowTreeLineChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// By default, the tree line is shown.
    /// </summary>
    protected virtual bool DefaultShowTreeLine
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Resetting repaints the grid only when a stored value was removed and the row is paintable.
    /// </summary>
    public void ResetShowTreeLine()
    {
      if( this.IsPropertyDefined( Row.ShowTreeLinePropertyKey ) )
      {
        this.RemovePropertyValue( Row.ShowTreeLinePropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( parentGrid != null && this.GetPaintable() )
          parentGrid.Invalidate();

        this.OnShowTreeLineChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeShowTreeLine()
    {
      return this.IsPropertyDefined( Row.ShowTreeLinePropertyKey );
    }

    [Description( "Raised when the value of the ShowTreeLine property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ShowTreeLineChanged
    {
      add
      {
        this.AddHandler( Row.ShowTreeLineChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.ShowTreeLineChangedEventKey, value );
      }
    }

    protected virtual void OnShowTreeLineChanged( EventArgs e )
    {
      this.RaiseEvent( Row.ShowTreeLineChangedEventKey, e );
    }

    /// <summary>
    /// Whether the row stays paintable while its parent group is collapsed. GetPaintable reads this
    /// flag, so changing it can show or hide the row.
    /// </summary>
    [Description( "Indicates if the row is visible when the parent group is collapsed." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool VisibleWhenCollapsed
    {
      get
      {
        object value = this.GetPropertyValue( Row.VisibleWhenCollapsedPropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultVisibleWhenCollapsed;
      }
      set
      {
        if( this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey ) && value.Equals( this.GetPropertyValue( Row.VisibleWhenCollapsedPropertyKey ) ) )
          return;

        // Paintability is captured before and after the store, because the paint manager must be
        // told only about real transitions.
        bool oldPaintable = this.GetPaintable();

        this.SetPropertyValue( Row.VisibleWhenCollapsedPropertyKey, value );

        bool currentPaintable = this.GetPaintable();

        // The state change is reported with neighbours computed on demand, the fixed header/footer
        // flag of the current list, and the root grid reached through the list's parent.
        if( oldPaintable != currentPaintable )
          this.ChangePaintableState( currentPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );

        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// By default, rows disappear when their group collapses.
    /// </summary>
    protected virtual bool DefaultVisibleWhenCollapsed
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Resetting can also flip paintability, so it repeats the before/after comparison.
    /// </summary>
    public void ResetVisibleWhenCollapsed()
    {
      if( this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey ) )
      {
        bool oldPaintable = this.GetPaintable();

        this.RemovePropertyValue( Row.VisibleWhenCollapsedPropertyKey );

        bool currentPaintable = this.GetPaintable();

        if( oldPaintable != currentPaintable )
          this.ChangePaintableState( currentPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );

        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeVisibleWhenCollapsed()
    {
      return this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the VisibleWhenCollapsed property is changed" )]
    public event EventHandler VisibleWhenCollapsedChanged
    {
      add
      {
        AddHandler( Row.VisibleWhenCollapsedChangedEventKey, value );
      }
      remove
      {
        RemoveHandler( Row.VisibleWhenCollapsedChangedEventKey, value );
      }
    }

    protected virtual void OnVisibleWhenCollapsedChanged( EventArgs e )
    {
      RaiseEvent( Row.VisibleWhenCollapsedChangedEventKey, e );
    }

    #endregion Property framework

    #region Accessibility

    /// <summary>
    /// Accessibility strings differ from the other properties in three ways: null resets to the
    /// default, equality is tested with string.Equals, and no changed event is raised.
    /// </summary>
    [Category( "Accessibility" )]
    [Localizable( true )]
    [Description( "The default action description of the element for use by accessibility client applications." )]
    public string AccessibleDefaultActionDescription
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey );

        if( value != PropertyNotSetObject )
          return ( string )value;

        return this.DefaultAccessibleDefaultActionDescription;
      }
      set
      {
        // Null is treated as a request to reset rather than stored, so the getter never returns a
        // stored null.
        if( value == null )
        {
          // Set the property to its default value (by deleting it).
          this.ResetAccessibleDefaultActionDescription();
          return;
        }

        if( this.IsPropertyDefined( Row.AccessibleDefaultActionDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey, value );
      }
    }

    /// <summary>
    /// Fallback action description offered to accessibility clients when none is stored.
    /// </summary>
    protected virtual string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        return "Double Click";
      }
    }

    public void ResetAccessibleDefaultActionDescription()
    {
      if( this.IsPropertyDefined( Row.AccessibleDefaultActionDescriptionPropertyKey ) )
      {
        this.RemovePropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDefaultActionDescription()
    {
      return this.IsPropertyDefined( Row.AccessibleDefaultActionDescriptionPropertyKey );
    }

    /// <summary>
    /// Description for accessibility clients. It is stored only when set to a non-null value.
    /// </summary>
    [Localizable( true )]
    [Category( "Accessibility" )]
    [Description( "The description of the element used by accessibility client applications." )]
    public string AccessibleDescription
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleDescriptionPropertyKey );

        if( value != PropertyNotSetObject )
          return ( string )value;

        return this.DefaultAccessibleDescription;
      }
      set
      {
        if( value == null )
        {
          // Set the property to its default value (by deleting it).
          this.ResetAccessibleDescription();
          return;
        }

        if( this.IsPropertyDefined( Row.AccessibleDescriptionPropertyKey ) && value.Equals( this.GetPropertyValue( Row.AccessibleDescriptionPropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleDescriptionPropertyKey, value );
      }
    }

    /// <summary>
    /// With no stored description, accessibility clients receive an empty string rather than null.
    /// </summary>
    protected virtual string DefaultAccessibleDescription
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetAccessibleDescription()
    {
      if( this.IsPropertyDefined( Row.AccessibleDescriptionPropertyKey ) )
      {
        this.RemovePropertyValue( Row.AccessibleDescriptionPropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleDescription()
    {
      return this.IsPropertyDefined( Row.AccessibleDescriptionPropertyKey );
    }

    /// <summary>
    /// Name for accessibility clients. When none is stored, it is generated from the runtime type,
    /// the list position and, for non-data rows, the location.
    /// </summary>
    [Description( "The name of the element used by accessibility client applications." )]
    [Localizable( true )]
    [Category( "Accessibility" )]
    public string AccessibleName
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleNamePropertyKey );

        if( value != PropertyNotSetObject )
          return ( string )value;

        return this.DefaultAccessibleName;
      }
      set
      {
        if( value == null )
        {
          this.ResetAccessibleName();
          return;
        }

        if( this.IsPropertyDefined( Row.AccessibleNamePropertyKey ) && value.Equals( this.GetPropertyValue( Row.AccessibleNamePropertyKey ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleNamePropertyKey, value );
      }
    }

    /// <summary>
    /// Builds the name from the runtime type name passed through GenerateAccessibleName, then a
    /// space and the one-based list index. For example, a row at index 2 of a header list gives the
    /// generated type name, " 3", and the generated text for " in Header". A detached row keeps
    /// index -1, which yields "0".
    /// </summary>
    protected virtual string DefaultAccessibleName
    {
      get
      {
        // Data rows omit the location suffix. Rows in every other location append it so that
        // similar rows in headers and footers can be told apart.
        if( this.Location == RowLocation.Data )
          return GenerateAccessibleName( this.GetType().Name ) + " " + ( this.ContainingListIndex + 1 ).ToString( CultureInfo.InvariantCulture );

        return GenerateAccessibleName( this.GetType().Name ) + " " + ( this.ContainingListIndex + 1 ).ToString( CultureInfo.InvariantCulture ) + GenerateAccessibleName( " in " + this.Location.ToString() );
      }
    }

    /// <summary>
    /// Removes the stored name so the generated default applies again. No event is raised.
    /// </summary>
    public void ResetAccessibleName()
    {
      if( this.IsPropertyDefined( Row.AccessibleNamePropertyKey ) )
      {
        this.RemovePropertyValue( Row.AccessibleNamePropertyKey );
      }
    }

    internal bool ShouldSerializeAccessibleName()
    {
      return this.IsPropertyDefined( Row.AccessibleNamePropertyKey );
    }

    /// <summary>
    /// Raised when an accessibility client asks for help on this row. The arguments are routed
    /// through the keyed handler store.
    /// </summary>
    [Category( "Behavior" )]
    [Description( "Raised when an Accessibility client invokes help for that element" )]
    public event QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
    {
      add
      {
        this.AddHandler( Row.QueryAccessibilityHelpEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.QueryAccessibilityHelpEventKey, value );
      }
    }

    /// <summary>
    /// Protected internal, so the accessibility object can raise the event on behalf of the row.
    /// </summary>
    protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
    {
      this.RaiseEvent( Row.QueryAccessibilityHelpEventKey, e );
    }

    /// <summary>
    /// Each row supplies a RowAccessibleObject wrapping itself for accessibility clients.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new RowAccessibleObject( this );
    }

    #endregion Accessibility

    #region Public Methods

    // Return a computed height from all the CellRecords
    public int GetFittedHeight( AutoHeightMode mode )
    {
      // Borrows the paint manager's Graphics to measure the row. Throws when the row has no
      // GridControl or the paint manager returns no Graphics.
      PaintManager paintManager = null;
      Graphics printingGraphics = null;

      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        paintManager = gridControl.PaintManager;
        if( paintManager != null )
        {
          printingGraphics = paintManager.GetGraphics();
        }
      }

      // Callers such as DefaultHeight must make sure the row is attached before measuring, because
      // no Graphics is created here as a fallback.
      if( printingGraphics == null )
      {
        //For us to compute the height and if no graphics, 
        //this error is raised to indicate do not use this method (alternative is to 
        //create a graphics object each time there is a GetFittedDisplayHeight call) 
        throw new InvalidOperationException( "The row must be associated with a GridControl." );
      }

      try
      {
        // The content height comes from the virtual GetFittedDisplayHeight, with the vertical
        // border sizes added. For example, a content height of 20 with top and bottom borders of 1
        // returns 22.
        Borders borders = this.Borders;

        return this.GetFittedDisplayHeight( mode, printingGraphics, false ) + ( borders.Bottom + borders.Top );
      }
      finally
      {
        // The finally block pairs ReleaseGraphics with the earlier GetGraphics, even when
        // GetFittedDisplayHeight throws, as it does for AutoHeightMode.None.
        paintManager.ReleaseGraphics();
      }
    }

    /// <summary>
    /// Detaches the row through its containing list, so the list performs the removal and the
    /// bookkeeping. Detached rows throw, as does the data row template.
    /// </summary>
    public virtual void Remove()
    {
      Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;

      if( containingList == null )
        throw new InvalidOperationException( "An attempt was made to remove a row that does not belong to a group or grid." );

      // A row in the Template list is the pattern that new data rows are built from, so removing
      // it is refused.
      if( containingList.ListType == Xceed.Grid.Collections.StructuredListType.Template )
        throw new InvalidOperationException( "An attempt was made to remove the data row template." );

      containingList.Remove( this );
    }

    /// <summary>
    /// Sealed, so every row scrolls into view through the paint manager's BringRowIntoView. A row
    /// outside a grid throws.
    /// </summary>
    public sealed override void BringIntoView()
    {
      GridControl gridControl = this.GridControl;

      if( gridControl == null )
        throw new InvalidOperationException( "An attempt was made to bring into view a row that does not belong to a grid." );

      gridControl.PaintManager.BringRowIntoView( this );
    }

    /// <summary>
    /// Handlers live in the keyed handler store. The event is raised through
    /// OnSiblingDataRowsChanged, which other grid classes can call.
    /// </summary>
    [Description( "Raised when modifications are made to the content of a cell in a sibling data row and when a sibling data row is added or removed from the parent group." )]
    [Category( "Data" )]
    public event EventHandler SiblingDataRowsChanged
    {
      add
      {
        this.AddHandler( Row.SiblingDataRowsChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.SiblingDataRowsChangedEventKey, value );
      }
    }
    #endregion Public Methods

    #region VisualGridElement Overrides

    /// <summary>
    /// Obsolete colour path. It reuses the paint manager's single-row colour cache when that cache
    /// belongs to this row and already holds a colour. Otherwise it works out the colour type and
    /// resolves it through the internal overload, which writes the result back into the cache.
    /// </summary>
    [Obsolete( "The GetDisplayForeColor method is obsolete and has been replaced by VisualGridElement.GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayForeColor()
    {
      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        VisualGridElement.ColorToPaint colorToPaintCache = gridControl.PaintManager.RowColorToPaintCache;

        VisualGridElement.ColorToPaint.ColorType colorType;

        // Reference identity is used because the cache describes exactly one row instance at a
        // time.
        if( object.ReferenceEquals( colorToPaintCache.Row, this ) )
        {
          Color foreColor = colorToPaintCache.ForeColor;

          // Color.Empty in the cache means no fore colour has been resolved yet for this row.
          if( foreColor != Color.Empty )
            return foreColor;

          colorType = colorToPaintCache.ElementColorType;

          // A cached type of None means the type has not been computed, so it is calculated using
          // the error behaviours recorded in the cache.
          if( colorType == VisualGridElement.ColorToPaint.ColorType.None )
            colorType = this.CalculateColorType( gridControl, colorToPaintCache.ErrorBehaviors );
        }
        else
        {
          // When the cache belongs to another row, the control's current error behaviours are used
          // to compute the type.
          colorType = this.CalculateColorType( gridControl, gridControl.ErrorBehaviors );
        }

        return this.GetDisplayForeColor( colorToPaintCache, colorType );
      }

      // Without a GridControl there is no cache or selection context, so the base colour applies.
      return base.GetDisplayForeColor();
    }

    /// <summary>
    /// Background counterpart of GetDisplayForeColor. It follows the same cache lookup, type
    /// calculation and write-back through the internal overload.
    /// </summary>
    [Obsolete( "The GetDisplayBackColor method is obsolete and has been replaced by VisualGridElement.GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayBackColor()
    {
      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        VisualGridElement.ColorToPaint colorToPaintCache = gridControl.PaintManager.RowColorToPaintCache;

        VisualGridElement.ColorToPaint.ColorType colorType;

        if( object.ReferenceEquals( colorToPaintCache.Row, this ) )
        {
          Color backColor = colorToPaintCache.BackColor;

          if( backColor != Color.Empty )
            return backColor;

          colorType = colorToPaintCache.ElementColorType;

          if( colorType == VisualGridElement.ColorToPaint.ColorType.None )
            colorType = this.CalculateColorType( gridControl, colorToPaintCache.ErrorBehaviors );
        }
        else
        {
          colorType = this.CalculateColorType( gridControl, gridControl.ErrorBehaviors );
        }

        return this.GetDisplayBackColor( colorToPaintCache, colorType );
      }

      return base.GetDisplayBackColor();
    }

    /// <summary>
    /// Rows in the fixed footer get no margins. Their borders only keep room for the grid lines on
    /// the right and top, taken from the grid line pen width truncated to an int. A pen width of
    /// 1.5 gives borders of 1.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        // Don't apply the margin on the fixed footer rows since they are
        // not in the client area of the grid.
        Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;

        if( containingList != null
            && ( containingList.ListType == Xceed.Grid.Collections.StructuredListType.FixedFooter ) )
        {
          // A fixed footer row detached from a GridControl ends up with all-empty borders.
          Borders emptyBorders = Borders.Empty;

          GridControl gridControl = this.GridControl;

          if( gridControl != null )
          {
            Pen gridPen = gridControl.GridLinePen;
            int gridLineSize = ( int )gridPen.Width;

            emptyBorders.Right = gridLineSize;
            emptyBorders.Top = gridLineSize;
          }

          return emptyBorders;
        }

        // Rows in every other list use the inherited borders unchanged.
        return base.Borders;
      }
    }


    #endregion VisualGridElement Overrides

    #region GridElement Overrides

    /// <summary>
    /// Ambient values such as style settings are inherited from the group or grid owning the
    /// containing list. A detached row has no ambient parent.
    /// </summary>
    public override GridElement AmbientParent
    {
      get
      {
        if( m_containingList != null )
          return m_containingList.Parent;

        return null;
      }
    }

    #endregion GridElement Overrides

    #region Protected Internal Methods

    /// <summary>
    /// Measures the minimum content height for an automatic mode. The base has no content, so it
    /// returns MinHeight. Subclasses override it to measure their cells with the supplied Graphics;
    /// the printing flag is passed through for them. Calling it with AutoHeightMode.None throws.
    /// </summary>
    protected internal virtual int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      // This method should collect the minimum height needed to display all the CellRecords.
      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      return this.MinHeight;
    }

    /// <summary>
    /// Raises SiblingDataRowsChanged. It is protected internal so grid collections can notify rows
    /// when sibling data rows change.
    /// </summary>
    protected internal virtual void OnSiblingDataRowsChanged( EventArgs e )
    {
      this.RaiseEvent( Row.SiblingDataRowsChangedEventKey, e );
    }

    #endregion Protected Internal Methods

    #region Protected Methods

    /// <summary>
    /// Paints the hot (hover) look. When the visual style overrides the UI style, the base painting
    /// applies. Otherwise the theme draws it from the selection UI state, the colours, the gradient
    /// stops, the background image settings and an opacity of 1.0.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e )
    {
      Xceed.Grid.StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      if( displayVisualStyle.OverrideUIStyle )
      {    
        base.PaintHotState( e );
        return;
      }

      Xceed.UI.SelectionUIState selectionUIState = this.GetSelectionUIState();
      Xceed.Grid.GradientMap gradientMap = displayVisualStyle.GetGradientMapCore();

      double[] offsets;
      Color[] colors;
      // The gradient map is flattened into parallel offset and colour arrays, the form that the
      // theme painter takes.
      gradientMap.GetOffsetColorPairs(out offsets, out colors);

      Theme.PaintHotState(
          e.Graphics
        , e.ClientRectangle
        , selectionUIState
        , displayVisualStyle.ForeColor
        , displayVisualStyle.BackColor
        , gradientMap.GradientMode
        , offsets
        , colors
        , displayVisualStyle.BackgroundImage
        , displayVisualStyle.BackgroundImageAlignment
        , ( Xceed.UI.ImageStyle )displayVisualStyle.BackgroundImageStyle
        , 1.0 );
    }

    /// <summary>
    /// Paints the selected look. An overriding visual style paints the plain visual style instead
    /// of the base hot-state path. Otherwise the theme draws the selected state with the same
    /// gradient and image inputs as PaintHotState.
    /// </summary>
    protected internal virtual void PaintSelectedState( GridPaintEventArgs e )
    {
      Xceed.Grid.StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      if( displayVisualStyle.OverrideUIStyle )
      {
        this.PaintVisualStyle( e );
        return;
      }

      Xceed.UI.SelectionUIState selectionUIState = this.GetSelectionUIState();
      Xceed.Grid.GradientMap gradientMap = displayVisualStyle.GetGradientMapCore();

      double[] offsets;
      Color[] colors;
      gradientMap.GetOffsetColorPairs(out offsets, out colors);

      Theme.PaintSelectedState(
          e.Graphics
        , e.ClientRectangle
        , selectionUIState
        , displayVisualStyle.ForeColor
        , displayVisualStyle.BackColor
        , gradientMap.GradientMode
        , offsets
        , colors
        , displayVisualStyle.BackgroundImage
        , displayVisualStyle.BackgroundImageAlignment
        , ( Xceed.UI.ImageStyle )displayVisualStyle.BackgroundImageStyle
        , 1.0 );
    }

    /// <summary>
    /// Sealed so every visibility change goes through this check. The paint manager is notified
    /// only when visibility actually changes whether the row is paintable.
    /// </summary>
    protected override sealed void SetVisibleCore( AmbientBool visible )
    {
      bool oldPaintable = this.GetPaintable();

      base.SetVisibleCore( visible );

      bool currentPaintable = this.GetPaintable();

      if( oldPaintable != currentPaintable )
        this.ChangePaintableState( currentPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
    }

    /// <summary>
    /// Repeats the mouse selection on double-click, through the root grid, using the click position
    /// converted to screen coordinates. The event is then raised through the base. The argument is
    /// read as MouseEventArgs for the coordinates.
    /// </summary>
    protected internal override void OnDoubleClick( EventArgs e )
    {
      MasterGrid rootGrid = this.GetRootGrid();

      if( rootGrid != null )
      {
        MouseEventArgs mouseEventArgs = e as MouseEventArgs;

        Point screenPoint = this.PointToScreen( new Point( mouseEventArgs.X, mouseEventArgs.Y ) );
        rootGrid.SelectWithMouse( this, mouseEventArgs.Button, screenPoint, false );
      }

      base.OnDoubleClick( e );
    }

    /// <summary>
    /// Selects with the mouse via the root grid before raising the base event. If the control can
    /// take focus, selection waits until that focus attempt has succeeded. A control that cannot
    /// focus selects unconditionally.
    /// </summary>
    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      MasterGrid rootGrid = this.GetRootGrid();

      if ( rootGrid != null )
      {
        GridControl gridControl = rootGrid.GridControl;

        if ( gridControl != null )
        {
          // CanFocus and CanSelect come from the Windows Forms Control the grid derives from.
          bool hotTrackOnMouseDown = ( gridControl.CanFocus && gridControl.CanSelect );   // cast from Control

          if ( !hotTrackOnMouseDown || gridControl.MouseDownFocusSucceeded )
          {
            Point screenPoint = this.PointToScreen( new Point( e.X, e.Y ) );

            // Whether focus succeeded is passed on, so the root grid can adjust its selection
            // handling.
            rootGrid.SelectWithMouse( this, e.Button, screenPoint, gridControl.MouseDownFocusSucceeded );
          }
        }
      }

      base.OnMouseDown( e );
    }

    #endregion Protected Methods

    #region Internal Methods

    #region Painting

    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetHotUIState()
    {
      // A row that cannot become current never reports a hot state, so hover painting is
      // suppressed for it.
      if( !this.CanBeCurrent )
        return false;

      return base.GetHotUIState();
    }

    /// <summary>
    /// Builds the theme's selection flags. An unselected row gets 0. A selected row gets Active
    /// while the GridControl contains focus and Inactive otherwise. GridControl is read only for
    /// selected rows.
    /// </summary>
    internal SelectionUIState GetSelectionUIState()
    {
      int selectionUIState = 0;

      if( this.IsSelected )
      {
        if( this.GridControl.ContainsFocus )
          selectionUIState |= SelectionUIState.Active;
        else
          selectionUIState |= SelectionUIState.Inactive;
      }

      return new SelectionUIState( selectionUIState );
    }

    /// <summary>
    /// Maps a colour type to the parent grid's background colours: Selection, InactiveSelection and
    /// Error use the grid's matching colours, and Custom uses the inherited element colour. Any
    /// other type, including None, gives Color.Empty. The result is written into the cache when one
    /// is given, so the next lookup for this row reuses it.
    /// </summary>
    internal Color GetDisplayBackColor( VisualGridElement.ColorToPaint colorToPaintCache, VisualGridElement.ColorToPaint.ColorType colorType )
    {
      Color backColor = Color.Empty;

      switch( colorType )
      {
        case VisualGridElement.ColorToPaint.ColorType.Selection:
          backColor = m_parentGrid.SelectionBackColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.InactiveSelection:
          backColor = m_parentGrid.InactiveSelectionBackColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.Error:
          backColor = m_parentGrid.ErrorBackColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.Custom:
          backColor = base.GetDisplayBackColor();
          break;
      }

      if( colorToPaintCache != null )
        colorToPaintCache.BackColor = backColor;

      return backColor;
    }

    #endregion Painting

    #region Tree, ParentGrid, RootGrid Properties

    /// <summary>
    /// Group directly owning the containing list. It is null when the row is detached or when the
    /// list's parent is not a GroupBase.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public GroupBase ParentGroup
    {
      get
      {
        if( m_containingList != null )
          return m_containingList.Parent as GroupBase;

        return null;
      }
    }

    /// <summary>
    /// Stored parent grid, kept in step with the containing list by ChangeParentGridIfNeeded.
    /// VisualParentGrid, by contrast, recomputes the grid from the list on each call.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public sealed override DetailGrid ParentGrid
    {
      get
      {
        return m_parentGrid;
      }
    }

    /// <summary>
    /// Reaches the master grid through the grid hosting the containing list. It is null when the
    /// row is detached or no grid can be found.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override MasterGrid GetRootGrid()
    {
      if( m_containingList == null )
        return null;

      DetailGrid parentGrid = Row.GetParentGridFromContainingList( m_containingList );

      if( parentGrid == null )
        return null;

      return parentGrid.GetRootGrid();
    }

    /// <summary>
    /// Grid recomputed from the current containing list on each read. The base
    /// ChangeParentGridIfNeeded copies it into m_parentGrid.
    /// </summary>
    internal DetailGrid VisualParentGrid
    {
      get
      {
        if( m_containingList == null )
          return null;

        return Row.GetParentGridFromContainingList( m_containingList );
      }
    }

    /// <summary>
    /// Graphics kept in the property bag for height fitting. Assigning null removes the entry, so
    /// the getter reports null instead of storing a null value.
    /// </summary>
    internal System.Drawing.Graphics FittedHeightGraphics
    {
      get
      {
        object value = this.GetPropertyValue( Row.FittedHeightGraphicsPropertyKey );

        if( value != PropertyNotSetObject )
          return ( System.Drawing.Graphics )value;

        return null;
      }
      set
      {
        if ( value == null )
        {
          this.RemovePropertyValue( Row.FittedHeightGraphicsPropertyKey );
          return;
        }

        this.SetPropertyValue( Row.FittedHeightGraphicsPropertyKey, value );
      }
    }

    #endregion Tree, ParentGrid, RootGrid Properties

    #region Colors

    /// <summary>
    /// Resolves the fore colour for a type. For the selection, inactive selection and error types,
    /// a fore colour defined on the matching visual style wins over the grid's plain colour
    /// property. Custom uses the inherited colour, and other types give Color.Empty. The result is
    /// cached like the background colour.
    /// </summary>
    internal Color GetDisplayForeColor( VisualGridElement.ColorToPaint colorToPaintCache, VisualGridElement.ColorToPaint.ColorType colorType )
    {
      Color foreColor = Color.Empty;

      switch( colorType )
      {
        case VisualGridElement.ColorToPaint.ColorType.Selection:
          if( m_parentGrid.SelectionVisualStyle.IsForeColorDefined )
            foreColor = m_parentGrid.SelectionVisualStyle.ForeColor;
          else
            foreColor = m_parentGrid.SelectionForeColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.InactiveSelection:
          if( m_parentGrid.InactiveSelectionVisualStyle.IsForeColorDefined )
            foreColor = m_parentGrid.InactiveSelectionVisualStyle.ForeColor;
          else
            foreColor = m_parentGrid.InactiveSelectionForeColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.Error:
          if( m_parentGrid.ErrorVisualStyle.IsForeColorDefined )
            foreColor = m_parentGrid.ErrorVisualStyle.ForeColor;
          else
            foreColor = m_parentGrid.ErrorForeColor;
          break;

        case VisualGridElement.ColorToPaint.ColorType.Custom:
          foreColor = base.GetDisplayForeColor();
          break;
      }

      if( colorToPaintCache != null )
        colorToPaintCache.ForeColor = foreColor;

      return foreColor;
    }

    /// <summary>
    /// Picks the colour category for painting. A selected row in a focused control gets Selection.
    /// A selected row in an unfocused control gets InactiveSelection, unless the parent grid hides
    /// the selection. Everything else is Custom. The error behaviours argument is not consulted
    /// here, but it is available to overrides.
    /// </summary>
    internal virtual VisualGridElement.ColorToPaint.ColorType CalculateColorType( GridControl gridControl, ErrorBehaviors errorBehaviors )
    {
      if( m_isSelected && gridControl != null )
      {
        if( gridControl.ContainsFocus )
          return VisualGridElement.ColorToPaint.ColorType.Selection;

        if( m_parentGrid != null && !m_parentGrid.HideSelection )
          return VisualGridElement.ColorToPaint.ColorType.InactiveSelection;
      }

      return VisualGridElement.ColorToPaint.ColorType.Custom;
    }

    #endregion Colors

    #region Model Related

    //This method is called after the row has moved to a new parent grid.
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void ParentGridChanged( DetailGrid oldParentGrid )
    {
    }

    /// <summary>
    /// Structured list holding the row. The setter refuses to move a row from one list to another
    /// directly: the row must be detached (set to null) first. Assigning the same list again is
    /// ignored.
    /// </summary>
    internal Xceed.Grid.Collections.IStructuredList ContainingList
    {
      get
      {
        return m_containingList;
      }
      set
      {
        if( m_containingList != null && value != null )
          throw new InvalidOperationException( "An attempt was made to add a row to the grid that already exists in a grid." );

        if ( object.ReferenceEquals( m_containingList, value ) )
          return;

        // Paintability is captured before the change, because both notifications below depend on a
        // transition.
        bool paintable = this.GetPaintable();
        Xceed.Grid.Collections.IStructuredList oldContainingList = m_containingList;

        // A paintable row that leaves its list is reported as unpaintable while the old list is
        // still attached. Its root grid and neighbours can then still be found.
        if( paintable && value == null )
          this.ChangePaintableState( false, oldContainingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );

        // The parent grid is updated right after the list is assigned, so later paintability
        // checks see the new grid.
        m_containingList = value;
        this.ChangeParentGridIfNeeded( oldContainingList );

        // Fires only when the row was not paintable before and is paintable now. The new list
        // supplies the fixed header/footer flag and the root grid.
        if( this.GetPaintable() != paintable && !paintable )
          this.ChangePaintableState( true, m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
      }
    }

    /// <summary>
    /// Clears the list reference directly. This bypasses the paintable notifications, the parent
    /// grid update and the setter's rules. The base ignores unbindSubGrid.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
    {
      m_containingList = null;
    }

    /// <summary>
    /// Position of the row within its containing list. It is stored as given, with no validation,
    /// and stays -1 until it is assigned.
    /// </summary>
    internal int ContainingListIndex
    {
      get
      {
        return m_containingListIndex;
      }
      set
      {
        // Other code sets the index; it feeds DefaultAccessibleName and the ordering in CompareTo.
        m_containingListIndex = value;
      }
    }


    /// <summary>
    /// Adds the collapse rule to the base check. Inside a collapsed group, a row is paintable only
    /// when VisibleWhenCollapsed is true.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintable()
    {
      if( ! base.GetPaintable() )
        return false;

      if( this.ParentGroup.InternalCollapsed && ! this.VisibleWhenCollapsed )
        return false;

      return true;
    }

    /// <summary>
    /// Assumes the parent is paintable and checks only this row's own conditions. A row with no
    /// parent group is never paintable, and a collapsed group hides the row unless
    /// VisibleWhenCollapsed is set.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override bool GetPaintableAssumingParentIsPaintable()
    {
      GroupBase parentGroup = this.ParentGroup;

      if( parentGroup == null || ( parentGroup.InternalCollapsed && ! this.VisibleWhenCollapsed ) )
        return false;

      return base.GetPaintableAssumingParentIsPaintable();
    }

    /// <summary>
    /// Syncs the stored parent grid with the grid derived from the current list. A detached row
    /// therefore gets a null parent grid, which lets SetParentGrid accept a new grid later.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
       "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void ChangeParentGridIfNeeded( Xceed.Grid.Collections.IStructuredList oldContainingList )
    {
      this.SetParentGrid( this.VisualParentGrid );
    }

    /// <summary>
    /// Finds the next row after this one in display order that matches rowState. The walk moves
    /// through the remaining lists of the group, then into sibling groups and parent groups. At the
    /// grid level it moves into sibling detail grids, or back out to the master row that owns the
    /// detail grid. paintIndexOffset is passed by ref to each list call and is incremented here at
    /// the jumps that land on a row.
    /// </summary>
    internal Row GetNextRow( RowState rowState, ref int paintIndexOffset )
    {
      Xceed.Grid.Collections.IStructuredList structuredList = m_containingList;

      // A detached row has no lists to walk, so the call is refused.
      if ( structuredList == null )
        throw new GridInternalException( "GetNextPaintableRow was called on a row that is not in a grid." );

      GroupBase parentGroup = structuredList.Parent as GroupBase;
      Row  row = this;

      // The loop state is the current list, the owning group and the last candidate row. A null
      // row means "start at the beginning of structuredList". A null list means "climb out of
      // parentGroup".
      while ( structuredList != null || parentGroup != null )
      {
        if ( row != null )
        {
          row = structuredList.GetNextRow( row, rowState, ref paintIndexOffset );

          if ( row != null )
            return row;

          // When no later row exists in this list, the walk moves to the group's next list and
          // starts from its first row on the next pass.
          structuredList = parentGroup.GetNextList( structuredList, true, false );

          continue;
        }
          
        if ( structuredList != null )
        {
          // Starting a fresh list counts one extra step in the offset when a row is found.
          row = structuredList.GetFirstRow( rowState, ref paintIndexOffset );

          if ( row != null )
          {
            paintIndexOffset++;
            return row;

          }

          structuredList = parentGroup.GetNextList( structuredList, true, false );

          continue;
        }

        // Once a group runs out of lists, the climb depends on whether the owner is a group or a
        // grid.
        Group group = parentGroup as Group;

        if ( group == null )
        {
          DetailGrid parentDetailGrid = parentGroup as DetailGrid;

          if ( parentDetailGrid == null )
            return null;

          // A finished detail grid passes on to its next paintable sibling detail grid, which
          // starts at its first list.
          DetailGrid nextDetailGrid = parentDetailGrid.GetNextPaintableSibling();

          if ( nextDetailGrid != null )
          {
            parentGroup = nextDetailGrid;
            structuredList = nextDetailGrid.GetFirstList( true, false );
          }
          else
          {
            // With no later sibling detail grid, the walk returns to the master data row that owns
            // this detail grid. The candidate is the row right after that master row in its list.
            row = parentDetailGrid.ParentDataRow;
            if ( row == null )
              return null;

            structuredList = row.ContainingList;

            int rowIndex = row.ContainingListIndex + 1;

            if ( rowIndex < structuredList.Count )
              row = structuredList[ rowIndex ] as Row;
            else
              row = null;

            // The candidate row is accepted only when it could be painted and it fits rowState.
            // Currentable also requires CanBeCurrent, and any other state throws.
            if ( ( row != null ) && row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset++;

              switch( rowState )
              {
                case RowState.Currentable:
                  if( row.CanBeCurrent )
                    return row;
                  break;

                case RowState.Paintable:
                  return row;

                default:
                  throw new GridInternalException( "Invalid RowState" );
              }
            }

            // After climbing out, the walk continues from the master row's group. When there is no
            // following row, it moves on to that group's next list.
            parentGroup = structuredList.Parent as GroupBase;

            if ( ( parentGroup != null ) && ( row == null ) )
              structuredList = parentGroup.GetNextList( structuredList, true, false );
          }
        }
        else
        {
          // A finished group continues with its next paintable sibling group, starting at its
          // first list.
          Group nextPaintableSibling = group.GetNextPaintableSibling();

          if ( nextPaintableSibling != null )
          {
            parentGroup = nextPaintableSibling;
            structuredList = nextPaintableSibling.GetFirstList( true, false );
          }
          else
          {
            // With no later sibling group, the walk resumes in the parent group at the list that
            // follows its SortedDataRows list.
            parentGroup = group.ParentGroup;
            if ( parentGroup != null )
              structuredList = parentGroup.GetNextList( parentGroup.SortedDataRows, true, false );
          }
        }
      }
      
      return null;
    }

    /// <summary>
    /// Mirror of GetNextRow that walks backwards. One difference: leaving the first detail grid of
    /// a master row returns the master row itself, because that row is displayed before its detail
    /// grids. The offset is decremented at the jumps instead of incremented.
    /// </summary>
    internal Row GetPreviousRow( RowState rowState, ref int paintIndexOffset )
    {
      Xceed.Grid.Collections.IStructuredList structuredList = m_containingList;

      if ( structuredList == null )
        throw new GridInternalException( "GetNextPaintableRow was called on a row that is not in a grid." );


      GroupBase parentGroup = structuredList.Parent as GroupBase;
      Row row = this;

      while ( structuredList != null || parentGroup != null )
      {
        if ( row != null )
        {
          row = structuredList.GetPreviousRow( row, rowState, ref paintIndexOffset );

          if ( row != null )
            return row;

          structuredList = parentGroup.GetPreviousList( structuredList, true, false );

          continue;
        }

        if ( structuredList != null )
        {
          // Entering a list from its end takes its last matching row and counts one step back.
          row = structuredList.GetLastRow( rowState, ref paintIndexOffset );

          if ( row != null )
          {
            paintIndexOffset--;
            return row;
          }

          structuredList = parentGroup.GetPreviousList( structuredList, true, false );

          continue;
        }

        Group group = parentGroup as Group;

        if ( group == null )
        {
          DetailGrid parentDetailGrid = parentGroup as DetailGrid;

          if ( parentDetailGrid == null )
            return null;

          // A detail grid with no earlier rows hands over to the previous paintable sibling detail
          // grid, starting at its last list.
          DetailGrid previousDetailGrid = parentDetailGrid.GetPreviousPaintableSibling();

          if ( previousDetailGrid != null )
          {
            parentGroup = previousDetailGrid;
            structuredList = previousDetailGrid.GetLastList( true, false );
          }
          else
          {
            // With no earlier sibling detail grid, the owning master row is the previous
            // candidate.
            row = parentDetailGrid.ParentDataRow;
            if ( row == null )
              return null;

            if ( row.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset--;

              switch ( rowState )
              {
                case RowState.Currentable:
                  if ( row.CanBeCurrent )
                    return row;
                  break;

                case RowState.Paintable:
                  return row;

                default:
                  throw new GridInternalException( "Invalid RowState" );
              }
            }

            // When the master row is rejected, the walk continues from its own list, so the next
            // pass searches before that row.
            structuredList = row.ContainingList;
            parentGroup = structuredList.Parent as GroupBase;
          }
        }
        else
        {
          // The previous sibling group is entered at its last list. With no previous sibling, the
          // walk resumes in the parent group at the list before SortedDataRows.
          parentGroup = group.GetPreviousPaintableSibling();

          if ( parentGroup == null ) 
          {
            parentGroup = group.ParentGroup;
            if ( parentGroup != null )
              structuredList = parentGroup.GetPreviousList( parentGroup.SortedDataRows, true, false );
          }
          else
          {
            structuredList = parentGroup.GetLastList( true, false );
          }
        }
      }
      
      return null;
    }


    /// <summary>
    /// Orders this row against row2 by display position, returning -1, 0 or 1. Both rows must be
    /// able to be painted and share one root grid. The first step aligns nested detail grids. Then
    /// it compares the group nesting, then the header/body/footer sections, and finally the list
    /// indexes. The two validation failures throw different exception types.
    /// </summary>
    internal int CompareTo( Row row2 )
    { 
      Row row1 = this;

      if ( row2 == null )
        throw new ArgumentNullException( "row" );

      if ( !row1.GetCanBePaintable() )
        throw new ArgumentException( "The row cannot be compared because it does not belong to a grid.", "row" );

      if ( !row2.GetCanBePaintable() )
        throw new InvalidOperationException( "An attempt was made to compare a row that does not belong to a grid." );


      DetailGrid grid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
      DetailGrid grid2 = Row.GetParentGridFromContainingList( row2.m_containingList );


      // Rows under different root grids have no common order.
      if ( grid1.GetRootGrid() != grid2.GetRootGrid() )
        throw new InvalidOperationException( "An attempt was made to compare rows that are not in the same grid." );


      // Rows in the same grid case
      if ( row1 == row2 )
        return 0;


      // Rows in a child grid of another row case
      DetailGrid tempGrid1, tempGrid2;
      // When the rows sit in different detail grids, the deeper row is lifted through
      // ParentDataRow until both are in the same grid.
      if ( grid1 != grid2)
      {
        // Example: row1 is a master row R and row2 lies in R's detail grid. Lifting row2 ends at
        // R, and the method returns -1, because a master row is displayed before its details.
        if ( grid1.IsParentOf( row2 ) )
        {
          while ( grid1 != grid2 )
          {
            row2 = grid2.ParentDataRow;
            grid2 = Row.GetParentGridFromContainingList( row2.m_containingList );
          }

          if ( row1 == row2 )
            return -1;
        }
        else if ( grid2.IsParentOf( row1 ) )
        {
          while ( grid1 != grid2 )
          {
            row1 = grid1.ParentDataRow;
            grid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
          }

          if ( row1 == row2 )
            return 1;
        }
        else
        {
          // Neither grid contains the other. row1 is lifted until its grid contains row2, then
          // row2 is lifted to that grid. tempGrid1 and tempGrid2 remember the last detail grid
          // each row came from.
          tempGrid1 = grid1;
          tempGrid2 = null;

          row1 = grid1.ParentDataRow;
          grid1 = Row.GetParentGridFromContainingList( row1.m_containingList );

          while ( !grid1.IsParentOf( row2 ) )
          {
            row1 = grid1.ParentDataRow;
            tempGrid1 = grid1;
            grid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
          }

          while ( grid1 != grid2 )
          {
            row2 = grid2.ParentDataRow;
            tempGrid2 = grid2;
            grid2 = Row.GetParentGridFromContainingList( row2.m_containingList );
          }

          // Both rows lead back to the same master row, so they are ordered by the Index of the
          // sibling detail grids they came from.
          if ( row1 == row2 )
          {
            if ( tempGrid1.Index > tempGrid2.Index )
              return 1;
            else
              return -1;
          }
        }
      }


      // Rows in the same grid case
      GroupBase group1 = row1.ParentGroup;
      GroupBase group2 = row2.ParentGroup;

      // Each list type maps to a section ranked by sign: headers negative, body zero, footers
      // positive. Rows in the same group can then be ordered by section before index.
      Row.GroupComparableSection groupSection1 = row1.StructuredListTypeToGroupComparableSection( row1.ContainingList.ListType );
      Row.GroupComparableSection groupSection2 = row2.StructuredListTypeToGroupComparableSection( row2.ContainingList.ListType );


      // Rows that are not owned by groups are reported as equal.
      if ( group1 == null || group2 == null )
        return 0;


      // A row in a deeper group is lifted to the other row's level and counts as Body, because
      // nested groups sit in their ancestor's body. Example: row1 in a level 2 group header and
      // row2 in a level 1 footer gives Body against Footer, so -1.
      if ( group1.Level > group2.Level )
      {
        groupSection1 = Row.GroupComparableSection.Body;
        while ( group1.Level > group2.Level )
          group1 = group1.ParentGroup;
      }
      else if ( group1.Level < group2.Level )
      {
        groupSection2 = Row.GroupComparableSection.Body;
        while ( group1.Level < group2.Level )
          group2 = group2.ParentGroup;
      }


      // Within one group, the sections decide the order first. Only rows in the same section are
      // ordered by their list index.
      if ( group1 == group2 )
      {
        if ( groupSection1 == groupSection2 )
        {
          int rowIndex1 = row1.ContainingListIndex;
          int rowIndex2 = row2.ContainingListIndex;

          if ( rowIndex1 > rowIndex2 )
            return 1;
          else if ( rowIndex1 < rowIndex2 )
            return -1;
          return 0;
        }
        else
        {
          return this.CompareGroupSection( groupSection1, groupSection2 );
        }
      }
      else
      {
        // When the aligned group reports Level -1, the rows are reported as equal.
        if ( group1.Level == -1 )
          return 0;

        // Both groups climb together until they are siblings under one parent, or until the level
        // reaches -1.
        while ( group1.ParentGroup != group2.ParentGroup && group1.Level != -1 )
        {
          group1 = group1.ParentGroup;
          group2 = group2.ParentGroup;
        }

        // Both indexes come from group1's parent collection, which after the loop is also group2's
        // parent. The group that appears later in Groups sorts later.
        int groupIndex1 = group1.ParentGroup.Groups.IndexOf( ( Group )group1 );
        int groupIndex2 = group1.ParentGroup.Groups.IndexOf( ( Group )group2 );


        if ( groupIndex1 > groupIndex2 )
          return 1;
        else if ( groupIndex1 < groupIndex2 )
          return -1;
        return 0;
      }
    }

    /// <summary>
    /// Applies the selection flag, repaints the row and its selector, and raises IsSelectedChanged.
    /// Only selecting is validated: the row must be in the grid body or a fixed header/footer, and
    /// CanBeSelected must be true. Deselecting is always allowed. The event fires on every call,
    /// even when the flag does not change.
    /// </summary>
    internal void SetSelected( bool isSelected )
    {
      Xceed.Grid.Collections.IStructuredList containingList = this.ContainingList;

      if( isSelected )
      {
        if ( ( containingList == null ) ||
          !( containingList.IsInGridBody() || containingList.IsInFixedHeaderFooter() ) )
        {
          throw new InvalidOperationException( "An attempt was made to select a row that does not belong to a grid." );
        }

        if ( !this.CanBeSelected )
          throw new InvalidOperationException( "An attempt was made to select a row whose CanBeSelected property is false." );
      }

      m_isSelected = isSelected;

      // The row selector is repainted separately, because it is drawn apart from the row.
      this.Invalidate();

      // If the row has a RowSelector, make it repaint itself.
      if( m_rowSelector != null )
        m_rowSelector.Invalidate();

      this.OnIsSelectedChanged( EventArgs.Empty );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the IsSelected property is changed." )]
    public event EventHandler IsSelectedChanged
    {
      add
      {
        this.AddHandler( Row.IsSelectedChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.IsSelectedChangedEventKey, value );
      }
    }

    protected virtual void OnIsSelectedChanged( EventArgs e )
    {
      this.RaiseEvent( Row.IsSelectedChangedEventKey, e );
    }

    /// <summary>
    /// Computed on each read by comparing against the root grid's CurrentRow. No state is stored on
    /// the row itself.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public bool IsCurrent
    {
      get
      {
        // If the row has no RootGrid, it cannot be the current row.
        MasterGrid rootGrid = this.GetRootGrid();
        return ( rootGrid != null ) && ( rootGrid.CurrentRow == this );
      }
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the IsCurrent property is changed." )]
    public event EventHandler IsCurrentChanged
    {
      add
      {
        this.AddHandler( Row.IsCurrentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.IsCurrentChangedEventKey, value );
      }
    }

    /// <summary>
    /// The event is raised externally through InvokeOnIsCurrentChanged, because the current row is
    /// tracked by the root grid.
    /// </summary>
    protected virtual void OnIsCurrentChanged( EventArgs e )
    {
      this.RaiseEvent( Row.IsCurrentChangedEventKey, e );
    }

    /// <summary>
    /// Internal entry point so the grid can raise IsCurrentChanged when its CurrentRow changes,
    /// since OnIsCurrentChanged is protected.
    /// </summary>
    internal void InvokeOnIsCurrentChanged( EventArgs e )
    {
      this.OnIsCurrentChanged( e );
    }

    /// <summary>
    /// Translates the containing list type into a public location. HiddenHeader maps to TopMargin
    /// and HiddenFooter to BottomMargin. A detached row, or a list type with no case, reports None.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public RowLocation Location
    {
      get
      {
        if ( m_containingList != null )
        {
          switch ( m_containingList.ListType )
          {
            case Xceed.Grid.Collections.StructuredListType.FixedHeader:
              return RowLocation.FixedHeader;

            case Xceed.Grid.Collections.StructuredListType.HiddenHeader:
              return RowLocation.TopMargin;

            case Xceed.Grid.Collections.StructuredListType.Header:
              return RowLocation.Header;

            case Xceed.Grid.Collections.StructuredListType.Data:
              return RowLocation.Data;

            case Xceed.Grid.Collections.StructuredListType.Footer:
              return RowLocation.Footer;

            case Xceed.Grid.Collections.StructuredListType.HiddenFooter:
              return RowLocation.BottomMargin;

            case Xceed.Grid.Collections.StructuredListType.FixedFooter:
              return RowLocation.FixedFooter;

            case Xceed.Grid.Collections.StructuredListType.Template:
              return RowLocation.DataRowTemplate;
          }
        }

        return RowLocation.None;
      }
    }

    /// <summary>
    /// Re-exposes the base report style under its row-specific type. The cast expects the base
    /// style to be a RowReportStyle, which this class's CreateReportStyle override produces.
    /// </summary>
    [Description( "The report style of the row." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public new Xceed.Grid.Reporting.RowReportStyle ReportStyle
    {
      get
      {
        return ( Xceed.Grid.Reporting.RowReportStyle )base.ReportStyle;
      }
    }

    /// <summary>
    /// Supplies the style object type that the ReportStyle cast relies on.
    /// </summary>
    internal override Xceed.Grid.Reporting.GridElementReportStyle CreateReportStyle()
    {
      return new Xceed.Grid.Reporting.RowReportStyle();
    }

    /// <summary>
    /// Selector owned by this row. It can be null for a row built from a template that had no
    /// selector.
    /// </summary>
    [Description( "Gets a reference to the row's RowSelector." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [MergableProperty( false )]
    public RowSelector RowSelector
    {
      get
      {
        return m_rowSelector;
      }
    }

    /// <summary>
    /// Selection state. Writes go through the root grid's SelectedRows internal add/remove rather
    /// than setting the field directly, so the collection stays the single place that manages
    /// selection. Unchanged values return early, and rows with no root grid throw.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public bool IsSelected
    {
      get
      {
        return m_isSelected;
      }
      set
      {
        if( m_isSelected == value )
          return;

        MasterGrid rootGrid = this.GetRootGrid();

        if( rootGrid == null )
          throw new InvalidOperationException( "An attempt was made to select a row that does not belong to a grid." );

        if( value )
          rootGrid.SelectedRows.InternalAdd( this );
        else
          rootGrid.SelectedRows.InternalRemove( this );
      }
    }

    /// <summary>
    /// Stores the parent grid. Moving directly from one grid to another throws: the row must pass
    /// through null. On leaving a grid, the row is removed from that control's SelectedRows.
    /// ParentGridChanged is then called with the previous grid.
    /// </summary>
    internal void SetParentGrid( DetailGrid value )
    {
      DetailGrid oldParentGrid = m_parentGrid;

      if ( object.ReferenceEquals( oldParentGrid, value ) )
        return;

      if( oldParentGrid != null && value != null )
        throw new ArgumentException( "The row already belongs to a grid.", "value" );

      m_parentGrid = value;

      // Removal from the old control's selection happens before ParentGridChanged, so overrides
      // see a row that is already deselected there.
      if ( oldParentGrid != null )
      {
        // Remove row from grid's SelectedRows collection 
        GridControl gridControl = oldParentGrid.GridControl;

        if ( gridControl != null )
          gridControl.SelectedRows.Remove( this );
      }

      this.ParentGridChanged( oldParentGrid );
    }

    #endregion Model Related

    #region Private Methods

    /// <summary>
    /// Reports a paintable-state transition to the root grid's paint manager. Only rows in the grid
    /// body or a fixed header/footer are reported. When the row is becoming unpaintable and the
    /// neighbours were requested, they are looked up first, while the row is still counted as
    /// paintable. A missing root grid throws.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey =
        "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual void ChangePaintableState( bool paintable, bool isInFixedHeaderFooter, MasterGrid rootGrid, Row previousPaintableRow, Row nextPaintableRow, bool calculatePreviousNextPaintableRow )
    {
      if ( rootGrid == null )
        throw new GridInternalException( "A row must have a RootGrid when changing its paintable state" );

      if ( m_containingList.IsInGridBody() || isInFixedHeaderFooter )
      {
        if ( !paintable && calculatePreviousNextPaintableRow )
        {
          // One offset counter is shared by both lookups, as the ref parameter requires. The paint
          // manager receives only the rows found.
          int paintIndexOffset = 0;
          previousPaintableRow = rootGrid.GetPreviousGridRow( this, RowState.Paintable, ref paintIndexOffset );
          nextPaintableRow = rootGrid.GetNextGridRow( this, RowState.Paintable, ref paintIndexOffset );
        }

        DetailGrid parentGrid = Row.GetParentGridFromContainingList( m_containingList );
        rootGrid.GridControl.PaintManager.ChangePaintableRowState( this, parentGrid, isInFixedHeaderFooter, paintable, previousPaintableRow, nextPaintableRow, true );
      }
    }

    /// <summary>
    /// Reaches the root grid through the list's parent element. GetRootGrid instead goes through
    /// the hosting DetailGrid. A detached row gives null.
    /// </summary>
    private MasterGrid GetRootGridFromContainingList()
    {
      if( m_containingList == null )
        return null;

      return m_containingList.Parent.GetRootGrid();
    }

    /// <summary>
    /// Section ranks used when ordering rows within one group. The signed values place headers
    /// before the body and footers after it, and CompareGroupSection relies on that numeric order.
    /// </summary>
    private enum GroupComparableSection : sbyte
    {
      FixedHeader = -3,
      HiddenHeader = -2,
      Header = -1,
      Body = 0,
      Footer = 1,
      HiddenFooter = 2,
      FixedFooter = 3
    }

    /// <summary>
    /// Data lists and group lists both rank as Body. Any other list type, such as Template, also
    /// falls back to Body.
    /// </summary>
    private GroupComparableSection StructuredListTypeToGroupComparableSection( Xceed.Grid.Collections.StructuredListType structuredListType )
    {
      switch ( structuredListType )
      {
        case Xceed.Grid.Collections.StructuredListType.FixedHeader:
          return GroupComparableSection.FixedHeader;

        case Xceed.Grid.Collections.StructuredListType.HiddenHeader:
          return GroupComparableSection.HiddenHeader;

        case Xceed.Grid.Collections.StructuredListType.Header:
          return GroupComparableSection.Header;

        case Xceed.Grid.Collections.StructuredListType.Data:
        case Xceed.Grid.Collections.StructuredListType.Group:
          return GroupComparableSection.Body;

        case Xceed.Grid.Collections.StructuredListType.Footer:
          return GroupComparableSection.Footer;

        case Xceed.Grid.Collections.StructuredListType.HiddenFooter:
          return GroupComparableSection.HiddenFooter;

        case Xceed.Grid.Collections.StructuredListType.FixedFooter:
          return GroupComparableSection.FixedFooter;

        default:
          return GroupComparableSection.Body;
      }
    }


    /// <summary>
    /// Three-way comparison of two sections by their numeric rank, returning -1, 0 or 1.
    /// </summary>
    private int CompareGroupSection( GroupComparableSection groupSection1, GroupComparableSection groupSection2 )
    {
      if ( groupSection1 > groupSection2 )
        return 1;
      else if ( groupSection1 < groupSection2 )
        return -1;
      return 0;
    }

    #endregion Private Methods

    #endregion Internal Methods

    #region Private Data Members

    /// <summary>
    /// Set only through SetParentGrid. It is null while the row is detached.
    /// </summary>
    private DetailGrid m_parentGrid;
    /// <summary>
    /// Assigned in the constructors. The template constructor can leave it null.
    /// </summary>
    private RowSelector m_rowSelector;
    /// <summary>
    /// Changed only by SetSelected, which validates the row before a selection is applied.
    /// </summary>
    private bool m_isSelected;
    /// <summary>
    /// Owning list. It is changed through the ContainingList setter, or cleared directly by
    /// ResetContainingListWithoutRaisingEvent.
    /// </summary>
    private Xceed.Grid.Collections.IStructuredList m_containingList;
    /// <summary>
    /// Starts at -1 until a position is assigned through ContainingListIndex.
    /// </summary>
    private int m_containingListIndex = -1;

    #endregion Private Data Members

    #region Data Member Property Framework Keys

    /// <summary>
    /// Each key is a distinct object compared by identity. It indexes the property bag or the
    /// handler store, so every property and event needs its own key.
    /// </summary>
    private static readonly object CanBeCurrentPropertyKey = new object();
    private static readonly object CanBeCurrentChangedEventKey = new object();
    private static readonly object CanBeSelectedPropertyKey = new object();
    private static readonly object CanBeSelectedChangedEventKey = new object();
    private static readonly object AutoHeightModePropertyKey = new object();
    private static readonly object AutoHeightModeChangedEventKey = new object();
    private static readonly object HeightPropertyKey = new object();
    private static readonly object HeightChangedEventKey = new object();
    private static readonly object MinHeightPropertyKey = new object();
    private static readonly object MinHeightChangedEventKey = new object();
    private static readonly object MaxHeightPropertyKey = new object();
    private static readonly object MaxHeightChangedEventKey = new object();
    private static readonly object IndentedPropertyKey = new object();
    private static readonly object IndentedChangedEventKey = new object();
    private static readonly object ShowTreeLinePropertyKey = new object();
    private static readonly object ShowTreeLineChangedEventKey = new object();
    private static readonly object VisibleWhenCollapsedPropertyKey = new object();
    private static readonly object VisibleWhenCollapsedChangedEventKey = new object();
    private static readonly object IsSelectedChangedEventKey = new object();
    private static readonly object IsCurrentChangedEventKey = new object();
    private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
    private static readonly object AccessibleDescriptionPropertyKey = new object();
    private static readonly object AccessibleNamePropertyKey = new object();
    private static readonly object QueryAccessibilityHelpEventKey = new object();
    private static readonly object SiblingDataRowsChangedEventKey = new object();
    private static readonly object FittedHeightGraphicsPropertyKey = new object();

    #endregion Data Member Property Framework Keys
  }

}
