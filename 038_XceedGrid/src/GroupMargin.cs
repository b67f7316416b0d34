/*
 * Defines the margin element drawn beside a group and the width it reserves. Width is resolved in
 * three places, in order: the parent group's GroupLevel when that group is built with a level
 * above -1, then a value stored locally on the element, then DefaultWidth. Setting or resetting
 * writes to the same place the getter reads first, and raises WidthChanged. A margin gets its
 * parent group from the copy constructor or from SetParentGroup, and that group then drives
 * ParentGrid, AmbientParent and visibility-driven layout updates.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;

namespace Xceed.Grid
{
  public class GroupMargin : VisualGridElement
  {
    /// <summary>
    /// Null for a template built with the public constructor. Set by the copy constructor or
    /// SetParentGroup, and read by every width, parent and view member below.
    /// </summary>
    private GroupBase m_parentGroup;

    /// <summary>
    /// Used only as identity keys into the element's property store and handler list. Their values
    /// are never read.
    /// </summary>
    private static readonly object WidthPropertyKey = new object();
    private static readonly object WidthChangedEventKey = new object();

    public GroupMargin()
    {
    }

    /// <summary>
    /// Copies the inherited visual settings from the template through the base constructor, then
    /// binds the copy to the given group.
    /// </summary>
    protected GroupMargin( GroupMargin template, GroupBase parentGroup )
      : base( (VisualGridElement)template )
    {
      m_parentGroup = parentGroup;
    }

    /// <summary>
    /// Produces the per-group copy of this template. Subclasses override it so that their own type
    /// is instantiated.
    /// </summary>
    protected internal virtual GroupMargin CreateInstance( GroupBase parentGroup )
    {
      return new GroupMargin( this, parentGroup );
    }

    /// <summary>
    /// This and the following redeclared appearance members only forward to the base
    /// implementation. Redeclaring them with new lets the attributes hide them from the property
    /// browser and from designer serialization.
    /// </summary>
    [Description( "The font of the grid element." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new System.Drawing.Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;
      }
    }

    [Description( "The foreground color of the grid element." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new System.Drawing.Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
      }
    }

    [Description( "The horizontal alignment of the grid element's content." )]
    [Category( "Appearance" )]
    [AmbientValue( HorizontalAlignment.Default )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new HorizontalAlignment HorizontalAlignment
    {
      get
      {
        return base.HorizontalAlignment;
      }
      set
      {
        base.HorizontalAlignment = value;
      }
    }

    [Description( "The vertical alignment of the grid element's content." )]
    [Category( "Appearance" )]
    [AmbientValue( VerticalAlignment.Default )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new VerticalAlignment VerticalAlignment
    {
      get
      {
        return base.VerticalAlignment;
      }
      set
      {
        base.VerticalAlignment = value;
      }
    }

    [Description( "Indicates if partial lines should be clipped." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new bool ClipPartialLine
    {
      get
      {
        return base.ClipPartialLine;
      }
      set
      {
        base.ClipPartialLine = value;
      }
    }

    [Description( "Indicates how text displayed in the cell will " +
    "be trimmed when it exceeds the edges of the layout rectangle." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new System.Drawing.StringTrimming Trimming
    {
      get
      {
        return base.Trimming;
      }
      set
      {
        base.Trimming = value;
      }
    }

    [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new bool IsReportStyleDefined
    {
      get
      {
        return base.IsReportStyleDefined;
      }
    }

    [Description( "The report style of the group margin." )]
    [Category( "Appearance" )]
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

    [Description( "Indicates if the text of the grid element should " +
                  "be wrapped." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new bool WordWrap
    {
      get
      {
        return base.WordWrap;
      }
      set
      {
        base.WordWrap = value;
      }
    }

    [Description( "Indicates if the content of grid element can be edited." )]
    [Category( "Behavior" )]
    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public new bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }
      set
      {
        base.ReadOnly = value;
      }
    }

    /// <summary>
    /// The AmbientValue of int.MinValue matches the setter, which treats that value as a request to
    /// reset.
    /// </summary>
    [Description( "The width of the group margin, in pixels." )]
    [Category( "Appearance" )]
    [AmbientValue( int.MinValue )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public int Width
    {
      get
      {
        DetailGrid parentGrid = this.ParentGrid;

        // Once the group is built and placed at a level, the width lives on the grid's GroupLevel,
        // so every margin at that level reports the same value. For example, with Level 1 the
        // getter returns GroupLevels[1].GroupSideMarginWidth and ignores any local value.
        if( ( m_parentGroup != null ) &&
            ( m_parentGroup.Built ) &&
            ( parentGrid != null ) &&
            ( m_parentGroup.Level > -1 ) )
        {
          return parentGrid.GroupLevels[ m_parentGroup.Level ].GroupSideMarginWidth;
        }

        // PropertyNotSetObject is the store's sentinel for "never set", and is distinct from any
        // stored int.
        object valueObject = this.GetPropertyValue( WidthPropertyKey );

        if( valueObject != PropertyNotSetObject )
          return ( int )valueObject;

        return this.DefaultWidth;
      }

      set
      {
        // int.MinValue is the reset marker. It has to be tested before the negative check, because
        // it would otherwise throw.
        if( value == int.MinValue )
        {
          this.ResetWidth();
          return;
        }

        // Zero is accepted, so a margin can be collapsed to no width.
        if( value < 0 )
        {
          throw new ArgumentOutOfRangeException( "Width", value, "Width must be greater than or equal to 0." );
        }

        DetailGrid parentGrid = this.ParentGrid;

        if( ( m_parentGroup != null ) &&
            ( m_parentGroup.Built ) &&
            ( parentGrid != null ) &&
            ( m_parentGroup.Level > -1 ) )
        {
          GroupLevel parentGrouplevel = parentGrid.GroupLevels[ m_parentGroup.Level ];

          // Returning early on an unchanged value skips the layout recalculation and the event.
          if( parentGrouplevel.GroupSideMarginWidth == value )
            return;

          // Writing the level's width changes it for all groups at that level. The rectangles are
          // recomputed before handlers of WidthChanged run.
          parentGrouplevel.GroupSideMarginWidth = value;
          parentGrid.UpdateRectangles();
          this.OnWidthChanged( System.EventArgs.Empty );

          return;
        }

        // An unbuilt group whose list sits in the fixed header/footer or grid body is a live
        // instance, so its width cannot be stored locally. A DetailGrid parent, or a group whose
        // list is elsewhere or null, falls through to local storage.
        if( ( m_parentGroup != null ) && ( !( m_parentGroup is DetailGrid ) ) )
        {
          IStructuredList containingList = m_parentGroup.ContainingList;

          if( containingList != null )
          {
            if( ( containingList.IsInFixedHeaderFooter() )
              || ( containingList.IsInGridBody() ) )
            {
              throw new InvalidOperationException( "An attempt was made to change the width " +
              "of a group margin that is not a template." );
            }
          }
        }

        // Compares the stored boxed int with Equals. Setting 17 when 17 is already stored
        // therefore returns without raising an event.
        if( this.IsPropertyDefined( WidthPropertyKey ) &&
            value.Equals( this.GetPropertyValue( WidthPropertyKey ) ) )
          return;

        this.SetPropertyValue( WidthPropertyKey, value );

        // Layout is recomputed only for a built parent. A template only records the value.
        if( ( m_parentGroup != null ) && ( m_parentGroup.Built ) )
          parentGrid.UpdateRectangles();

        this.OnWidthChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Used when neither a level width nor a local value exists. The base returns 17, and
    /// subclasses may override it.
    /// </summary>
    protected internal virtual int DefaultWidth
    {
      get
      {
        return 17;
      }
    }

    /// <summary>
    /// Follows the same routing as the Width setter. A built group with a level has its level width
    /// reset, a live unbuilt group throws, and otherwise the local value is removed. WidthChanged
    /// is raised only when something was actually defined.
    /// </summary>
    public void ResetWidth()
    {
      DetailGrid parentGrid = this.ParentGrid;

      if( ( m_parentGroup != null ) &&
          ( m_parentGroup.Built ) &&
          ( parentGrid != null ) &&
          ( m_parentGroup.Level > -1 ) )
      {
        // No recalculation or event occurs when the level holds no explicit width.
        if( !parentGrid.GroupLevels[ m_parentGroup.Level ].IsGroupMarginWidthDefined )
          return;

        parentGrid.GroupLevels[ m_parentGroup.Level ].ResetGroupMarginWidth();
        parentGrid.UpdateRectangles();
        this.OnWidthChanged( System.EventArgs.Empty );

        return;
      }

      if( m_parentGroup != null )
      {
        IStructuredList containingList = m_parentGroup.ContainingList;

        if( containingList != null )
        {
          if( ( containingList.IsInFixedHeaderFooter() )
            || ( containingList.IsInGridBody() ) )
          {
            throw new InvalidOperationException( "An attempt was made to change the width of a group that is not " +
              "a template or already built. Width can only be changed on group templates " +
              "or groups that are already built." );
          }
        }
      }

      if( !this.IsPropertyDefined( WidthPropertyKey ) )
        return;

      this.RemovePropertyValue( WidthPropertyKey );
      this.OnWidthChanged( System.EventArgs.Empty );
    }

    /// <summary>
    /// Reports only the locally stored value. A width held on the GroupLevel does not count.
    /// </summary>
    internal bool IsWidthDefined
    {
      get
      {
        return this.IsPropertyDefined( WidthPropertyKey );
      }
    }

    /// <summary>
    /// Follows the ShouldSerialize naming pattern from System.ComponentModel, so the designer
    /// persists Width only when it is set locally.
    /// </summary>
    private bool ShouldSerializeWidth()
    {
      return this.IsWidthDefined;
    }

    [Description( "Raised when the value of the Width property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler WidthChanged
    {
      add
      {
        this.AddHandler( WidthChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( WidthChangedEventKey, value );
      }
    }

    protected virtual void OnWidthChanged( EventArgs e )
    {
      this.RaiseEvent( WidthChangedEventKey, e );
    }

    /// <summary>
    /// Returns the group itself when it is a DetailGrid, otherwise the grid above the group, and
    /// null when the margin has no group.
    /// </summary>
    public sealed override DetailGrid ParentGrid
    {
      get
      {
        if( m_parentGroup == null )
          return null;

        DetailGrid detailGrid = m_parentGroup as DetailGrid;

        if( detailGrid == null )
          return m_parentGroup.ParentGrid;
        else
          return detailGrid;
      }
    }

    [Browsable( false ), DesignerSerializationVisibility(
       DesignerSerializationVisibility.Hidden )]
    public GroupBase ParentGroup
    {
      get
      {
        return m_parentGroup;
      }
    }

    /// <summary>
    /// Detaching with null and re-assigning the same group are both allowed. Only moving an
    /// attached margin to a different group throws.
    /// </summary>
    internal void SetParentGroup( GroupBase parentGroup )
    {
      if( ( parentGroup != null ) && ( m_parentGroup != null ) && ( m_parentGroup != parentGroup ) )
        throw new InvalidOperationException( "An attempt was made to associate a GroupMargin to a parent group while the margin already has a parent group." );

      m_parentGroup = parentGroup;
    }

    /// <summary>
    /// Throws when the margin is outside any grid. Inside a grid but without a parent group, it
    /// does nothing. Otherwise the margin is made visible first, then the group is scrolled into
    /// view.
    /// </summary>
    public sealed override void BringIntoView()
    {
      if( this.GridControl == null )
        throw new InvalidOperationException( "An attempt was made to bring into view a GroupMargin that does not belong to a grid." );

      if( m_parentGroup != null )
      {
        this.MakeVisible();
        m_parentGroup.BringIntoView();
      }
    }

    public override GridElement AmbientParent
    {
      get
      {
        return m_parentGroup;
      }
    }

    /// <summary>
    /// Showing or hiding the margin changes the space it takes, so the grid's rectangles are
    /// recomputed after the base stores the value.
    /// </summary>
    protected sealed override void SetVisibleCore( AmbientBool visible )
    {
      base.SetVisibleCore( visible );

      DetailGrid parentGrid = this.ParentGrid;
      if( parentGrid != null )
        parentGrid.UpdateRectangles();
    }

    /// <summary>
    /// The margin falls back to ControlLight rather than to a color inherited from its parent.
    /// </summary>
    protected override System.Drawing.Color DefaultBackColor
    {
      get
      {
        return System.Drawing.SystemColors.ControlLight;
      }
    }

    public override bool IsBackColorAmbient
    {
      get
      {
        return false;
      }
    }
  }
} //namespace
