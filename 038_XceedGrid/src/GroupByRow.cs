/*
 * Shows the current grouping of a grid as a strip of cells and turns mouse gestures on that strip
 * into sorting and grouping changes. Each styling or behavior property is kept in the base class's
 * keyed store, falls back to a virtual Default member when unset, and raises its own changed
 * event. Cell rectangles are not stored: every GetCells call rebuilds them from the synchronized
 * root grid's group levels, adding a title cell per detail grid when detail grids are
 * synchronized. A press on a group cell moves m_state from Idle to CellReady, moving past a small
 * threshold starts a drag (MovingCell), SetDropTarget keeps m_insertAtIndex and the drop line
 * current, and releasing calls PerformDrop, whose finally block returns everything to Idle through
 * ResetDropTarget. Grouping edits first swap in private copies of the grid's group templates and
 * put the saved list back if the change throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Reporting;
using Xceed.UI;
using Xceed.Utils.Windows;

namespace Xceed.Grid
{
  public class GroupByRow : Row
  {
    /// <summary>
    /// Each property has one key for its stored value and one for its changed-event handlers in the
    /// base class store. The keys are matched by reference, so each must be a distinct new object.
    /// </summary>
    private static readonly object AllowSortPropertyKey = new object ();
    private static readonly object AllowSortChangedEventKey = new object ();
    private static readonly object AllowGroupingModificationPropertyKey = new object ();
    private static readonly object AllowGroupingModificationChangedEventKey = new object ();
    private static readonly object NoGroupTextPropertyKey = new object ();
    private static readonly object NoGroupTextChangedEventKey = new object ();
    private static readonly object GroupTemplatePropertyKey = new object ();
    private static readonly object GroupTemplateChangedEventKey = new object ();
    private static readonly object CellLayoutPropertyKey = new object ();
    private static readonly object CellLayoutChangedEventKey = new object ();
    private static readonly object CellFontPropertyKey = new object ();
    private static readonly object CellFontChangedEventKey = new object ();
    private static readonly object CellForeColorPropertyKey = new object ();
    private static readonly object CellForeColorChangedEventKey = new object ();
    private static readonly object CellBackColorPropertyKey = new object ();
    private static readonly object CellBackColorChangedEventKey = new object ();
    /// <summary>
    /// Built lazily by DefaultGroupTemplate and added to m_groupTemplates at that point. It is
    /// cleared when GroupTemplate is set explicitly or reset, and it is the branch selector that
    /// the copy constructor and DetachFromTemplate both follow.
    /// </summary>
    private Group m_cachedDefaultGroupTemplate = null;

    /// <summary>
    /// Used by GetCells to type the returned array through GetNestedType, and by SetDropTarget to
    /// find the assembly and namespace of the no-drop cursor resource.
    /// </summary>
    internal static readonly Type GroupByRowType = typeof( GroupByRow );

    public GroupByRow()
      : base()
    {
    }

    public GroupByRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    /// <summary>
    /// The copy gets its own group template, cloned from whichever source the template row uses.
    /// DetachFromTemplate later follows the same branch, so the two methods must stay in step.
    /// </summary>
    protected GroupByRow( GroupByRow template )
      : base( template )
    {
      // If the template row was still using its lazily built default, the clone also becomes this
      // row's cached default. GroupTemplate then keeps returning it through DefaultGroupTemplate
      // rather than as an explicitly set value.
      if( template.m_cachedDefaultGroupTemplate != null )
      {
        m_cachedDefaultGroupTemplate = template.m_cachedDefaultGroupTemplate.CreateInstance();
        m_groupTemplates.Add( m_cachedDefaultGroupTemplate );
      }
      else
      {
        // Otherwise the first entry of the template's list is cloned. This branch reads index 0,
        // so it depends on the template row's list holding its explicitly set group.
        m_groupTemplates.Add( template.m_groupTemplates[ 0 ].CreateInstance() );
      }

      // Carrying m_fixedHeight over keeps a height set through SetHeightCore. Without it the copy
      // would fall back to fitting its height to its content.
      m_fixedHeight = template.m_fixedHeight;
    }

    /// <summary>
    /// Builds the copy through the protected copy constructor above, which clones the group
    /// template along with the row.
    /// </summary>
    protected internal override Row CreateInstance()
    {
      return new GroupByRow( this );
    }

    /// <summary>
    /// The InheritanceDemand means any class overriding this member must come from an assembly
    /// signed with the strong name whose public key is given here.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, System.Collections.Hashtable clonedTemplateList, bool cloningTemplate )
    {
      // After the base class detaches the row itself, the cloned group template is detached from
      // its counterpart in origin. The cast below assumes origin is the GroupByRow this instance
      // was copied from.
      base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

      GroupByRow original = ( GroupByRow )origin;

      // This branch mirrors the copy constructor. The cached default is always detached with
      // cloningTemplate set to true, while an explicit template passes through the caller's flag.
      if( original.m_cachedDefaultGroupTemplate != null )
      {
        m_cachedDefaultGroupTemplate.DetachFromTemplate( original.m_cachedDefaultGroupTemplate, copyEvents, clonedTemplateList, true );
      }
      else
      {
        m_groupTemplates[ 0 ].DetachFromTemplate( original.m_groupTemplates[ 0 ], copyEvents, clonedTemplateList, cloningTemplate );
      }
    }


    /// <summary>
    /// int.MinValue means no height has been set, so DefaultMinHeight and DefaultMaxHeight fit the
    /// row to its cells. SetHeightCore replaces it with a real height, and both defaults then
    /// return that height.
    /// </summary>
    private int m_fixedHeight = int.MinValue;

    [System.ComponentModel.Description( "Indicates if the columns can be sorted." )]
    [System.ComponentModel.Category( "Behavior" )]
    [ApplyToDesigner( false )]
    public bool AllowSort
    {
      get
      {
        // AllowSort gates only the click-to-sort path in OnClick. When nothing is stored, the
        // getter returns DefaultAllowSort, which is true.
        object value = GetPropertyValue( GroupByRow.AllowSortPropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultAllowSort;
      }
      set
      {
        // A value equal to the stored one is ignored. If nothing is stored yet, even the default
        // value true is stored and raises AllowSortChanged, and from then on
        // ShouldSerializeAllowSort reports true.
        if( IsPropertyDefined( GroupByRow.AllowSortPropertyKey ) && value.Equals( GetPropertyValue( AllowSortPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.AllowSortPropertyKey, value );

        this.OnAllowSortChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Subclasses can override this to change the value used while AllowSort is unset.
    /// ResetAllowSort returns the property to it.
    /// </summary>
    protected virtual bool DefaultAllowSort
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// The event is raised only when a stored value is actually removed, so resetting an unset
    /// property does nothing.
    /// </summary>
    public void ResetAllowSort()
    {
      if( IsPropertyDefined( GroupByRow.AllowSortPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.AllowSortPropertyKey );
        this.OnAllowSortChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by name through the component model's ShouldSerialize convention. It persists
    /// AllowSort only when a value is stored, even if that value equals the default.
    /// </summary>
    private bool ShouldSerializeAllowSort()
    {
      return this.IsPropertyDefined( GroupByRow.AllowSortPropertyKey );
    }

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

    /// <summary>
    /// Runs every handler added under AllowSortChangedEventKey. Overrides should call the base to
    /// keep those handlers working.
    /// </summary>
    protected virtual void OnAllowSortChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.AllowSortChangedEventKey, e );
    }

    /// <summary>
    /// This flag is checked where a drag starts in OnMouseMove, on the target row in SetDropTarget,
    /// and again in ManipulateGroup and InternalRemoveGroup. Turning it off therefore blocks
    /// reordering, adding and removing groups through this row.
    /// </summary>
    [System.ComponentModel.Description( "Indicates if groups can be added, removed or reordered using the GroupByRow." )]
    [System.ComponentModel.Category( "Behavior" )]
    [ApplyToDesigner( false )]
    public bool AllowGroupingModification
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.AllowGroupingModificationPropertyKey );

        if( value != PropertyNotSetObject )
          return ( bool )value;

        return this.DefaultAllowGroupingModification;
      }
      set
      {
        if( IsPropertyDefined( GroupByRow.AllowGroupingModificationPropertyKey ) && value.Equals( GetPropertyValue( AllowGroupingModificationPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.AllowGroupingModificationPropertyKey, value );

        this.OnAllowGroupingModificationChanged( System.EventArgs.Empty );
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
      if( IsPropertyDefined( GroupByRow.AllowGroupingModificationPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.AllowGroupingModificationPropertyKey );
        this.OnAllowGroupingModificationChanged( System.EventArgs.Empty );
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

    protected virtual void OnAllowGroupingModificationChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.AllowGroupingModificationChangedEventKey, e );
    }

    [System.ComponentModel.Description( "The text displayed by the GroupByRow when the grid does not contain any groups." )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.AmbientValue( null )]
    [System.ComponentModel.Localizable( true )]
    [ApplyToDesigner( true )]
    public string NoGroupText
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.NoGroupTextPropertyKey );

        if( value != PropertyNotSetObject )
          return ( string )value;

        return this.DefaultNoGroupText;
      }
      set
      {
        // A null assignment is turned into a reset, so the getter never returns null. An empty
        // string can be stored, and PaintForeground then draws no placeholder at all.
        if( value == null )
        {
          this.ResetNoGroupText();
          return;
        }

        // The comparison uses string equality rather than reference equality, so assigning an
        // equal copy of the stored text does nothing.
        if( IsPropertyDefined( GroupByRow.NoGroupTextPropertyKey ) && value.Equals( GetPropertyValue( GroupByRow.NoGroupTextPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.NoGroupTextPropertyKey, value );

        // Calls SmartInvalidate because the text is drawn by PaintForeground only while no group
        // cell is shown, so the row must repaint to show the change.
        this.SmartInvalidate( false, true );

        this.OnNoGroupTextChanged( System.EventArgs.Empty );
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
      if( IsPropertyDefined( GroupByRow.NoGroupTextPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.NoGroupTextPropertyKey );

        this.SmartInvalidate( false, true );

        this.OnNoGroupTextChanged( System.EventArgs.Empty );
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

    protected virtual void OnNoGroupTextChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.NoGroupTextChangedEventKey, e );
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public Group GroupTemplate
    {
      // If nothing is stored, reading this creates the default group on first access, with its
      // side effect on m_groupTemplates.
      get
      {
        object value = GetPropertyValue( GroupByRow.GroupTemplatePropertyKey );

        if( value != PropertyNotSetObject )
          return ( Group )value;

        return this.DefaultGroupTemplate;
      }
      set
      {
        // Unlike the string and font properties, null is rejected here. ResetGroupTemplate is the
        // only way back to the default.
        if( value == null )
          throw new ArgumentNullException( "GroupTemplate" );

        // This checks reference equality, so assigning the same Group instance again neither
        // clears the list nor raises the event.
        if( IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey ) && GetPropertyValue( GroupByRow.GroupTemplatePropertyKey ) == value )
          return;

        // Clearing the list and the cached default before adding the new value leaves
        // m_groupTemplates holding only the explicit template. The copy constructor and
        // DetachFromTemplate depend on that when they read index 0.
        m_groupTemplates.Clear();
        m_cachedDefaultGroupTemplate = null;

        this.SetPropertyValue( GroupByRow.GroupTemplatePropertyKey, value );

        m_groupTemplates.InternalAdd( value );

        this.OnGroupTemplateChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// The default is one Group whose header rows contain a GroupManagerRow. It is built once and
    /// kept until a set or reset clears the cache.
    /// </summary>
    protected virtual Group DefaultGroupTemplate
    {
      get
      {
        // Adding the new group to m_groupTemplates puts it in the list whose Parent
        // ParentGridChanged keeps pointed at this row's grid.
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
    /// A reset also happens when only the cached default exists. The next read of GroupTemplate
    /// then builds a fresh default group instead of reusing the old one.
    /// </summary>
    public void ResetGroupTemplate()
    {
      bool reset = false;

      if( IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.GroupTemplatePropertyKey );
        reset = true;
      }
      else if( m_cachedDefaultGroupTemplate != null )
      {
        // With no stored value but a cached default, the cache is still dropped and
        // GroupTemplateChanged still fires.
        reset = true;
      }

      // The list is emptied in both cases, so it holds nothing until the default is built again on
      // the next read.
      if( reset )
      {
        m_groupTemplates.Clear();
        m_cachedDefaultGroupTemplate = null;
        this.OnGroupTemplateChanged( System.EventArgs.Empty );
      }
    }

    private bool ShouldSerializeGroupTemplate()
    {
      return IsPropertyDefined( GroupByRow.GroupTemplatePropertyKey );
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

    protected virtual void OnGroupTemplateChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.GroupTemplateChangedEventKey, e );
    }

    /// <summary>
    /// The layout decides how GetNewCell steps from one cell to the next, so changing it moves cell
    /// rectangles. That is why the setter and the reset ask the parent grid to UpdateRectangles
    /// before raising the event.
    /// </summary>
    [System.ComponentModel.Description( "The layout of the cells in the GroupByRow." )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.RefreshProperties( System.ComponentModel.RefreshProperties.All )]
    [ApplyToDesigner( true )]
    public GroupByCellLayout CellLayout
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.CellLayoutPropertyKey );

        if( value != PropertyNotSetObject )
          return ( GroupByCellLayout )value;

        return this.DefaultCellLayout;
      }
      set
      {
        if( IsPropertyDefined( GroupByRow.CellLayoutPropertyKey ) && value.Equals( GetPropertyValue( CellLayoutPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellLayoutPropertyKey, value );

        // A row not yet attached to a grid skips the rectangle update, and the new layout takes
        // effect the next time cells are computed.
        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellLayoutChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// With Hierarchical, each group cell starts half a cell height lower than the one before,
    /// giving a staircase. Any other value keeps all of a grid's cells on one line.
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
      if( IsPropertyDefined( GroupByRow.CellLayoutPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.CellLayoutPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellLayoutChanged( System.EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellLayout()
    {
      return IsPropertyDefined( GroupByRow.CellLayoutPropertyKey );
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

    protected virtual void OnCellLayoutChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellLayoutChangedEventKey, e );
    }

    /// <summary>
    /// The font drives every cell size, because GetNewCell and GetNewTitleCell measure titles with
    /// MeasureString and use the font height. Changing it therefore updates the parent grid's
    /// rectangles, not just the paint.
    /// </summary>
    [System.ComponentModel.Description( "The font of the cells of the GroupByRow." )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.AmbientValue( null )]
    [System.ComponentModel.Localizable( true )]
    [ApplyToDesigner( true )]
    public Font CellFont
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.CellFontPropertyKey );

        if( value != PropertyNotSetObject )
          return ( Font )value;

        return this.DefaultCellFont;
      }
      set
      {
        // A null font is treated as a reset, so CellFont never returns null and follows the row's
        // Font again.
        if( value == null )
        {
          this.ResetCellFont();
          return;
        }

        if( IsPropertyDefined( GroupByRow.CellFontPropertyKey ) && value.Equals( GetPropertyValue( CellFontPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellFontPropertyKey, value );

        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellFontChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// While CellFont is unset it follows the row's own Font, so changing Font also changes the
    /// cell sizes.
    /// </summary>
    protected virtual Font DefaultCellFont
    {
      get
      {
        return this.Font;
      }
    }

    public void ResetCellFont()
    {
      if( IsPropertyDefined( GroupByRow.CellFontPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.CellFontPropertyKey );

        DetailGrid parentGrid = this.ParentGrid;

        if( parentGrid != null )
          parentGrid.UpdateRectangles();

        this.OnCellFontChanged( System.EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellFont()
    {
      return IsPropertyDefined( GroupByRow.CellFontPropertyKey );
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

    protected virtual void OnCellFontChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellFontChangedEventKey, e );
    }

    /// <summary>
    /// The colors affect only painting, not geometry, so the setter and the reset only Invalidate
    /// the row and do not recompute rectangles.
    /// </summary>
    [System.ComponentModel.Description( "The foreground color of the cells in the GroupByRow." )]
    [System.ComponentModel.Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public Color CellForeColor
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.CellForeColorPropertyKey );

        if( value != PropertyNotSetObject )
          return ( Color )value;

        return this.DefaultCellForeColor;
      }
      set
      {
        if( IsPropertyDefined( GroupByRow.CellForeColorPropertyKey ) && value.Equals( GetPropertyValue( GroupByRow.CellForeColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellForeColorPropertyKey, value );

        this.Invalidate();

        this.OnCellForeColorChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// While unset, CellForeColor follows the row's ForeColor.
    /// </summary>
    protected virtual Color DefaultCellForeColor
    {
      get
      {
        return this.ForeColor;
      }
    }

    public void ResetCellForeColor()
    {
      if( IsPropertyDefined( GroupByRow.CellForeColorPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.CellForeColorPropertyKey );

        this.Invalidate();

        this.OnCellForeColorChanged( System.EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellForeColor()
    {
      return IsPropertyDefined( GroupByRow.CellForeColorPropertyKey );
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

    protected virtual void OnCellForeColorChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellForeColorChangedEventKey, e );
    }

    [System.ComponentModel.Description( "The background color of the cells in the GroupByRow." )]
    [System.ComponentModel.Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public Color CellBackColor
    {
      get
      {
        object value = GetPropertyValue( GroupByRow.CellBackColorPropertyKey );

        if( value != PropertyNotSetObject )
          return ( Color )value;

        return this.DefaultCellBackColor;
      }
      set
      {
        if( IsPropertyDefined( GroupByRow.CellBackColorPropertyKey ) && value.Equals( GetPropertyValue( GroupByRow.CellBackColorPropertyKey ) ) )
          return;

        this.SetPropertyValue( GroupByRow.CellBackColorPropertyKey, value );

        this.Invalidate();

        this.OnCellBackColorChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// While unset, the cell background uses the system Control color and does not follow the row's
    /// BackColor.
    /// </summary>
    protected virtual Color DefaultCellBackColor
    {
      get
      {
        return System.Drawing.SystemColors.Control;
      }
    }

    public void ResetCellBackColor()
    {
      if( IsPropertyDefined( GroupByRow.CellBackColorPropertyKey ) )
      {
        RemovePropertyValue( GroupByRow.CellBackColorPropertyKey );

        this.Invalidate();

        this.OnCellBackColorChanged( System.EventArgs.Empty );
      }
    }

    private bool ShouldSerializeCellBackColor()
    {
      return IsPropertyDefined( GroupByRow.CellBackColorPropertyKey );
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

    protected virtual void OnCellBackColorChanged( System.EventArgs e )
    {
      this.RaiseEvent( GroupByRow.CellBackColorChangedEventKey, e );
    }

    /// <summary>
    /// These three members hide the inherited report-style API from the property grid and from
    /// IntelliSense, and only pass through to the base class.
    /// </summary>
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public new bool IsReportStyleDefined
    {
      get
      {
        return base.IsReportStyleDefined;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public new RowReportStyle ReportStyle
    {
      get
      {
        return base.ReportStyle;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public new void ResetReportStyle()
    {
      base.ResetReportStyle();
    }

    /// <summary>
    /// The row background defaults to the system ControlDark color, which differs from the Control
    /// color of its cells.
    /// </summary>
    protected override System.Drawing.Color DefaultBackColor
    {
      get
      {
        return System.Drawing.SystemColors.ControlDark;
      }
    }

    /// <summary>
    /// Always returns false, so the row's back color is not treated as ambient and its own default
    /// above is used.
    /// </summary>
    public override bool IsBackColorAmbient
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// With no fixed height and a root grid present, the minimum is the height fitted with
    /// AutoHeightMode.Minimum. Without a root grid the cells cannot be computed, so the base
    /// default is used.
    /// </summary>
    protected override int DefaultMinHeight
    {
      get
      {
        // Once SetHeightCore has stored a height, the minimum and the maximum both return it,
        // which locks the row to that height.
        if( m_fixedHeight == int.MinValue )
        {
          MasterGrid parentGrid = this.GetRootGrid();

          if( parentGrid != null )
            return this.GetFittedHeight( AutoHeightMode.Minimum );

          return base.DefaultMinHeight;
        }

        return m_fixedHeight;
      }
    }

    /// <summary>
    /// The maximum follows the same rule as DefaultMinHeight, but fits with
    /// AutoHeightMode.AllContent.
    /// </summary>
    protected override int DefaultMaxHeight
    {
      get
      {
        if( m_fixedHeight == int.MinValue )
        {
          MasterGrid parentGrid = this.GetRootGrid();

          if( parentGrid != null )
            return this.GetFittedHeight( AutoHeightMode.AllContent );

          return base.DefaultMaxHeight;
        }

        return m_fixedHeight;
      }
    }

    protected override VerticalAlignment DefaultVerticalAlignment
    {
      get
      {
        return VerticalAlignment.Center;
      }
    }

    public override bool IsVerticalAlignmentAmbient
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// This row can never become the current row or be selected, so keyboard navigation and
    /// selection pass over it.
    /// </summary>
    protected override bool DefaultCanBeCurrent
    {
      get
      {
        return false;
      }
    }

    protected override bool DefaultCanBeSelected
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Resets the four cell style properties before the base style. Each reset raises its changed
    /// event only if that property had a stored value.
    /// </summary>
    public override void ResetStyle()
    {
      this.ResetCellForeColor();
      this.ResetCellBackColor();
      this.ResetCellFont();
      this.ResetCellLayout();

      base.ResetStyle();
    }

    /// <summary>
    /// The cells are laid out from the point (0, 0), so their bottoms are heights measured from the
    /// row's top. The result is the larger of 30 and the lowest cell bottom plus 5. For example, if
    /// the deepest hierarchical cell ends at 48, the height is 53; with one 21-pixel cell starting
    /// at 5, it stays 30.
    /// </summary>
    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      if( graphics == null )
        throw new System.ArgumentNullException( "graphics" );

      if( mode == AutoHeightMode.None )
        throw new System.ArgumentException( @"GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      // 30 is the floor used when there are no cells or the cells are short.
      int height = 30;

      GroupByRow.GroupByCell[] cells = this.GetCells( graphics, new Point( 0, 0 ) );
      if( cells != null )
      {
        for( int i = 0; i < cells.Length; i++ )
        {
          int bottom = cells[ i ].DisplayRectangle.Bottom + 5;

          if( height < bottom )
            height = bottom;
        }
      }

      return height;
    }

    /// <summary>
    /// Public entry point that lays out the cells in grid coordinates, starting at the row's
    /// DisplayRectangle location. The array is rebuilt on every call, so an index from one call
    /// refers to the same cell in another only while the grouping and layout are unchanged.
    /// </summary>
    public GroupByRow.GroupByCell[] GetCells()
    {
      GroupByRow.GroupByCell[] returnArray;

      // With no GridControl there is no Graphics to measure text with, so an empty array is
      // returned and the mouse handlers find nothing to hit.
      GridControl parentControl = this.GridControl;

      if( parentControl != null )
      {
        PaintManager paintManager = parentControl.PaintManager;
        Graphics graphics = paintManager.GetGraphics();

        // The borrowed Graphics is released in the finally block, so a failure while measuring
        // does not leave the paint manager's Graphics outstanding.
        try
        {
          returnArray = this.GetCells( graphics, this.DisplayRectangle.Location );
        }
        finally
        {
          paintManager.ReleaseGraphics();
        }
      }
      else
      {
        returnArray = new GroupByRow.GroupByCell[ 0 ];
      }

      return returnArray;
    }

    /// <summary>
    /// The row is indented unless its containing list reports being in a fixed header or footer. A
    /// row outside any list counts as indented.
    /// </summary>
    protected override bool DefaultIndented
    {
      get
      {
        Xceed.Grid.Collections.IStructuredList list = this.ContainingList;

        if( list == null )
          return true;

        if( list.IsInFixedHeaderFooter() == true )
          return false;

        return true;
      }
    }

    #region User Interaction

    /// <summary>
    /// Clicking a group cell cycles its column's sort direction. This happens only while m_state is
    /// CellReady, which only OnMouseDown sets after a press on a group cell, and only while
    /// AllowSort is true. Title cells are skipped because their FieldName matches no column.
    /// </summary>
    protected internal override void OnClick( System.EventArgs e )
    {
      try
      {
        System.Windows.Forms.MouseEventArgs args = e as System.Windows.Forms.MouseEventArgs;

        // The return after the first hit still lets the outer finally block run base.OnClick, so
        // the base click handling happens whether or not a sort took place.
        if( ( m_state == GroupByRowState.CellReady ) && ( this.AllowSort == true ) )
        {
          GroupByRow.GroupByCell[] cells = this.GetCells();

          foreach( GroupByRow.GroupByCell cell in cells )
          {
            DetailGrid detailGrid = cell.RelatedGrid;
            Column column = detailGrid.Columns[ cell.FieldName ];

            // The column is looked up by the cell's FieldName in the cell's own grid, so a group
            // cell of a nested detail grid sorts that grid and not the root one.
            if( ( column != null ) && ( column.CanBeSorted == true ) && ( args != null ) )
            {
              if( cell.DisplayRectangle.Contains( args.X, args.Y ) == true )
              {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                  // If the current row belongs to the same synchronized grid, its pending edits
                  // are committed before sorting. A commit that fails validation throws
                  // GridValidationException, which the catch below swallows, so the click then
                  // changes nothing.
                  MasterGrid rootGrid = detailGrid.GetRootGrid();
                  if( rootGrid != null )
                  {
                    Row currentRow = rootGrid.CurrentRow;

                    if( currentRow != null )
                    {
                      DetailGrid parentGrid = currentRow.ParentGrid;

                      if( ( parentGrid != null ) && ( parentGrid.SynchronizedRootGrid == detailGrid.SynchronizedRootGrid ) )
                        rootGrid.GridControl.CommitCurrentRowAndCell( currentRow );
                    }
                  }

                  // BeginInit and EndInit bracket clearing the sort list and changing the
                  // direction, so both changes are applied together when EndInit runs.
                  detailGrid.BeginInit();

                  try
                  {
                    int sortIndex = column.SortIndex;

                    Xceed.Grid.Collections.SortedColumnList sortedColumns = detailGrid.SortedColumns;

                    // Without Shift, a column that is unsorted, or any click while more than one
                    // column is sorted, clears the sorts so this column becomes the only one. For
                    // example, with A and B sorted, clicking C leaves only C Ascending. A column
                    // sorted alone keeps its entry and just changes direction.
                    if( ( System.Windows.Forms.Control.ModifierKeys & Keys.Shift ) == 0 )
                    {
                      if( ( sortIndex == -1 ) || ( sortedColumns.Count > 1 ) )
                      {
                        sortedColumns.Clear();
                      }
                    }

                    // The direction cycles Ascending, Descending, None and back to Ascending. Any
                    // other enum value is reported as an internal error.
                    switch( column.SortDirection )
                    {
                      case SortDirection.Ascending:
                        column.SortDirection = SortDirection.Descending;
                        break;
                      case SortDirection.Descending:
                        column.SortDirection = SortDirection.None;
                        break;
                      case SortDirection.None:
                        column.SortDirection = SortDirection.Ascending;
                        break;
                      default:
                        throw new GridInternalException( "The value of the ColumnManagerCell's parent column's SortDirection property is set to an unexpected value : " + column.SortDirection.ToString() + "." );
                    }
                  }
                  finally
                  {
                    detailGrid.EndInit();
                  }
                }
                catch( GridValidationException )
                {
                }
                finally
                {
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }

                return;
              }
            }
          }
        }
      }
      finally
      {
        base.OnClick( e );
      }
    }

    protected internal override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
    {
      try
      {
        // Only a pure left-button press starts a drag: the check fails if any other mouse button
        // is also down.
        if( ( e.Button == MouseButtons.Left ) && ( Control.MouseButtons & ~MouseButtons.Left ) == 0 )
        {
          // Any drag state left from an earlier gesture is cleared before a new one can begin.
          this.ResetDropTarget();

          GroupByRow.GroupByCell[] cells = this.GetCells();

          foreach( GroupByRow.GroupByCell cell in cells )
          {
            // Title cells have GroupLevel -1 and are never picked up, so only group-level cells
            // can be dragged or clicked to sort.
            if( cell.GroupLevel != -1 )
            {
              if( cell.DisplayRectangle.Contains( e.X, e.Y ) == true )
              {
                // Capturing the mouse keeps move and up events coming here even when the pointer
                // leaves the row during the drag.
                this.Capture = true;

                m_state = GroupByRowState.CellReady;
                m_draggedCell = cell;
                // The grab offset inside the cell is kept so the floating window stays under the
                // same point of the cell. For example, pressing at (130, 12) on a cell at (100, 5)
                // gives an offset of (30, 7).
                m_translationPoint = new Point( e.X - cell.DisplayRectangle.X, e.Y - cell.DisplayRectangle.Y );
                m_beginDragPosition = new Point( e.X, e.Y );

                return;
              }
            }
          }
        }
      }
      finally
      {
        // The invalidate repaints the pressed cell, which PaintForeground now draws as selected
        // because it equals m_draggedCell.
        base.OnMouseDown( e );

        this.Invalidate();
      }
    }

    /// <summary>
    /// The drag starts only after the pointer moves more than 3 pixels along either axis from the
    /// press. From (10, 10), moving to (14, 10) starts it, while moving to (13, 12) does not.
    /// </summary>
    private const int m_mouseMoveThreshold = 3;

    /// <summary>
    /// This handler does three things. It promotes a pending press into a drag, tracks which cell
    /// is under the pointer for hover painting, and, during a drag, moves the floating cell and
    /// recomputes the drop target.
    /// </summary>
    protected internal override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
    {
      bool repaint = false;
      Point position = new Point( e.X, e.Y );

      try
      {
        if( m_state == GroupByRowState.CellReady )
        {
          if( this.AllowGroupingModification == true )
          {
            if( ( Math.Abs( e.X - m_beginDragPosition.X ) > m_mouseMoveThreshold ) || ( Math.Abs( e.Y - m_beginDragPosition.Y ) > m_mouseMoveThreshold ) )
            {
              GridControl gridControl = this.GridControl;

              // A drag starts when there is no GridControl, when the control cannot take focus or
              // selection, or when focusing it on mouse down succeeded. In any other case the
              // press stays pending.
              if( ( gridControl == null ) || ( gridControl.CanFocus == false || gridControl.CanSelect == false ) || ( gridControl.MouseDownFocusSucceeded == true ) )
              {
                // Clearing the start position is harmless because BeginDrag switches m_state to
                // MovingCell, so this block does not run again during the drag.
                m_beginDragPosition = Point.Empty;

                this.BeginDrag( m_draggedCell );
              }
            }
          }
          else
          {
            // With grouping changes disabled, the press is abandoned: ResetDropTarget sets m_state
            // back to Idle, and that also turns off click sorting for this press.
            Cursor.Current = Cursors.No;
            this.ResetDropTarget();
          }
        }

        // m_currentOverCellIndex is an index into a fresh GetCells array and is cleared once the
        // pointer leaves that cell. When it is -1, the first cell containing the pointer is
        // recorded. A repaint is requested only when it changes.
        if( m_currentOverCellIndex != -1 )
        {
          if( this.GetCells()[ m_currentOverCellIndex ].DisplayRectangle.Contains( position ) == false )
          {
            m_currentOverCellIndex = -1;
            repaint = true;
          }
        }
        else
        {
          int index = 0;

          foreach( GroupByRow.GroupByCell cell in this.GetCells() )
          {
            if( cell.DisplayRectangle.Contains( position ) == true )
            {
              m_currentOverCellIndex = index;

              repaint = true;
              break;
            }

            index++;
          }
        }

        // During a drag the hover repaint is dropped, and auto-scroll and the drop target are
        // driven by screen coordinates, because the target can be another element of the grid.
        if( m_state == GroupByRowState.MovingCell )
        {
          repaint = false;

          this.CheckStratStopAutoScroll( this.PointToScreen( new Point( e.X, e.Y ) ) );
          this.SetDropTarget( this.PointToScreen( new Point( e.X, e.Y ) ) );
        }
      }
      finally
      {
        base.OnMouseMove( e );

        if( repaint == true )
          this.Invalidate();
      }
    }

    /// <summary>
    /// Leaving the row clears the hover index and repaints only if a cell was highlighted.
    /// </summary>
    protected internal override void OnMouseLeave( System.EventArgs e )
    {
      if( m_currentOverCellIndex != -1 )
      {
        m_currentOverCellIndex = -1;
        this.Invalidate();
      }

      base.OnMouseLeave( e );
    }

    /// <summary>
    /// A left-button release completes the drag through PerformDrop, which always calls
    /// ResetDropTarget, and then releases capture. Any other button only cancels the drag state.
    /// </summary>
    protected internal override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
    {
      try
      {
        if( e.Button == MouseButtons.Left )
        {
          this.PerformDrop();

          if( this.Capture == true )
            this.Capture = false;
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

    public override Xceed.Grid.Borders Borders
    {
      get
      {
        // A new Borders object is built on each read. Its last value is 1 when there is no
        // GridControl, under the classic theme, or under the user-preference theme set to the
        // classic style, and 0 otherwise.
        if( ( this.GridControl == null ) || ( this.Theme is Xceed.UI.Classic.ClassicTheme ) || ( this.Theme is Xceed.UI.Adaptive.UserPreferenceTheme && ( ( Xceed.UI.Adaptive.UserPreferenceTheme )this.Theme ).UIStyle == UI.Adaptive.UserPreferenceTheme.UserPreferenceUIStyle.WindowsClassic ) )
          return new Xceed.Grid.Borders( 0, 0, 1, 1 );
        else
          return new Xceed.Grid.Borders( 0, 0, 1, 0 );
      }
    }

    protected internal override void PaintBackground( Xceed.Grid.GridPaintEventArgs e )
    {
      Xceed.Grid.StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      // When the display style overrides the UI style, the base class paints a plain background.
      // Otherwise the theme paints the row using the style's gradient offsets and colors.
      if( displayVisualStyle.OverrideUIStyle == true )
      {
        base.PaintBackground( e );
        return;
      }

      int state = 0;

      Xceed.Grid.GradientMap gradientMap = displayVisualStyle.GetGradientMapCore();
      double[] offsets;
      Color[] colors;
      gradientMap.GetOffsetColorPairs( out offsets, out colors );

      // The state passed to the theme is always 0, so this row's background never changes with
      // hover or press.
      this.Theme.PaintGroupByRow( e.Graphics, e.ClientRectangle, new Xceed.UI.GroupByRowState( state ), displayVisualStyle.ForeColor, displayVisualStyle.BackColor,
          gradientMap.GradientMode, offsets, colors, displayVisualStyle.BackgroundImage, displayVisualStyle.BackgroundImageAlignment, displayVisualStyle.BackgroundImageStyle, 1.00 );
    }

    /// <summary>
    /// Draws every cell from a fresh GetCells layout, then the NoGroupText placeholder if no group
    /// cell exists, then dotted tree lines linking detail-grid titles. Cell text always uses
    /// CellForeColor and CellFont.
    /// </summary>
    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      System.Drawing.Graphics graphics = e.Graphics;

      GroupByRow.GroupByCell[] cells = this.GetCells( graphics, e.DisplayRectangle.Location );
      int cellCount = cells.Length;

      // xEnd starts at the row's left edge and advances to the right edge of the widest title
      // cell, so the placeholder text starts after the titles.
      int xEnd = e.DisplayRectangle.X;

      bool internalTitlePainted = false;

      System.Drawing.Color defaultCellForeColor = this.CellForeColor;
      System.Drawing.Color defaultCellBackColor = this.CellBackColor;

      for( int i = 0; i < cellCount; i++ )
      {
        GroupByRow.GroupByCell cell = cells[ i ];

        System.Drawing.Rectangle textRectangle;

        // An overriding display style forces the classic theme for the cells as well, matching the
        // plain background painted by PaintBackground.
        Xceed.UI.Theme theme = ( e.DisplayVisualStyle.OverrideUIStyle == true ) ? Xceed.UI.ThemeCache.WindowsClassic : this.Theme;

        if( cell.GroupLevel != -1 )
        {
          internalTitlePainted = true;

          Column column = cell.RelatedGrid.Columns[ cell.FieldName ];

          // Selection uses GroupByCell.Equals, which ignores rectangles. The dragged cell from an
          // earlier GetCells call therefore still matches its counterpart in this fresh layout.
          bool isSelected = cell.Equals( m_draggedCell );
          // The hover highlight compares the live cursor position with the cell's screen
          // rectangle, not m_currentOverCellIndex.
          bool isHilite = ( this.RectangleToScreen( cell.DisplayRectangle ).Contains( System.Windows.Forms.Cursor.Position ) == true );
          ContentAlignment contentAlignment = ( column == null ) ? ContentAlignment.MiddleLeft : column.Alignment;

          Xceed.UI.ColumnHeaderUIState state = ColumnManagerCell.GetCurrentState( e.Printing, this.RectangleToScreen( cell.DisplayRectangle ), column, contentAlignment, true, isSelected, isHilite );

          System.Drawing.Rectangle imageRectangle;

          theme.CalculateColumnHeaderRectangles( cell.DisplayRectangle, state, ( this.GridControl.RightToLeft == RightToLeft.Yes ), 8, out textRectangle, out imageRectangle );

          theme.PaintColumnHeaderBackground( graphics, cell.DisplayRectangle, state, defaultCellForeColor, defaultCellBackColor, null, 0, 0, 1.0 );
          theme.PaintColumnHeader( graphics, cell.DisplayRectangle, state, defaultCellForeColor, defaultCellBackColor, 1.0, textRectangle, imageRectangle );

          System.Drawing.Rectangle rectangle = cell.DisplayRectangle;

          ControlPaint.DrawBorder( graphics, rectangle, defaultCellBackColor, ButtonBorderStyle.Outset );

          // The previous cell may be a title cell or belong to another grid. A connector is drawn
          // only when the previous cell ends left of this one.
          GroupByRow.GroupByCell previousCell = ( i == 0 ) ? null : cells[ i - 1 ];

          if( previousCell != null )
          {
            System.Drawing.Rectangle prevRectangle = previousCell.DisplayRectangle;
            System.Drawing.Rectangle currentCell = cell.DisplayRectangle;

            if( prevRectangle.Right < currentCell.X )
            {
              // Cells on different lines, as in the hierarchical staircase, get an L-shaped line.
              // It runs from 5 pixels left of the previous cell's right edge down to 5 pixels
              // above this cell's bottom, then right to this cell's left edge.
              if( prevRectangle.Y != currentCell.Y )
              {
                int underY = currentCell.Bottom - 5;
                Point[] points = new Point[] { new Point( prevRectangle.Right - 5, prevRectangle.Bottom ), new Point( prevRectangle.Right - 5, underY ), new Point( currentCell.Left - 1, underY ) };

                graphics.DrawLine( SystemPens.ControlText, points[ 0 ], points[ 1 ] );
                graphics.DrawLine( SystemPens.ControlText, points[ 1 ], points[ 2 ] );
              }
              else
              {
                // Cells on the same line get a horizontal line at the previous cell's mid-height.
                // For a cell at Y 5 with height 21, the line is drawn at 26 - 10 = 16.
                int middleY = prevRectangle.Bottom - ( prevRectangle.Height / 2 );

                Point[] points = new Point[] { new Point( prevRectangle.Right, middleY ), new Point( currentCell.Left - 1, middleY ) };

                graphics.DrawLine( SystemPens.ControlText, points[ 0 ], points[ 1 ] );

                rectangle = cell.DisplayRectangle;
                rectangle.Offset( cell.DisplayRectangle.Width + 5, 0 );
              }
            }
          }
        }
        else
        {
          // Title cells are drawn as pressed, standalone headers with left-aligned text, so they
          // look different from the draggable group cells.
          Xceed.UI.ColumnHeaderUIState state = new Xceed.UI.ColumnHeaderUIState(
            Xceed.UI.ColumnHeaderUIState.Down | Xceed.UI.ColumnHeaderUIState.Alone | Xceed.UI.ColumnHeaderUIState.TextLeft );

          System.Drawing.Rectangle imageRectangle;

          System.Drawing.Rectangle cellRectangle = cell.DisplayRectangle;
          if( cellRectangle.Right > xEnd )
            xEnd = cellRectangle.Right;

          theme.CalculateColumnHeaderRectangles( cellRectangle, state, ( this.GridControl.RightToLeft == RightToLeft.Yes ), 8, out textRectangle, out imageRectangle );

          theme.PaintColumnHeaderBackground( graphics, cellRectangle, state, defaultCellForeColor, defaultCellBackColor, null, 0, 0, 1.0 );
          theme.PaintColumnHeader( graphics, cellRectangle, state, defaultCellForeColor, defaultCellBackColor, 1.0, textRectangle, imageRectangle );
        }

        using( System.Drawing.Brush brush = new System.Drawing.SolidBrush( this.CellForeColor ) )
        {
          graphics.DrawString( cell.Title, this.CellFont, brush, textRectangle );
        }
      }

      // The placeholder text appears only when no group-level cell was drawn, which happens when
      // no grid in the strip has a group.
      if( internalTitlePainted == false )
      {
        string noGroupText = this.NoGroupText;

        if( noGroupText != string.Empty )
        {
          StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

          using( System.Drawing.Brush brush = new System.Drawing.SolidBrush( displayStyle.ForeColor ) )
          {
            using( System.Drawing.StringFormat stringFormat = this.GetStringFormat( displayStyle.HorizontalAlignment,
              displayStyle.VerticalAlignment, displayStyle.WordWrap, displayStyle.ClipPartialLine, displayStyle.Trimming ) )
            {
              System.Drawing.Rectangle noGroupTextRect = e.DisplayRectangle;
              // The text starts 5 pixels past xEnd plus a 1-pixel inset. With the row at X 0 and
              // no title cells, it starts at 6. If a title ends at 80, it starts at 86. If the
              // remaining rectangle has no width or height left, the text is skipped.
              int groupIndent = xEnd - noGroupTextRect.X + 5;
              noGroupTextRect.X += groupIndent;
              noGroupTextRect.Width -= groupIndent;
              noGroupTextRect.Width -= 2;
              noGroupTextRect.X += 1;
              noGroupTextRect.Height -= 2;
              noGroupTextRect.Y += 1;

              if( ( noGroupTextRect.Width > 0 ) && ( noGroupTextRect.Height > 0 ) )
              {
                e.Graphics.DrawString( noGroupText, displayStyle.Font, brush, noGroupTextRect, stringFormat );
              }
            }
          }
        }
      }

      // A title cell first in the list means detail grids are shown, so dotted tree lines are
      // drawn from cell 1 onward, starting at the first title's X.
      if( ( cells.Length != 0 ) && ( cells[ 0 ].GroupLevel == -1 ) )
      {
        using( System.Drawing.Pen treeLinesPen = new System.Drawing.Pen( System.Drawing.SystemColors.WindowText ) )
        {
          treeLinesPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

          this.PaintTreeLine( graphics, treeLinesPen, cells[ 0 ].DisplayRectangle.X, cells, 1 );
        }
      }
    }

    /// <summary>
    /// Storing the height makes DefaultMinHeight and DefaultMaxHeight return it instead of fitting
    /// the row to its content.
    /// </summary>
    protected override void SetHeightCore( int newHeight )
    {
      m_fixedHeight = newHeight;
      base.SetHeightCore( newHeight );
    }

    #region Private Members

    /// <summary>
    /// Adds a new group level for fieldname, built from a detached copy of this row's GroupTemplate
    /// so the grid's group does not share state with the template. An index of -1 appends at the
    /// end, and any other value inserts before that position.
    /// </summary>
    protected virtual void InsertGroupCore( DetailGrid detailGrid, int index, string fieldname )
    {
      if( detailGrid == null )
        throw new System.ArgumentNullException( "detailGrid" );

      Group groupTemplate = this.GroupTemplate;
      Group newGroup = groupTemplate.CreateInstance();
      newGroup.DetachFromTemplate( groupTemplate, true, null, false );

      newGroup.GroupBy = fieldname;

      if( index == -1 )
        detailGrid.GroupTemplates.InternalAdd( newGroup );
      else
        detailGrid.GroupTemplates.InternalInsert( index, newGroup );
    }

    /// <summary>
    /// insertAt is a gap index among the grid's groups: 0 is before the first group and n is after
    /// the n-th. A value of -1 does nothing. In the move-right branch, removing the group first
    /// shifts the later gaps down by one, so it reinserts at insertAt - 1.
    /// </summary>
    protected virtual void MoveGroupCore( DetailGrid detailGrid, int index, int insertAt )
    {
      if( detailGrid == null )
        throw new System.ArgumentNullException( "detailGrid" );

      Group group = null;

      if( insertAt != -1 )
      {
        // Moving left: with three groups, moving index 2 to gap 0 removes it and inserts it at 0.
        if( ( index > insertAt ) && ( index - insertAt ) > -1 )
        {
          group = detailGrid.GroupTemplates[ index ];
          detailGrid.GroupTemplates.InternalRemoveAt( index );
          detailGrid.GroupTemplates.Insert( insertAt, group );
        }
        else if( ( insertAt - 1 ) != index )
        {
          // Moving right: moving index 0 of three groups to gap 3 removes it and inserts it at 2,
          // the end. The test above skips gap index + 1, where the group would land back in place.
          group = detailGrid.GroupTemplates[ index ];
          detailGrid.GroupTemplates.InternalRemoveAt( index );
          detailGrid.GroupTemplates.Insert( insertAt - 1, group );
        }
      }
    }

    /// <summary>
    /// Removes the group level at index from the grid's own GroupTemplates list. Callers pass the
    /// dragged cell's GroupLevel.
    /// </summary>
    protected virtual void RemoveGroupCore( DetailGrid detailGrid, int index )
    {
      if( detailGrid == null )
        throw new System.ArgumentNullException( "detailGrid" );

      Group group = detailGrid.GroupTemplates[ index ];
      detailGrid.GroupTemplates.InternalRemoveAt( index );
    }

    /// <summary>
    /// Each nesting level of detail grid titles is shifted 12 pixels further right, both in layout
    /// and in the tree lines.
    /// </summary>
    private const int GridIndentWidth = 12;

    private const int FloatingCellBorderWidth = 1;
    /// <summary>
    /// Opacity given to the floating window that follows the pointer during a drag.
    /// </summary>
    private const double FloatingCellAlphaFactor = 0.5;

    /// <summary>
    /// Spacing used throughout the layout: 5 pixels between cells and lines, with the first cell
    /// placed 5 pixels in from the row's corner.
    /// </summary>
    private const int HorizontalCellSpacing = 5;
    private const int HierarchicalCellSpacing = 10;
    private const int VerticalCellSpacing = 5;

    /// <summary>
    /// Index into the latest GetCells array of the cell under the pointer, or -1 when the pointer
    /// is over no cell.
    /// </summary>
    private int m_currentOverCellIndex = -1;

    /// <summary>
    /// Window showing the dragged cell's snapshot under the pointer. It is created by BeginDrag and
    /// closed by ResetDropTarget.
    /// </summary>
    private Xceed.Utils.Windows.FloatingWindow m_floatingCell = null;
    /// <summary>
    /// Owns this row's group template. ParentGridChanged keeps its Parent set to the row's grid.
    /// </summary>
    private Xceed.Grid.Collections.GroupTemplateList m_groupTemplates = new Xceed.Grid.Collections.GroupTemplateList( null as Group, false );
    /// <summary>
    /// Shared by every row and loaded once from an embedded resource by SetDropTarget. It stays
    /// null if the resource is not found.
    /// </summary>
    private static Cursor m_noDrop = null;
    /// <summary>
    /// Idle, then CellReady after a press on a group cell, then MovingCell once BeginDrag runs.
    /// ResetDropTarget always returns it to Idle.
    /// </summary>
    private GroupByRowState m_state;
    private Point m_beginDragPosition = Point.Empty;
    private Point m_translationPoint = Point.Empty;
    /// <summary>
    /// Gap index worked out by SetDropTarget and consumed by PerformDrop. It is -1 until a drop
    /// position is found.
    /// </summary>
    private int m_insertAtIndex = -1;
    private GroupByRow.GroupByCell m_draggedCell = null;
    /// <summary>
    /// Bitmap painted into the floating window. It is drawn by GetCellSnapshot and disposed by
    /// ResetDropTarget.
    /// </summary>
    private Bitmap m_dragBitmap = null;
    /// <summary>
    /// SetDropTarget does nothing while m_dragSource is null. m_dragTarget holds the element under
    /// the pointer at the last SetDropTarget call.
    /// </summary>
    private Xceed.Grid.VisualGridElement m_dragSource = null;
    private Xceed.Grid.VisualGridElement m_dragTarget = null;

    private enum GroupByRowState : byte
    {
      Idle,
      CellReady,
      MovingCell
    }

    /// <summary>
    /// Builds the band the drop line spans for one grid: from 3 pixels above that grid's first cell
    /// down to 3 pixels below its lowest cell, converted to grid coordinates. With cells spanning 5
    /// to 22 and 13 to 30, the band runs from Y 2 with height 31.
    /// </summary>
    private static Rectangle GetDropLineRectangle( GroupByRow groupByRow, DetailGrid detailGrid, GroupByRow.GroupByCell[ ] cells )
    {
      // Y starts at -1 to mark that no cell has been seen yet. If no cell belongs to the grid, the
      // height ends up as 0 - (-1) = 1.
      Rectangle rectangle = new Rectangle( 0, -1, 32000, 0 );

      int bottom = 0;

      foreach( GroupByRow.GroupByCell cell in cells )
      {
        if( cell.RelatedGrid == detailGrid )
        {
          Rectangle cellRect = cell.DisplayRectangle;

          if( rectangle.Y == -1 )
            rectangle.Y = cellRect.Y - 3;

          int b = cellRect.Bottom + 3;
          if( b > bottom )
            bottom = b;
        }
      }

      rectangle.Height = bottom - rectangle.Y;

      return groupByRow.ClientRectangleToGrid( rectangle );
    }

    /// <summary>
    /// Returns the rightmost edge reached by the title cells of this grid and all its nested
    /// templates, each indented GridIndentWidth more than its parent. GetCells passes this to the
    /// title cells, so the group cells of every grid start at that common column.
    /// </summary>
    private int GetDetailGridTitleReservedSpace( DetailGrid detailGrid, Graphics graphics, Point groupByRowDisplayLocation, int indentWidth, ref Rectangle groupByCellRectangle )
    {
      // The grid's own title is measured with index -1 and no reserved space, so the rectangle is
      // not advanced. Only the title's right edge is kept.
      int maxSpace = this.GetNewTitleCell( graphics, detailGrid.Title, detailGrid, -1, 0, ref groupByCellRectangle ).DisplayRectangle.Right;

      indentWidth += GridIndentWidth;

      // Only X matters in this pass. At depth 1 the child titles start at the row's X + 5 + 12,
      // and at depth 2 at X + 5 + 24.
      groupByCellRectangle.X = groupByRowDisplayLocation.X + HorizontalCellSpacing + indentWidth;

      Xceed.Grid.Collections.DetailGridTemplateList templates = detailGrid.DetailGridTemplatesToUse;
      int templateCount = templates.Count;

      for( int i = 0; i < templateCount; i++ )
      {
        int detailSpace = GetDetailGridTitleReservedSpace( templates[ i ], graphics, groupByRowDisplayLocation, indentWidth, ref groupByCellRectangle );

        if( detailSpace > maxSpace )
          maxSpace = detailSpace;
      }

      return maxSpace;
    }

    /// <summary>
    /// Lays out all cells starting at the given point. The rectangle starts 5 pixels in from the
    /// row's corner, and its initial 100 by 17 size is replaced by each cell builder.
    /// </summary>
    internal GroupByRow.GroupByCell[] GetCells( Graphics graphics, Point groupByRowDisplayLocation )
    {
      System.Collections.ArrayList list = new System.Collections.ArrayList();

      DetailGrid rootDetailGrid = this.ParentGrid.SynchronizedRootGrid;

      Rectangle groupByCellRectangle = new Rectangle( groupByRowDisplayLocation.X + HorizontalCellSpacing, groupByRowDisplayLocation.Y + VerticalCellSpacing, 100, 17 );

      // When the root grid synchronizes detail grids and has some, each grid gets a title cell
      // plus its group cells. Otherwise only the root grid's group cells are listed, with no title
      // cells.
      if( ( this.ParentGrid.GetRootGrid().SynchronizeDetailGridsToUse == true )
        && ( rootDetailGrid.HaveDetailGrids == true ) )
      {
        // The reserved-space pass works on a copy, so measuring the titles does not move the real
        // layout cursor.
        Rectangle titleCellRectangle = groupByCellRectangle;
        int detailGridTitleReservedSpace = this.GetDetailGridTitleReservedSpace( rootDetailGrid, graphics, groupByRowDisplayLocation, 0, ref titleCellRectangle );

        this.AddGroupByCellForDetailGrids( rootDetailGrid, list, graphics, groupByRowDisplayLocation, detailGridTitleReservedSpace, 0, ref groupByCellRectangle );
      }
      else
      {
        this.AddGroupByCell( rootDetailGrid, list, graphics, ref groupByCellRectangle );
      }

      // The ArrayList is converted to a typed GroupByCell array through the nested type found by
      // name.
      return ( GroupByRow.GroupByCell[] )list.ToArray( GroupByRowType.GetNestedType( "GroupByCell" ) );
    }
    /// <summary>
    /// Adds one line per grid: its title cell followed by its group cells. Then, for each detail
    /// template, the same is done recursively on a new line that is indented one more level.
    /// </summary>
    private void AddGroupByCellForDetailGrids( DetailGrid detailGrid, System.Collections.ArrayList groupByCellList, Graphics graphics, Point groupByRowDisplayLocation, int detailGridTitleReservedSpace, int indentWidth, ref Rectangle groupByCellRectangle )
    {
      // The title cell's index is its position in the shared list, which is what lets
      // GetNextGroupByCell step through the array.
      groupByCellList.Add( this.GetNewTitleCell( graphics, detailGrid.Title, detailGrid, groupByCellList.Count, detailGridTitleReservedSpace, ref groupByCellRectangle ) );

      this.AddGroupByCell( detailGrid, groupByCellList, graphics, ref groupByCellRectangle );

      // The next line starts 5 pixels below the last cell added. In the hierarchical layout that
      // is the lowest step of the staircase, so for a last cell ending at 40, the child line
      // starts at Y 45.
      Rectangle previousLocation = ( ( GroupByRow.GroupByCell )groupByCellList[ groupByCellList.Count - 1 ] ).DisplayRectangle;

      indentWidth += GridIndentWidth;

      groupByCellRectangle.Y = previousLocation.Bottom + VerticalCellSpacing;

      Xceed.Grid.Collections.DetailGridTemplateList templates = detailGrid.DetailGridTemplatesToUse;
      int templateCount = templates.Count;

      for( int i = 0; i < templateCount; i++ )
      {
        // X is reset for every template, so sibling detail grids line up at the same indent.
        groupByCellRectangle.X = groupByRowDisplayLocation.X + HorizontalCellSpacing + indentWidth;
        this.AddGroupByCellForDetailGrids( templates[ i ].SynchronizedRootGrid, groupByCellList, graphics, groupByRowDisplayLocation, detailGridTitleReservedSpace, indentWidth, ref groupByCellRectangle );
      }
    }

    /// <summary>
    /// Adds one cell per group level of the grid. Each cell's GroupLevel is its level number i, and
    /// its Index is its position in the shared list.
    /// </summary>
    private void AddGroupByCell( DetailGrid detailGrid, System.Collections.ArrayList groupByCellList, Graphics graphics, ref Rectangle groupByCellRectangle )
    {
      Xceed.Grid.Collections.GroupLevelList groupLevelList = detailGrid.GroupLevels;
      int groupLevelCount = groupLevelList.Count;

      GroupByCellLayout layout = this.CellLayout;

      for( int i = 0; i < groupLevelCount; i++ )
      {
        GroupLevel groupLevel = groupLevelList[ i ];
        groupByCellList.Add( this.GetNewCell( graphics, groupLevel.GroupBy, groupLevel.GroupByRowTitle, i, detailGrid, groupByCellList.Count, layout, ref groupByCellRectangle ) );
      }
    }

    /// <summary>
    /// The cell width is the measured title width plus 2 + 8 + 5, and the height is the font height
    /// plus 2 plus the theme's header margins. With a title 40 pixels wide, a 13-pixel font and
    /// 3-pixel margins, that is 55 by 21.
    /// </summary>
    private GroupByRow.GroupByCell GetNewCell( Graphics graphics, string fieldName, string title, int groupLevel, DetailGrid relatedGrid, int index, GroupByCellLayout layout, ref Rectangle groupByCellRectangle )
    {
      Font cellFont = this.CellFont;

      SizeF titleSize = graphics.MeasureString( title, cellFont );
      int titleWidth = ( int )Math.Ceiling( titleSize.Width );
      int titleHeight = ( int )Math.Ceiling( cellFont.GetHeight( graphics ) );

      // The cell is created from the rectangle as sized here. The Offset below only moves the
      // cursor for the next cell.
      groupByCellRectangle.Width = titleWidth + 2 + 8 + HorizontalCellSpacing;

      Xceed.UI.Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;
      groupByCellRectangle.Height = titleHeight + 2 + margins.Top + margins.Bottom;

      GroupByRow.GroupByCell cell = new GroupByRow.GroupByCell( groupByCellRectangle, fieldName, title, groupLevel, relatedGrid, index );

      // In the hierarchical layout the next cell starts 5 pixels to the right and half a cell
      // height lower. For a 21-pixel cell that is 10 pixels down. In the other layout it stays on
      // the same line.
      if( layout == GroupByCellLayout.Hierarchical )
      {
        groupByCellRectangle.Offset( groupByCellRectangle.Width + HorizontalCellSpacing, groupByCellRectangle.Height / 2 );
      }
      else
      {
        groupByCellRectangle.Offset( groupByCellRectangle.Width + HorizontalCellSpacing, 0 );
      }

      return cell;
    }

    /// <summary>
    /// Title cells are marked by an empty FieldName and GroupLevel -1, and they measure 2 pixels
    /// wider than their text.
    /// </summary>
    private GroupByRow.GroupByCell GetNewTitleCell( Graphics graphics, string title, DetailGrid relatedGrid, int index, int detailGridTitleReservedSpace, ref Rectangle groupByCellRectangle )
    {
      Font cellFont = this.CellFont;

      int titleHeight = ( int )Math.Ceiling( cellFont.GetHeight( graphics ) );
      int titleWidth;

      // An empty title still gets a width of 8, so the cell stays visible and can be hit.
      if( title == string.Empty )
        titleWidth = 8;
      else
        titleWidth = ( int )Math.Ceiling( graphics.MeasureString( title, cellFont ).Width );

      groupByCellRectangle.Width = titleWidth + 2;

      Xceed.UI.Margins margins = Xceed.UI.Theme.ColumnHeaderMargins;
      groupByCellRectangle.Height = titleHeight + 2 + margins.Top + margins.Bottom;

      GroupByRow.GroupByCell cell = new GroupByRow.GroupByCell( groupByCellRectangle, "", title, -1, relatedGrid, index );

      // width is the distance from the cursor to the reserved title column. With a reserved column
      // of 120 and the cursor at X 17, the cursor moves by 103 + 5 to 125, so the first group cell
      // starts there.
      int width = detailGridTitleReservedSpace - groupByCellRectangle.X;

      // The cursor moves right to the common column reserved for titles. With zero it stays put,
      // and the next cell overlaps the title's position.
      if( ( width > 0 ) && ( detailGridTitleReservedSpace != 0 ) )
      {
        groupByCellRectangle.Offset( width + HorizontalCellSpacing, 0 );
      }

      return cell;
    }

    /// <summary>
    /// Draws the dragged cell into m_dragBitmap: its back color, an outset border, and its title
    /// inset by 1 pixel. With an empty rectangle or no root grid, no bitmap is made and BeginDrag
    /// sizes the window from the cell instead.
    /// </summary>
    private void GetCellSnapshot( GroupByRow.GroupByCell cell )
    {
      Rectangle displayRectangle = cell.DisplayRectangle;

      if( displayRectangle.IsEmpty == false )
      {
        Rectangle bounds = new Rectangle( 0, 0, displayRectangle.Width, displayRectangle.Height );

        MasterGrid masterGrid = this.GetRootGrid();

        if( masterGrid != null )
        {
          m_dragBitmap = new Bitmap( displayRectangle.Width, displayRectangle.Height );

          using( Graphics graphics = Graphics.FromImage( m_dragBitmap ) )
          {
            using( System.Drawing.Brush brush = new System.Drawing.SolidBrush( this.CellBackColor ) )
            {
              graphics.FillRectangle( brush, bounds );
            }

            ControlPaint.DrawBorder( graphics, bounds, this.CellBackColor, ButtonBorderStyle.Outset );

            using( System.Drawing.Brush brush = new System.Drawing.SolidBrush( this.CellForeColor ) )
            using( System.Drawing.StringFormat cellStringFormat = this.GetDisplayStringFormat() )
            {
              Rectangle textBounds = bounds;
              textBounds.Width -= 2;
              textBounds.X += 1;
              textBounds.Height -= 2;
              textBounds.Y += 1;

              graphics.DrawString( cell.Title, this.CellFont, brush, textBounds, cellStringFormat );
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the first cell of the grid in array order, which is its title cell when detail grids
    /// are shown. SetDropTarget handles the GroupLevel -1 case separately.
    /// </summary>
    private GroupByRow.GroupByCell GetFirstGroupByCell( DetailGrid detailGrid, GroupByRow.GroupByCell[ ] cells )
    {
      int cellCount = cells.Length;

      for( int i = 0; i < cellCount; i++ )
      {
        GroupByRow.GroupByCell cell = cells[ i ];

        if( cell.RelatedGrid == detailGrid )
        {
          return cell;
        }
      }

      return null;
    }

    /// <summary>
    /// Returns the last cell of the grid. Because the title comes first, this is the last group
    /// cell, or the title itself when the grid has no groups. In that case SetDropTarget computes
    /// gap 0 from its GroupLevel of -1.
    /// </summary>
    private GroupByRow.GroupByCell GetLastGroupByCell( DetailGrid detailGrid, GroupByRow.GroupByCell[ ] cells )
    {
      int cellCount = cells.Length;

      for( int i = cellCount - 1; i >= 0; i-- )
      {
        GroupByRow.GroupByCell cell = cells[ i ];

        if( cell.RelatedGrid == detailGrid )
        {
          return cell;
        }
      }

      return null;
    }

    /// <summary>
    /// Relies on each cell's Index matching its position in cells, which holds because every
    /// builder uses the list count as the index.
    /// </summary>
    private GroupByRow.GroupByCell GetNextGroupByCell( GroupByRow.GroupByCell currentCell, GroupByRow.GroupByCell[ ] cells )
    {
      DetailGrid detailGrid = currentCell.RelatedGrid;

      int nextIndex = currentCell.Index + 1;

      if( nextIndex < cells.Length )
      {
        GroupByRow.GroupByCell cell = cells[ nextIndex ];

        // Returns null at the end of the array or where the next cell belongs to another grid,
        // which ends the scan in SetDropTarget.
        if( cell.RelatedGrid == detailGrid )
          return cell;
      }

      return null;
    }

    /// <summary>
    /// Draws dotted links between a title and the child titles one indent level deeper. Group cells
    /// are skipped, and the walk stops at a title with less indent. A title with more indent is
    /// handled by a recursive call at that deeper indent.
    /// </summary>
    private void PaintTreeLine( Graphics graphics, Pen treeLinesPen, int startX, GroupByRow.GroupByCell[ ] cells, int index )
    {
      // With startX at 5, the child titles are expected at X 17, and the vertical line runs at X
      // 11.
      int groupIndentX = startX + GridIndentWidth;
      int verticalLineX = startX + ( VerticalCellSpacing + 1 );

      int previousRectangleBottom = -1;
      int currentRectangleBottom = -1;
      int rectHeight = -1;

      for( ; index < cells.Length; index++ )
      {
        GroupByRow.GroupByCell currentCell = cells[ index ];

        if( currentCell.GroupLevel != -1 )
          continue;

        Rectangle currentRect = currentCell.DisplayRectangle;

        if( currentRect.X < groupIndentX )
          break;

        if( currentRect.X > groupIndentX )
        {
          this.PaintTreeLine( graphics, treeLinesPen, groupIndentX, cells, index );
        }
        else
        {
          // For each child title, a horizontal dotted line runs from the vertical line to the
          // child's left edge at mid-height, 1 pixel above center.
          rectHeight = currentRect.Height;
          currentRectangleBottom = currentRect.Bottom;

          // For the first child, the parent title is found by walking back over group cells, and
          // its bottom becomes the top of the vertical line.
          if( previousRectangleBottom == -1 )
          {
            int testGroupLevelIndex = index - 1;

            GroupByCell testGroupCell = cells[ testGroupLevelIndex ];

            while( ( testGroupCell.GroupLevel != -1 ) && testGroupLevelIndex > 0 )
            {
              testGroupLevelIndex--;
              testGroupCell = cells[ testGroupLevelIndex ];
            }

            previousRectangleBottom = testGroupCell.DisplayRectangle.Bottom;
          }

          int currY = currentRectangleBottom - ( rectHeight / 2 ) - 1;

          // The dash offset keeps the dots of each horizontal line in step with those of the
          // vertical line.
          treeLinesPen.DashOffset = currY - previousRectangleBottom + 1;

          graphics.DrawLine( treeLinesPen, verticalLineX + 1, currY, currentRect.X, currY );
        }
      }

      // The vertical line is drawn only if at least one child was found. It ends at the middle of
      // the last child.
      if( previousRectangleBottom != -1 )
      {
        currentRectangleBottom -= rectHeight / 2;

        treeLinesPen.DashOffset = 0;
        graphics.DrawLine( treeLinesPen, verticalLineX, previousRectangleBottom, verticalLineX, currentRectangleBottom );
      }
    }

    /// <summary>
    /// A row accepts a drag for a grid that is its own synchronized root or that has at least one
    /// cell in its strip.
    /// </summary>
    internal bool CanHandle( DetailGrid detailGrid, GroupByRow.GroupByCell[] cells )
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
    /// Clears every piece of drag state and returns m_state to Idle. It is called on mouse down,
    /// after every drop, when grouping is disallowed mid-press, and when any button other than the
    /// left one is released.
    /// </summary>
    internal void ResetDropTarget()
    {
      m_dragSource = null;

      // If the pointer last hovered a column manager row, that row's drop state is also cleared,
      // because SetDropTarget may have handed the drag to it.
      if( m_dragTarget != null )
      {
        ColumnManagerRow reseter = m_dragTarget as ColumnManagerRow;

        m_dragTarget = null;

        if( reseter != null )
          reseter.ResetDropTarget();
      }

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

      m_beginDragPosition = Point.Empty;
      m_translationPoint = Point.Empty;

      m_state = GroupByRowState.Idle;

      // Ends any auto-scroll started during the drag and hides the drop line by passing -1.
      GridControl gridControl = this.GridControl;
      if( gridControl != null )
      {
        gridControl.EndAutoScroll();
        gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
      }
    }

    /// <summary>
    /// The same strong-name inheritance demand as on DetachFromTemplate applies to overriding this
    /// member.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal override void ParentGridChanged( DetailGrid oldParentGrid )
    {
      DetailGrid grid = this.ParentGrid;

      // When the row is detached, the template list loses its parent and the row stops receiving
      // column-change notifications from the old grid.
      if( grid == null )
      {
        m_groupTemplates.Parent = null;

        if( oldParentGrid != null )
          oldParentGrid.RemoveGroupByRowsToNotifyOfColumnChange( this );
      }
      else
      {
        // When the row is attached, the template list follows the new grid and the row registers
        // for its column-change notifications.
        m_groupTemplates.Parent = grid;

        grid.AddGroupByRowsToNotifyOfColumnChange( this );
      }

      // Reading GroupTemplate may build the default group, so the group is told its containing
      // list even before it was ever used.
      Group groupTemplate = this.GroupTemplate;

      if( groupTemplate != null )
      {
        groupTemplate.OnContainingListChanged( m_groupTemplates );
      }
    }

    /// <summary>
    /// Blits the snapshot at the window's origin. When there is no bitmap, the window shows only
    /// its back color.
    /// </summary>
    private void m_floatingCell_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
    {
      if( m_dragBitmap != null )
      {
        e.Graphics.DrawImageUnscaled( m_dragBitmap, 0, 0 );
      }
    }

    /// <summary>
    /// Rollback for a failed grouping change. It restores into the detail grid whose templates
    /// were synchronized.
    /// </summary>
    private void RestoreGroupTemplates( DetailGrid grid, Group[ ] oldTemplate )
    {
      if( grid != null )
      {
        // The grid's list is cleared, then the saved groups are re-added in their original order.
        // A null array leaves the list empty.
        grid.GroupTemplates.Clear();

        if( oldTemplate != null )
        {
          foreach( Group group in oldTemplate )
          {
            grid.GroupTemplates.Add( group );
          }
        }
      }
    }

    /// <summary>
    /// Saves the grid's current GroupTemplates into oldTemplate, then replaces them with detached
    /// copies of GroupTemplatesToUse. Later edits then work on the grid's own list, and the saved
    /// array allows a rollback. An empty list gives a zero-length array.
    /// </summary>
    private void SynchronizeGroupTemplates( DetailGrid detailGrid, out Group[ ] oldTemplate )
    {
      oldTemplate = null;

      if( detailGrid != null )
      {
        int count = detailGrid.GroupTemplates.Count;
        oldTemplate = new Group[ count ];

        for( int i = 0; i < count; i++ )
        {
          oldTemplate[ i ] = detailGrid.GroupTemplates[ i ];
        }

        detailGrid.GroupTemplates.Clear();

        foreach( Group group in detailGrid.GroupTemplatesToUse )
        {
          Group groupCopy = group.CreateInstance();
          detailGrid.GroupTemplates.Add( groupCopy );

          groupCopy.DetachFromTemplate( group, true, null, false );
        }
      }
    }

    /// <summary>
    /// Applies a drop on this strip. A GroupLevel of -1 inserts a new group by the dragged cell's
    /// FieldName at insertAt, and any other level moves that group.
    /// </summary>
    private void ManipulateGroup( DetailGrid detailGrid, int groupIndex, int insertAt )
    {
      if( this.AllowGroupingModification == true )
      {
        // Dropping a group on its own left gap, where groupIndex equals insertAt, is skipped. For
        // example, level 1 dropped at gap 1 is ignored. Gap 2 passes this test, but MoveGroupCore
        // then skips it itself. A new group with both values -1 is appended.
        if( groupIndex != insertAt || insertAt - groupIndex == 1 || ( groupIndex == -1 && insertAt == -1 ) )
        {
          Group[] oldTemplate;

          // The snapshot is taken before anything else, so any failure from the commit onward can
          // be rolled back.
          this.SynchronizeGroupTemplates( detailGrid, out oldTemplate );

          try
          {
            // As in OnClick, pending edits in the same synchronized grid are committed first. A
            // validation failure throws into the catch below.
            MasterGrid rootGrid = detailGrid.GetRootGrid();

            if( rootGrid != null )
            {
              Row currentRow = rootGrid.CurrentRow;

              if( currentRow != null )
              {
                DetailGrid parentGrid = currentRow.ParentGrid;

                if( ( parentGrid != null ) && ( parentGrid.SynchronizedRootGrid == detailGrid.SynchronizedRootGrid ) )
                  rootGrid.GridControl.CommitCurrentRowAndCell( currentRow );
              }
            }

            // Setting the wait cursor and calling UpdateGrouping rebuild the grid's groups from
            // the edited templates.
            if( groupIndex == -1 )
              InsertGroupCore( detailGrid, insertAt, m_draggedCell.FieldName );
            else
              MoveGroupCore( detailGrid, groupIndex, insertAt );

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            detailGrid.UpdateGrouping();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          }
          catch
          {
            // Rolls back to the saved templates and rethrows. PerformDrop swallows
            // GridValidationException, so a rejected commit leaves the grouping as it was.
            this.RestoreGroupTemplates( detailGrid, oldTemplate );

            throw;
          }
        }
      }
    }

    /// <summary>
    /// Removes a group level after the same snapshot, commit and rollback steps as ManipulateGroup.
    /// It is used when a group cell is dropped anywhere outside a strip that can take it.
    /// </summary>
    private void InternalRemoveGroup( DetailGrid detailGrid, int index )
    {
      if( detailGrid == null )
        throw new System.ArgumentNullException( "detailGrid" );

      if( this.AllowGroupingModification == true )
      {
        Group[] oldTemplate;

        this.SynchronizeGroupTemplates( detailGrid, out oldTemplate );

        try
        {
          MasterGrid rootGrid = detailGrid.GetRootGrid();

          if( rootGrid != null )
          {
            Row currentRow = rootGrid.CurrentRow;

            if( currentRow != null )
            {
              DetailGrid parentGrid = currentRow.ParentGrid;

              if( ( parentGrid != null ) && ( parentGrid.SynchronizedRootGrid == detailGrid.SynchronizedRootGrid ) )
                rootGrid.GridControl.CommitCurrentRowAndCell( currentRow );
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
    }

    #endregion

    #region Drag and drop support

    /// <summary>
    /// These internal accessors let other grid elements read or replace the drag state that this
    /// row keeps.
    /// </summary>
    internal GroupByRow.GroupByCell CurrentDraggedCell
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
    /// Turns a pending press into a live drag. It snapshots the cell, opens a half-transparent
    /// floating window and sets m_state to MovingCell.
    /// </summary>
    internal void BeginDrag( GroupByRow.GroupByCell draggedCell )
    {
      m_dragSource = this;

      GridControl gridControl = this.GridControl;

      Rectangle displayRectangle = draggedCell.DisplayRectangle;

      // Without a snapshot the window is as tall as the cell and no wider than the GridControl.
      // With a snapshot it takes the bitmap's size.
      int width = Math.Min( gridControl.Width, displayRectangle.Width );
      int height = displayRectangle.Height;

      this.GetCellSnapshot( draggedCell );

      if( m_dragBitmap != null )
      {
        width = m_dragBitmap.Width;
        height = m_dragBitmap.Height;
      }

      Color c = m_dragSource.BackColor;

      m_floatingCell = new FloatingWindow( gridControl.FindForm() );

      // Rebuilding the color from R, G and B gives it full alpha, so the window's transparency
      // comes only from Opacity.
      m_floatingCell.BackColor = Color.FromArgb( ( int )c.R, ( int )c.G, ( int )c.B );
      m_floatingCell.Opacity = FloatingCellAlphaFactor;
      m_floatingCell.Height = height;
      m_floatingCell.Width = width;
      // The translation point lets the window keep the grab offset recorded in OnMouseDown while
      // it follows the pointer.
      m_floatingCell.TranslationPoint = m_translationPoint;
      m_floatingCell.Paint += new PaintEventHandler( m_floatingCell_Paint );
      m_floatingCell.ShowWindow();

      m_state = GroupByRowState.MovingCell;
    }

    /// <summary>
    /// Runs on every move during a drag. It moves the floating cell, finds the element under the
    /// screen point, and either works out a gap in a GroupByRow, hands the drag to a column manager
    /// row of the same grid, or shows the no-drop cursor and hides the drop line.
    /// </summary>
    internal void SetDropTarget( Point dragPoint )
    {
      if( m_dragSource != null )
      {
        GridControl gridControl = this.GridControl;

        if( m_floatingCell != null )
        {
          m_floatingCell.SetLocation( dragPoint );
        }

        // The cursor is loaded once and shared by all rows. Loading waits until the first drag.
        if( m_noDrop == null )
        {
          using( System.IO.Stream resourceStream = GroupByRowType.Assembly.GetManifestResourceStream( GroupByRowType.Namespace + ".Bitmaps.NoDrop.cur" ) )
          {
            if( resourceStream != null )
            {
              m_noDrop = new Cursor( resourceStream );
            }
          }
        }

        if( gridControl != null )
        {
          m_dragTarget = gridControl.GetVisualGridElementAtPoint( gridControl.PointToClient( dragPoint ) );

          DetailGrid detailGrid = m_draggedCell.RelatedGrid;

          if( m_dragTarget != null )
          {
            if( m_dragTarget is GroupByRow )
            {
              GroupByRow.GroupByCell[] cells = ( ( GroupByRow )m_dragTarget ).GetCells();

              // Over a strip, the control's normal cursor is restored before deciding whether the
              // drop is allowed.
              Cursor.Current = gridControl.Cursor;

              GroupByRow dragTarget = ( GroupByRow )m_dragTarget;

              // The target strip must allow grouping changes and hold cells for the dragged cell's
              // grid. Otherwise the no-drop cursor is shown.
              if( ( dragTarget.AllowGroupingModification == true ) && ( dragTarget.CanHandle( detailGrid, cells ) ) )
              {
                Point mouseDragPoint = dragTarget.PointToClient( dragPoint );
                Rectangle displayRectangle = Rectangle.Empty;

                dragTarget.ClientRectangleToGrid( dragTarget.ClientRectangle );
                Xceed.Grid.GroupByRow.GroupByCell firstGroupByCell = this.GetFirstGroupByCell( detailGrid, cells );

                if( firstGroupByCell != null )
                {
                  Rectangle dropLineRectangle = GetDropLineRectangle( dragTarget, detailGrid, cells );

                  displayRectangle = firstGroupByCell.DisplayRectangle;

                  // Left of the grid's first cell, or anywhere over its title cell, means gap 0.
                  // The line is drawn 2 pixels right of the title, or 3 pixels left of the first
                  // group cell.
                  if( mouseDragPoint.X <= displayRectangle.Left || ( firstGroupByCell.GroupLevel == -1 && mouseDragPoint.X <= displayRectangle.Right ) )
                  {
                    displayRectangle = dragTarget.ClientRectangleToGrid( displayRectangle );

                    if( firstGroupByCell.GroupLevel == -1 )
                    {
                      gridControl.PaintManager.PaintDropLine( displayRectangle.Right + 2, dropLineRectangle );
                    }
                    else
                    {
                      gridControl.PaintManager.PaintDropLine( displayRectangle.Left - 3, dropLineRectangle );
                    }

                    m_insertAtIndex = 0;

                    return;
                  }
                  else
                  {
                    // Right of the last cell means the gap after it. For a last cell at level 2
                    // that is gap 3. For a lone title it is -1 + 1 = 0.
                    Xceed.Grid.GroupByRow.GroupByCell lastGroupByCell = this.GetLastGroupByCell( detailGrid, cells );

                    displayRectangle = lastGroupByCell.DisplayRectangle;

                    if( mouseDragPoint.X > displayRectangle.Right )
                    {
                      displayRectangle = dragTarget.ClientRectangleToGrid( displayRectangle );
                      gridControl.PaintManager.PaintDropLine( displayRectangle.Right + 2, dropLineRectangle );
                      m_insertAtIndex = lastGroupByCell.GroupLevel + 1;

                      return;
                    }
                    else
                    {
                      // Otherwise the grid's cells are scanned. The right half, plus up to 2
                      // pixels past the right edge, selects the gap after the cell. The left half,
                      // from 3 pixels before the left edge, selects the gap before it. For a
                      // level-1 cell spanning X 100 to 150, X 130 gives gap 2 and X 110 gives gap
                      // 1.
                      Xceed.Grid.GroupByRow.GroupByCell currentCell = firstGroupByCell;

                      while( currentCell != null )
                      {
                        displayRectangle = currentCell.DisplayRectangle;

                        int halfWidth = displayRectangle.Width / 2;

                        if( mouseDragPoint.X > displayRectangle.Left + halfWidth && mouseDragPoint.X <= displayRectangle.Right + 2 )
                        {
                          displayRectangle = dragTarget.ClientRectangleToGrid( displayRectangle );
                          gridControl.PaintManager.PaintDropLine( displayRectangle.Right + 2, dropLineRectangle );
                          m_insertAtIndex = currentCell.GroupLevel + 1;

                          break;
                        }
                        else if( mouseDragPoint.X >= displayRectangle.Left - 3 && mouseDragPoint.X <= displayRectangle.Left + halfWidth )
                        {
                          displayRectangle = dragTarget.ClientRectangleToGrid( displayRectangle );
                          gridControl.PaintManager.PaintDropLine( displayRectangle.Left - 3, dropLineRectangle );
                          m_insertAtIndex = currentCell.GroupLevel;

                          break;
                        }

                        currentCell = this.GetNextGroupByCell( currentCell, cells );
                      }

                      // A point in a gap between cells matches nothing. The no-drop cursor is
                      // shown and the line hidden, and m_insertAtIndex keeps its previous value.
                      if( currentCell == null )
                      {
                        Cursor.Current = m_noDrop;
                        gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
                      }
                    }
                  }
                }
                else
                {
                  // A strip that can take the grid but shows no cell for it gets no drop line.
                  gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
                  return;
                }
              }
              else
              {
                Cursor.Current = m_noDrop;
                gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
              }
            }
            else if( m_dragTarget is ColumnManagerCell )
            {
              // Over a column header of the same grid, the drag is handed to that column manager
              // row by making the column's own cell its drop source.
              ColumnManagerCell cell = ( ColumnManagerCell )m_dragTarget;

              if( cell.ParentGrid.SynchronizedRootGrid == detailGrid )
              {
                ColumnManagerRow row = ( ColumnManagerRow )cell.ParentRow;

                row.CurrentDropSource = row.Cells[ m_draggedCell.FieldName ];
                row.BeginDragPosition = dragPoint;
                row.SetDropTarget( dragPoint );
              }
              else
              {
                Cursor.Current = m_noDrop;
                gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
              }
            }
            else
            {
              Cursor.Current = m_noDrop;
              gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
            }
          }
          else
          {
            Cursor.Current = m_noDrop;
            gridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
          }
        }
      }
    }

    /// <summary>
    /// Completes the drag according to the last target found by SetDropTarget, then always clears
    /// the drag state in the finally block.
    /// </summary>
    internal void PerformDrop()
    {
      try
      {
        if( m_dragSource != null )
        {
          if( m_dragTarget != null )
          {
            // A strip that can take the grid applies the move or insert. GridValidationException
            // is swallowed here because ManipulateGroup has already rolled back.
            if( ( m_dragTarget is GroupByRow ) && ( ( ( GroupByRow )m_dragTarget ).CanHandle( m_draggedCell.RelatedGrid, ( ( GroupByRow )m_dragTarget ).GetCells() ) ) )
            {
              try
              {
                this.ManipulateGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel, m_insertAtIndex );
              }
              catch( GridValidationException )
              {
              }
            }
            else if( m_dragTarget is ColumnManagerCell )
            {
              ColumnManagerCell cell = ( ColumnManagerCell )m_dragTarget;

              // A header of the same grid completes its own column drop. A header of another grid
              // removes the group, as long as a GridControl is present.
              if( cell.ParentGrid.SynchronizedRootGrid == m_draggedCell.RelatedGrid )
              {
                ( ( ColumnManagerRow )cell.ParentRow ).PerformDrop();
              }
              else if( this.GridControl != null )
              {
                try
                {
                  this.InternalRemoveGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel );
                }
                catch( GridValidationException )
                {
                }
              }
            }
            else if( this.GridControl != null )
            {
              try
              {
                // Dropping on any other element, or on nothing at all, removes the dragged group,
                // which is how a user ungroups a column.
                this.InternalRemoveGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel );
              }
              catch( GridValidationException )
              {
              }
            }
          }
          else if( this.GridControl != null )
          {
            try
            {
              this.InternalRemoveGroup( m_draggedCell.RelatedGrid, m_draggedCell.GroupLevel );
            }
            catch( Xceed.Grid.GridValidationException )
            {
            }
          }
        }
      }
      finally
      {
        this.ResetDropTarget();
      }
    }

    #endregion

    /// <summary>
    /// Converts the screen point to GridControl client coordinates and passes it on, so the control
    /// can start or stop auto-scrolling as the pointer nears its edges.
    /// </summary>
    private void CheckStratStopAutoScroll( Point screenDragPoint )
    {
      GridControl gridControl = this.GridControl;

      if( gridControl != null )
      {
        Point gridLocalPoint = gridControl.PointToClient( screenDragPoint );

        gridControl.CheckStratStopAutoScroll( gridLocalPoint );
      }
    }

    /// <summary>
    /// Describes one cell of the strip: its rectangle in the coordinates used for layout, its
    /// field, its title, its group level (-1 for a title cell), its grid, and its position in the
    /// array. Instances cannot be changed after they are created.
    /// </summary>
    public class GroupByCell
    {
      internal GroupByCell( Rectangle displayRectangle, string fieldName, string title, int groupLevel, DetailGrid relatedGrid, int index )
      {
        // Null field names and titles are rejected because Equals and GetHashCode use the field
        // name, and painting and snapshots draw the title. Title cells pass an empty field name.
        if( fieldName == null )
          throw new ArgumentNullException( "fieldName" );

        if( title == null )
          throw new ArgumentNullException( "title" );

        m_displayRectangle = displayRectangle;
        m_fieldName = fieldName;
        m_title = title;
        m_groupLevel = groupLevel;
        m_relatedGrid = relatedGrid;
        m_index = index;
      }

      public Rectangle DisplayRectangle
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
      /// Equality compares field name, grid reference, level and index, and ignores the rectangle
      /// and title. This lets a cell from a fresh GetCells call match m_draggedCell while the
      /// grouping is unchanged.
      /// </summary>
      public override bool Equals( object obj )
      {
        GroupByRow.GroupByCell other = obj as GroupByRow.GroupByCell;

        if( other == null )
          return false;

        if( ( other.FieldName != m_fieldName ) || ( other.RelatedGrid != m_relatedGrid ) || ( other.GroupLevel != m_groupLevel ) || ( other.Index != m_index ) )
          return false;

        return true;
      }

      public override int GetHashCode()
      {
        // The hash combines the same fields that Equals compares. The index is shifted 16 bits so
        // that it does not cancel against the level. For example, level 1 and index 3 give 1 ^
        // 0x30000 before the field and grid hashes are mixed in.
        return m_fieldName.GetHashCode() ^ m_relatedGrid.GetHashCode() ^ m_groupLevel ^ ( m_index << 16 );
      }

      internal static readonly Type GroupByCellType = typeof( GroupByRow.GroupByCell );

      private Rectangle m_displayRectangle;
      private string m_fieldName;
      private string m_title;
      private int m_groupLevel;
      private DetailGrid m_relatedGrid;
      private int m_index;
    }
  }
}
