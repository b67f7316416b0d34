/*
 * A content-free row that reserves a fixed vertical gap in the grid. It cannot be current, is not
 * indented and draws no tree line by default. Its height lives in m_fixedHeight: SetHeightCore
 * writes it, and the default minimum, default maximum and fitted height all read it, so
 * auto-height layout never resizes the row. Borders picks a one-pixel border from the row's
 * neighbours, and PaintBorders draws gridlines from those borders, filling the group's side-margin
 * strip with background colour instead of a line. Visibility and paintability are taken from the
 * element that owns the row's containing list.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;

using Xceed.Editors;
using System.Xml.Serialization;

using Xceed.Grid.Collections;

using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid
{
   /// <summary>
   /// Height is the designer's default property because it is the one value that changes how this
   /// row looks.
   /// </summary>
   [DefaultProperty( "Height" )]
   public class SpacerRow : Row
   {
      /// <summary>
      /// Defaults to a SpacerRowSelector, whose hot tracking is switched off, so the selector
      /// beside the gap does not light up under the mouse.
      /// </summary>
      public SpacerRow()
         : this( new SpacerRowSelector() )
      {
      }

      /// <summary>
      /// Accepts any selector, so a caller can pair the spacer with a different selector type.
      /// </summary>
      public SpacerRow( RowSelector rowSelector )
         : base( rowSelector )
      {
      }

      /// <summary>
      /// Copy constructor reached through CreateInstance. The fixed height is private to this
      /// class, so it is copied here, after the base has copied the inherited state.
      /// </summary>
      protected SpacerRow( SpacerRow template )
         : base( template )
      {
         m_fixedHeight = template.m_fixedHeight;
      }

      /// <summary>
      /// Default height in pixels, used when no height has been set.
      /// </summary>
      const int DefaultHeightValue = 8;
      /// <summary>
      /// Current height in pixels. It starts at DefaultHeightValue and returns to it when
      /// SetHeightCore receives int.MinValue.
      /// </summary>
      private int m_fixedHeight = DefaultHeightValue;

      /// <summary>
      /// Cloning hook: building from this row keeps both the SpacerRow type and the fixed height in
      /// the copy.
      /// </summary>
      protected internal override Row CreateInstance()
      {
         return new SpacerRow( this );
      }

      /// <summary>
      /// The minimum and maximum both return m_fixedHeight, which pins the default height range to
      /// one value. For example, after the height is set to 20, both bounds are 20.
      /// </summary>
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
      /// Spacer rows draw no horizontal tree line unless one is asked for explicitly.
      /// </summary>
      protected override bool DefaultShowTreeLine
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Gives a one-pixel border only where a spacer sits directly above a real row. Consecutive
      /// spacers therefore produce a single line under the last one, and a spacer with nothing
      /// paintable after it gets none.
      /// </summary>
      public override Borders Borders
      {
         get
         {
            GroupBase parentGroup = this.ParentGroup;
            MasterGrid rootGrid = this.GetRootGrid();
            // A detached row, with no group or no root grid, has no neighbour to separate from, so
            // it gets no border.
            if( ( parentGroup == null ) || ( rootGrid == null ) )
               return Xceed.Grid.Borders.Empty;

            // Spacers inside a fixed-footers list never get a border.
            IStructuredList parentList = parentGroup.ContainingList;
            if( ( parentList != null ) && ( parentList.ListType == StructuredListType.FixedFooters ) )
               return Xceed.Grid.Borders.Empty;

            int subIndex = 0;
            // The next paintable row is searched across the whole root grid, so the neighbour may
            // belong to another group.
            Row nextRow = rootGrid.GetNextGridRow( this, RowState.Paintable, ref subIndex );
            if( ( nextRow != null ) && !( nextRow is SpacerRow ) )
               return new Borders( 0, 0, 0, 1 );

            return Xceed.Grid.Borders.Empty;
         }
      }

      /// <summary>
      /// Not indented by default, so the gap spans the row's full width.
      /// </summary>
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

      // Override in order to change the AmbientParent of this row's others sub-elements such as
      // BackgroundStyle, VisualStyle -- but NOT its RowSelector's, since it has its own.
      public override GridElement AmbientParent
      {
         get
         {
            // Ambient values such as style colours resolve through the parent group's side margin.
            // The result is null when the row is in no list or when the list's owner is not a
            // group.
            IStructuredList containingList = this.ContainingList;
            if( containingList == null )
               return null;

            GroupBase parentGroup = containingList.Parent as GroupBase;
            if( parentGroup == null )
               return null;

            return parentGroup.SideMargin;
         }
      }

      /// <summary>
      /// This property and the ones after it only forward to the inherited members. Hiding them
      /// removes them from the property browser and from designer-generated code, but it does not
      /// change their behaviour.
      /// </summary>
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if the row is indented." )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if the Row's horizontal treeline will be displayed." )]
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

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [AmbientValue( VerticalAlignment.Unset )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "The vertical alignment of the grid element's content." )]
      [Localizable( true )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [AmbientValue( HorizontalAlignment.Unset )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "The horizontal alignment of the grid element's content." )]
      [Localizable( true )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if the text of the grid element should be wrapped." )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [AmbientValue( null )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "The font of the grid element." )]
      [Localizable( true )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if partial lines should be clipped." )]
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

      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "The foreground color of the grid element." )]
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

      /// <summary>
      /// The setters still forward to the base, so CanBeCurrent can be turned on in code even
      /// though DefaultCanBeCurrent is false.
      /// </summary>
      [Category( "Behavior" )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if the row can be selected." )]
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

      [Category( "Behavior" )]
      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [Description( "Indicates if the row can be the current row." )]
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
      /// int.MinValue is read as "reset", which restores the default of 8. Any other value,
      /// including zero or a negative, becomes the fixed height as given. The field is updated
      /// before the base call, so anything the base triggers already sees the new bounds through
      /// DefaultMinHeight, DefaultMaxHeight and GetFittedDisplayHeight.
      /// </summary>
      protected override void SetHeightCore( int newHeight )
      {
         if( newHeight == int.MinValue )
            m_fixedHeight = DefaultHeightValue;
         else
            m_fixedHeight = newHeight;

         base.SetHeightCore( newHeight );
      }

      protected internal override void PaintBorders( GridPaintEventArgs e )
      {
         // Paint the left, the right, the top and bototm gridlines of the row.

         GridControl grid = e.GridControl;

         // The event's grid is preferred, with the row's own grid as the fallback. With neither,
         // nothing is painted.
         if( grid == null )
         {
            grid = this.GridControl;
            if( grid == null )
               return;
         }

         PaintManager paintManager = grid.PaintManager;

         Rectangle displayRectangle = e.DisplayRectangle;
         Borders borders = this.Borders;

         // Left and right
         int left = e.ClientRectangle.Left;
         // Right and bottom are inclusive pixel coordinates, hence the -1. For example, a display
         // rectangle at Y=100 with height 8 has Bottom=108; with a one-pixel bottom border,
         // bottom=108+1-1=108, the first pixel under the row's content.
         int right = displayRectangle.Right + borders.Right - 1;

         // Top and bototm
         int top = displayRectangle.Top - borders.Top;
         int bottom = displayRectangle.Bottom + borders.Bottom - 1;

         // Top gridLine
         if( borders.Top > 0 )
         {
            paintManager.DrawHorizontalGridLine(
               e.Graphics,
               left,
               top,
               right - left + 1,
               e.ClientPosition.X + displayRectangle.X + left );
         }

         // Botltom gridline
         if( borders.Bottom > 0 )
         {
            // Take into account the side margin painting, if needed
            int subIndex = 0;

            GroupBase parentGroup = this.ParentGroup;

            GroupMargin groupMargin = parentGroup.SideMargin;
            // The line starts as the event's bottom-border width, less whatever lies between the
            // client left edge and the display left edge. For example, a width of 300 with left 0
            // and a display left of 20 gives 280.
            int bottomGridlineWidth = e.BottomBorderWidth - ( left - displayRectangle.Left );

            // The margin strip is skipped only when the group margin exists and is paintable, the
            // row is not indented, and the row is not the group's last paintable row. The last row
            // therefore keeps a full-width line.
            if(  ( groupMargin != null )
            && groupMargin.GetPaintableAssumingParentIsPaintable()
            && !this.Indented
            && ( parentGroup.GetLastRow( RowState.Paintable, ref subIndex ) != this ) )
            {
               // The -1 leaves the margin's own last pixel to the line. For example, a margin
               // width of 12 fills 11 pixels, moves left by 11 and cuts a 280-pixel line to 269.
               int sideMarginWidth = groupMargin.Width - 1;

               if( sideMarginWidth > 0 )
               {
                  // View.Paint uses the BackColor of the visual style to paint the background
                  // wath gridlines wouldn't over-write.

                  using( SolidBrush backgroundBrush = new System.Drawing.SolidBrush( e.DisplayVisualStyle.BackColor ) )
                  {
                     e.Graphics.FillRectangle( backgroundBrush, left, bottom, sideMarginWidth, borders.Bottom );
                  }

                  left += sideMarginWidth;
                  bottomGridlineWidth -= sideMarginWidth;
               }

            }

            // When the margin uses up the whole width, no bottom line is drawn.
            if( bottomGridlineWidth > 0 )
            {
               paintManager.DrawHorizontalGridLine(
                  e.Graphics,
                  left,
                  bottom,
                  bottomGridlineWidth,
                  e.ClientPosition.X + displayRectangle.X + left );
            }
         }

         // Left gridline
         if( borders.Left > 0 )
         {
            // left may already have been moved past the side margin, so this vertical line starts
            // after the filled strip.
            paintManager.DrawVerticalGridLine(
               e.Graphics,
               left,
               top,
               bottom - top + 1,
               e.ClientPosition.Y + displayRectangle.Y + top );
         }

         // Right gridline
         if( borders.Right > 0 )
         {
            paintManager.DrawVerticalGridLine(
               e.Graphics,
               right,
               top,
               bottom - top + 1,
               e.ClientPosition.Y + displayRectangle.Y + top );
         }
      }

      /// <summary>
      /// The row always asks for its fixed height, whatever the auto-height mode.
      /// </summary>
      protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, System.Drawing.Graphics graphics, bool printing )
      {
         return m_fixedHeight;
      }

      /// <summary>
      /// An InheritanceDemand restricts overriding this method to code signed with the given
      /// strong-name key. With no containing list or no owner, the row counts as visible; otherwise
      /// the owner's Visible decides.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetParentVisible()
      {
         Xceed.Grid.Collections.IStructuredList itemList = this.ContainingList;

         if( itemList == null )
            return true;

         GridElement owner = itemList.Parent;
         if( owner == null )
            return true;

         return owner.Visible;
      }

      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetPaintable()
      {
         // The row's own check runs first. Unlike GetParentVisible, a missing list or a missing
         // owner makes the row unpaintable. Otherwise the answer is delegated to the owner, which
         // can walk up the element tree.
         if( !this.GetPaintableAssumingParentIsPaintable() )
            return false;

         IStructuredList containingList = this.ContainingList;

         if( containingList == null )
            return false;

         GridElement parentItem = containingList.Parent;

         if( parentItem == null )
            return false;

         return parentItem.GetPaintable();
      }
   }
}
