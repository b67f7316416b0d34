using System;
using Xceed.Utils.Windows;
using Xceed.UI;
using Xceed.Grid;

namespace Xceed.Grid
{
  /// <summary>
  /// Each instance keeps its own drag state, so a drag started on one row may end over another
  /// GroupByRow or a column header, and SetDropTarget and PerformDrop dispatch on the type of the
  /// target.
  /// </summary>
  public class GroupByRow : Row
  {
    /// <summary>
    /// Used in SetDropTarget to find the assembly that holds the embedded no-drop cursor resource.
    /// </summary>
    internal static readonly Type GroupByRowType = typeof( GroupByRow );
    private const int FloatingCellBorderWidth = 1;
    /// <summary>
    /// Opacity given to the floating drag window in BeginDrag; 0.5 makes the dragged cell half
    /// transparent over the grid.
    /// </summary>
    private const double FloatingCellAlphaFactor = 0.5;
    /// <summary>
    /// Pixel gap left of the first cell and between neighboring cells; PaintForeground also uses it
    /// to keep the no-group text clear of title cells.
    /// </summary>
    private const int HorizontalCellSpacing = 5;
    private const int HierarchicalCellSpacing = 10;
    /// <summary>
    /// Pixel gap above the first row of cells and below the lowest cell when the fitted height is
    /// computed; connector lines are also inset by it.
    /// </summary>
    private const int VerticalCellSpacing = 5;
    /// <summary>
    /// Extra left indent for each nesting level of detail grid titles. PaintTreeLine treats a title
    /// exactly this far right of its parent as a direct child.
    /// </summary>
    private const int GridIndentWidth = 12;

    /// <summary>
    /// A pressed cell starts dragging only when the mouse moves more than this many pixels on
    /// either axis; a move of exactly 3 pixels does not start a drag.
    /// </summary>
    private const int m_mouseMoveThreshold = 3;

    /// <summary>
    /// Each property has two keys: one for its stored value in the base property bag and one for
    /// its handler list. A property counts as unset while the bag returns PropertyNotSetObject for
    /// its key.
    /// </summary>
    private static readonly object AllowSortPropertyKey = new object();
    private static readonly object AllowSortChangedEventKey = new object();
    private static readonly object AllowGroupingModificationPropertyKey = new object();
    private static readonly object AllowGroupingModificationChangedEventKey = new object();
    private static readonly object NoGroupTextPropertyKey = new object();
    private static readonly object NoGroupTextChangedEventKey = new object();
    private static readonly object GroupTemplatePropertyKey = new object();
    private static readonly object GroupTemplateChangedEventKey = new object();
    private static readonly object CellLayoutPropertyKey = new object();
    private static readonly object CellLayoutChangedEventKey = new object();
    private static readonly object CellFontPropertyKey = new object();
    private static readonly object CellFontChangedEventKey = new object();
    private static readonly object CellForeColorPropertyKey = new object();
    private static readonly object CellForeColorChangedEventKey = new object();
    private static readonly object CellBackColorPropertyKey = new object();
    private static readonly object CellBackColorChangedEventKey = new object();

    /// <summary>
    /// Loaded lazily by the first SetDropTarget call that has a drag source, then shared by every
    /// instance. It stays null if the resource stream cannot be found, and it is then assigned to
    /// Cursor.Current as null.
    /// </summary>
    private static System.Windows.Forms.Cursor m_noDrop = null;


    public GroupByRow()
    {
    }

    public GroupByRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    /// <summary>
    /// Used by CreateInstance. The copy takes a fresh instance of whichever group template the
    /// source actually holds, so the clone never shares a Group object with its source.
    /// </summary>
    protected GroupByRow( GroupByRow template )
      : base( ( Row )template )
    {
      // A template that lazily built its default Group has it cached. Otherwise the explicit
      // GroupTemplate setter has put its value first in m_groupTemplates, and that entry is
      // cloned.
      if( template.m_cachedDefaultGroupTemplate != null )
      {
        m_cachedDefaultGroupTemplate = template.m_cachedDefaultGroupTemplate.CreateInstance();
        m_groupTemplates.Add( m_cachedDefaultGroupTemplate );
      }
      else
      {
        m_groupTemplates.Add( template.m_groupTemplates[ 0 ].CreateInstance() );
      }

      // Copying the fixed height keeps a row that was given an explicit height at that height in
      // the clone, because DefaultMinHeight and DefaultMaxHeight both return it.
      m_fixedHeight = template.m_fixedHeight;
    }

    /// <summary>
    /// Goes through the protected copy constructor, so the new row gets its own group template.
    /// </summary>
    protected internal override Row CreateInstance()
    {
      return new GroupByRow( this );
    }

    /// <summary>
    /// The inheritance demand limits overriding to assemblies signed with the given key. After the
    /// base detaches shared state, the matching group template is detached from the origin's,
    /// choosing the same branch as the copy constructor so both sides refer to the same kind of
    /// template. The cached default is always detached with cloningTemplate set to true; an
    /// explicit template passes the caller's flag through.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey =
    "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, System.Collections.Hashtable clonedTemplateList, bool cloningTemplate )
    {
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      // The origin must be a GroupByRow; any other type makes this cast throw
      // InvalidCastException.
      GroupByRow templateRow = ( GroupByRow )origin;

      if( templateRow.m_cachedDefaultGroupTemplate != null )
      {
        m_cachedDefaultGroupTemplate.DetachFromTemplate( templateRow.m_cachedDefaultGroupTemplate, copyEvents, clonedTemplateList, true );
      }
      else
      {
        m_groupTemplates[ 0 ].DetachFromTemplate( templateRow.m_groupTemplates[ 0 ], copyEvents, clonedTemplateList, cloningTemplate );
      }
    }

    #region AllowSort Property

    /// <summary>
    /// Read by OnClick: when false, clicking a group cell never changes sorting. The getter falls
    /// back to DefaultAllowSort while no value is stored.
    /// </summary>
    [ApplyToDesigner( false ) ]
    [System.ComponentModel.Category( "Behavior" )]
    [System.ComponentModel.Description( "Indicates if the columns can be sorted." )]
    public bool AllowSort
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.AllowSortPropertyKey );

