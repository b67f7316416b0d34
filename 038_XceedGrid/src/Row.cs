/*
 * Abstract base for every grid row. Each layout and behaviour setting (current and selectable
 * flags, height limits, indentation, tree line, visibility when collapsed, accessibility texts) is
 * kept in the inherited property bag; when no value is stored, an overridable default applies, and
 * each setting has a Reset method and usually a change event. A row is placed by assigning
 * ContainingList, which derives the parent grid through SetParentGrid and reports changes in
 * paintability to the root grid's paint manager through ChangePaintableState. Selection is
 * requested through the root grid's SelectedRows collection, and the row's own flag is written
 * only by SetSelected. GetNextRow and GetPreviousRow walk lists, groups and nested detail grids in
 * display order, and CompareTo orders two rows of one root grid by detail-grid nesting, group,
 * section and list index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;
using Xceed.UI;

namespace Xceed.Grid
{
  /// <summary>
  /// Represents the base class for rows in a grid.
  /// </summary>
  [Description( "A row in the grid or group." )]
  [ToolboxItem( false )]
  [Designer( "Xceed.Grid.Design.RowDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public abstract class Row : VisualGridElement
  {
    // Section represents the part of a group where the row list containing this Row is located.
    // Used to sort the rows displayed in a grid.
    private enum GroupComparableSection : sbyte
    {
      /// <summary>
      /// Values rise from the top of a group to its bottom, with FixedHeader lowest and FixedFooter
      /// highest, so CompareGroupSection can order sections by comparing the underlying sbyte
      /// values; renumbering or reordering these members changes how CompareTo sorts rows.
      /// </summary>
      FixedHeader = -3,
      HiddenHeader = -2,
      Header = -1,
      Body = 0,
      Footer = 1,
      HiddenFooter = 2,
      FixedFooter = 3
    }

    /// <summary>
    /// Keys into the inherited property and event stores. Each is a distinct object instance, so
    /// entries are told apart by reference and no two properties or events can share a slot; most
    /// properties pair a value key with a change-event key.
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
    /// <summary>
    /// This key stores a Graphics object in the property bag rather than in a field;
    /// FittedHeightGraphics reads and clears it.
    /// </summary>
    private static readonly object FittedHeightGraphicsPropertyKey = new object();

    /// <summary>
    /// Cached parent grid, written only by SetParentGrid. It backs ParentGrid and supplies the
    /// selection and error colors read by the color helpers, so those helpers need it set for the
    /// selection and error color types.
    /// </summary>
    private DetailGrid m_parentGrid;
    private RowSelector m_rowSelector;
    /// <summary>
    /// Written only by SetSelected; the public IsSelected setter goes through the root grid's
    /// SelectedRows collection instead of touching this field.
    /// </summary>
    private bool m_isSelected;
    /// <summary>
    /// List that holds the row, or null while detached. ParentGroup, Location, the root grid, the
    /// parent grid and paintability are all derived from it.
    /// </summary>
    private Xceed.Grid.Collections.IStructuredList m_containingList;
    /// <summary>
    /// Position inside the containing list; stays -1 until it is first assigned through
    /// ContainingListIndex.
    /// </summary>
    private int m_containingListIndex = -1;

    /// <summary>
    /// Abstract factory that every concrete row type must implement to produce a new row of its own
    /// kind.
    /// </summary>
    protected internal abstract Row CreateInstance();

    /// <summary>
    /// Resolves the grid that owns a list. When the list's owner is itself a DetailGrid (one of a
    /// grid's own lists), that grid is returned; when the owner is a group, the group's ParentGrid
    /// is returned. The list must have a non-null Parent, because the second branch dereferences
    /// it.
    /// </summary>
    internal static DetailGrid GetParentGridFromContainingList( Xceed.Grid.Collections.IStructuredList structuredList )
    {
      GridElement containingOwner = structuredList.Parent;

      DetailGrid parentGrid = containingOwner as DetailGrid;
      if( parentGrid != null )
        return parentGrid;
      else
        return containingOwner.ParentGrid;
    }

    /// <summary>
    /// Gives each row created this way a new RowSelector of its own, through the constructor below.
    /// </summary>
    protected Row()
      : this( new RowSelector() )
    {
    }

    /// <summary>
    /// Rejects a null selector, then links the selector back to this row so that the selector can
    /// reach the row it belongs to.
    /// </summary>
    protected Row( RowSelector rowSelector )
    {
      if( rowSelector == null )
        throw new ArgumentNullException( "rowSelector" );

      m_rowSelector = rowSelector;
      m_rowSelector.SetParentRow( this );
    }

    /// <summary>
    /// Template copy constructor. Unlike the other constructors, it leaves m_rowSelector null when
    /// the template has no selector; otherwise the template's selector creates the new selector for
    /// this row.
    /// </summary>
    protected Row( Row template )
      : base( template )
    {
      if( template.m_rowSelector != null )
      {
        m_rowSelector = template.m_rowSelector.CreateInstance( this );
      }
    }

    /// <summary>
    /// After the base detaches this element from its template, the selector is detached from the
    /// template's selector with the same arguments, keeping row and selector in step. origin must
    /// be a Row, or the cast throws InvalidCastException.
    /// </summary>
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
    {
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      Row rowOrigin = (Row)origin;
      if( rowOrigin.m_rowSelector != null )
        this.m_rowSelector.DetachFromTemplate( rowOrigin.m_rowSelector, copyEvents, clonedTemplateList, cloningTemplate );
    }

    #region CanBeCurrent Property

    [Description( "Indicates if the row can be the current row." )]
    [Category( "Behavior" )]
    public bool CanBeCurrent
    {
      // A stored value wins; otherwise the virtual DefaultCanBeCurrent applies, so derived rows
      // change the default by overriding that property.
      get
      {
        object value = this.GetPropertyValue( Row.CanBeCurrentPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultCanBeCurrent;
      }
      // The early return fires only when an equal value is already stored. Setting a value that
      // merely equals the default still stores it, so it is serialized from then on and
      // CanBeCurrentChanged is raised.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.CanBeCurrentPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.CanBeCurrentPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.CanBeCurrentPropertyKey, value );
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

    /// <summary>
    /// Acts only when a value is stored. Removing it reverts to the default and raises the event
    /// even if the effective value does not change.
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
    /// Designer serialization hook found by naming convention; only explicitly stored values are
    /// written out.
    /// </summary>
    private bool ShouldSerializeCanBeCurrent()
    {
      return this.IsPropertyDefined( Row.CanBeCurrentPropertyKey );
    }

    [Description( "Raised when the value of the CanBeCurrent property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CanBeCurrentChanged
    {
      // Handlers live in the inherited event store under their key rather than in a delegate
      // field; OnCanBeCurrentChanged raises them.
      add
      {
        this.AddHandler( Row.CanBeCurrentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.CanBeCurrentChangedEventKey, value );
      }
    }

    /// <summary>
    /// Override point. A derived row that does not call the base implementation silences every
    /// CanBeCurrentChanged subscriber.
    /// </summary>
    protected virtual void OnCanBeCurrentChanged( EventArgs e )
    {
      this.RaiseEvent( Row.CanBeCurrentChangedEventKey, e );
    }
    #endregion CanBeCurrent Property

    #region CanBeSelected Property

    [Description( "Indicates if the row can be selected." )]
    [Category( "Behavior" )]
    public bool CanBeSelected
    {
      get
      {
        object value = this.GetPropertyValue( Row.CanBeSelectedPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultCanBeSelected;
      }
      // The same store-and-notify rule as CanBeCurrent applies: only re-setting an equal stored
      // value is skipped.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.CanBeSelectedPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.CanBeSelectedPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.CanBeSelectedPropertyKey, value );
        this.OnCanBeSelectedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Rows cannot be selected by default. SetSelected throws when asked to select a row whose
    /// CanBeSelected is false, so a row type meant to be selectable must override this or have the
    /// value set.
    /// </summary>
    protected virtual bool DefaultCanBeSelected
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Removing a stored value raises CanBeSelectedChanged but does not deselect a row that is
    /// already selected.
    /// </summary>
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

    [Description( "Raised when the value of the CanBeSelected property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler CanBeSelectedChanged
    {
      add
      {
        this.AddHandler( Row.CanBeSelectedChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.CanBeSelectedChangedEventKey, value );
      }
    }

    protected virtual void OnCanBeSelectedChanged( EventArgs e )
    {
      this.RaiseEvent( Row.CanBeSelectedChangedEventKey, e );
    }
    #endregion CanBeSelected Property

    #region AutoHeightMode Property

    [Description( "A value indicating what the default height of the row will be in the case where the Height property is not explicitly set." )]
    [Category( "Appearance" )]
    [RefreshProperties( RefreshProperties.All )]
    [ApplyToDesigner( true )]
    public AutoHeightMode AutoHeightMode
    {
      get
      {
        object value = this.GetPropertyValue( Row.AutoHeightModePropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (AutoHeightMode)value;

        return this.DefaultAutoHeightMode;
      }
      // The mode feeds both DefaultHeight and the clamping in the Height getter, so a change can
      // move the row's effective height. For that reason, the parent grid recomputes its
      // rectangles before the event is raised.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.AutoHeightModePropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.AutoHeightModePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.AutoHeightModePropertyKey, value );

        // update scroll bars in case of height change
        DetailGrid parentGrid = this.ParentGrid;
        // The rectangles are recomputed only for a row that is attached to a grid and currently
        // paintable; the event below is raised in either case.
        if( ( parentGrid != null ) && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnAutoHeightModeChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Minimum keeps rows measured and clamped by default; only None turns off both measuring and
    /// clamping.
    /// </summary>
    protected virtual AutoHeightMode DefaultAutoHeightMode
    {
      get
      {
        return Xceed.Grid.AutoHeightMode.Minimum;
      }
    }

    /// <summary>
    /// Removing the stored mode can change the height the same way a set does, so the same
    /// rectangle update runs before the event.
    /// </summary>
    public void ResetAutoHeightMode()
    {
      if( this.IsPropertyDefined( Row.AutoHeightModePropertyKey ) )
      {
        this.RemovePropertyValue( Row.AutoHeightModePropertyKey );

        // update scroll bars in case of height change
        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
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
        this.AddHandler( Row.AutoHeightModeChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.AutoHeightModeChangedEventKey, value );
      }
    }

    protected virtual void OnAutoHeightModeChanged( EventArgs e )
    {
      this.RaiseEvent( Row.AutoHeightModeChangedEventKey, e );
    }
    #endregion AutoHeightMode Property

    #region Height Property

    [Description( "The height of the row in pixels." )]
    [Category( "Appearance" )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int Height
    {
      // The effective height is the stored value, or DefaultHeight when none is stored. It is
      // clamped into the MinHeight to MaxHeight range unless AutoHeightMode is None. Example:
      // stored 40, MaxHeight 30, MinHeight 0 and mode Minimum give 30; with mode None the same row
      // reports 40. A MaxHeight of -1 means there is no upper limit.
      get
      {
        object value = this.GetPropertyValue( Row.HeightPropertyKey );
        AutoHeightMode autoHeightMode = this.AutoHeightMode;

        int height = value == GridElementBase.PropertyNotSetObject
          ? this.DefaultHeight
          : (int)value;

        if( autoHeightMode != AutoHeightMode.None )
        {
          int maxHeight = this.MaxHeight;

          if( ( maxHeight != -1 ) && ( height > maxHeight ) )
            return maxHeight;

          int minHeight = this.MinHeight;

          if( height < minHeight )
            return minHeight;
        }

        return height;
      }
      set
      {
        // Routed through the virtual SetHeightCore so that derived rows can change how a height is
        // applied without redefining the property.
        this.SetHeightCore( value );
      }
    }

    /// <summary>
    /// int.MinValue is the reset sentinel, matching the property's AmbientValue attribute; it skips
    /// the range check and removes any stored height.
    /// </summary>
    protected virtual void SetHeightCore( int newHeight )
    {
      if( newHeight == int.MinValue )
      {
        this.InternalResetHeight();
        return;
      }

      if( this.IsPropertyDefined( Row.HeightPropertyKey ) && ( newHeight.Equals( this.GetPropertyValue( Row.HeightPropertyKey ) ) ) )
        return;

      // Values outside the current limits throw rather than being clamped. Example: with MinHeight
      // 10, assigning 5 throws ArgumentOutOfRangeException. MinHeight and MaxHeight therefore have
      // to be widened before Height is moved outside the old range.
      int min = this.MinHeight;
      int max = this.MaxHeight;

      if( ( newHeight < min ) || ( ( max != -1 ) && ( newHeight > max ) ) )
        throw new ArgumentOutOfRangeException( "Height", newHeight, "Height must be greater than or equal to MinHeight and less than or equal to MaxHeight." );

      this.SetPropertyValue( Row.HeightPropertyKey, newHeight );

      // update scroll bars in case of height change
      DetailGrid parentGrid = this.ParentGrid;
      if( ( parentGrid != null ) && this.GetPaintable() )
        parentGrid.UpdateRectangles();

      this.OnHeightChanged( EventArgs.Empty );
    }

    /// <summary>
    /// With mode None, or while the row has no root grid, the fixed fallback from
    /// GetDefaultHeightForAutoHeightModeNone is used. Otherwise the row is measured through
    /// GetFittedHeight, which throws InvalidOperationException when no GridControl graphics can be
    /// obtained.
    /// </summary>
    protected virtual int DefaultHeight
    {
      get
      {
        AutoHeightMode autoHeightMode = this.AutoHeightMode;
        if( autoHeightMode == AutoHeightMode.None )
        {
          return this.GetDefaultHeightForAutoHeightModeNone();
        }
        else if( this.GetRootGrid() != null )
        {
          return this.GetFittedHeight( autoHeightMode );
        }
        else
        {
          return this.GetDefaultHeightForAutoHeightModeNone();
        }
      }
    }

    /// <summary>
    /// Returns 17 clamped to the row's limits, with the upper limit checked first. Example:
    /// MaxHeight 12 gives 12; MinHeight 20 with no maximum gives 20; otherwise the result is 17. A
    /// MaxHeight of -1 counts as unlimited.
    /// </summary>
    private int GetDefaultHeightForAutoHeightModeNone()
    {
      int maximumHeight = this.MaxHeight;

      if( ( maximumHeight < 17 ) && ( maximumHeight != -1 ) )
        return maximumHeight;

      int minimumHeight = this.MinHeight;

      if( minimumHeight > 17 )
        return minimumHeight;

      return 17;
    }

    public void ResetHeight()
    {
      // delegate to SetHeightCore to allow derived classes to 
      // override the Height setter without breaking Reset
      this.SetHeightCore( int.MinValue );
    }

    /// <summary>
    /// Removes the stored height so that the getter falls back to DefaultHeight. When no height is
    /// stored, nothing happens and no event is raised.
    /// </summary>
    private void InternalResetHeight()
    {
      if( this.IsPropertyDefined( Row.HeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.HeightPropertyKey );

        // update scroll bars in case of height change
        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnHeightChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeHeight()
    {
      return this.IsPropertyDefined( Row.HeightPropertyKey );
    }

    /// <summary>
    /// True when a height is stored on this row or on its template, whereas ShouldSerializeHeight
    /// looks at this row alone.
    /// </summary>
    internal bool HasFixedHeight()
    {
      return this.IsPropertyDefined( Row.HeightPropertyKey ) || this.IsTemplatePropertyDefined( Row.HeightPropertyKey );
    }

    [Description( "Raised when the value of the Height property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler HeightChanged
    {
      add
      {
        this.AddHandler( Row.HeightChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.HeightChangedEventKey, value );
      }
    }

    protected virtual void OnHeightChanged( EventArgs e )
    {
      this.RaiseEvent( Row.HeightChangedEventKey, e );
    }
    #endregion Height Property

    #region MinHeight Property

    [Description( "The minimum height of the row in pixels." )]
    [Category( "Behavior" )]
    [RefreshProperties( RefreshProperties.All )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int MinHeight
    {
      get
      {
        object value = this.GetPropertyValue( Row.MinHeightPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (int)value;

        return this.DefaultMinHeight;
      }
      // int.MinValue resets the value and negative values throw. After the value is stored, the
      // other limits are pushed into line: MaxHeight is raised to the new minimum when it is
      // lower, and then Height is raised when it falls below the minimum.
      set
      {
        if( value == int.MinValue )
        {
          this.ResetMinHeight();
          return;
        }

        if( this.IsPropertyDefined( Row.MinHeightPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.MinHeightPropertyKey ) ) ) )
          return;

        if( value < 0 )
          throw new ArgumentOutOfRangeException( "MinHeight", value, "MinHeight must be greater than or equal to 0." );

        this.SetPropertyValue( Row.MinHeightPropertyKey, value );

        int min = this.MinHeight;
        int max = this.MaxHeight;

        // MaxHeight is raised before Height is assigned so that SetHeightCore's range check
        // passes. Example: MaxHeight 20, stored Height 15, new MinHeight 30. MaxHeight becomes 30,
        // and then with mode None the raw height 15 is replaced by 30; in other modes the getter
        // already clamps to 30 and nothing further is stored.
        if( ( max != -1 ) && ( min > max ) )
          this.MaxHeight = min;

        int height = this.Height;

        if( min > height )
          this.Height = min;

        this.OnMinHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Zero is also the lowest value the setter accepts.
    /// </summary>
    protected virtual int DefaultMinHeight
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Runs the same consistency pass as the setter, against whatever minimum applies after
    /// removal, before the event fires.
    /// </summary>
    public void ResetMinHeight()
    {
      if( this.IsPropertyDefined( Row.MinHeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.MinHeightPropertyKey );

        int min = this.MinHeight;
        int max = this.MaxHeight;

        if( ( max != -1 ) && ( min > max ) )
          this.MaxHeight = min;

        int height = this.Height;

        if( min > height )
          this.Height = min;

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
    #endregion MinHeight Property

    #region MaxHeight Property

    [Description( "The maximum height of the row in pixels." )]
    [Category( "Behavior" )]
    [RefreshProperties( RefreshProperties.All )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int MaxHeight
    {
      get
      {
        object value = this.GetPropertyValue( Row.MaxHeightPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (int)value;

        return this.DefaultMaxHeight;
      }
      // int.MinValue resets the value. -1 means unlimited and is the smallest accepted value, so
      // anything below it throws.
      set
      {
        if( value == int.MinValue )
        {
          this.ResetMaxHeight();
          return;
        }

        if( this.IsPropertyDefined( Row.MaxHeightPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.MaxHeightPropertyKey ) ) ) )
          return;

        if( value < -1 )
          throw new ArgumentOutOfRangeException( "MaxHeight", value, "MaxHeight must be greater than or equal to -1." );

        this.SetPropertyValue( Row.MaxHeightPropertyKey, value );

        int min = this.MinHeight;
        int max = this.MaxHeight;

        // A finite maximum pulls MinHeight and then Height down to it. Example: MinHeight 30,
        // Height 40 (mode None), new MaxHeight 25. MinHeight becomes 25 first, so assigning Height
        // 25 passes the range check. With -1 neither limit is touched.
        if( max != -1 )
        {
          if( max < min )
            this.MinHeight = max;

          if( this.Height > max )
            this.Height = max;
        }


        this.OnMaxHeightChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// -1 is the unlimited marker that the Height getter and SetHeightCore both test for.
    /// </summary>
    protected virtual int DefaultMaxHeight
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// After removal the default of -1 normally applies, so the consistency pass has an effect only
    /// when a derived row supplies a finite default.
    /// </summary>
    public void ResetMaxHeight()
    {
      if( this.IsPropertyDefined( Row.MaxHeightPropertyKey ) )
      {
        this.RemovePropertyValue( Row.MaxHeightPropertyKey );

        int min = this.MinHeight;
        int max = this.MaxHeight;

        if( max != -1 )
        {
          if( max < min )
            this.MinHeight = max;

          if( this.Height > max )
            this.Height = max;
        }

        this.OnMaxHeightChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeMaxHeight()
    {
      return this.IsPropertyDefined( Row.MaxHeightPropertyKey );
    }

    [Description( "Raised when the value of the MaxHeight property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler MaxHeightChanged
    {
      add
      {
        this.AddHandler( Row.MaxHeightChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.MaxHeightChangedEventKey, value );
      }
    }

    protected virtual void OnMaxHeightChanged( EventArgs e )
    {
      this.RaiseEvent( Row.MaxHeightChangedEventKey, e );
    }
    #endregion MaxHeight Property

    #region Indented Property

    [Description( "Indicates if the row is indented." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool Indented
    {
      get
      {
        object value = this.GetPropertyValue( Row.IndentedPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultIndented;
      }
      // Indentation changes row geometry, so the grid recomputes its rectangles instead of only
      // repainting.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.IndentedPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.IndentedPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.IndentedPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
          parentGrid.UpdateRectangles();

        this.OnIndentedChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultIndented
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Reverting to the default can change the geometry just as a set can, so the same rectangle
    /// update runs.
    /// </summary>
    public void ResetIndented()
    {
      if( this.IsPropertyDefined( Row.IndentedPropertyKey ) )
      {
        this.RemovePropertyValue( Row.IndentedPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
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
    #endregion Indented Property

    #region ShowTreeLine Property

    [Description( "Indicates if the Row's horizontal treeline will be displayed." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool ShowTreeLine
    {
      get
      {
        object value = this.GetPropertyValue( Row.ShowTreeLinePropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultShowTreeLine;
      }
      // Only the drawing changes here, so the grid is merely invalidated rather than having its
      // rectangles recomputed as for Indented.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.ShowTreeLinePropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.ShowTreeLinePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.ShowTreeLinePropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
          parentGrid.Invalidate();

        this.OnShowTreeLineChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultShowTreeLine
    {
      get
      {
        return true;
      }
    }

    public void ResetShowTreeLine()
    {
      if( this.IsPropertyDefined( Row.ShowTreeLinePropertyKey ) )
      {
        this.RemovePropertyValue( Row.ShowTreeLinePropertyKey );

        DetailGrid parentGrid = this.ParentGrid;
        if( ( parentGrid != null ) && this.GetPaintable() )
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
    #endregion ShowTreeLine Property

    #region VisibleWhenCollapsed Property

    [Description( "Indicates if the row is visible when the parent group is collapsed." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool VisibleWhenCollapsed
    {
      get
      {
        object value = this.GetPropertyValue( Row.VisibleWhenCollapsedPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (bool)value;

        return this.DefaultVisibleWhenCollapsed;
      }
      // Paintability is sampled before and after the value is stored, because under a collapsed
      // parent group it depends on this flag. Only a real change is reported to the paint manager,
      // and the final true argument has ChangePaintableState look up the neighbouring paintable
      // rows itself when the row is hidden.
      set
      {
        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.VisibleWhenCollapsedPropertyKey ) ) ) )
          return;

        bool oldPaintable = this.GetPaintable();
        this.SetPropertyValue( Row.VisibleWhenCollapsedPropertyKey, value );
        bool newPaintable = this.GetPaintable();

        // Update what is currently displayed (if the row gets wiped or needs to be shown again)
        if( oldPaintable != newPaintable )
        {
          this.ChangePaintableState( newPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
        }

        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Rows disappear with a collapsed parent group unless this is set or overridden.
    /// </summary>
    protected virtual bool DefaultVisibleWhenCollapsed
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Removing the value can flip paintability just as setting it can, so the same
    /// before-and-after check runs.
    /// </summary>
    public void ResetVisibleWhenCollapsed()
    {
      if( this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey ) )
      {
        bool oldPaintable = this.GetPaintable();
        this.RemovePropertyValue( Row.VisibleWhenCollapsedPropertyKey );
        bool newPaintable = this.GetPaintable();

        // Update what is currently displayed (if the row gets wiped or needs to be shown again)
        if( oldPaintable != newPaintable )
        {
          this.ChangePaintableState( newPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
        }

        this.OnVisibleWhenCollapsedChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeVisibleWhenCollapsed()
    {
      return this.IsPropertyDefined( Row.VisibleWhenCollapsedPropertyKey );
    }

    [Description( "Raised when the value of the VisibleWhenCollapsed property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler VisibleWhenCollapsedChanged
    {
      add
      {
        this.AddHandler( Row.VisibleWhenCollapsedChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( Row.VisibleWhenCollapsedChangedEventKey, value );
      }
    }

    protected virtual void OnVisibleWhenCollapsedChanged( EventArgs e )
    {
      this.RaiseEvent( Row.VisibleWhenCollapsedChangedEventKey, e );
    }
    #endregion VisibleWhenCollapsed Property

    #region ParentGroup Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public GroupBase ParentGroup
    {
      // Derived from the owner of the containing list. It is null while the row is detached or
      // when the owner is not a GroupBase.
      get
      {
        GroupBase groupOwner = null;

        if( m_containingList != null )
          groupOwner = m_containingList.Parent as GroupBase;

        return groupOwner;
      }
    }
    #endregion ParentGroup Property

    #region ParentGrid Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public sealed override DetailGrid ParentGrid
    {
      // Returns the cached field maintained by SetParentGrid, not a value recomputed from the list
      // (VisualParentGrid recomputes it).
      get
      {
        return m_parentGrid;
      }
    }
    #endregion ParentGrid Property

    /// <summary>
    /// Follows the chain from the list to the grid that owns it, then to that grid's root; a
    /// missing link at either step yields null, so a detached row has no root grid.
    /// </summary>
    internal override MasterGrid GetRootGrid()
    {
      if( m_containingList == null )
        return null;

      DetailGrid parentGrid = Row.GetParentGridFromContainingList( m_containingList );

      if( parentGrid == null )
        return null;

      return parentGrid.GetRootGrid();
    }

    #region RowSelector Property

    [Description( "Gets a reference to the row's RowSelector." )]
    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    public RowSelector RowSelector
    {
      // Can be null for a row built from a template that had no selector.
      get
      {
        return m_rowSelector;
      }
    }
    #endregion RowSelector Property

    #region IsSelected Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsSelected
    {
      get
      {
        return m_isSelected;
      }
      // Does not write m_isSelected itself. It asks the root grid's SelectedRows to add or remove
      // the row, and the flag is written only by SetSelected. An unchanged value returns before
      // the root-grid check; any real change on a row without a root grid throws
      // InvalidOperationException.
      set
      {
        if( m_isSelected == value )
          return;

        MasterGrid rootGrid = this.GetRootGrid();
        if( rootGrid == null )
          throw new InvalidOperationException( "An attempt was made to select a row that does not belong to a grid." );

        if( value )
        {
          rootGrid.SelectedRows.InternalAdd( this );
        }
        else
        {
          rootGrid.SelectedRows.InternalRemove( this );
        }
      }
    }

    [Description( "Raised when the value of the IsSelected property is changed." )]
    [Category( "Property Changed" )]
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
    #endregion IsSelected Property

    #region IsCurrent Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool IsCurrent
    {
      // Not stored on the row. It is computed by comparing the row with the root grid's
      // CurrentRow, so a detached row is never current.
      get
      {
        MasterGrid rootGrid = this.GetRootGrid();
        return ( rootGrid != null ) && ( rootGrid.CurrentRow == this );
      }
    }

    [Description( "Raised when the value of the IsCurrent property is changed." )]
    [Category( "Property Changed" )]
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

    protected virtual void OnIsCurrentChanged( EventArgs e )
    {
      this.RaiseEvent( Row.IsCurrentChangedEventKey, e );
    }

    /// <summary>
    /// Internal entry point that lets other grid classes raise the protected IsCurrentChanged
    /// notification.
    /// </summary>
    internal void InvokeOnIsCurrentChanged( EventArgs e )
    {
      this.OnIsCurrentChanged( e );
    }
    #endregion IsCurrent Property

    #region Location Property

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public RowLocation Location
    {
      // Maps the containing list's type to a RowLocation. The hidden header and hidden footer
      // lists become TopMargin and BottomMargin, and the template list becomes DataRowTemplate. A
      // detached row, or a list type not listed here such as Group, gives None.
      get
      {
        if( m_containingList != null )
        {
          switch( m_containingList.ListType )
          {
            case StructuredListType.FixedHeader:
              return RowLocation.FixedHeader;

            case StructuredListType.HiddenHeader:
              return RowLocation.TopMargin;

            case StructuredListType.Header:
              return RowLocation.Header;

            case StructuredListType.Data:
              return RowLocation.Data;

            case StructuredListType.Footer:
              return RowLocation.Footer;

            case StructuredListType.HiddenFooter:
              return RowLocation.BottomMargin;

            case StructuredListType.FixedFooter:
              return RowLocation.FixedFooter;

            case StructuredListType.Template:
              return RowLocation.DataRowTemplate;
          }
        }

        return RowLocation.None;
      }
    }
    #endregion Location Property

    #region ReportStyle Property

    [Description( "The report style of the row." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public RowReportStyle ReportStyle
    {
      get
      {
        // The cast holds because CreateReportStyle below always supplies a RowReportStyle.
        return (RowReportStyle)base.ReportStyle;
      }
    }

    internal override GridElementReportStyle CreateReportStyle()
    {
      return new RowReportStyle();
    }
    #endregion ReportStyle Property

    #region AccessibleDefaultActionDescription Property

    [Description( "The default action description of the element for use by accessibility client applications." )]
    [Localizable( true )]
    [Category( "Accessibility" )]
    public string AccessibleDefaultActionDescription
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleDefaultActionDescription;
      }
      // null is treated as a reset request rather than stored. Unlike the layout properties, none
      // of the accessibility properties raises a change event.
      set
      {
        if( value == null )
        {
          this.ResetAccessibleDefaultActionDescription();
          return;
        }

        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.AccessibleDefaultActionDescriptionPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleDefaultActionDescriptionPropertyKey, value );
      }
    }

    /// <summary>
    /// Fallback text used until an explicit description is stored.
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
    #endregion AccessibleDefaultActionDescription Property

    #region AccessibleDescription Property

    [Description( "The description of the element used by accessibility client applications." )]
    [Localizable( true )]
    [Category( "Accessibility" )]
    public string AccessibleDescription
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleDescriptionPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleDescription;
      }
      // The null-means-reset rule and the silent update follow AccessibleDefaultActionDescription.
      set
      {
        if( value == null )
        {
          this.ResetAccessibleDescription();
          return;
        }

        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.AccessibleDescriptionPropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.AccessibleDescriptionPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleDescriptionPropertyKey, value );
      }
    }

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
    #endregion AccessibleDescription Property

    #region AccessibleName Property

    [Description( "The name of the element used by accessibility client applications." )]
    [Localizable( true )]
    [Category( "Accessibility" )]
    public string AccessibleName
    {
      get
      {
        object value = this.GetPropertyValue( Row.AccessibleNamePropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (string)value;

        return this.DefaultAccessibleName;
      }
      // The null-means-reset rule and the silent update follow AccessibleDefaultActionDescription.
      set
      {
        if( value == null )
        {
          this.ResetAccessibleName();
          return;
        }

        // no work to do if the property is set explicitly and hasn't changed
        if( this.IsPropertyDefined( Row.AccessibleNamePropertyKey ) && ( value.Equals( this.GetPropertyValue( Row.AccessibleNamePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( Row.AccessibleNamePropertyKey, value );
      }
    }

    /// <summary>
    /// Built from the runtime type name processed by GenerateAccessibleName, followed by a 1-based
    /// position from ContainingListIndex; rows outside Data lists also get their location appended.
    /// Example: a row at index 2 of a Data list yields the processed type name followed by " 3".
    /// The initial index of -1 gives " 0".
    /// </summary>
    protected virtual string DefaultAccessibleName
    {
      get
      {
        if( this.Location == RowLocation.Data )
          return GenerateAccessibleName( this.GetType().Name ) + " " + ( this.ContainingListIndex + 1 ).ToString( CultureInfo.InvariantCulture );

        return GenerateAccessibleName( this.GetType().Name ) + " " + ( this.ContainingListIndex + 1 ).ToString( CultureInfo.InvariantCulture ) + GenerateAccessibleName( " in " + this.Location.ToString() );
      }
    }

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
    #endregion AccessibleName Property

    #region QueryAccessibilityHelp Event

    [Description( "Raised when an Accessibility client invokes help for that element" )]
    [Category( "Behavior" )]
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
    /// Lets the row's accessible object forward help requests to the QueryAccessibilityHelp
    /// subscribers.
    /// </summary>
    protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
    {
      this.RaiseEvent( Row.QueryAccessibilityHelpEventKey, e );
    }
    #endregion QueryAccessibilityHelp Event

    internal override GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return new RowAccessibleObject( this );
    }

    /// <summary>
    /// Borrows a Graphics from the GridControl's PaintManager, measures the content with the
    /// virtual GetFittedDisplayHeight, and adds the top and bottom border widths. Example: a
    /// display height of 20 with 1-pixel top and bottom borders returns 22. Without a GridControl,
    /// a PaintManager or a Graphics it throws InvalidOperationException before borrowing anything.
    /// </summary>
    public int GetFittedHeight( AutoHeightMode mode )
    {
      PaintManager paintManager = null;
      GridControl gridControl = this.GridControl;

      Graphics graphics = null;

      if( gridControl != null )
      {
        paintManager = gridControl.PaintManager;

        if( paintManager != null )
          graphics = paintManager.GetGraphics();
      }

      if( graphics == null )
        throw new InvalidOperationException( "The row must be associated with a GridControl." );

      try
      {
        Borders borders = this.Borders;

        return this.GetFittedDisplayHeight( mode, graphics, false ) + ( borders.Bottom + borders.Top );
      }
      finally
      {
        // Released in finally so that the borrowed graphics goes back even when measuring throws,
        // for example on mode None.
        paintManager.ReleaseGraphics();
      }
    }

    /// <summary>
    /// Detached rows and the data row template are refused; otherwise the removal is handed to the
    /// containing list.
    /// </summary>
    public virtual void Remove()
    {
      Xceed.Grid.Collections.IStructuredList structuredList = this.ContainingList;

      if( structuredList == null )
        throw new InvalidOperationException( "An attempt was made to remove a row that does not belong to a group or grid." );

      if( structuredList.ListType == StructuredListType.Template )
        throw new InvalidOperationException( "An attempt was made to remove the data row template." );

      // Remove it from the containing list. 
      structuredList.Remove( this );
    }

    /// <summary>
    /// Scrolling is delegated to the paint manager; a row with no GridControl throws.
    /// </summary>
    public sealed override void BringIntoView()
    {
      GridControl gridCtrl = this.GridControl;

      if( gridCtrl == null )
        throw new InvalidOperationException( "An attempt was made to bring into view a row that does not belong to a grid." );

      gridCtrl.PaintManager.BringRowIntoView( this );
    }

    #region SiblingDataRowsChanged Event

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
    #endregion SiblingDataRowsChanged Event

    /// <summary>
    /// Uses the paint manager's per-row color cache. When the cache describes this row, a non-empty
    /// cached color is returned at once, and a known cached color type is reused; otherwise the
    /// type is computed with the grid's ErrorBehaviors. The internal helper then resolves the color
    /// and writes it into the cache.
    /// </summary>
    [Obsolete("The GetDisplayForeColor method is obsolete and has been replaced by VisualGridElement.GetDisplayVisualStyle.")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayForeColor()
    {
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;

        ColorToPaint.ColorType colorType;
        if( colorToPaint.Row == this )
        {
          Color color = colorToPaint.ForeColor;
          if( color != Color.Empty )
            return color;

          colorType = colorToPaint.ElementColorType;
          if( colorType == ColorToPaint.ColorType.Unknown )
            colorType = this.CalculateColorType( gridControl, colorToPaint.ErrorBehaviors );
        }
        else
        {
          colorType = this.CalculateColorType( gridControl, gridControl.ErrorBehaviors );
        }

        return this.GetDisplayForeColor( colorToPaint, colorType );
      }
      else
      {
        return base.GetDisplayForeColor();
      }
    }

    /// <summary>
    /// Same cache lookup as GetDisplayForeColor above, but reading and filling the cached back
    /// color.
    /// </summary>
    [Obsolete( "The GetDisplayBackColor method is obsolete and has been replaced by VisualGridElement.GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override Color GetDisplayBackColor()
    {
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;

        ColorToPaint.ColorType colorType;
        if( colorToPaint.Row == this )
        {
          Color color = colorToPaint.BackColor;
          if( color != Color.Empty )
            return color;

          colorType = colorToPaint.ElementColorType;
          if( colorType == ColorToPaint.ColorType.Unknown )
            colorType = this.CalculateColorType( gridControl, colorToPaint.ErrorBehaviors );
        }
        else
        {
          colorType = this.CalculateColorType( gridControl, gridControl.ErrorBehaviors );
        }

        return this.GetDisplayBackColor( colorToPaint, colorType );
      }
      else
      {
        return base.GetDisplayBackColor();
      }
    }

    #region Borders Property (Row Special)

    /// <summary>
    /// Rows in the fixed footer list ignore their configured borders. They get only a right and a
    /// top border as wide as the grid line pen, truncated to int (a 1.5 pen gives 1), or
    /// Borders.Empty without a GridControl. All other rows use the base borders.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        Xceed.Grid.Collections.IStructuredList structuredList = this.ContainingList;
        if( ( structuredList == null ) || ( structuredList.ListType != StructuredListType.FixedFooter ) )
          return base.Borders;

        Borders borders = Borders.Empty;

        GridControl gridControl = this.GridControl;
        if( gridControl != null )
        {
          int size = (int)gridControl.GridLinePen.Width;

          borders.Right = size;
          borders.Top = size;
        }

        return borders;
      }
    }
    #endregion Borders Property (Row Special)

    /// <summary>
    /// Maps the color type to the parent grid's selection, inactive-selection or error back color,
    /// or to the element's own color for Custom; any other type leaves Color.Empty. The result is
    /// written into the cache whenever a cache is supplied, even an empty color.
    /// </summary>
    internal Color GetDisplayBackColor( ColorToPaint colorToPaintCache, ColorToPaint.ColorType colorType )
    {
      Color color = Color.Empty;

      switch( colorType )
      {
        case ColorToPaint.ColorType.Selection:
          color = m_parentGrid.SelectionBackColor;
          break;

        case ColorToPaint.ColorType.InactiveSelection:
          color = m_parentGrid.InactiveSelectionBackColor;
          break;

        case ColorToPaint.ColorType.Error:
          color = m_parentGrid.ErrorBackColor;
          break;

        case ColorToPaint.ColorType.Custom:
          color = base.GetDisplayBackColor();
          break;
      }

      if( colorToPaintCache != null )
        colorToPaintCache.BackColor = color;

      return color;
    }

    /// <summary>
    /// Mode None is rejected. The base measurement is simply MinHeight, so rows with content must
    /// override this to measure it; printing is not read here.
    /// </summary>
    protected internal virtual int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      return this.MinHeight;
    }

    /// <summary>
    /// Raises the SiblingDataRowsChanged subscribers; callers elsewhere in the grid invoke it when
    /// neighbouring data rows change.
    /// </summary>
    protected internal virtual void OnSiblingDataRowsChanged( EventArgs e )
    {
      this.RaiseEvent( Row.SiblingDataRowsChangedEventKey, e );
    }

    /// <summary>
    /// Recomputed from the containing list on each read, unlike ParentGrid;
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

    internal Graphics FittedHeightGraphics
    {
      get
      {
        object value = this.GetPropertyValue( Row.FittedHeightGraphicsPropertyKey );
        if( value != GridElementBase.PropertyNotSetObject )
          return (Graphics)value;

        return null;
      }
      // Assigning null removes the entry rather than storing null, so the getter returns null
      // again through the not-set path.
      set
      {
        if( value == null )
        {
          this.RemovePropertyValue( Row.FittedHeightGraphicsPropertyKey );
          return;
        }

        this.SetPropertyValue( Row.FittedHeightGraphicsPropertyKey, value );
      }
    }

    /// <summary>
    /// When the display style overrides the UI style, the base routine paints. Otherwise the theme
    /// draws the hot state from the style's fore and back colors, its gradient stops, its
    /// background image settings and the row's current selection state.
    /// </summary>
    protected internal override void PaintHotState( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      if( displayVisualStyle.OverrideUIStyle )
      {
        base.PaintHotState( e );
        return;
      }

      SelectionUIState state = this.GetSelectionUIState();
      GradientMap gradientMap = displayVisualStyle.GetGradientMapCore();
      double[] offsets;
      Color[] colors;
      gradientMap.GetOffsetColorPairs( out offsets, out colors );

      Theme.PaintHotState( e.Graphics, e.ClientRectangle, state, displayVisualStyle.ForeColor, displayVisualStyle.BackColor, gradientMap.GradientMode, offsets, colors, displayVisualStyle.BackgroundImage, displayVisualStyle.BackgroundImageAlignment, displayVisualStyle.BackgroundImageStyle, 1.0 );
    }

    /// <summary>
    /// Same split as PaintHotState, except that when the style overrides the UI style the plain
    /// visual style is painted instead of a base routine.
    /// </summary>
    protected internal virtual void PaintSelectedState( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      if( displayVisualStyle.OverrideUIStyle )
      {
        this.PaintVisualStyle( e );
        return;
      }

      SelectionUIState state = this.GetSelectionUIState();
      GradientMap gradientMap = displayVisualStyle.GetGradientMapCore();
      double[] offsets;
      Color[] colors;
      gradientMap.GetOffsetColorPairs( out offsets, out colors );

      Theme.PaintSelectedState( e.Graphics, e.ClientRectangle, state, displayVisualStyle.ForeColor, displayVisualStyle.BackColor, gradientMap.GradientMode, offsets, colors, displayVisualStyle.BackgroundImage, displayVisualStyle.BackgroundImageAlignment, displayVisualStyle.BackgroundImageStyle, 1.0 );
    }

    /// <summary>
    /// Because this is sealed, derived rows cannot skip the paintability check. The state is
    /// sampled around the base change, and only a real change is reported to the paint manager.
    /// </summary>
    protected sealed override void SetVisibleCore( AmbientBool visible )
    {
      bool oldPaintable = this.GetPaintable();
      base.SetVisibleCore( visible );
      bool newPaintable = this.GetPaintable();

      // Update what is currently displayed (if the row gets wiped or needs to be shown again).
      if( oldPaintable != newPaintable )
      {
        this.ChangePaintableState( newPaintable, ( m_containingList != null ) && m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
      }
    }

    /// <summary>
    /// Treats a double click as a mouse selection at the cursor's screen position, with false as
    /// the final argument, before the base raises the event. X, Y and Button are read from the
    /// arguments as MouseEventArgs.
    /// </summary>
    protected internal override void OnDoubleClick( EventArgs e )
    {
      MasterGrid rootGrid = this.GetRootGrid();

      if( rootGrid != null )
      {
        MouseEventArgs mouseEvent = ( e ) as MouseEventArgs;
        Point screenCursorPosition = this.PointToScreen( new Point( mouseEvent.X, mouseEvent.Y ) );
        rootGrid.SelectWithMouse( this, mouseEvent.Button, screenCursorPosition, false );
      }

      base.OnDoubleClick( e );
    }

    protected internal override void OnMouseDown( MouseEventArgs e )
    {
      MasterGrid rootGrid = this.GetRootGrid();

      if( rootGrid != null )
      {
        GridControl gridControl = rootGrid.GridControl;
        if( gridControl != null )
        {
          // The row is selected when the control cannot take focus at all, or when its mouse-down
          // focus attempt succeeded; a focusable control that failed to take focus skips
          // selection. The focus result is passed on to SelectWithMouse, and the base handler runs
          // in every case.
          if( !( gridControl.CanFocus && gridControl.CanSelect ) || gridControl.MouseDownFocusSucceeded )
          {
            Point screenCursorPosition = this.PointToScreen( new Point( e.X, e.Y ) );
            rootGrid.SelectWithMouse( this, e.Button, screenCursorPosition, gridControl.MouseDownFocusSucceeded );
          }
        }
      }

      base.OnMouseDown( e );
    }

    /// <summary>
    /// A row that cannot become current never reports a hot state, whatever the base decides.
    /// </summary>
    internal override bool GetHotUIState()
    {
      if( !this.CanBeCurrent )
        return false;

      return base.GetHotUIState();
    }

    #region Ambient Parent Property

    /// <summary>
    /// The owner of the containing list (a group or a grid), or null while the row is detached.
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
    #endregion Ambient Parent Property

    /// <summary>
    /// An unselected row gets no flags. A selected row is Active while the grid control contains
    /// focus and Inactive otherwise, which lets the theme draw unfocused selections differently.
    /// </summary>
    internal SelectionUIState GetSelectionUIState()
    {
      int stateFlags = 0;

      if( this.IsSelected )
      {
        if( this.GridControl.ContainsFocus )
        {
          stateFlags |= SelectionUIState.Active;
        }
        else
        {
          stateFlags |= SelectionUIState.Inactive;
        }
      }

      return new SelectionUIState( stateFlags );
    }

    /// <summary>
    /// For the selection, inactive-selection and error types, a fore color defined on the matching
    /// visual style takes priority over the grid's plain fore color property. Custom defers to the
    /// element's own color, and any other type gives Color.Empty; the result is cached whenever a
    /// cache is supplied.
    /// </summary>
    internal Color GetDisplayForeColor( ColorToPaint colorToPaintCache, ColorToPaint.ColorType colorType )
    {
      Color color = Color.Empty;

      switch( colorType )
      {
        case ColorToPaint.ColorType.Selection:
          if( m_parentGrid.SelectionVisualStyle.IsForeColorDefined )
            color = m_parentGrid.SelectionVisualStyle.ForeColor;
          else
            color = m_parentGrid.SelectionForeColor;
          break;

        case ColorToPaint.ColorType.InactiveSelection:
          if( m_parentGrid.InactiveSelectionVisualStyle.IsForeColorDefined )
            color = m_parentGrid.InactiveSelectionVisualStyle.ForeColor;
          else
            color = m_parentGrid.InactiveSelectionForeColor;
          break;

        case ColorToPaint.ColorType.Error:
          if( m_parentGrid.ErrorVisualStyle.IsForeColorDefined )
            color = m_parentGrid.ErrorVisualStyle.ForeColor;
          else
            color = m_parentGrid.ErrorForeColor;
          break;

        case ColorToPaint.ColorType.Custom:
          color = base.GetDisplayForeColor();
          break;
      }

      if( colorToPaintCache != null )
        colorToPaintCache.ForeColor = color;

      return color;
    }

    /// <summary>
    /// A selected row gets Selection while the grid control contains focus, and InactiveSelection
    /// when unfocused and the parent grid does not hide the selection. Every other case gives
    /// Custom, including an unfocused row with HideSelection set. errorBehaviors is not read here;
    /// overrides receive it.
    /// </summary>
    internal virtual ColorToPaint.ColorType CalculateColorType( GridControl gridControl, ErrorBehaviors errorBehaviors )
    {
      if( m_isSelected && gridControl != null )
      {
        if( gridControl.ContainsFocus )
        {
          return ColorToPaint.ColorType.Selection;
        }
        else if( ( m_parentGrid != null ) && !m_parentGrid.HideSelection )
        {
          return ColorToPaint.ColorType.InactiveSelection;
        }
      }

      return ColorToPaint.ColorType.Custom;
    }

    /// <summary>
    /// Empty hook that SetParentGrid calls after m_parentGrid has changed, passing the previous
    /// grid.
    /// </summary>
    internal virtual void ParentGridChanged( DetailGrid oldParentGrid )
    {
    }

    internal IStructuredList ContainingList
    {
      get
      {
        return m_containingList;
      }
      // A row belongs to at most one list, so assigning a list while already attached throws;
      // moving a row means clearing its list first. Paintability is sampled before the change, the
      // field is replaced, the parent grid is re-derived, and a row that has just become paintable
      // is reported as shown in its new list.
      set
      {
        if( ( m_containingList != null ) && ( value != null ) )
          throw new InvalidOperationException( "An attempt was made to add a row to the grid that already exists in a grid." );

        if( m_containingList == value )
          return;

        bool oldPaintable = this.GetPaintable();

        Xceed.Grid.Collections.IStructuredList containingList = m_containingList;
        if( oldPaintable && ( value == null ) )
        {
          // ChangePaintableState must be called before the m_containingList is set to null,
          // so the value of DetailGrid.IsParentOf can be accurate (relies on value of m_containingList).
          this.ChangePaintableState( false, containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
        }

        m_containingList = value;

        // Clearing the list also clears m_parentGrid, which removes the row from the old grid
        // control's selected rows.
        this.ChangeParentGridIfNeeded( containingList );

        // Update what is currently displayed (if the row needs to be shown)
        if( ( this.GetPaintable() != oldPaintable ) && !oldPaintable )
        {
          this.ChangePaintableState( true, m_containingList.IsInFixedHeaderFooter(), this.GetRootGridFromContainingList(), null, null, true );
        }
      }
    }

    /// <summary>
    /// Clears only the reference. No paint-manager update, parent-grid change or selection cleanup
    /// happens here, and unbindSubGrid is unused in this base version.
    /// </summary>
    internal virtual void ResetContainingListWithoutRaisingEvent( bool unbindSubGrid )
    {
      m_containingList = null;
    }

    internal int ContainingListIndex
    {
      get
      {
        return m_containingListIndex;
      }
      // Stored without validation. CompareTo, GetNextRow and DefaultAccessibleName all read it as
      // the row's position in its list.
      set
      {
        m_containingListIndex = value;
      }
    }

    /// <summary>
    /// Adds the collapse rule to the base test: under a collapsed parent group, a row is paintable
    /// only when VisibleWhenCollapsed is true.
    /// </summary>
    internal override bool GetPaintable()
    {
      if( !base.GetPaintable() )
        return false;

      if( this.ParentGroup.InternalCollapsed && !this.VisibleWhenCollapsed )
        return false;

      return true;
    }

    /// <summary>
    /// Navigation variant of GetPaintable. It applies the same collapse rule, but a missing parent
    /// group counts as not paintable instead of being dereferenced.
    /// </summary>
    internal override bool GetPaintableAssumingParentIsPaintable()
    {
      GroupBase parentGroup = ParentGroup;

      // ParentGroup can be null in the designer
      if( ( parentGroup == null ) || ( parentGroup.InternalCollapsed && !this.VisibleWhenCollapsed ) )
        return false;

      return base.GetPaintableAssumingParentIsPaintable();
    }

    /// <summary>
    /// Virtual so that derived rows can react to list changes; the base ignores the old list and
    /// syncs m_parentGrid with VisualParentGrid.
    /// </summary>
    internal virtual void ChangeParentGridIfNeeded( IStructuredList oldContainingList )
    {
      this.SetParentGrid( this.VisualParentGrid );
    }

    /// <summary>
    /// Walks forward in display order for a row matching rowState, updating paintIndexOffset as it
    /// goes. The order is: the rest of the current list, the following lists of the same group, the
    /// next paintable sibling group (or the list after the parent group's SortedDataRows), then the
    /// next paintable detail grid. When detail grids run out, the walk resumes after their parent
    /// data row. Returns null at the end.
    /// </summary>
    internal Row GetNextRow( RowState rowState, ref int paintIndexOffset )
    {
      // Find the next row after the current (this) row. This can be a sibling row or the parent row if
      // this row is a detail row.

      Xceed.Grid.Collections.IStructuredList structuredList = m_containingList;
      if( structuredList == null )
        throw new GridInternalException( "GetNextPaintableRow was called on a row that is not in a grid." );

      GroupBase containingGroup = structuredList.Parent as GroupBase;

      Row currentRow = this;

      while( ( structuredList != null ) || ( containingGroup != null ) )
      {
        if( currentRow != null )
        {
          // A non-null currentRow means the walk is positioned inside structuredList, so the list
          // is asked for the row after it. On failure, the group's next list is taken, and
          // currentRow is now null.
          currentRow = structuredList.GetNextRow( currentRow, rowState, ref paintIndexOffset );

          if( currentRow != null )
            return currentRow;

          // No more rows in this list. Get the next list in this group (or the next list in 
          // the containing group if this was a grouping list).
          structuredList = containingGroup.GetNextList( structuredList, true, false );
        }
        else if( structuredList != null )
        {
          // A fresh list is entered, so its first matching row is taken; the offset is incremented
          // when such a row is found here.
          currentRow = structuredList.GetFirstRow( rowState, ref paintIndexOffset );

          if( currentRow != null )
          {
            ++paintIndexOffset;
            return currentRow;
          }

          structuredList = containingGroup.GetNextList( structuredList, true, false );
        }
        else
        {
          // Both the list and the current row are exhausted, so the walk climbs out of the current
          // container: a detail grid here, a Group in the else branch, and anything else ends the
          // walk.
          Group containingAsGroup = containingGroup as Group;
          if( containingAsGroup == null )
          {
            DetailGrid detailGrid = containingGroup as DetailGrid;
            if( detailGrid == null )
            {
              break;
            }

            DetailGrid detailGridSibling = detailGrid.GetNextPaintableSibling();

            // next detail grid sibling is available, return its first row
            if( detailGridSibling != null )
            {
              containingGroup = detailGridSibling;
              structuredList = detailGridSibling.GetFirstList( true, false );
            }
            else
            {
              // Return the parent row one last time.
              currentRow = detailGrid.ParentDataRow;

              if( currentRow == null )
              {
                // No more rows. return null
                return null;
              }

              structuredList = currentRow.ContainingList;

              // This null check is required because GetFirstRow( RowState.Paintable ) returns null
              // when there are no paintable rows in the list.
              int nextIndex = currentRow.ContainingListIndex + 1;
              // Example: the parent row at index 4 in a list of 5 gives nextIndex 5, which is not
              // below Count, so currentRow becomes null and the walk moves on to the group's next
              // list.
              if( nextIndex < structuredList.Count )
              {
                currentRow = structuredList[ nextIndex ] as Row;
              }
              else
              {
                currentRow = null;
              }

              // The row after the parent is checked directly. A Currentable search that meets a
              // row unable to become current falls out of the switch, and the loop then continues
              // from that row inside the same list.
              if( ( currentRow != null ) && currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                ++paintIndexOffset;

                switch( rowState )
                {
                  case RowState.Currentable:
                    if( currentRow.CanBeCurrent )
                      return currentRow;
                    break;

                  case RowState.Paintable:
                    return currentRow;

                  default:
                    throw new GridInternalException( "Invalid RowState" );
                }
              }

              containingGroup = structuredList.Parent as GroupBase;

              if( ( containingGroup != null ) && ( currentRow == null ) )
              {
                // No more rows. Get the next list in the containing group (calls itself if nothing found)
                structuredList = containingGroup.GetNextList( structuredList, true, false );
              }
            }
          }
          else
          {
            // Leaving a Group: go to the first list of its next paintable sibling. If there is
            // none, go up to the list after the parent group's SortedDataRows; if there is no
            // parent group either, both variables are null and the loop ends.
            containingGroup = containingAsGroup.GetNextPaintableSibling();

            if( containingGroup == null )
            {
              containingGroup = containingAsGroup.ParentGroup;

              if( containingGroup != null )
              {
                // No more siblings, bubble back up
                structuredList = containingGroup.GetNextList( containingGroup.SortedDataRows, true, false );
              }
            }
            else
            {
              structuredList = containingGroup.GetFirstList( true, false );
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetNextRow that walks backward and decrements paintIndexOffset. The difference is
    /// at the start of a detail grid, where the parent data row itself is the previous candidate,
    /// because detail rows follow their parent.
    /// </summary>
    internal Row GetPreviousRow( RowState rowState, ref int paintIndexOffset )
    {
      // Find the previous row before the current (this) row. This can be a sibling row or the parent row if
      // the current (this) row is the first detail row.

      Xceed.Grid.Collections.IStructuredList structuredList = m_containingList;
      if( structuredList == null )
        throw new GridInternalException( "GetNextPaintableRow was called on a row that is not in a grid." );

      GroupBase containingGroup = structuredList.Parent as GroupBase;

      Row currentRow = this;

      while( ( structuredList != null ) || ( containingGroup != null ) )
      {
        if( currentRow != null )
        {
          // Asks the current list for the row before currentRow; on failure, moves to the group's
          // previous list with currentRow null.
          currentRow = structuredList.GetPreviousRow( currentRow, rowState, ref paintIndexOffset );

          if( currentRow != null )
            return currentRow;

          // No more rows in this list, get the previous list in this group (or the previous list in the 
          // containing group if this was a grouping list).
          structuredList = containingGroup.GetPreviousList( structuredList, true, false );
        }
        else if( structuredList != null )
        {
          // A fresh list is entered from the end, so its last matching row is the candidate.
          currentRow = structuredList.GetLastRow( rowState, ref paintIndexOffset );

          if( currentRow != null )
          {
            --paintIndexOffset;
            return currentRow;
          }

          structuredList = containingGroup.GetPreviousList( structuredList, true, false );
        }
        else
        {
          Group containingAsGroup = containingGroup as Group;
          if( containingAsGroup == null )
          {
            DetailGrid detailGrid = containingGroup as DetailGrid;
            if( detailGrid == null )
            {
              break;
            }

            DetailGrid detailGridSibling = detailGrid.GetPreviousPaintableSibling();

            // previous detail grid sibling is available, return its last row
            if( detailGridSibling != null )
            {
              containingGroup = detailGridSibling;
              structuredList = detailGridSibling.GetLastList( true, false );
            }
            else
            {
              // Return the parent row last.
              currentRow = detailGrid.ParentDataRow;

              if( currentRow == null )
              {
                // No more rows. return null. Should never happen since the column
                // headers are part of the grid.
                return null;
              }

              // The parent data row comes before its detail grids, so it is tried first. When it
              // is not paintable, or cannot become current in a Currentable search, the walk
              // continues backward from it inside its own list.
              if( currentRow.GetPaintableAssumingParentIsPaintable() )
              {
                --paintIndexOffset;

                switch( rowState )
                {
                  case RowState.Currentable:
                    if( currentRow.CanBeCurrent )
                      return currentRow;
                    break;

                  case RowState.Paintable:
                    return currentRow;

                  default:
                    throw new GridInternalException( "Invalid RowState" );
                }
              }

              structuredList = currentRow.ContainingList;
              containingGroup = structuredList.Parent as GroupBase;
            }
          }
          else
          {
            // Leaving a Group backward: go to the last list of its previous paintable sibling, or
            // up to the list before the parent group's SortedDataRows.
            containingGroup = containingAsGroup.GetPreviousPaintableSibling();

            if( containingGroup == null )
            {
              containingGroup = containingAsGroup.ParentGroup;

              if( containingGroup != null )
              {
                // No more siblings, bubble back up
                structuredList = containingGroup.GetPreviousList( containingGroup.SortedDataRows, true, false );
              }
            }
            else
            {
              structuredList = containingGroup.GetLastList( true, false );
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Orders two rows of one root grid in display order, returning -1, 0 or 1. Both rows must be
    /// attached and share a root grid. Rows in different detail grids are first brought into a
    /// common grid, where a nested row sorts after its ancestor parent row. Rows under one parent
    /// row are ordered by their detail grid's Index. The remaining comparison uses group, section
    /// and list index.
    /// </summary>
    internal int CompareTo( Xceed.Grid.Row row2 )
    {
      Xceed.Grid.Row row1 = this;

      if( row2 == null )
        throw new ArgumentNullException( "row" );

      if( row1.GetCanBePaintable() == false )
        throw new ArgumentException( "The row cannot be compared because it does not belong to a grid.", "row" );

      if( row2.GetCanBePaintable() == false )
        throw new InvalidOperationException( "An attempt was made to compare a row that does not belong to a grid." );

      DetailGrid detailGrid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
      DetailGrid detailGrid2 = Row.GetParentGridFromContainingList( row2.m_containingList );

      if( detailGrid1.GetRootGrid() != detailGrid2.GetRootGrid() )
        throw new InvalidOperationException( "An attempt was made to compare rows that are not in the same grid." );

      if( row1 == row2 )
        return 0;

      if( detailGrid1 != detailGrid2 )
      {
        // row1 and row2 may not be in the same group but we still need to compare them since the
        // row comparer declares itself as a SortedList comparer, meaning it will be asked to compare all
        // rows the first time a grid is displayed.
        if( detailGrid1.IsParentOf( row2 ) )
        {
          // row2 lies under detailGrid1, so it is replaced by its ancestor parent data rows until
          // it sits in row1's grid. If that ancestor is row1 itself, row1 comes first.
          while( detailGrid1 != detailGrid2 )
          {
            row2 = detailGrid2.ParentDataRow;
            detailGrid2 = Row.GetParentGridFromContainingList( row2.m_containingList );
          }

          if( row1 == row2 )
            return -1;
        }
        else if( detailGrid2.IsParentOf( row1 ) )
        {
          // The symmetric case: row1 climbs into row2's grid, and a row nested under row2 sorts
          // after it.
          while( detailGrid1 != detailGrid2 )
          {
            row1 = detailGrid1.ParentDataRow;
            detailGrid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
          }

          if( row1 == row2 )
            return 1;
        }
        else
        {
          // Neither grid contains the other. row1 climbs until its grid contains row2, remembering
          // the last detail grid it passed; then row2 climbs into that same grid. Equal ancestors
          // mean both hang off one parent row, so the Index of the two detail grids decides; for
          // example, Index 2 against 0 returns 1.
          DetailGrid tempDetailGrid1 = detailGrid1;
          DetailGrid tempDetailGrid2 = null;

          row1 = detailGrid1.ParentDataRow;
          detailGrid1 = Row.GetParentGridFromContainingList( row1.m_containingList );

          // get the two parent rows in the same grid
          while( !detailGrid1.IsParentOf( row2 ) )
          {
            row1 = detailGrid1.ParentDataRow;
            tempDetailGrid1 = detailGrid1;
            detailGrid1 = Row.GetParentGridFromContainingList( row1.m_containingList );
          }

          while( detailGrid1 != detailGrid2 )
          {
            row2 = detailGrid2.ParentDataRow;
            tempDetailGrid2 = detailGrid2;
            detailGrid2 = Row.GetParentGridFromContainingList( row2.m_containingList );
          }

          if( row1 == row2 )
          {
            // compare grid index
            if( tempDetailGrid1.Index > tempDetailGrid2.Index )
              return 1;

            return -1;
          }
        }
      }

      // Get the group containing the rows being compared
      GroupBase group1 = row1.ParentGroup;
      GroupBase group2 = row2.ParentGroup;

      GroupComparableSection section1 = StructuredListTypeToGroupComparableSection( row1.ContainingList.ListType );
      GroupComparableSection section2 = StructuredListTypeToGroupComparableSection( row2.ContainingList.ListType );

      // Rows without a parent group compare as equal.
      if( group1 == null || group2 == null )
        return 0;

      // if one row's group is a lower level (deeper) than the other row's group we need to move
      // up one level in layer in the more deeply nested group and compare the groups again. We need to compare
      // the top-level groups to the same degree in order for items belonging to child/grandchild groups to be
      // sorted properly.
      if( group1.Level > group2.Level )
      {
        section1 = GroupComparableSection.Body;

        while( group1.Level > group2.Level )
          group1 = group1.ParentGroup;
      }
      else if( group1.Level < group2.Level )
      {
        section2 = GroupComparableSection.Body;

        while( group1.Level < group2.Level )
          group2 = group2.ParentGroup;
      }

      if( group1 == group2 )
      {
        // Same group and section: list indexes decide. A different section in the same group is
        // decided by the section order instead.
        if( section1 == section2 )
        {
          int row1Index = row1.ContainingListIndex;
          int row2Index = row2.ContainingListIndex;

          if( row1Index > row2Index )
            return 1;

          if( row1Index < row2Index )
            return -1;

          return 0;
        }
        else
        {
          return this.CompareGroupSection( section1, section2 );
        }
      }

      // if we got up to the RootGrid (level -1), the rows are the same
      if( group1.Level == -1 )
        return 0;

      // Both groups climb together until they share a parent group. Their positions in that
      // parent's Groups collection then give the order.
      while( ( group1.ParentGroup != group2.ParentGroup ) && ( group1.Level != -1 ) )
      {
        group1 = group1.ParentGroup;
        group2 = group2.ParentGroup;
      }

      // when comparing two rows in the same parent group, check what their indexes are
      int groupIndex1 = group1.ParentGroup.Groups.IndexOf( (Xceed.Grid.Group)group1 );
      int groupIndex2 = group1.ParentGroup.Groups.IndexOf( (Xceed.Grid.Group)group2 );

      if( groupIndex1 > groupIndex2 )
        return 1;

      if( groupIndex1 < groupIndex2 )
        return -1;

      return 0;
    }

    /// <summary>
    /// Selecting requires the row to be in the grid body or in a fixed header or footer list, and
    /// to have CanBeSelected; deselecting has no checks. The flag is written, the row and its
    /// selector are repainted, and IsSelectedChanged is raised, even when the value was already the
    /// same.
    /// </summary>
    internal void SetSelected( bool isSelected )
    {
      Xceed.Grid.Collections.IStructuredList structuredList = this.ContainingList;

      if( isSelected )
      {
        if( ( structuredList == null ) || ( !structuredList.IsInGridBody() && !structuredList.IsInFixedHeaderFooter() ) )
          throw new InvalidOperationException( "An attempt was made to select a row that does not belong to a grid." );

        if( this.CanBeSelected == false )
          throw new InvalidOperationException( "An attempt was made to select a row whose CanBeSelected property is false." );
      }

      m_isSelected = isSelected;
      this.Invalidate();
      if( m_rowSelector != null )
      {
        m_rowSelector.Invalidate();
      }

      this.OnIsSelectedChanged( EventArgs.Empty );
    }

    /// <summary>
    /// A row cannot move directly from one grid to another; it must pass through null. Clearing the
    /// parent removes the row from the old grid control's selected rows before ParentGridChanged
    /// runs.
    /// </summary>
    internal void SetParentGrid( DetailGrid value )
    {
      DetailGrid oldParentDetailGrid = m_parentGrid;
      if( oldParentDetailGrid == value )
        return;

      if( ( oldParentDetailGrid != null ) && ( value != null ) )
        throw new ArgumentException( "The row already belongs to a grid.", "value" );

      m_parentGrid = value;

      if( oldParentDetailGrid != null )
      {
        GridControl gridControl = oldParentDetailGrid.GridControl;
        if( gridControl != null )
        {
          gridControl.SelectedRows.Remove( this );
        }
      }

      this.ParentGridChanged( oldParentDetailGrid );
    }

    /// <summary>
    /// Reports a change in paintability to the root grid's paint manager, but only for rows in the
    /// grid body or a fixed header or footer list. When the row is being hidden and the caller asks
    /// for it, the previous and next paintable rows are found through the root grid while the row
    /// is still in place. The offset from those lookups is discarded.
    /// </summary>
    internal virtual void ChangePaintableState( bool paintable, bool isInFixedHeaderFooter, MasterGrid rootGrid, Row previousPaintableRow, Row nextPaintableRow, bool calculatePreviousNextPaintableRow )
    {
      if( rootGrid == null )
        throw new GridInternalException( "A row must have a RootGrid when changing its paintable state" );

      // Only do something if the row is located within the grid body or in a fixed header/footer.
      // We must check the containing list since the row is paintable even if it is not a child of a grid.
      // This can happen in a detail grid that is not expanded.
      if( m_containingList.IsInGridBody() || isInFixedHeaderFooter )
      {
        if( !paintable && calculatePreviousNextPaintableRow )
        {
          int dummyPaintIndexOffset = 0;
          previousPaintableRow = rootGrid.GetPreviousGridRow( this, RowState.Paintable, ref dummyPaintIndexOffset );
          nextPaintableRow = rootGrid.GetNextGridRow( this, RowState.Paintable, ref dummyPaintIndexOffset );
        }

        DetailGrid parentDetailGrid = Row.GetParentGridFromContainingList( m_containingList );

        rootGrid.GridControl.PaintManager.ChangePaintableRowState( this, parentDetailGrid, isInFixedHeaderFooter, paintable, previousPaintableRow, nextPaintableRow, true );
      }
    }

    /// <summary>
    /// Finds the root grid through the list owner's own GetRootGrid, rather than through the cached
    /// parent grid; null while the row is detached.
    /// </summary>
    private MasterGrid GetRootGridFromContainingList()
    {
      if( m_containingList == null )
        return null;

      return m_containingList.Parent.GetRootGrid();
    }

    /// <summary>
    /// Data and Group lists both count as the body, and any unlisted list type also defaults to
    /// Body.
    /// </summary>
    private GroupComparableSection StructuredListTypeToGroupComparableSection( StructuredListType structuredListType )
    {
      switch( structuredListType )
      {
        case StructuredListType.FixedHeader:
          return GroupComparableSection.FixedHeader;

        case StructuredListType.HiddenHeader:
          return GroupComparableSection.HiddenHeader;

        case StructuredListType.Header:
          return GroupComparableSection.Header;

        case StructuredListType.Data:
        case StructuredListType.Group:
          return GroupComparableSection.Body;

        case StructuredListType.Footer:
          return GroupComparableSection.Footer;

        case StructuredListType.HiddenFooter:
          return GroupComparableSection.HiddenFooter;

        case StructuredListType.FixedFooter:
          return GroupComparableSection.FixedFooter;

        default:
          return GroupComparableSection.Body;
      }
    }

    private int CompareGroupSection( GroupComparableSection groupSection1, GroupComparableSection groupSection2 )
    {
      // The group sections are placed in ascending position, so we can compare the enums underlying value.
      if( groupSection1 > groupSection2 )
        return 1;

      if( groupSection1 < groupSection2 )
        return -1;

      return 0;
    }
  }
}
