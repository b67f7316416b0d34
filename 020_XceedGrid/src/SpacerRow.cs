/*
 * Defines a spacer row that separates other rows and takes no input, together with its row
 * selector. Its height lives in m_fixedHeight. SetHeightCore updates that field, and the field
 * then serves as the default minimum height, the default maximum height and the auto-fit height.
 * The Borders getter looks at the next paintable row to decide whether a line is needed.
 * PaintBorders then draws those borders and fills the group-margin part of the bottom line with
 * the back color. Visibility and paintability follow the parent of the containing list. Many
 * inherited appearance and behavior properties are redeclared only to hide them from the designer.
 */
namespace Xceed.Grid
{
  /// <summary>
  /// DefaultProperty makes Height the property a property grid selects first for this component.
  /// </summary>
  [System.ComponentModel.DefaultProperty("Height")]
  public class SpacerRow : Row
  {
    /// <summary>
    /// The height used until SetHeightCore stores another one; SetHeightCore also goes back to it
    /// when passed Int32.MinValue.
    /// </summary>
    private const int DefaultHeightValue = 8;

    /// <summary>
    /// Gives the row its own SpacerRowSelector, so the selector also has hot tracking turned off.
    /// </summary>
    public SpacerRow()
      : this( new SpacerRowSelector() )
    { }

    /// <summary>
    /// Both DefaultMinHeight and DefaultMaxHeight return this value, so by default the row can be
    /// neither shorter nor taller than it. GetFittedDisplayHeight returns it as well.
    /// </summary>
    private int m_fixedHeight = DefaultHeightValue;

    public SpacerRow( RowSelector rowSelector )
      : base( rowSelector )
    { }

    /// <summary>
    /// Copy constructor used by CreateInstance; it copies the fixed height so a clone keeps a
    /// height set through SetHeightCore rather than falling back to 8.
    /// </summary>
    protected SpacerRow( SpacerRow template )
      : base( template )
    {
      m_fixedHeight = template.m_fixedHeight;
    }

    protected internal override Row CreateInstance()
    {
      return new SpacerRow( this );
    }

    protected override int DefaultMinHeight
    {
      get
      {
        return m_fixedHeight;
      }
    }

    protected override int DefaultMaxHeight
    {
      get
      {
        return m_fixedHeight;
      }
    }

    /// <summary>
    /// Spacers draw no tree line, are not indented and cannot be current by default; the redeclared
    /// properties below still forward any explicit value to the base.
    /// </summary>
    protected override bool DefaultShowTreeLine
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Borders are computed on each read from the row's surroundings, not stored. There are none
    /// inside a fixed footer, none without a parent group and a root grid, and none when the next
    /// paintable row is missing or is another SpacerRow. For example, in the sequence spacer,
    /// spacer, data row, only the second spacer gets a border.
    /// </summary>
    public override Borders Borders
    {
      get
      {
        GroupBase groupBase = this.ParentGroup;
        MasterGrid masterGrid = this.GetRootGrid();

        if( groupBase != null && masterGrid != null )
        {
          Collections.IStructuredList containingList = groupBase.ContainingList;

          if( ( containingList != null ) && ( containingList.ListType == Collections.StructuredListType.FixedFooter ))
          {
            return Borders.Empty;             
          }
          
          int level = 0;
          // level is passed only because GetNextGridRow takes it by reference; its value is not
          // read afterwards.
          Row nextRow = masterGrid.GetNextGridRow( this, RowState.Paintable, ref level );

          if( ( nextRow != null ) && ( !( nextRow is SpacerRow ) ) )
          {
            // We must have a border when the next displayed Row is not a 
            // SpacerRow.
            return new Borders( 0, 0, 0, 1 );
          }
        }

        // If we get here, we have no borders.
        return Borders.Empty;
      }
    }

    protected override bool DefaultIndented
    {
      get
      {
        return false;
      }
    }

    protected override bool DefaultCanBeCurrent
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Ambient values are resolved through the side margin of the group that owns the containing
    /// list. The result is null when the row is in no list or when that list's parent is not a
    /// GroupBase.
    /// </summary>
    public override GridElement AmbientParent
    {
      get
      {
        Collections.IStructuredList containingList = this.ContainingList;
        if( containingList == null )
          return null;   // avoids NullReferenceException
        GroupBase groupBase = containingList.Parent as GroupBase;

        if( groupBase == null )
          return null;

        return groupBase.SideMargin;
      }
    }