        if( val != PropertyNotSetObject )
          return ( bool )val;
        else
          return this.DefaultAllowSort;
      }
      set
      {
        // The setter skips only when a value is already stored and equal. Assigning true while the
        // property is unset still stores it and raises AllowSortChanged, and from then on
        // ShouldSerializeAllowSort returns true.
        if( this.IsPropertyDefined( GroupByRow.AllowSortPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.AllowSortPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.AllowSortPropertyKey, value );
        this.OnAllowSortChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Subclasses override this to change the value reported while nothing is stored; the base
    /// answer is true.
    /// </summary>
    protected virtual bool DefaultAllowSort
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Removes the stored value and raises the change event only if one was stored; calling it
    /// again is a no-op.
    /// </summary>
    public void ResetAllowSort()
    {
      if( this.IsPropertyDefined( GroupByRow.AllowSortPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.AllowSortPropertyKey );
        this.OnAllowSortChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The Windows Forms designer finds ShouldSerialize methods by name through reflection, so only
    /// explicitly set values are written to generated code.
    /// </summary>
    private bool ShouldSerializeAllowSort()
    {
      return this.IsPropertyDefined( GroupByRow.AllowSortPropertyKey );
    }

    /// <summary>
    /// Handlers are kept in the base class's keyed handler list, not in a field, and
    /// OnAllowSortChanged raises them through the same key.
    /// </summary>
    [System.ComponentModel.Description( "Raised when the value of the AllowSort property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler AllowSortChanged
    {
      add
      {
        this.AddHandler( GroupByRow.AllowSortChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.AllowSortChangedEventKey, value );
      }
    }

    protected virtual void OnAllowSortChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.AllowSortChangedEventKey, e );
    }

    #endregion

    #region AllowGroupingModification Property

    /// <summary>
    /// Checked in OnMouseMove before starting a drag, on the target row in SetDropTarget, and again
    /// in ManipulateGroup and InternalRemoveGroup, so turning it off blocks both dragging and the
    /// grouping edits.
    /// </summary>
    [ApplyToDesigner( false ) ]
    [System.ComponentModel.Category( "Behavior" )]
    [System.ComponentModel.Description( "Indicates if groups can be added, removed or reordered using the GroupByRow." )]
    public bool AllowGroupingModification
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.AllowGroupingModificationPropertyKey );

        if( val != PropertyNotSetObject )
          return ( bool )val;
        else
          return this.DefaultAllowGroupingModification;
      }
      set
      {
        if( this.IsPropertyDefined( GroupByRow.AllowGroupingModificationPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.AllowGroupingModificationPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.AllowGroupingModificationPropertyKey, value );
        this.OnAllowGroupingModificationChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultAllowGroupingModification
    {
      get
      {
        return true;
      }
    }

    public void ResetAllowGroupingModification()
    {
      if( this.IsPropertyDefined( GroupByRow.AllowGroupingModificationPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.AllowGroupingModificationPropertyKey );
        this.OnAllowGroupingModificationChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeAllowGroupingModification()
    {
      return this.IsPropertyDefined( GroupByRow.AllowGroupingModificationPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the AllowGroupingModification property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler AllowGroupingModificationChanged
    {
      add
      {
        this.AddHandler( GroupByRow.AllowGroupingModificationChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.AllowGroupingModificationChangedEventKey, value );
      }
    }

    protected virtual void OnAllowGroupingModificationChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.AllowGroupingModificationChangedEventKey, e );
    }

    #endregion

    #region NoGroupText Property

    /// <summary>
    /// Drawn by PaintForeground only when the row has no group-level cells. Title cells alone do
    /// not suppress it, and an empty string turns it off.
    /// </summary>
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The text displayed by the GroupByRow when the grid does not contain any groups." )]
    [System.ComponentModel.Localizable( true )]
    [ApplyToDesigner( true )]
    [System.ComponentModel.AmbientValue( ( string )null )]
    public string NoGroupText
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.NoGroupTextPropertyKey );

        if( val != PropertyNotSetObject )
          return ( string )val;
        else
          return this.DefaultNoGroupText;
      }
      set
      {
        // Null is treated as a reset: the stored value is removed, so the getter falls back to
        // DefaultNoGroupText.
        if( value == null )
        {
          this.ResetNoGroupText();
          return;
        }

        if( this.IsPropertyDefined( GroupByRow.NoGroupTextPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.NoGroupTextPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.NoGroupTextPropertyKey, value );
        // The row is repainted before listeners are told, so handlers that read the row see the
        // new text already in effect.
        this.SmartInvalidate( false, true );
        this.OnNoGroupTextChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultNoGroupText
    {
      get
      {
        return "Drag a column header here to group by that column.";
      }
    }

    public void ResetNoGroupText()
    {
      if( this.IsPropertyDefined( GroupByRow.NoGroupTextPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.NoGroupTextPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnNoGroupTextChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeNoGroupText()
    {
      return this.IsPropertyDefined( GroupByRow.NoGroupTextPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the NoGroupText property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler NoGroupTextChanged
    {
      add
      {
        this.AddHandler( GroupByRow.NoGroupTextChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.NoGroupTextChangedEventKey, value );
      }
    }

    protected virtual void OnNoGroupTextChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.NoGroupTextChangedEventKey, e );
    }

    #endregion

    #region GroupTemplate Property

    /// <summary>
    /// Hidden from the designer and from serialization. The getter lazily builds a default Group
    /// when none was set, so reading it can change m_groupTemplates.
    /// </summary>
    [System.ComponentModel.Browsable( false ) ]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
    public Group GroupTemplate
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.GroupTemplatePropertyKey );

        if( val != PropertyNotSetObject )
          return ( Group )val;
        else
          return this.DefaultGroupTemplate;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "GroupTemplate" );

        // Compared by reference, not Equals, so assigning a different Group object always replaces
        // the current one even if it is configured identically.
        if( this.IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey )
            && ( ( object )this.GetPropertyValue( GroupByRow.GroupTemplatePropertyKey ) ) == ( ( object )value ) )
          return;

        // The list is cleared and the cache dropped before the new value is stored, so
        // m_groupTemplates always holds exactly one template, the one the getter will return.
        m_groupTemplates.Clear();
        m_cachedDefaultGroupTemplate = null;

        this.SetPropertyValue( GroupByRow.GroupTemplatePropertyKey, value );
        m_groupTemplates.InternalAdd( value );
        this.OnGroupTemplateChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// On first read it creates a Group whose header is a GroupManagerRow, caches it and adds it to
    /// m_groupTemplates, giving it a containing list. Later reads return the same object until a
    /// set or a reset clears the cache.
    /// </summary>
    protected virtual Group DefaultGroupTemplate
    {
      get
      {
        if( m_cachedDefaultGroupTemplate == null )
        {
          m_cachedDefaultGroupTemplate = new Group();
          m_cachedDefaultGroupTemplate.HeaderRows.Add( new GroupManagerRow() );
          m_groupTemplates.Add( m_cachedDefaultGroupTemplate );
        }

        return m_cachedDefaultGroupTemplate;
      }
    }

    /// <summary>
    /// Raises the event if an explicit template was removed or a default had already been built.
    /// Clearing the cache makes the next read build a brand-new default.
    /// </summary>
    public void ResetGroupTemplate()
    {
      bool wasDefined = false;

      if( this.IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.GroupTemplatePropertyKey );
        wasDefined = true;
      }
      else if( m_cachedDefaultGroupTemplate != null )
      {
        wasDefined = true;
      }

      if( wasDefined )
      {
        m_groupTemplates.Clear();
        m_cachedDefaultGroupTemplate = null;
        this.OnGroupTemplateChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeGroupTemplate()
    {
      return this.IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the GroupTemplate property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler GroupTemplateChanged
    {
      add
      {
        this.AddHandler( GroupByRow.GroupTemplateChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.GroupTemplateChangedEventKey, value );
      }
    }

    protected virtual void OnGroupTemplateChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.GroupTemplateChangedEventKey, e );
    }

    #endregion

    #region CellLayout Property

    /// <summary>
    /// Changing the layout moves every cell and can change the fitted height, so the parent grid's
    /// rectangles are recomputed before listeners are told. RefreshProperties makes the property
    /// grid reload all values.
    /// </summary>
    [ApplyToDesigner( true )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Description( "The layout of the cells in the GroupByRow." )]
    [System.ComponentModel.RefreshProperties( System.ComponentModel.RefreshProperties.All ) ]
    public GroupByCellLayout CellLayout
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.CellLayoutPropertyKey );

        if( val != PropertyNotSetObject )
          return ( GroupByCellLayout )val;
        else
          return this.DefaultCellLayout;
      }
      set
      {
        if( this.IsPropertyDefined( GroupByRow.CellLayoutPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.CellLayoutPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellLayoutPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid; // bug 25257.  some rows in bound grids may not have a ParentGrid.
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellLayoutChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// In the hierarchical layout each cell steps down by half its height, forming a staircase. The
    /// flat layout keeps all cells of a grid on one line.
    /// </summary>
    protected virtual GroupByCellLayout DefaultCellLayout
    {
      get
      {
        return GroupByCellLayout.Hierarchical;
      }
    }

    public void ResetCellLayout()
    {
      if( this.IsPropertyDefined( GroupByRow.CellLayoutPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.CellLayoutPropertyKey );

        DetailGrid parentGrid = this.ParentGrid; // bug 25257.  some rows in bound grids may not have a ParentGrid.
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellLayoutChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellLayout()
    {
      return this.IsPropertyDefined( GroupByRow.CellLayoutPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the CellLayout property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler CellLayoutChanged
    {
      add
      {
        this.AddHandler( GroupByRow.CellLayoutChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.CellLayoutChangedEventKey, value );
      }
    }

    protected virtual void OnCellLayoutChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellLayoutChangedEventKey, e );
    }

    #endregion

    #region CellFont Property

    /// <summary>
    /// The font is used to measure titles, so a change alters cell sizes and the parent grid's
    /// rectangles are recomputed. While unset, the row's own Font is used.
    /// </summary>
    [System.ComponentModel.Description( "The font of the cells of the GroupByRow." )]
    [System.ComponentModel.Localizable( true )]
    [ApplyToDesigner( true )]
    [System.ComponentModel.AmbientValue( ( string )null )]
    [System.ComponentModel.Category( "Appearance" )]
    public System.Drawing.Font CellFont
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.CellFontPropertyKey );
        if( val != PropertyNotSetObject )
          return ( System.Drawing.Font )val;
        else
          return this.DefaultCellFont;
      }

      set
      {
        if( value == null )
        {
          this.ResetCellFont();
          return;
        }

        if( this.IsPropertyDefined( GroupByRow.CellFontPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.CellFontPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellFontPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid; // bug 25257.  some rows in bound grids may not have a ParentGrid.
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellFontChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Follows the row's Font, so while CellFont is unset, changes to the row font also resize the
    /// cells.
    /// </summary>
    protected virtual System.Drawing.Font DefaultCellFont
    {
      get
      {
        return this.Font;
      }
    }

    public void ResetCellFont()
    {
      if( this.IsPropertyDefined( GroupByRow.CellFontPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.CellFontPropertyKey );

        DetailGrid parentGrid = this.ParentGrid; // bug 25257.  some rows in bound grids may not have a ParentGrid.
        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellFontChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellFont()
    {
      return this.IsPropertyDefined( GroupByRow.CellFontPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the CellFont property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler CellFontChanged
    {
      add
      {
        this.AddHandler( GroupByRow.CellFontChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.CellFontChangedEventKey, value );
      }
    }

    protected virtual void OnCellFontChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellFontChangedEventKey, e );
    }

    #endregion

    #region CellForeColor Property

    /// <summary>
    /// The foreground color does not change geometry, so a plain Invalidate is enough here, unlike
    /// CellFont and CellLayout.
    /// </summary>
    [ApplyToDesigner( true )]
    [System.ComponentModel.Description( "The foreground color of the cells in the GroupByRow." )]
    [System.ComponentModel.Category( "Appearance" )]
    public System.Drawing.Color CellForeColor
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.CellForeColorPropertyKey );

        if( val != PropertyNotSetObject )
          return ( System.Drawing.Color )val;
        else
          return this.DefaultCellForeColor;
      }
      set
      {
        if( this.IsPropertyDefined( GroupByRow.CellForeColorPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.CellForeColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellForeColorPropertyKey, value );
        this.Invalidate();
        this.OnCellForeColorChanged( EventArgs.Empty );
      }
    }

    protected virtual System.Drawing.Color DefaultCellForeColor
    {
      get
      {
        return this.ForeColor;
      }
    }

    public void ResetCellForeColor()
    {
      if( this.IsPropertyDefined( GroupByRow.CellForeColorPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.CellForeColorPropertyKey );
        this.Invalidate();
        this.OnCellForeColorChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellForeColor()
    {
      return this.IsPropertyDefined( GroupByRow.CellForeColorPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the CellForeColor property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler CellForeColorChanged
    {
      add
      {
        this.AddHandler( GroupByRow.CellForeColorChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.CellForeColorChangedEventKey, value );
      }
    }

    protected virtual void OnCellForeColorChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellForeColorChangedEventKey, e );
    }

    #endregion

    #region CellBackColor Property

    /// <summary>
    /// Fills cell backgrounds and the drag snapshot. Its default, SystemColors.Control, is lighter
    /// than the row's own default background, ControlDark, so cells stand out from the strip.
    /// </summary>
    [System.ComponentModel.Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [System.ComponentModel.Description( "The background color of the cells in the GroupByRow." )]
    public System.Drawing.Color CellBackColor
    {
      get
      {
        object val = this.GetPropertyValue( GroupByRow.CellBackColorPropertyKey );

        if( val != PropertyNotSetObject )
          return ( System.Drawing.Color )val;
        else
          return this.DefaultCellBackColor;
      }
      set
      {
        if( this.IsPropertyDefined( GroupByRow.CellBackColorPropertyKey )
            && value.Equals( this.GetPropertyValue( GroupByRow.CellBackColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellBackColorPropertyKey, value );
        this.Invalidate();
        this.OnCellBackColorChanged( EventArgs.Empty );
      }
    }

    protected virtual System.Drawing.Color DefaultCellBackColor
    {
      get
      {
        return System.Drawing.SystemColors.Control;
      }
    }

    public void ResetCellBackColor()
    {
      if( this.IsPropertyDefined( GroupByRow.CellBackColorPropertyKey ) )
      {
        this.RemovePropertyValue( GroupByRow.CellBackColorPropertyKey );
        this.Invalidate();
        this.OnCellBackColorChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellBackColor()
    {
      return this.IsPropertyDefined( GroupByRow.CellBackColorPropertyKey );
    }

    [System.ComponentModel.Description( "Raised when the value of the CellBackColor property is changed." )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event EventHandler CellBackColorChanged
    {
      add
      {
        this.AddHandler( GroupByRow.CellBackColorChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( GroupByRow.CellBackColorChangedEventKey, value );
      }
    }

    protected virtual void OnCellBackColorChanged( EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellBackColorChangedEventKey, e );
    }


    #endregion

    #region IsReportStyleDefined Property

    /// <summary>
    /// Hides the inherited member from the property grid, IntelliSense and serialization; it only
    /// forwards to the base value.
    /// </summary>
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [System.ComponentModel.Browsable( false ) ]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
    public new bool IsReportStyleDefined
    {
      get
      {
        return base.IsReportStyleDefined;
      }
    }

    #endregion

    #region ReportStyle Property

    /// <summary>
    /// Redeclared read-only and hidden; the value still comes from the base, and ResetReportStyle
    /// below forwards to the base in the same way.
    /// </summary>
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [System.ComponentModel.Browsable( false ) ]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
    public new Xceed.Grid.Reporting.RowReportStyle ReportStyle
    {
      get
      {
        return base.ReportStyle;
      }
    }

    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [System.ComponentModel.Browsable( false ) ]
    public new void ResetReportStyle()
    {
      base.ResetReportStyle();
    }

    #endregion

    // BackColor

    protected override System.Drawing.Color DefaultBackColor
    {
      // The row's default background is ControlDark; IsBackColorAmbient returning false keeps it
      // from taking the parent's color.
      get
      {
        return System.Drawing.SystemColors.ControlDark;
      }
    }


    // IsBackColorAmbient

    public override bool IsBackColorAmbient
    {
      // Always false, so the row keeps its own background instead of inheriting the grid's.
      get
      {
        return ( false );
      }
    }


    // DefaultMinHeight

    protected override int DefaultMinHeight
    {
      // m_fixedHeight holds int.MinValue until SetHeightCore runs. Until then the height is fitted
      // to the cells if the row is attached to a root grid, else the base default applies. Once
      // any height is set, min and max both return it, which locks the row at that height.
      get
      {
        if( m_fixedHeight == int.MinValue )
        {
          if( this.GetRootGrid() != null )
            return this.GetFittedHeight( AutoHeightMode.Minimum );
          else
            return base.DefaultMinHeight;
        }
        else
        {
          return m_fixedHeight;
        }
      }
    }


    // DefaultMaxHeight

    protected override int DefaultMaxHeight
    {
      // Same rule as DefaultMinHeight but fitted with AllContent; GetFittedDisplayHeight computes
      // the same value for Minimum and AllContent.
      get
      {
        if( m_fixedHeight == int.MinValue )
        {
          if( this.GetRootGrid() != null )
            return this.GetFittedHeight( AutoHeightMode.AllContent );
          else
            return base.DefaultMaxHeight;
        }
        else
        {
          return m_fixedHeight;
        }
      }
    }


    // SetHeightCore

    protected override void SetHeightCore( int newHeight )
    {
      // Recording the height first makes DefaultMinHeight and DefaultMaxHeight return it from now
      // on.
      m_fixedHeight = newHeight;
      base.SetHeightCore( newHeight );
    }


    // DefaultVerticalAlignment

    protected override VerticalAlignment DefaultVerticalAlignment
    {
      // Centers content vertically, and IsVerticalAlignmentAmbient below keeps the parent's
      // alignment from overriding it.
      get
      {
        return VerticalAlignment.Center;
      }
    }


    // IsVerticalAlignmentAmbient

    public override bool IsVerticalAlignmentAmbient
    {
      get
      {
        return false;
      }
    }


    // DefaultCanBeCurrent

    protected override bool DefaultCanBeCurrent
    {
      // The row is chrome, not data: it can never become the current row, and the next property
      // keeps it out of selection as well.
      get
      {
        return false;
      }
    }


    // DefaultCanBeSelected

    protected override bool DefaultCanBeSelected
    {
      get
      {
        return false;
      }
    }


    // ResetStyle

    public override void ResetStyle()
    {
      // Clears the four cell-appearance overrides, which raises their change events, before the
      // base resets row-level style.
      this.ResetCellForeColor();
      this.ResetCellBackColor();
      this.ResetCellFont();
      this.ResetCellLayout();
      base.ResetStyle();
    }


    // GetFittedDisplayHeight

    protected override internal int GetFittedDisplayHeight( AutoHeightMode mode, System.Drawing.Graphics graphics, bool printing )
    {
      // Null graphics and AutoHeightMode.None are rejected. Any other mode gives the same result,
      // because only cell geometry is used.
      if( graphics == null )
        throw new System.ArgumentNullException( "graphics" );

      if( mode == AutoHeightMode.None )
        throw new System.ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      // The floor is 30 pixels. Cells are laid out from (0,0), so their bottoms are heights
      // relative to the row. Example with hierarchical cells 21 pixels tall: they start at Y 5, 15
      // and 25 (each steps down 21/2 = 10), the last bottom is 46, and the result is 46 + 5 = 51.
      int fittedDisplayHeight = 30;

      GroupByCell[] cells = this.GetCells( graphics, new System.Drawing.Point( 0, 0 ) );

      if( cells != null )
      {
        int length = cells.Length;
        for( int i = 0; i < length; i++ )
        {
          int newFittedDisplayHeight = ( cells[ i ].DisplayRectangle.Bottom + GroupByRow.VerticalCellSpacing );
          if( newFittedDisplayHeight > fittedDisplayHeight )
            fittedDisplayHeight = newFittedDisplayHeight;
        }
      }

      return fittedDisplayHeight;
    }


    // DefaultIndented

    protected override bool DefaultIndented
    {
      // Indented unless the row sits in a fixed header or footer list; a row with no containing
      // list counts as indented.
      get
      {
        Xceed.Grid.Collections.IStructuredList structuredList = this.ContainingList;

        if( structuredList == null )
        {
          return true;
        }
        else
        {
          if( structuredList.IsInFixedHeaderFooter() )
            return false;
          else
            return true;
        }
      }
    }


    #region Cell management methods

    /// <summary>
    /// Returns an empty array when the row is not hosted in a GridControl. Otherwise the cells are
    /// laid out in display coordinates with a Graphics borrowed from the paint manager; the finally
    /// block returns it even if layout throws.
    /// </summary>
    public GroupByCell[] GetCells()
    {
      GridControl ctrl = this.GridControl;
      if( ctrl == null )
        return new GroupByCell[] { };

      PaintManager paintManager = ctrl.PaintManager;
      // Each call builds new GroupByCell objects. Callers match cells across calls through
      // GroupByCell.Equals, which compares content and not identity.
      System.Drawing.Graphics graphics = paintManager.GetGraphics();
      GroupByCell[] groupByCellArray;
      try
      {
        groupByCellArray = this.GetCells( graphics, this.DisplayRectangle.Location );

      }
      finally
      {
        paintManager.ReleaseGraphics();
      }
      return groupByCellArray;
    }

    /// <summary>
    /// Expects the row to have a ParentGrid. The result is ordered so that each cell's Index equals
    /// its position in the returned array, which GetNextGroupByCell relies on.
    /// </summary>
    internal GroupByCell[] GetCells( System.Drawing.Graphics graphics, System.Drawing.Point groupByRowDisplayLocation )
    {
      System.Collections.ArrayList groupByCellList = new System.Collections.ArrayList();

      DetailGrid syncRootGrid = this.ParentGrid.SynchronizedRootGrid;

      // Placement starts HorizontalCellSpacing and VerticalCellSpacing pixels inside the row's
      // origin. The 100 by 17 size is only a placeholder; GetNewCell and GetNewTitleCell replace
      // width and height before use.
      System.Drawing.Rectangle groupByCellRectangle = new System.Drawing.Rectangle( groupByRowDisplayLocation.X + GroupByRow.HorizontalCellSpacing, groupByRowDisplayLocation.Y + GroupByRow.VerticalCellSpacing, 100, 17 );

      MasterGrid parentGrid = this.ParentGrid.GetRootGrid();

      // With synchronized detail grids, a first pass on a scratch copy of the rectangle finds the
      // right edge of the widest indented title, so the real pass can start every grid's group
      // cells at the same X. The scratch pass leaves the real rectangle untouched.
      if( parentGrid.SynchronizeDetailGridsToUse && syncRootGrid.HaveDetailGrids )
      {
        System.Drawing.Rectangle workingRectangle = groupByCellRectangle;
        int detailGridTitleReservedSpace = GetDetailGridTitleReservedSpace( syncRootGrid, graphics, groupByRowDisplayLocation, 0, ref workingRectangle );
        AddGroupByCellForDetailGrids( syncRootGrid, groupByCellList, graphics, groupByRowDisplayLocation, detailGridTitleReservedSpace, 0, ref groupByCellRectangle );
      }
      else
      {
        // Without synchronized detail grids there are no title cells, only one cell per group
        // level of the synchronized root grid.
        AddGroupByCell( syncRootGrid, groupByCellList, graphics, ref groupByCellRectangle );
      }

      return ( GroupByCell[] )groupByCellList.ToArray( typeof( GroupByCell ) );
    }

    /// <summary>
    /// Measures this grid's title cell at the current X, then recurses into each detail grid
    /// template with the indent grown by 12 pixels, and returns the largest right edge found.
    /// Example: a root title ending at 65 and a child title placed at X 17 with width 60 give 77.
    /// The title cells it builds, indexed -1, are discarded.
    /// </summary>
    private int GetDetailGridTitleReservedSpace( DetailGrid detailGrid, System.Drawing.Graphics graphics, System.Drawing.Point groupByRowDisplayLocation, int indentWidth, ref System.Drawing.Rectangle groupByCellRectangle )
    {
      GroupByCell titleCell = this.GetNewTitleCell( graphics, detailGrid.Title, detailGrid, -1, 0, ref groupByCellRectangle );

      int detailGridTitleReservedSpace = titleCell.DisplayRectangle.Right;

      // Only X is reset for the next level. Y is never advanced here, because this pass measures
      // right edges only.
      indentWidth += GroupByRow.GridIndentWidth;
      groupByCellRectangle.X = groupByRowDisplayLocation.X + GroupByRow.HorizontalCellSpacing + indentWidth;

      Xceed.Grid.Collections.DetailGridTemplateList detailGridTemplateList = detailGrid.DetailGridTemplatesToUse;
      int count = detailGridTemplateList.Count;
      for( int i = 0; i < count; i++ )
      {
        int currentValue = this.GetDetailGridTitleReservedSpace( detailGridTemplateList[ i ], graphics, groupByRowDisplayLocation, indentWidth, ref groupByCellRectangle );
        if( currentValue > detailGridTitleReservedSpace )
        {
          detailGridTitleReservedSpace = currentValue;
        }
      }

      return detailGridTitleReservedSpace;
    }

    /// <summary>
    /// Emits depth-first: this grid's title cell, its group cells on the same line, then each
    /// detail template's synchronized root grid on lines below, indented 12 pixels per level.
    /// Because the rectangle is passed by ref, each recursive call leaves Y below what it emitted,
    /// so sibling grids stack downward.
    /// </summary>
    private void AddGroupByCellForDetailGrids( DetailGrid detailGrid, System.Collections.ArrayList groupByCellList, System.Drawing.Graphics graphics, System.Drawing.Point groupByRowDisplayLocation, int detailGridTitleReservedSpace, int indentWidth, ref System.Drawing.Rectangle groupByCellRectangle )
    {
      groupByCellList.Add( this.GetNewTitleCell( graphics, detailGrid.Title, detailGrid, groupByCellList.Count, detailGridTitleReservedSpace, ref groupByCellRectangle ) );

      this.AddGroupByCell( detailGrid, groupByCellList, graphics, ref groupByCellRectangle );

      // The last emitted cell is either this grid's title, when it has no groups, or its last
      // group cell, which in the hierarchical layout is also its lowest.
      System.Drawing.Rectangle lastRectangle = ( ( GroupByCell ) ( groupByCellList[ groupByCellList.Count - 1 ] ) ).DisplayRectangle;

      indentWidth += GroupByRow.GridIndentWidth;
      // The next line starts VerticalCellSpacing below that cell's bottom.
      groupByCellRectangle.Y = lastRectangle.Bottom + GroupByRow.VerticalCellSpacing;

      Xceed.Grid.Collections.DetailGridTemplateList detailGridTemplateList = detailGrid.DetailGridTemplatesToUse;

      int count = detailGridTemplateList.Count;
      for( int i = 0; i < count; i++ )
      {
        // X is reset for each child grid because the previous sibling's cells advanced it to the
        // right.
        groupByCellRectangle.X = groupByRowDisplayLocation.X + GroupByRow.HorizontalCellSpacing + indentWidth;
        this.AddGroupByCellForDetailGrids( detailGridTemplateList[ i ].SynchronizedRootGrid, groupByCellList, graphics, groupByRowDisplayLocation, detailGridTitleReservedSpace, indentWidth, ref groupByCellRectangle );
      }
    }

    /// <summary>
    /// Adds one cell per group level in order, so the cell's GroupLevel is the group's position in
    /// GroupLevels. That position is the index MoveGroupCore and RemoveGroupCore use.
    /// </summary>
    private void AddGroupByCell( DetailGrid detailGrid, System.Collections.ArrayList groupByCellList,
                          System.Drawing.Graphics graphics, ref System.Drawing.Rectangle groupByCellRectangle )
    {

      Xceed.Grid.Collections.GroupLevelList grouplevelList = detailGrid.GroupLevels;

      int grouplevelCount = grouplevelList.Count;

      GroupByCellLayout layout = this.CellLayout;

      for( int i = 0; i < grouplevelCount; i++ )
      {
        GroupLevel groupLevel = grouplevelList[ i ];
        // The list count before the add becomes the cell's Index, keeping Index equal to the array
        // position.
        groupByCellList.Add( this.GetNewCell( graphics, groupLevel.GroupBy,
                                              groupLevel.GroupByRowTitle,
                                              i, detailGrid, groupByCellList.Count, layout,
                                              ref groupByCellRectangle ) );
      }
    }

    /// <summary>
    /// Sizes a group cell from its title and the cell font, then advances the shared rectangle
    /// according to the layout.
    /// </summary>
    private GroupByCell GetNewCell( System.Drawing.Graphics graphics,
                                    string fieldName, string title, int groupLevel, DetailGrid relatedGrid, int index,
                                    GroupByCellLayout layout, ref System.Drawing.Rectangle groupByCellRectangle )
    {
      System.Drawing.Font cellFont = this.CellFont;

      // The local named height receives the measured title width and becomes the rectangle's
      // Width; width receives the font line height and becomes its Height.
      System.Drawing.SizeF strSize = graphics.MeasureString( title, cellFont );
      int height = ( int )Math.Ceiling( strSize.Width );

      int width = ( int )Math.Ceiling( cellFont.GetHeight( graphics ) );

      // Example: a title measuring 60.3 pixels rounds up to 61, giving a width of 61 + 2 + 8 + 5 =
      // 76. A 13-pixel font line with top and bottom margins of 3 each gives a height of 13 + 2 +
      // 3 + 3 = 21.
      groupByCellRectangle.Width = height + 2 + 8 + 5;
      Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;
      groupByCellRectangle.Height = width + 2 + margins.Top + margins.Bottom;

      // Rectangle is a value type, so the cell keeps this position even though the rectangle is
      // offset below for the next cell.
      GroupByCell groupByCell = new GroupByCell( groupByCellRectangle, fieldName, title, groupLevel, relatedGrid, index );

      // Example: a 76 by 21 cell at (5,5) moves the next one to X 5 + 76 + 5 = 86; the
      // hierarchical layout also moves it down 21/2 = 10 pixels to Y 15, while the flat layout
      // keeps Y at 5.
      if( layout == GroupByCellLayout.Hierarchical )
      {
        groupByCellRectangle.Offset( groupByCellRectangle.Width + GroupByRow.HorizontalCellSpacing, groupByCellRectangle.Height / 2 );
      }
      else
      {
        // GroupByCellLayout.Flat
        groupByCellRectangle.Offset( groupByCellRectangle.Width + GroupByRow.HorizontalCellSpacing, 0 );
      }

      return groupByCell;
    }

    /// <summary>
    /// Title cells have GroupLevel -1 and an empty field name, which is how painting, dragging and
    /// the tree lines tell them from group cells.
    /// </summary>
    private GroupByCell GetNewTitleCell( System.Drawing.Graphics graphics, string title, DetailGrid relatedGrid, int index, int detailGridTitleReservedSpace, ref System.Drawing.Rectangle groupByCellRectangle )
    {
      System.Drawing.Font cellFont = this.CellFont;

      int height = ( int )Math.Ceiling( cellFont.GetHeight( graphics ) );

      int width;
      // An empty title still gets an 8-pixel body, so the cell stays visible and clickable.
      if( title == string.Empty )
      {
        width = 8;
      }
      else
      {
        System.Drawing.SizeF strSize = graphics.MeasureString( title, cellFont );
        width = ( int )Math.Ceiling( strSize.Width );
      }


      groupByCellRectangle.Width = width + 2;
      Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;
      groupByCellRectangle.Height = height + 2 + margins.Top + margins.Bottom;

      GroupByCell titleCell = new GroupByCell( groupByCellRectangle, String.Empty, title, -1, relatedGrid, index );
      // The rectangle's X stays at the title's left edge, so the jump goes from there to
      // ReservedSpace + HorizontalCellSpacing. Example: X 17 and reserved 77 give an offset of 60,
      // and the next cell starts at 82. A reserved value of 0, used in the measuring pass, never
      // moves it.
      int offset = detailGridTitleReservedSpace - groupByCellRectangle.X;
      if( ( offset > 0 ) && ( detailGridTitleReservedSpace != 0 ) )
      {
        groupByCellRectangle.Offset( offset + GroupByRow.HorizontalCellSpacing, 0 );
      }

      return titleCell;
    }

    /// <summary>
    /// Renders the cell into m_dragBitmap for the floating window: a background fill, an outset
    /// border and the title, inset by one pixel. Nothing is drawn for an empty rectangle or when
    /// there is no root grid, and BeginDrag then sizes the window from the cell instead.
    /// </summary>
    private void GetCellSnapshot( GroupByCell cell )
    {
      System.Drawing.Rectangle cellRect = cell.DisplayRectangle;

      if( cellRect.IsEmpty )
        return;

      System.Drawing.Rectangle rect = new System.Drawing.Rectangle( 0, 0, cellRect.Width, cellRect.Height );

      Xceed.Grid.MasterGrid masterGrid = this.GetRootGrid();
      // A bitmap from an earlier drag is disposed by ResetDropTarget, which runs before every new
      // press via OnMouseDown.
      if( masterGrid != null )
      {
        m_dragBitmap = new System.Drawing.Bitmap( cellRect.Width, cellRect.Height );
        using( System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage( m_dragBitmap ) )
        {
          using( System.Drawing.Brush bgBrush = new System.Drawing.SolidBrush( this.CellBackColor ) )
          {
            graph.FillRectangle( bgBrush, rect );
          }
          System.Windows.Forms.ControlPaint.DrawBorder( graph, rect, this.CellBackColor, System.Windows.Forms.ButtonBorderStyle.Outset );
          using( System.Drawing.Brush fgBrush = new System.Drawing.SolidBrush( this.CellForeColor ) )
          {
            using( System.Drawing.StringFormat format = this.GetDisplayStringFormat() )
            {
              System.Drawing.Rectangle textRect = rect;

              // The one-pixel inset on each side keeps the title off the outset border.
              textRect.Width -= 2;
              textRect.X += 1;
              textRect.Height -= 2;
              textRect.Y += 1;

              graph.DrawString( cell.Title, this.CellFont, fgBrush, textRect, format );
            }
          }
        }
      }
    }

    /// <summary>
    /// When title cells exist, the first cell found for a grid is its title, because
    /// AddGroupByCellForDetailGrids emits the title first; SetDropTarget checks GroupLevel to
    /// handle that case.
    /// </summary>
    private GroupByCell GetFirstGroupByCell( DetailGrid detailGrid, GroupByCell[] cells )
    {
      int cellCount = cells.Length;
      for( int i = 0; i < cellCount; i++ )
      {
        GroupByCell cell = cells[ i ];
        if( cell.RelatedGrid == detailGrid )
          return cell;
      }

      return null;
    }

    /// <summary>
    /// Scans backward, so it returns the grid's rightmost cell; for a grid with only a title, that
    /// is the same cell as the first.
    /// </summary>
    private GroupByCell GetLastGroupByCell( DetailGrid detailGrid, GroupByCell[] cells )
    {
      for( int i = ( cells.Length - 1 ); i >= 0; i-- )
      {
        GroupByCell cell = cells[ i ];
        if( cell.RelatedGrid == detailGrid )
          return cell;
      }

      return null;
    }

    /// <summary>
    /// Relies on Index being the array position. It returns null at the end of the array or when
    /// the next cell belongs to another grid, which ends the walk in SetDropTarget.
    /// </summary>
    private GroupByCell GetNextGroupByCell( GroupByCell currentCell, GroupByCell[] cells )
    {
      DetailGrid relatedGrid = currentCell.RelatedGrid;
      int nextCellIndex = currentCell.Index + 1;

      if( nextCellIndex < cells.Length )
      {
        GroupByCell cell = cells[ nextCellIndex ];
        if( cell.RelatedGrid == relatedGrid )
          return cell;
      }

      return null;
    }

    /// <summary>
    /// Sorts only while m_state is CellReady, the state OnMouseDown sets when the press lands on a
    /// group cell and that BeginDrag replaces with MovingCell, so a drag never also sorts.
    /// </summary>
    protected internal override void OnClick( EventArgs e )
    {
      try
      {
        System.Windows.Forms.MouseEventArgs mouseEventArgs = e as System.Windows.Forms.MouseEventArgs;

        // The click position comes from casting the event args to MouseEventArgs; if the cast
        // fails, no cell matches and nothing is sorted.
        if( m_state == GroupByRowState.CellReady
            && this.AllowSort )
        {
          //Foreach cell in the GroupByRow Do...
          foreach( GroupByCell cell in this.GetCells() )
          {
            DetailGrid relatedGrid = cell.RelatedGrid;
            // Title cells have an empty field name, and cells whose column is missing or cannot be
            // sorted are skipped by the null and CanBeSorted checks.
            Column col = relatedGrid.Columns[ cell.FieldName ];
            if( ( col != null )
                && ( col.CanBeSorted )
                && ( mouseEventArgs != null ) )
            {
              //if the mouse is over the cell Do...
              if( cell.DisplayRectangle.Contains( mouseEventArgs.X, mouseEventArgs.Y ) )
              {
                // A GridValidationException from the commit or the sort is swallowed, leaving
                // sorting as it was. The finally block always restores the default cursor.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                  // Commit editing prior to sort.
                  Xceed.Grid.MasterGrid rootGrid = relatedGrid.GetRootGrid();

                  if( rootGrid != null )
                  {
                    var row = rootGrid.CurrentRow;
                    if( row != null )
                    {
                      var detailGrid = row.ParentGrid;
                      // Only the current row of the same synchronized grid family is committed;
                      // rows in unrelated grids are not touched by this sort.
                      if(
                        ( detailGrid != null )
                        && ( detailGrid.SynchronizedRootGrid == relatedGrid.SynchronizedRootGrid ) )
                      {
                        rootGrid.GridControl.CommitCurrentRowAndCell( row );
                      }
                    }
                  }

                  // EndInit runs in a finally block, so the grid leaves initialization even if
                  // changing the direction throws.
                  relatedGrid.BeginInit();
                  try
                  {
                    int ColSortIndex = col.SortIndex;
                    Xceed.Grid.Collections.SortedColumnList sortedColList = relatedGrid.SortedColumns;
                    // Without Shift, the other sort columns are cleared when this column is
                    // unsorted or more than one column is sorted. Example: only this column sorted
                    // ascending keeps the list and just flips it to descending. Holding Shift
                    // keeps existing sort columns, building a multi-column sort.
                    if( ( System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift ) == 0 )
                    {
                      if( ( ColSortIndex == -1 ) || ( sortedColList.Count > 1 ) )
                      {
                        relatedGrid.SortedColumns.Clear();
                      }
                    }
                    // Each click cycles the direction: Ascending to Descending, Descending to
                    // None, None to Ascending.
                    switch( col.SortDirection )
                    {
                      case SortDirection.Ascending:
                        col.SortDirection = SortDirection.Descending;
                        break;

                      case SortDirection.Descending:
                        col.SortDirection = SortDirection.None;
                        break;

                      case SortDirection.None:
                        col.SortDirection = SortDirection.Ascending;
                        break;

                      default:
                        throw new GridInternalException( "The value of the ColumnManagerCell's parent column's SortDirection property is set to an unexpected value : " + col.SortDirection.ToString() + "." );
                    }
                  }
                  finally
                  {
                    relatedGrid.EndInit();
                  }
                }
                catch( GridValidationException )
                {
                }
                finally
                {
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                // Cells do not overlap, so only the first cell under the mouse is handled.
                break;
              }
            }
          }
        }
      }
      finally
      {
        // The base handler runs in a finally block even if sorting throws.
        base.OnClick( e );
      }
    }

    protected internal override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
    {
      try
      {
        // Acts only on a left press with no other button held, so chorded presses never arm a
        // drag.
        if( ( e.Button == System.Windows.Forms.MouseButtons.Left )
            && ( ( System.Windows.Forms.Control.MouseButtons & ( ~System.Windows.Forms.MouseButtons.Left ) ) == 0 ) )
        {
          // Clears any leftover drag, closes its floating window and returns m_state to Idle
          // before a new cell may be armed.
          this.ResetDropTarget();

          //Foreach cell in the GroupByRow Do...
          foreach( GroupByCell cell in this.GetCells() )
          {
            //Jump to the next cell if the current is a trailing cell
            if( cell.GroupLevel == -1 )
              continue;

            System.Drawing.Rectangle cellRectangle = cell.DisplayRectangle;
            //if the mouse is over the cell Do...
            if( cellRectangle.Contains( e.X, e.Y ) )
            {
              // Capture keeps mouse moves and the release routed to this row after the cursor
              // leaves it, which the drag depends on.
              this.Capture = true;
              m_state = GroupByRowState.CellReady;
              m_draggedCell = cell;
              // The press offset inside the cell is handed to the floating window in BeginDrag, so
              // the snapshot keeps the same point under the cursor.
              m_translationPoint = new System.Drawing.Point( e.X - cell.DisplayRectangle.X, e.Y - cell.DisplayRectangle.Y );
              m_beginDragPosition = new System.Drawing.Point( e.X, e.Y );
              break;
            }
          }
        }
      }
      finally
      {
        base.OnMouseDown( e );
        // Repainting shows the armed cell as pressed; PaintForeground matches it against
        // m_draggedCell.
        this.Invalidate();
      }
    }

    /// <summary>
    /// Handles three jobs: starting a pending drag, hot-tracking the cell under the mouse, and,
    /// while a cell is moving, updating auto-scroll and the drop target.
    /// </summary>
    protected internal override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
    {
      bool bInvalidate = false;
      System.Drawing.Point mousePoint = new System.Drawing.Point( e.X, e.Y );

      try
      {
        // Example: a press at (40,10) followed by a move to (44,10) exceeds the 3-pixel threshold
        // and starts the drag; a move to (43,12) does not.
        if( m_state == GroupByRowState.CellReady )
        {
          //Starts the drag (delayed) only if grouping modification are allowed.
          if( this.AllowGroupingModification )
          {
            //Make verifications about the position of the begin drag
            if( ( Math.Abs( e.X - m_beginDragPosition.X ) > GroupByRow.m_mouseMoveThreshold )
                || ( Math.Abs( e.Y - m_beginDragPosition.Y ) > GroupByRow.m_mouseMoveThreshold ) )
            {
              // When the grid control can take focus, the drag waits until the press actually gave
              // it focus; a grid that cannot focus starts the drag at once.
              GridControl gridControl = this.GridControl;
              bool hasFocusSupport = ( ( gridControl != null )
                                       && ( gridControl.CanFocus )
                                       && ( gridControl.CanSelect ) );

              // BeginDrag switches m_state to MovingCell, so this block is not entered again
              // during the same drag.
              if( !hasFocusSupport || gridControl.MouseDownFocusSucceeded )
              {
                //reset the begin drag position
                m_beginDragPosition = System.Drawing.Point.Empty;
                //BeginDrag
                this.BeginDrag( m_draggedCell );
              }
            }
          }
          else
          {
            // With grouping edits disabled, any move after the press shows the No cursor and
            // resets to Idle, which also cancels the sort a following click would have done.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.No;
            this.ResetDropTarget();
          }
        }

        //To verify if we exit the hottest cell under the mouse
        //if the cell is not the hottest cell (Inefficient code here)
        if( m_currentOverCellIndex != -1 )
        {
          // m_currentOverCellIndex is a position in a freshly computed array, so it is only
          // meaningful while the cell layout stays the same between moves.
          GroupByCell currentCell = GetCells()[ m_currentOverCellIndex ];

          System.Drawing.Rectangle cellRectangle = currentCell.DisplayRectangle;
          if( !cellRectangle.Contains( mousePoint ) )
          {
            m_currentOverCellIndex = -1;
            bInvalidate = true;

          }
        }
        else
        {
          //Foreach cell in the GroupByRow Do...
          //To verify if we enter the hottest cell under the mouse
          int indexCell = 0;
          // Only the first cell under the mouse becomes hot, and a repaint is requested only when
          // the hot cell changes.
          foreach( GroupByCell cell in this.GetCells() )
          {
            //if mouse is over the cell
            System.Drawing.Rectangle cellRectangle = cell.DisplayRectangle;
            if( cellRectangle.Contains( mousePoint ) )
            {
              m_currentOverCellIndex = indexCell;
              bInvalidate = true;
              break;
            }
            indexCell++;
          }
        }

        // While moving, the hot-tracking repaint is dropped, and both calls get screen coordinates
        // because the floating window and the target hit test work in screen space.
        if( m_state == GroupByRowState.MovingCell )
        {
          bInvalidate = false;
          CheckStratStopAutoScroll( this.PointToScreen( new System.Drawing.Point( e.X, e.Y ) ) );
          this.SetDropTarget( this.PointToScreen( new System.Drawing.Point( e.X, e.Y ) ) );
        }
      }
      finally
      {
        base.OnMouseMove( e );

        if( bInvalidate )
          this.Invalidate();
      }
    }

    /// <summary>
    /// Clearing the hot index when the mouse leaves the row keeps a stale highlight from remaining.
    /// </summary>
    protected internal override void OnMouseLeave( EventArgs e )
    {
      if( m_currentOverCellIndex != -1 )
      {
        m_currentOverCellIndex = -1;
        this.Invalidate();
      }

      base.OnMouseLeave( e );
    }

    /// <summary>
    /// A left release always goes through PerformDrop, which ends with ResetDropTarget. If no drag
    /// started, m_dragSource is null and only the reset happens. Any other button just resets.
    /// </summary>
    protected internal override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
    {
      try
      {
        if( e.Button == System.Windows.Forms.MouseButtons.Left )
        {
          // Called before capture is released, so a drop that ends on another element still
          // completes from this row's state.
          this.PerformDrop();

          if( this.Capture )
          {
            this.Capture = false;
          }
        }
        else
        {
          this.ResetDropTarget();
        }
      }
      finally
      {
        base.OnMouseUp( e );
        this.Invalidate();
      }
    }

    #endregion

    #region DragDrop management methods

    /// <summary>
    /// Converts the screen point to the grid control's client coordinates and lets the control
    /// start or stop auto-scrolling; nothing happens when the row is not hosted.
    /// </summary>
    private void CheckStratStopAutoScroll( System.Drawing.Point screenDragPoint )
    {
      GridControl grid = this.GridControl;
      if( grid == null )
        return;

      System.Drawing.Point clientDragPoint = grid.PointToClient( screenDragPoint );

      grid.CheckStratStopAutoScroll( clientDragPoint );
    }

    /// <summary>
    /// Builds the vertical extent for the drop indicator over one grid's cells: from 3 pixels above
    /// the first of its cells to 3 pixels below the lowest. Example: cells spanning 5 to 26 and 15
    /// to 36 give Y 2 and height 39 - 2 = 37. It is converted to grid coordinates for the paint
    /// manager.
    /// </summary>
    private static System.Drawing.Rectangle GetDropLineRectangle( GroupByRow groupByRow, DetailGrid detailGrid, GroupByCell[] cells )
    {
      // Y starts at -1 as a sentinel meaning no cell has been seen yet; the 32000 width spans any
      // realistic row.
      System.Drawing.Rectangle rect = new System.Drawing.Rectangle( 0, -1, 32000, 0 );
      int bottomPoint = 0;

      int count = cells.Length;
      for( int i = 0; i < count; i++ )
      {
        GroupByCell cell = cells[ i ];
        if( cell.RelatedGrid == detailGrid )
        {
          System.Drawing.Rectangle cellRect = cell.DisplayRectangle;
          if( rect.Y == -1 )
            rect.Y = cellRect.Y - 3;

          int newPoint = ( cellRect.Bottom + 3 );
          if( newPoint > bottomPoint )
            bottomPoint = newPoint;
        }
      }
      // If no cell belongs to the grid, Y stays -1 and the height comes out as 1.
      rect.Height = ( bottomPoint - rect.Y );

      return groupByRow.ClientRectangleToGrid( rect );
    }

    /// <summary>
    /// A row accepts a dragged cell from its own synchronized root grid, or from any grid that owns
    /// one of its cells, so groups never move between unrelated grids.
    /// </summary>
    internal bool CanHandle( DetailGrid detailGrid, GroupByCell[] cells )
    {
      if( this.ParentGrid.SynchronizedRootGrid == detailGrid )
        return true;

      int cellCount = cells.Length;
      for( int i = 0; i < cellCount; i++ )
      {
        if( cells[ i ].RelatedGrid == detailGrid )
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns every piece of drag state to its starting values. It runs at every press, at every
    /// release, when grouping edits are disabled during a move, and at the end of PerformDrop.
    /// </summary>
    internal void ResetDropTarget()
    {
      m_dragSource = null;
      if( m_dragTarget != null )
      {
        // A ColumnManagerRow target has its own drag state, so it is reset too.
        ColumnManagerRow columnManagerRow = m_dragTarget as ColumnManagerRow;
        m_dragTarget = null;

        if( columnManagerRow != null )
          columnManagerRow.ResetDropTarget();
      }

      // The floating window is closed before the bitmap it paints is disposed.
      if( m_floatingCell != null )
      {
        m_floatingCell.Close();
        m_floatingCell = null;
      }
      if( m_dragBitmap != null )
      {
        m_dragBitmap.Dispose();
        m_dragBitmap = null;
      }

      m_draggedCell = null;
      m_insertAtIndex = -1;

      m_beginDragPosition = System.Drawing.Point.Empty;
      m_translationPoint = System.Drawing.Point.Empty;
      m_state = GroupByRowState.Idle;

      // Auto-scroll is stopped, and a position of -1 with an empty rectangle erases the drop line.
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        gridControl.EndAutoScroll();
        gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
      }
    }

    /// <summary>
    /// The inheritance demand limits overriding to assemblies signed with the given key.
    /// m_groupTemplates follows the row's current parent, and the row registers with the new parent
    /// for column-change notifications. When the row is detached, it is unregistered from the old
    /// parent.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey =
    "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void ParentGridChanged( DetailGrid oldParentGrid )
    {
      DetailGrid parentGrid = this.ParentGrid;

      if( parentGrid == null )
      {
        m_groupTemplates.Parent = null;

        if( oldParentGrid != null )
        {
          oldParentGrid.RemoveGroupByRowsToNotifyOfColumnChange( this );
        }
      }
      else
      {
        m_groupTemplates.Parent = parentGrid;

        parentGrid.AddGroupByRowsToNotifyOfColumnChange( this );
      }

      // Reading GroupTemplate may lazily build the default here, so after this method the group
      // template always knows its containing list.
      Group groupTemplate = this.GroupTemplate;
      if( groupTemplate != null )
      {
        groupTemplate.OnContainingListChanged( m_groupTemplates );
      }
    }

    #endregion

    #region EventHandler management methods
    /// <summary>
    /// Draws the snapshot taken in GetCellSnapshot at the window's origin; with no snapshot the
    /// window shows only its back color.
    /// </summary>
    private void m_floatingCell_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
    {
      if( m_dragBitmap != null )
      {
        e.Graphics.DrawImageUnscaled( m_dragBitmap, 0, 0 );
      }
    }
    #endregion

    #region Template mangement

    /// <summary>
    /// Rollback for a failed grouping edit: the grid's templates are cleared and refilled in the
    /// order they were saved.
    /// </summary>
    private void RestoreGroupTemplates( DetailGrid detailGrid, Group[] oldTemplate )
    {
      if( detailGrid != null )
      {
        // Clear current templates.
        detailGrid.GroupTemplates.Clear();

        // Restore old templates.
        if( oldTemplate != null )
        {
          int templateCount = oldTemplate.Length;
          for( int i = 0; i < templateCount; i++ )
          {
            detailGrid.GroupTemplates.Add( oldTemplate[ i ] );
          }
        }
      }
    }

    /// <summary>
    /// Saves the grid's own GroupTemplates, then replaces them with detached copies of every
    /// template in GroupTemplatesToUse, so later edits change copies owned by this grid. The out
    /// array is null only when the grid is null.
    /// </summary>
    private void SynchronizeGroupTemplates( DetailGrid detailGrid, out Group[] oldTemplate )
    {
      oldTemplate = null;
      if( detailGrid == null )
        return;

      int count = detailGrid.GroupTemplates.Count;

      // The saved array must be filled before Clear below, since it is the only record
      // RestoreGroupTemplates has.
      oldTemplate = new Group[ count ];
      int i;

      for( i = 0; i < count; i++ )
      {
        oldTemplate[ i ] = detailGrid.GroupTemplates[ i ];
      }

      // Copies are created with CreateInstance and then detached with copyEvents set to true, so
      // event handlers carry over to each copy.
      detailGrid.GroupTemplates.Clear();

      foreach( Group currentGroup in detailGrid.GroupTemplatesToUse )
      {
        Group newGroup = currentGroup.CreateInstance();
        detailGrid.GroupTemplates.Add( newGroup );
        newGroup.DetachFromTemplate( currentGroup, true, null, false );
      }
    }

    #endregion

    #region ManipulateGroup related methods

    /// <summary>
    /// Applies a drop: a GroupLevel of -1 on the dragged cell inserts a new group for its field,
    /// and any other level moves that group. Edits are done on synchronized copies and rolled back
    /// if anything throws.
    /// </summary>
    private void ManipulateGroup( DetailGrid detailGrid, int groupIndex, int insertAt )
    {
      if( !this.AllowGroupingModification )
        return;

      // Returns early only when groupIndex equals insertAt without both being -1, such as dropping
      // level 2 just before itself. Dropping it right after itself (insertAt 3) passes here, but
      // MoveGroupCore then changes nothing.
      if( !( ( groupIndex != insertAt )
             || ( ( insertAt - groupIndex ) == 1 )
             || ( ( groupIndex == -1 )
                  && ( insertAt == -1 ) ) ) )
        return;

      Group[] oldTemplate;
      // The snapshot must come before the commit and the edit, so the catch block below can put
      // the exact previous templates back.
      this.SynchronizeGroupTemplates( detailGrid, out oldTemplate );

      try
      {
        // Make sure that any editing operation is committed
        // before changing groupings.

        Xceed.Grid.MasterGrid rootGrid = detailGrid.GetRootGrid();

        if( rootGrid != null )
        {
          var row = rootGrid.CurrentRow;
          if( row != null )
          {
            var detailGrid2 = row.ParentGrid;
            if (
              ( detailGrid2 != null)
              && (detailGrid2.SynchronizedRootGrid == detailGrid.SynchronizedRootGrid ) )
            {
              rootGrid.GridControl.CommitCurrentRowAndCell( row );
            }
          }
        }


        // m_draggedCell must still be set here, because its FieldName becomes the new group's
        // GroupBy.
        if( groupIndex == -1 )
        {
          this.InsertGroupCore( detailGrid, insertAt, m_draggedCell.FieldName );
        }
        else
        {
          this.MoveGroupCore( detailGrid, groupIndex, insertAt );
        }

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        detailGrid.UpdateGrouping();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      catch
      {
        // Restores the templates and rethrows. PerformDrop catches only GridValidationException,
        // so other failures reach the caller after the rollback.
        this.RestoreGroupTemplates( detailGrid, oldTemplate );
        throw;
      }
    }

    /// <summary>
    /// Builds the new group from GroupTemplate with handlers copied, sets its GroupBy to the field,
    /// and appends it when the index is -1 or inserts it at that position otherwise.
    /// </summary>
    protected virtual void InsertGroupCore( DetailGrid detailGrid, int index, string fieldname )
    {
      if( detailGrid == null )
        throw new ArgumentNullException( "detailGrid" );

      // Reading GroupTemplate here may lazily build the default group.
      Group groupTemplate = this.GroupTemplate;
      Group newGroup = groupTemplate.CreateInstance();
      newGroup.DetachFromTemplate( groupTemplate, true, null, false );
      newGroup.GroupBy = fieldname;

      if( index == -1 )
      {
        detailGrid.GroupTemplates.InternalAdd( newGroup );
      }
      else
      {
        detailGrid.GroupTemplates.InternalInsert( index, newGroup );
      }
    }

    /// <summary>
    /// Removing first shifts later positions down by one, so a move to the right inserts at
    /// insertAt - 1. Example with [A,B,C]: moving A (0) to 3 gives [B,C,A]; moving C (2) to 0 gives
    /// [C,A,B]. An insertAt of -1 or index + 1 leaves the list unchanged.
    /// </summary>
    protected virtual void MoveGroupCore( DetailGrid detailGrid, int index, int insertAt )
    {
      if( detailGrid == null )
        throw new ArgumentNullException( "detailGrid" );

      Group movedGroup = null;
      // An insert position of -1 means SetDropTarget found no position, and the move is skipped.
      if( insertAt != -1 )
      {
        if( ( index > insertAt )
            && ( ( index - insertAt ) > -1 ) )
        {
          movedGroup = detailGrid.GroupTemplates[ index ];

          detailGrid.GroupTemplates.InternalRemoveAt( index );

          detailGrid.GroupTemplates.Insert( insertAt, movedGroup );
        }
        else if( ( insertAt - 1 ) != index )
        {
          movedGroup = detailGrid.GroupTemplates[ index ];

          detailGrid.GroupTemplates.InternalRemoveAt( index );

          detailGrid.GroupTemplates.Insert( ( insertAt - 1 ), movedGroup );
        }
      }
    }

    #endregion

    #region RemoveGroup related methods

    /// <summary>
    /// Same commit, snapshot and rollback pattern as ManipulateGroup, but for removing the group at
    /// the given level.
    /// </summary>
    private void InternalRemoveGroup( DetailGrid detailGrid, int index )
    {
      if( detailGrid == null )
        throw new ArgumentNullException( "detailGrid" );

      // A null grid throws before this check; otherwise disabled grouping edits make the removal a
      // silent no-op.
      if( !this.AllowGroupingModification )
        return;

      Group[] oldTemplate;
      // The snapshot precedes the commit, so any failure restores the templates as they were.
      this.SynchronizeGroupTemplates( detailGrid, out oldTemplate );

      try
      {
        // Make sure that any editing operation is committed
        // before changing groupings.

        Xceed.Grid.MasterGrid rootGrid = detailGrid.GetRootGrid();

        if( rootGrid != null )
        {
          var row = rootGrid.CurrentRow;
          if( row != null )
          {
            var detailGrid2 = row.ParentGrid;
            if(
              ( detailGrid2 != null )
              && ( detailGrid2.SynchronizedRootGrid == detailGrid.SynchronizedRootGrid ) )
            {
              rootGrid.GridControl.CommitCurrentRowAndCell( row );
            }
          }
        }


        this.RemoveGroupCore( detailGrid, index );

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        detailGrid.UpdateGrouping();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      catch
      {
        this.RestoreGroupTemplates( detailGrid, oldTemplate );
        throw;
      }
    }

    /// <summary>
    /// Removes the group template at the given level; subclasses can override this to change how a
    /// dragged-away group is removed.
    /// </summary>
    protected virtual void RemoveGroupCore( DetailGrid detailGrid, int index )
    {
      if( detailGrid == null )
        throw new ArgumentNullException( "detailGrid" );

      Group removedGroup = detailGrid.GroupTemplates[ index ];

      detailGrid.GroupTemplates.InternalRemoveAt( index );
    }

    #endregion

    #region Painting management

    /// <summary>
    /// Without a grid control, with the classic theme, or with the user-preference theme in its
    /// Windows classic style, the borders' last value is 1; other themes get 0 there.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        if( ( ( this.GridControl == null )
            || ( this.Theme is Xceed.UI.Classic.ClassicTheme )
            || ( ( this.Theme is Xceed.UI.Adaptive.UserPreferenceTheme )
                && ( ( ( Xceed.UI.Adaptive.UserPreferenceTheme )Theme ).UIStyle == Xceed.UI.Adaptive.UserPreferenceTheme.UserPreferenceUIStyle.WindowsClassic ) ) ) )
        {
          return new Borders( 0, 0, 1, 1 );
        }
        else
        {
          return new Borders( 0, 0, 1, 0 );
        }
      }
    }

    /// <summary>
    /// A style that overrides the UI style falls back to plain base painting; otherwise the theme
    /// paints the row with the style's gradient and background image at full opacity.
    /// </summary>
    protected internal override void PaintBackground( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

      // Override means the element's own style wins over the theme.
      if( style.OverrideUIStyle )
      {
        base.PaintBackground( e );
        return;
      }

      // Always the basic state; the row has no hot or pressed look of its own.
      int state = 0; // basic
      GradientMap gm = style.GetGradientMapCore();

      double[] gradientOffsets;
      System.Drawing.Color[] gradientColors;
      gm.GetOffsetColorPairs( out gradientOffsets, out gradientColors );

      this.Theme.PaintGroupByRow(
          e.Graphics, // Graphics object to draw on.
          e.ClientRectangle, // Bounds of the row.
          new Xceed.UI.GroupByRowState( state ), // Current state.
          style.ForeColor, // Foreground color.
          style.BackColor, // Background color.
          gm.GradientMode, // Mode of gradient.
          gradientOffsets, // Offsets to be used for gradient blend.
          gradientColors, // Colors to be used for gradient blend.
          style.BackgroundImage, // Image to draw in the background.
          style.BackgroundImageAlignment, // Image's alignment (tiled, centered, etc).
          ( Xceed.UI.ImageStyle )style.BackgroundImageStyle, // Image's style (original, fitted, etc).
          1.0 ); // Alpha factor (for alpha blending).
    }

    /// <summary>
    /// Lays cells out again for this paint's display location, then draws group cells as column
    /// headers with connectors, title cells in a fixed pressed state, then the no-group text and
    /// the tree lines.
    /// </summary>
    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      System.Drawing.Graphics graphics = e.Graphics;
      // GetCells is called with this paint's Graphics, so the layout matches the device being
      // drawn to, including when printing.
      GroupByCell[] groupByCellArray = this.GetCells( graphics, e.DisplayRectangle.Location );
      int cellCount = groupByCellArray.Length;
      // Tracks the rightmost title cell edge, so the no-group text can be placed after titles.
      int maxRight = e.DisplayRectangle.X;

      // Set once any group-level cell is painted; title cells alone leave it false.
      bool bDrawLabel = false;

      System.Drawing.Color foreColor = this.CellForeColor;
      System.Drawing.Color backColor = this.CellBackColor;

      System.Drawing.Rectangle labelRect;
      System.Drawing.Rectangle imageRect;

      // Paint each GroupByCell
      for( int cellCounter = 0; cellCounter < cellCount; cellCounter++ )
      {
        GroupByCell cell = groupByCellArray[ cellCounter ];

        // An overriding style paints cells with the Windows classic theme regardless of the row's
        // theme.
        Theme theme = ( e.DisplayVisualStyle.OverrideUIStyle ) ? ThemeCache.WindowsClassic : this.Theme;

        if( cell.GroupLevel != -1 )
        {
          bDrawLabel = true;
          Column column = cell.RelatedGrid.Columns[ cell.FieldName ];

          // Equals compares content, so the freshly built cell matches the armed or dragged one
          // from an earlier GetCells call.
          bool isPressed = cell.Equals( m_draggedCell );
          // Hover is tested against the real cursor position, not m_currentOverCellIndex, so it
          // stays right even after the layout shifts.
          bool isHot = RectangleToScreen( cell.DisplayRectangle ).Contains( System.Windows.Forms.Cursor.Position );
          System.Drawing.ContentAlignment alignment = ( column == null ) ? System.Drawing.ContentAlignment.MiddleLeft : column.Alignment;

          ColumnHeaderUIState state = ColumnManagerCell.GetCurrentState( e.Printing, RectangleToScreen( cell.DisplayRectangle ), column, alignment, true, isPressed, isHot );

          // Requires a GridControl, whose right-to-left setting decides where label and image go;
          // labelRect is reused below to draw the title.
          theme.CalculateColumnHeaderRectangles( cell.DisplayRectangle, state, ( this.GridControl.RightToLeft == System.Windows.Forms.RightToLeft.Yes ), 8, out labelRect, out imageRect );

          // Paint cell baseline.
          theme.PaintColumnHeaderBackground( graphics, cell.DisplayRectangle, state, foreColor, backColor, null, 0, Xceed.UI.ImageStyle.Tile, 1.0 );

          // Paint the column title.
          theme.PaintColumnHeader( graphics, cell.DisplayRectangle, state, foreColor, backColor, 1.0, labelRect, imageRect );

          // bug 2134
          System.Drawing.Rectangle cellBorderRectangle = cell.DisplayRectangle;
          System.Windows.Forms.ControlPaint.DrawBorder( graphics, cellBorderRectangle, backColor, System.Windows.Forms.ButtonBorderStyle.Outset );

          // We don't need to draw the following lines at the end of a 'group'
          GroupByCell previousCell = ( cellCounter == 0 ) ? null : groupByCellArray[ cellCounter - 1 ];

          // Connectors are drawn only when the previous cell ends left of this one. At the start
          // of another grid's line the previous cell lies to the right, so no line joins different
          // grids.
          if( previousCell != null )
          {
            // starting a new group

            System.Drawing.Rectangle previousDisplayRectangle = previousCell.DisplayRectangle;
            System.Drawing.Rectangle currentDisplayRectangle = cellBorderRectangle;

            // Bug #201
            if( previousDisplayRectangle.Right < currentDisplayRectangle.X )
            {
              // Not a flat layout

              if( previousDisplayRectangle.Y != currentDisplayRectangle.Y )
              {
                // Draw those arrows on the left only when it's not a flat layout.
                int bottomHeight = ( currentDisplayRectangle.Bottom - GroupByRow.VerticalCellSpacing );
                System.Drawing.Point[] arrowDown = new System.Drawing.Point[ 3 ];
                arrowDown[ 0 ] = new System.Drawing.Point( previousDisplayRectangle.Right - GroupByRow.VerticalCellSpacing, previousDisplayRectangle.Bottom );
                arrowDown[ 1 ] = new System.Drawing.Point( previousDisplayRectangle.Right - GroupByRow.VerticalCellSpacing, bottomHeight );
                arrowDown[ 2 ] = new System.Drawing.Point( currentDisplayRectangle.Left - 1, bottomHeight );

                graphics.DrawLine( System.Drawing.SystemPens.ControlText, arrowDown[ 0 ], arrowDown[ 1 ] );
                graphics.DrawLine( System.Drawing.SystemPens.ControlText, arrowDown[ 1 ], arrowDown[ 2 ] );
              }
              else
              {
                // else, Draw the grouped header stucked on the other.
                int middleHeight = ( previousDisplayRectangle.Bottom - ( previousDisplayRectangle.Height / 2 ) );
                System.Drawing.Point[] arrowDown = new System.Drawing.Point[ 2 ];
                arrowDown[ 0 ] = new System.Drawing.Point( previousDisplayRectangle.Right, middleHeight );
                arrowDown[ 1 ] = new System.Drawing.Point( currentDisplayRectangle.Left - 1, middleHeight );

                graphics.DrawLine( System.Drawing.SystemPens.ControlText, arrowDown[ 0 ], arrowDown[ 1 ] );
              }
            }
          }
        }
        else // cell.GroupLevel == -1 => end of line
        {
          // Title cells always use a pressed, standalone, left-aligned header state, so they look
          // different from draggable group cells.
          ColumnHeaderUIState state = new ColumnHeaderUIState( ColumnHeaderUIState.Down | ColumnHeaderUIState.Alone | ColumnHeaderUIState.TextLeft );
          System.Drawing.Rectangle cellDisplayRectangle = cell.DisplayRectangle;

          if( cellDisplayRectangle.Right > maxRight )
            maxRight = cellDisplayRectangle.Right;

          theme.CalculateColumnHeaderRectangles( cellDisplayRectangle, state, ( this.GridControl.RightToLeft == System.Windows.Forms.RightToLeft.Yes ), 8, out labelRect, out imageRect );
          // Paint the column header background.
          theme.PaintColumnHeaderBackground( graphics, cellDisplayRectangle, state, foreColor, backColor, null, 0, Xceed.UI.ImageStyle.Tile, 1.0 );

          //Paint the column header.
          theme.PaintColumnHeader( graphics, cellDisplayRectangle, state, foreColor, backColor, 1.0, labelRect, imageRect );
        }

        // Paint the title
        using( System.Drawing.Brush brush = new System.Drawing.SolidBrush( this.CellForeColor ) )
        {
          // The title goes into the label rectangle the theme just calculated, whichever branch
          // produced it.
          graphics.DrawString( cell.Title, this.CellFont, brush, labelRect );
        }
      }

      // if there is no group
      if( !bDrawLabel )
      {
        // An empty string means no text is drawn.
        string noGroupText = this.NoGroupText;
        if( noGroupText != string.Empty )
        {
          StatelessVisualGridElementStyle style2 = e.DisplayVisualStyle;

          using( System.Drawing.Brush textBrush = new System.Drawing.SolidBrush( style2.ForeColor ) )
          {
            using( System.Drawing.StringFormat format = this.GetStringFormat(
                                                    style2.HorizontalAlignment, style2.VerticalAlignment,
                                                    style2.WordWrap, style2.ClipPartialLine, style2.Trimming ) )
            {

              System.Drawing.Rectangle textRect = e.DisplayRectangle;

              // The text starts HorizontalCellSpacing right of the rightmost title cell. Example:
              // display X 0 and a title ending at 70 give an offset of 75; with no title cells,
              // maxRight equals the display X and the offset is just 5.
              int snapOffset = ( maxRight - textRect.X ) + GroupByRow.HorizontalCellSpacing;
              textRect.X += snapOffset;
              textRect.Width -= snapOffset;

              textRect.Width -= 2;
              textRect.X += 1;
              textRect.Height -= 2;
              textRect.Y += 1;

              // Nothing is drawn when the titles leave no room for the text after the one-pixel
              // inset.
              if( ( textRect.Width > 0 )
                  && ( textRect.Height > 0 ) )
              {
                e.Graphics.DrawString( noGroupText, style2.Font, textBrush, textRect, format );
              }
            }
          }
        }
      }

      // if the first visible cell is not the first column
      if( ( groupByCellArray.Length > 0 ) && ( groupByCellArray[ 0 ].GroupLevel == -1 ) )
      {
        // A title cell first means the detail grid layout, so dotted tree lines link each grid
        // title to its detail titles; the walk starts at index 1, after the root title.
        using( System.Drawing.Pen treeLinesPen = new System.Drawing.Pen( System.Drawing.SystemColors.WindowText ) )
        {
          treeLinesPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

          // then draw the tree lines
          // Draw the whole thing recursively.
          this.PaintTreeLine( graphics, treeLinesPen, groupByCellArray[ 0 ].DisplayRectangle.X, groupByCellArray, 1 );
        }
      }
    }

    /// <summary>
    /// For each title exactly one indent step right of startX, draws a short dotted line from
    /// startX + 7 to the title at its vertical middle. A title further right starts a nested level,
    /// and one further left ends this level. A vertical line at startX + 6 then runs from the
    /// parent's bottom to the last child's middle.
    /// </summary>
    private void PaintTreeLine( System.Drawing.Graphics graphics, System.Drawing.Pen treeLinesPen, int startX, GroupByCell[] cells, int index )
    {
      int xIndent = startX + GroupByRow.GridIndentWidth;
      int xStart = startX + 6;
      int yHierarchical = -1;
      int yTop = -1;
      int yBottom = -1;

      GroupByCell cell;
      System.Drawing.Rectangle cellRectangle;
      // Group-level cells are ignored; only titles take part in the tree.
      for( ; index < cells.Length; index++ )
      {
        cell = cells[ index ];
        if( cell.GroupLevel == -1 )
        {
          cellRectangle = cell.DisplayRectangle;
          // A title left of this level's indent belongs to an outer level, so this level's lines
          // are finished.
          if( cellRectangle.X < xIndent )
            break;

          // A deeper title is drawn by recursing with the indent moved in; the loop then continues
          // with the next cell.
          if( cellRectangle.X > xIndent )
          {
            PaintTreeLine( graphics, treeLinesPen, xIndent, cells, index );
            continue;
          }

          // cellRectangle.X == xIndent.
          yBottom = cellRectangle.Height;
          // yBottom holds the title height and yTop its bottom edge; their combination below gives
          // the middle.
          yTop = cellRectangle.Bottom;

          // If ( this is the first line in this grid )
          if( yHierarchical == -1 )
          {
            // Here are the heavy stuff...
            int previousIndex = index - 1;
            // Walks back to the nearest earlier title cell, which is the parent, or to index 0;
            // the vertical line starts at its bottom edge.
            GroupByCell previousCell = cells[ previousIndex ];
            while( ( previousCell.GroupLevel != -1 ) && ( previousIndex > 0 ) )
            {
              previousIndex--;
              previousCell = cells[ previousIndex ];
            }
            yHierarchical = previousCell.DisplayRectangle.Bottom;
          }

          // Draw the small line.
          int yText = yTop - ( yBottom / 2 ) - 1;
          // Example: a title at Y 36 that is 21 tall has bottom 57, so yText is 57 - 10 - 1 = 46.
          // The dash offset keeps this line's dots in step with the vertical line that starts at
          // yHierarchical.
          treeLinesPen.DashOffset = ( yText - yHierarchical + 1 );
          graphics.DrawLine( treeLinesPen, ( xStart + 1 ), yText, cellRectangle.X, yText );
        }
      }

      // Draw the long stuff.
      if( yHierarchical != -1 )
      {
        // The vertical line ends at the last child's middle, so it meets the last horizontal stub.
        yTop -= ( yBottom / 2 );
        treeLinesPen.DashOffset = 0;
        graphics.DrawLine( treeLinesPen, xStart, yHierarchical, xStart, yTop );
      }
    }

    #endregion

    #region DragDrop support

    /// <summary>
    /// Internal accessors let other grid code read or replace the armed cell; SetDropTarget and
    /// PerformDrop use it for the field name, group level and related grid.
    /// </summary>
    internal GroupByCell CurrentDraggedCell
    {
      get
      {
        return m_draggedCell;
      }
      set
      {
        m_draggedCell = value;
      }
    }

    /// <summary>
    /// Non-null from BeginDrag until ResetDropTarget; SetDropTarget and PerformDrop do nothing
    /// while it is null.
    /// </summary>
    internal VisualGridElement CurrentDropSource
    {
      get
      {
        return m_dragSource;
      }
      set
      {
        m_dragSource = value;
      }
    }

    /// <summary>
    /// Requires a GridControl. It opens the translucent floating window showing a snapshot of the
    /// cell and sets m_state to MovingCell, which makes OnMouseMove send every later move to
    /// SetDropTarget.
    /// </summary>
    internal void BeginDrag( GroupByCell draggedCell )
    {
      m_dragSource = this;
      GridControl gridControl = this.GridControl;

      System.Drawing.Rectangle draggedCellRect = draggedCell.DisplayRectangle;

      // Starts from the cell size with the width clamped to the grid's width; a successful
      // snapshot replaces both values with the bitmap size.
      int floatingWindowWidth = Math.Min( gridControl.Width, draggedCellRect.Width );
      int floatingWindowHeight = draggedCellRect.Height;

      this.GetCellSnapshot( draggedCell );

      if( m_dragBitmap != null )
      {
        floatingWindowWidth = m_dragBitmap.Width;
        floatingWindowHeight = m_dragBitmap.Height;
      }

      System.Drawing.Color backColor = m_dragSource.BackColor;
      m_floatingCell = new Xceed.Utils.Windows.FloatingWindow( gridControl.FindForm() );
      // FromArgb with three components gives an opaque color, so the window's translucency comes
      // only from Opacity.
      m_floatingCell.BackColor = System.Drawing.Color.FromArgb( backColor.R, backColor.G, backColor.B );
      m_floatingCell.Opacity = GroupByRow.FloatingCellAlphaFactor;
      m_floatingCell.Height = floatingWindowHeight;
      m_floatingCell.Width = floatingWindowWidth;
      m_floatingCell.TranslationPoint = m_translationPoint;
      m_floatingCell.Paint += new System.Windows.Forms.PaintEventHandler( this.m_floatingCell_Paint );
      m_floatingCell.ShowWindow();
      // The window is shown before the state changes, so the first call to SetDropTarget can
      // position it immediately.
      m_state = GroupByRowState.MovingCell;
    }

    //On MouseMove event
    internal void SetDropTarget( System.Drawing.Point dragPoint )
    {
      // dragPoint is in screen coordinates. Each call moves the floating window, finds the element
      // under the point, and either draws a drop line and stores m_insertAtIndex or shows the
      // no-drop cursor and erases the line.
      if( m_dragSource != null )
      {
        GridControl gridControl = this.GridControl;

        if( m_floatingCell != null )
        {
          m_floatingCell.SetLocation( dragPoint );
        }

        // The cursor is loaded once and cached in the static field for every later drag.
        if( m_noDrop == null )
        {
          using( System.IO.Stream noDropStream = GroupByRow.GroupByRowType.Assembly.GetManifestResourceStream( "Xceed.Grid.Bitmaps.NoDrop.cur" ) )
          {
            if( noDropStream != null )
            {
              m_noDrop = new System.Windows.Forms.Cursor( noDropStream );
            }
          }
        }

        if( gridControl != null )
        {
          // The hit test needs grid client coordinates, so the screen point is converted first.
          m_dragTarget = gridControl.GetVisualGridElementAtPoint( gridControl.PointToClient( dragPoint ) );
          System.Diagnostics.Debug.Assert( this.m_draggedCell != null, @"m_draggedCell was null" );
          System.Diagnostics.Debug.Assert( this.m_draggedCell.RelatedGrid != null, @"m_draggedCell.RelatedGrid was null" );

          DetailGrid relatedGrid = this.m_draggedCell.RelatedGrid;

          if( m_dragTarget != null )
          {
            // The target may be this row or another GroupByRow; the target row's own
            // AllowGroupingModification and CanHandle decide whether it accepts the cell.
            if( m_dragTarget is GroupByRow )
            {
              GroupByCell[] cells = ( ( GroupByRow )m_dragTarget ).GetCells();
              System.Windows.Forms.Cursor.Current = gridControl.Cursor;

              //if AllowGroupingModification Then
              //   Do Nothing
              //else if Not ParentGrid.SynchronizedRootGrid is the same as the GroupByCell's parent Grid
              //   Set the current cursor to a 'No Drop' cursor
              GroupByRow groupByRow = ( GroupByRow )m_dragTarget;
              // m_insertAtIndex is the group position a drop would use. Each branch below that
              // accepts the drop also draws the matching drop line over the related grid's cells.
              if( groupByRow.AllowGroupingModification && groupByRow.CanHandle( relatedGrid, cells ) )
              {
                System.Drawing.Point cursorPosClient = groupByRow.PointToClient( dragPoint );
                System.Drawing.Rectangle cellRect = System.Drawing.Rectangle.Empty;
                System.Drawing.Rectangle groupByRowRectInGrid = groupByRow.ClientRectangleToGrid( groupByRow.ClientRectangle );

                // When title cells exist, firstCell is the grid's title, which GetFirstGroupByCell
                // returns before any group cell.
                GroupByCell firstCell = this.GetFirstGroupByCell( relatedGrid, cells );

                if( firstCell != null )
                {
                  System.Drawing.Rectangle dropLineRectangle = GroupByRow.GetDropLineRectangle( groupByRow, relatedGrid, cells );
                  // Left of the first cell, or anywhere up to the right edge of a leading title,
                  // means insert at position 0. The line is drawn after the title or 3 pixels
                  // before the first group cell.
                  cellRect = firstCell.DisplayRectangle;

                  //If cursor pos -x is on the left side of the first cell then
                  if( ( cursorPosClient.X <= cellRect.Left ) || ( ( firstCell.GroupLevel == -1 ) && ( cursorPosClient.X <= cellRect.Right ) ) )
                  {
                    cellRect = groupByRow.ClientRectangleToGrid( cellRect );
                    if( firstCell.GroupLevel == -1 )
                      gridControl.PaintManager.PaintDropLine( cellRect.Right + 2, dropLineRectangle );
                    else
                      gridControl.PaintManager.PaintDropLine( cellRect.Left - 3, dropLineRectangle );

                    // Position 0 puts the dropped group first in the grid's grouping order.
                    m_insertAtIndex = 0;
                  }
                  else
                  {
                    // For a grid with only a title, lastCell is that title, and a drop to its
                    // right gives -1 + 1 = 0.
                    GroupByCell lastCell = this.GetLastGroupByCell( relatedGrid, cells );

                    // Right of the last cell appends after it. Example: a last cell at level 2
                    // gives insert position 3.
                    cellRect = lastCell.DisplayRectangle;
                    //     else if cursor pos is on the right of the last cell domain then
                    if( cursorPosClient.X > cellRect.Right )
                    {
                      cellRect = groupByRow.ClientRectangleToGrid( cellRect );
                      gridControl.PaintManager.PaintDropLine( cellRect.Right + 2, dropLineRectangle );
                      m_insertAtIndex = ( lastCell.GroupLevel + 1 );
                    }
                    else
                    {
                      //    else Find the appropriate cell
                      GroupByCell iteratorCell = firstCell;
                      // Walks this grid's cells left to right. The 2-pixel margin after a cell and
                      // the 3-pixel margin before the next together cover the 5-pixel gap, so the
                      // cursor always lands inside a drop zone while it is between cells.
                      while( iteratorCell != null )
                      {
                        cellRect = iteratorCell.DisplayRectangle;
                        int middleSize = ( cellRect.Width / 2 );
                        // Example: a cell at X 86 that is 60 wide has its middle at 116. A cursor
                        // at X 120 drops after it (level + 1) and one at X 90 drops before it (its
                        // own level).
                        if( ( cursorPosClient.X > ( cellRect.Left + middleSize ) )
                            && ( cursorPosClient.X <= ( cellRect.Right + 2 ) ) )
                        {
                          //    If cursor pos is within the second half of the found cell Then
                          cellRect = groupByRow.ClientRectangleToGrid( cellRect );
                          gridControl.PaintManager.PaintDropLine( cellRect.Right + 2, dropLineRectangle );
                          m_insertAtIndex = ( iteratorCell.GroupLevel + 1 );
                          break;
                        }

                        if( ( cursorPosClient.X >= ( cellRect.Left - 3 ) )
                            && ( cursorPosClient.X <= ( cellRect.Left + middleSize ) ) )
                        {
                          //     elseif cursor pos is within the first half of the found cell then
                          cellRect = groupByRow.ClientRectangleToGrid( cellRect );
                          gridControl.PaintManager.PaintDropLine( cellRect.Left - 3, dropLineRectangle );
                          m_insertAtIndex = iteratorCell.GroupLevel;
                          break;
                        }

                        // Null here means the cursor passed this grid's cells without matching any
                        // drop zone.
                        iteratorCell = this.GetNextGroupByCell( iteratorCell, cells );
                      }


                      //     else the cursor is not over any cell: refuse the drop.
                      if( iteratorCell == null )
                      {
                        // The drop line is erased, but m_insertAtIndex keeps its last value.
                        System.Windows.Forms.Cursor.Current = m_noDrop;
                        gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
                      }
                    }
                  }
                }
                else
                {
                  // if there is no cell
                  gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
                }
              }
              else
              {
                // Don't accept the drop.
                System.Windows.Forms.Cursor.Current = m_noDrop;
                gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
              }
            }
            else if( m_dragTarget is ColumnManagerCell )
            {
              //If the drop target is a columnmanager cell
              //   If the drop target grid is in the same group of the dragged groupbycell Then
              //      Call the columnmanagerrow's drop methods

              ColumnManagerCell columnManagerCell = ( ColumnManagerCell )m_dragTarget;

              // A column header of the same synchronized grid takes over the drag: its row gets
              // the header cell for the dragged field as the source and then runs its own
              // drop-target logic.
              if( columnManagerCell.ParentGrid.SynchronizedRootGrid == relatedGrid )
              {
                ColumnManagerRow columnManagerRow = ( ColumnManagerRow )columnManagerCell.ParentRow;
                // The header row's Cells indexer is looked up by the dragged cell's field name.
                columnManagerRow.CurrentDropSource = columnManagerRow.Cells[ m_draggedCell.FieldName ];
                columnManagerRow.BeginDragPosition = dragPoint;
                columnManagerRow.SetDropTarget( dragPoint );
              }
              else
              {
                System.Windows.Forms.Cursor.Current = m_noDrop;
                gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
              }
            }
            else
            {
              //Set the current cursor to a 'No Drop' cursor
              System.Windows.Forms.Cursor.Current = m_noDrop;
              gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
            }
          }
          else
          {
            //Set the current cursor to a 'No Drop' cursor, nothing is under the dragpoint
            System.Windows.Forms.Cursor.Current = m_noDrop;
            gridControl.PaintManager.PaintDropLine( -1, System.Drawing.Rectangle.Empty );
          }
        }
      }
    }

    //On MouseUp event
    internal void PerformDrop()
    {
      // The finally block guarantees ResetDropTarget, so the floating window and drop line are
      // always gone afterward.
      try
      {
        if( m_dragSource != null )
        {
          if( m_dragTarget != null )
          {
            // The GroupByRow branch calls ManipulateGroup on this row, the drag source, so this
            // row's AllowGroupingModification governs the edit; the target only had to accept the
            // cell in SetDropTarget.
            if( ( m_dragTarget is GroupByRow )
                && ( ( ( GroupByRow )m_dragTarget ).CanHandle( m_draggedCell.RelatedGrid, ( ( GroupByRow )m_dragTarget ).GetCells() ) ) )
            {
              //If the user have dropped the cell on a groupby row Do...
              try
              {
                // Validation failures during the edit are swallowed after ManipulateGroup has
                // restored the templates.
                this.ManipulateGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel, m_insertAtIndex );
              }
              catch( GridValidationException )
              {
              }
            }
            else if( ( m_dragTarget is ColumnManagerCell )
                     && ( ( ( ColumnManagerCell )m_dragTarget ).ParentGrid.SynchronizedRootGrid == m_draggedCell.RelatedGrid ) )
            {
              //Ensure the drop target is the ColunManagerCell of the cell.
              ColumnManagerCell columnManagerCell = ( ColumnManagerCell )m_dragTarget;

              // The header row finishes the drop itself, using the state set up for it in
              // SetDropTarget.
              ColumnManagerRow columnManagerRow = ( ColumnManagerRow )columnManagerCell.ParentRow;
              columnManagerRow.PerformDrop();
            }
            else
            {
              //If the user have dropped the cell elsewhere, remove the group.
              //Given the fact that Sorting may be disabled, a cell can be present in a row and not present in another one

              GridControl gridControl = this.GridControl;

              // Dropping anywhere else removes the dragged group, but only while the row is still
              // hosted in a grid control.
              if( gridControl != null )
              {
                // GroupByCell may be invalid if the user repeated the same action too fast or if he modified it by code.
                try
                {
                  this.InternalRemoveGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel );
                }
                catch( GridValidationException )
                {
                }
              }
            }
          }
          else
          {
            //Nothing is under the drop point: remove the group.
            GridControl gridControl = this.GridControl;

            if( gridControl != null )
            {
              // GroupByCell may be invalid if the user repeated the same action too fast or if he modified it by code.
              try
              {
                this.InternalRemoveGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel );
              }
              catch( GridValidationException )
              {
              }
            }
          }
        }
      }
      finally
      {
        // Runs even when the edit throws something other than GridValidationException.
        this.ResetDropTarget();
      }
    }

    #endregion

    #region GroupByCell Class

    /// <summary>
    /// An immutable layout record built fresh by each GetCells call. Title cells have GroupLevel -1
    /// and an empty FieldName; group cells carry their level and the field they group by.
    /// </summary>
    public class GroupByCell
    {
      internal static readonly System.Type GroupByCellType = typeof( GroupByRow.GroupByCell );

      private System.Drawing.Rectangle m_displayRectangle;
      private string m_fieldName;
      private string m_title;
      private int m_groupLevel;
      private DetailGrid m_relatedGrid;
      private int m_index;

      public System.Drawing.Rectangle DisplayRectangle
      {
        get
        {
          return m_displayRectangle;
        }
      }

      public string FieldName
      {
        get
        {
          return m_fieldName;
        }
      }

      public string Title
      {
        get
        {
          return m_title;
        }
      }

      public int GroupLevel
      {
        get
        {
          return m_groupLevel;
        }
      }

      public DetailGrid RelatedGrid
      {
        get
        {
          return m_relatedGrid;
        }
      }

      public int Index
      {
        get
        {
          return m_index;
        }
      }

      /// <summary>
      /// Compares field name, grid reference, level and index but not the rectangle, so the same
      /// group from two layouts at different positions is equal.
      /// </summary>
      public override bool Equals( object obj )
      {
        if( !( obj is GroupByRow.GroupByCell ) )
        {
          return false;
        }

        GroupByRow.GroupByCell objCast = ( GroupByCell )obj;

        // The related grid is compared by reference.
        if( ( objCast.FieldName != this.m_fieldName )
            || ( objCast.RelatedGrid != this.m_relatedGrid )
            || ( objCast.GroupLevel != this.m_groupLevel )
            || ( objCast.Index != this.m_index ) )
        {
          return false;
        }

        return true;
      }

      /// <summary>
      /// Example: level 2 and index 3 give 2 ^ (3 &lt;&lt; 16) = 2 ^ 196608 = 196610 before the
      /// field and grid hashes are combined in.
      /// </summary>
      public override int GetHashCode()
      {
        // It's unlikely the GroupByCell will change after came
        // into existance.  So, this hashcode should be safe.
        return m_fieldName.GetHashCode()
          ^ m_relatedGrid.GetHashCode()
          ^ m_groupLevel
          ^ ( m_index << 16 ); // Shift over the index 16 times,
                               // so it's high value isn't exclusive with the grouplevel value.
      }

      #region Constructors


      /// <summary>
      /// Rejects a null field name or title; title cells pass String.Empty as their field name,
      /// which passes this check.
      /// </summary>
      internal GroupByCell( System.Drawing.Rectangle displayRectangle,
                            string fieldName, string title, int groupLevel, DetailGrid relatedGrid, int index )
      {
        if( fieldName == null )
          throw new System.ArgumentNullException( "fieldName" );
        if( title == null )
          throw new System.ArgumentNullException( "title" );

        m_displayRectangle = displayRectangle;
        m_fieldName = fieldName;
        m_title = title;
        m_groupLevel = groupLevel;
        m_relatedGrid = relatedGrid;
        m_index = index;
      }
      #endregion

    }

    #endregion //GroupByCell Class

    #region Enumerations

    /// <summary>
    /// Idle to CellReady when OnMouseDown arms a cell, CellReady to MovingCell in BeginDrag, and
    /// back to Idle in ResetDropTarget.
    /// </summary>
    private enum GroupByRowState : byte
    {
      Idle,
      CellReady,
      MovingCell,
    }

    #endregion //Enumerations

    #region Private Members
    /// <summary>
    /// int.MinValue means no explicit height yet; SetHeightCore overwrites it, and the copy
    /// constructor copies it.
    /// </summary>
    private int m_fixedHeight = int.MinValue;
    /// <summary>
    /// Position in the latest GetCells array of the cell under the mouse, or -1 when no cell is
    /// hot.
    /// </summary>
    private int m_currentOverCellIndex = -1;
    /// <summary>
    /// Holds just the one current group template, explicit or default, giving it a containing list
    /// whose parent ParentGridChanged keeps in step with the row's grid.
    /// </summary>
    private Xceed.Grid.Collections.GroupTemplateList m_groupTemplates = new Xceed.Grid.Collections.GroupTemplateList( null, false );
    /// <summary>
    /// Non-null only after DefaultGroupTemplate has built the default; setting or resetting
    /// GroupTemplate clears it.
    /// </summary>
    private Group m_cachedDefaultGroupTemplate;

    /// <summary>
    /// State of the object
    /// </summary>
    private GroupByRowState m_state = GroupByRowState.Idle;

    /// <summary>
    /// Drag drop cell
    /// </summary>
    private GroupByCell m_draggedCell = null;

    /// <summary>
    /// Point to determine from where to set the drag delayed begin
    /// </summary>
    private System.Drawing.Point m_beginDragPosition = System.Drawing.Point.Empty;

    /// <summary>
    /// Point to determine the translation in x and y to calculate the
    /// location of the drag source depending on the mouse position.
    /// </summary>
    private System.Drawing.Point m_translationPoint = System.Drawing.Point.Empty;

    /// <summary>
    /// Bitmap for the moving representation
    /// </summary>
    private System.Drawing.Bitmap m_dragBitmap;

    /// <summary>
    /// Drag Source of dragging
    /// </summary>
    private VisualGridElement m_dragSource;

    /// <summary>
    /// Drag Target of dragging
    /// </summary>
    private VisualGridElement m_dragTarget;

    /// <summary>
    /// Floating host on the source to represent the dragged element
    /// </summary>
    private Xceed.Utils.Windows.FloatingWindow m_floatingCell;

    /// <summary>
    /// The group position SetDropTarget computed for the latest drag point, read by PerformDrop; -1
    /// means none, which InsertGroupCore treats as append and MoveGroupCore ignores.
    /// </summary>
    private int m_insertAtIndex = -1;
    #endregion
  }
}