    /// <summary>
    /// ReadOnly and the properties after it redeclare base members without override. Their
    /// attributes hide them from the property grid and from designer serialization, and each getter
    /// and setter forwards to base unchanged.
    /// </summary>
    [
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    ]
    public bool ReadOnly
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Description( "Indicates if the row is indented." ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" )
    ]
    public bool Indented
    {
      get
      {
        return base.Indented;
      }
      set
      {
        base.Indented = value;
      }
    }

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Description( "Indicates if the Row's horizontal treeline will be displayed." ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" )
    ]
    public bool ShowTreeLine
    {
      get
      {
        return base.ShowTreeLine;
      }
      set
      {
        base.ShowTreeLine = value;
      }
    }

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )
    ]
    public System.Drawing.StringTrimming Trimming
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Localizable( true ),
    System.ComponentModel.AmbientValue( VerticalAlignment.Default ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "The vertical alignment of the grid element's content." )
    ]
    public VerticalAlignment VerticalAlignment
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Localizable( true ),
    System.ComponentModel.AmbientValue( HorizontalAlignment.Default ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "The horizontal alignment of the grid element's content." )
    ]
    public HorizontalAlignment HorizontalAlignment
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "Indicates if the text of the grid element should be wrapped." )
    ]
    public bool WordWrap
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

    /// <summary>
    /// The font keeps its Localizable and AmbientValue(null) markings but, like the others, is
    /// neither browsable nor serialized for a spacer.
    /// </summary>
    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Localizable( true ),
    System.ComponentModel.AmbientValue( null ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "The font of the grid element." )
    ]
    public System.Drawing.Font Font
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "Indicates if partial lines should be clipped." )
    ]
    public bool ClipPartialLine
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

    [
    ApplyToDesigner( true ),
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Appearance" ),
    System.ComponentModel.Description( "The foreground color of the grid element." )
    ]
    public System.Drawing.Color ForeColor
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

    [
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Behavior" ),
    System.ComponentModel.Description( "Indicates if the row can be selected." )
    ]
    public bool CanBeSelected
    {
      get
      {
        return base.CanBeSelected;
      }
      set
      {
        base.CanBeSelected = value;
      }
    }

    /// <summary>
    /// Reads and writes pass straight to the base; the spacer's default of false comes from
    /// DefaultCanBeCurrent.
    /// </summary>
    [
    System.ComponentModel.Browsable( false ),
    System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
    System.ComponentModel.Category( "Behavior" ),
    System.ComponentModel.Description( "Indicates if the row can be the current row." )
    ]
    public bool CanBeCurrent
    {
      get
      {
        return base.CanBeCurrent;
      }
      set
      {
        base.CanBeCurrent = value;
      }
    }

    /// <summary>
    /// Int32.MinValue acts as the reset value. With a fixed height of 20, passing Int32.MinValue
    /// sets m_fixedHeight back to 8, and passing 30 stores 30. In both cases the unchanged
    /// argument, not 8, is passed on to the base.
    /// </summary>
    protected override void SetHeightCore( int newHeight )
    {
      if( newHeight == System.Int32.MinValue )
      {
        m_fixedHeight = DefaultHeightValue;
      }
      else
      {
        m_fixedHeight = newHeight;
      }
      base.SetHeightCore( newHeight );
    }

    /// <summary>
    /// Draws each side whose width in Borders is above zero. Before the bottom line is drawn, the
    /// part of it beside the group margin is painted over with the back color.
    /// </summary>
    protected internal override void PaintBorders( GridPaintEventArgs e )
    {
      GridControl gridControl = e.GridControl;
      // Prefers the grid control carried by the event and falls back to the row's own; with
      // neither, nothing is drawn.
      if( gridControl == null )
      {
        gridControl = this.GridControl;
        if( gridControl == null )
          return;
      }

      PaintManager pm = gridControl.PaintManager;
      System.Drawing.Rectangle displayRectangle = e.DisplayRectangle;
      Borders borders = this.Borders;

      // Coordinates are inclusive pixel positions. With a display rectangle whose Top is 10 and
      // Bottom is 18 and a bottom border of 1, BottomBorder_Y is 18, the pixel row just below the
      // content, because Rectangle.Bottom is exclusive.
      int availableBounds_LX = e.ClientRectangle.Left;
      int availableBounds_RX = displayRectangle.Right + borders.Right - 1;
      int TopBorder_Y = displayRectangle.Top - borders.Top;
      int BottomBorder_Y = displayRectangle.Bottom + borders.Bottom - 1;

      // Top Border
      if( borders.Top > 0 )
      {
        pm.DrawHorizontalGridLine( e.Graphics,
                                   availableBounds_LX, TopBorder_Y, availableBounds_RX - availableBounds_LX + 1,
                                   e.ClientPosition.X + displayRectangle.X + availableBounds_LX );
      }

      // Bottom Border

      if( borders.Bottom > 0 )
      {
        int count = 0;

        // Within this class a non-zero bottom border only comes from the Borders getter after it
        // found a parent group, which is why ParentGroup is used here without a null check.
        GroupBase parentGroup = this.ParentGroup;
        GroupMargin groupMargin = parentGroup.SideMargin;

        // The available width shrinks by however far the client left edge lies to the right of the
        // display rectangle's left edge.
        int bottomBorderWidth = e.BottomBorderWidth - ( availableBounds_LX - displayRectangle.Left );

        // before pm.DrawHorizontalGridLine so that the GridLine are not
        // overwritten
        if( ( groupMargin != null )
          && groupMargin.GetPaintableAssumingParentIsPaintable()
          && ( !this.Indented )
          && ( parentGroup.GetLastRow( RowState.Paintable, ref count ) != this ) )
        {
          // The margin width less one is filled and skipped. With a margin 20 wide, 19 pixels are
          // filled, the line starts 19 further right and is 19 shorter. This happens only for a
          // row that is not indented and is not the last paintable row of its group.
          int groupMarginWithoutSplitter = groupMargin.Width - 1;

          if( groupMarginWithoutSplitter > 0 )
          {
            using( System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush( e.DisplayVisualStyle.BackColor ) )
            {
              e.Graphics.FillRectangle( drawBrush, availableBounds_LX, BottomBorder_Y, groupMarginWithoutSplitter, borders.Bottom );
            }

            availableBounds_LX += groupMarginWithoutSplitter;
            bottomBorderWidth -= groupMarginWithoutSplitter;
          }
        }

        // Nothing is drawn when the margin took up all of the remaining width.
        if( bottomBorderWidth > 0 )
        {
          pm.DrawHorizontalGridLine( e.Graphics,
                                     availableBounds_LX, BottomBorder_Y, bottomBorderWidth,
                                     e.ClientPosition.X + displayRectangle.X + availableBounds_LX );

        }
      }

      // Left Border
      if( borders.Left > 0 )
      {
        pm.DrawVerticalGridLine( e.Graphics,
                                 availableBounds_LX, TopBorder_Y, BottomBorder_Y - TopBorder_Y + 1,
                                 e.ClientPosition.Y + displayRectangle.Y + TopBorder_Y );
      }

      // Right Border
      if( borders.Right > 0 )
      {
        pm.DrawVerticalGridLine( e.Graphics,
                                 availableBounds_RX, TopBorder_Y, BottomBorder_Y - TopBorder_Y + 1,
                                 e.ClientPosition.Y + displayRectangle.Y + TopBorder_Y );
      }
    }

    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, System.Drawing.Graphics graphics, bool printing )
    {
      // Auto-height ignores content, font and mode and always fits to the row's fixed height.
      return m_fixedHeight;
    }

    /// <summary>
    /// The InheritanceDemand requires any class that derives from this one to carry the strong name
    /// given by the public key.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521" +
     "b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d056525454770a74b63478a1b63ed2ad979e65bee" +
     "25de44ba686242ce430f0c7df1475c18beb5467555f740961a969e5e411ca4567c73b471f32815" +
     "041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce1d4fcf17d99a80a0f7205dfd03d43b10" +
     "9583c2")]
    internal override bool GetParentVisible()
    {
      // Visibility is taken from the parent of the containing list. A row with no list, or a list
      // with no parent, counts as visible.
      Collections.IStructuredList containingList = this.ContainingList;
      if( containingList == null )
        return true;

      GridElement parent = containingList.Parent;
      if( parent == null )
        return true;

      return parent.Visible;
    }

    [System.Security.Permissions.StrongNameIdentityPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521" +
     "b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d056525454770a74b63478a1b63ed2ad979e65bee" +
     "25de44ba686242ce430f0c7df1475c18beb5467555f740961a969e5e411ca4567c73b471f32815" +
     "041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce1d4fcf17d99a80a0f7205dfd03d43b10" +
     "9583c2")]
    internal override bool GetPaintable()
    {
      // Unlike GetParentVisible, a row with no containing list or no list parent is not paintable;
      // otherwise it is paintable only when both the row itself and that parent are paintable.
      if( !this.GetPaintableAssumingParentIsPaintable() )
        return false;

      Collections.IStructuredList containingList = this.ContainingList;
      if( containingList == null )
        return false;

      GridElement parent = containingList.Parent;
      if( parent == null )
        return false;

      return parent.GetPaintable();
    }
  }

  /// <summary>
  /// A row selector for spacer rows that never hot-tracks.
  /// </summary>
  public class SpacerRowSelector : RowSelector
  {
    public SpacerRowSelector()
    {
    }

    /// <summary>
    /// Clones this selector for the given row through the protected template constructor.
    /// </summary>
    protected internal override RowSelector CreateInstance( Row parentRow )
    {
      return new SpacerRowSelector( this, parentRow );
    }

    protected SpacerRowSelector( SpacerRowSelector template, Row parentRow )
      : base( template, parentRow )
    {
    }

    /// <summary>
    /// Reports hot tracking as not ambient and turns it off by default, so the spacer's selector
    /// does not react to the mouse the way hot tracking would.
    /// </summary>
    public override bool IsHotTrackingAmbient
    {
      get
      {
        return false;
      }
    }

    protected override bool DefaultHotTracking
    {
      get
      {
        return false;
      }
    }
  }
}
