/*
 * Defines the header row of a grid, whose cells are ColumnManagerCell instances. It stores three
 * behaviour switches (reorder, sort, resize) and hot tracking in the inherited property bag, and
 * paints its own 3D-style background. Most of the code runs a column drag. BeginDrag snapshots the
 * pressed cell into a bitmap, shows it in a half-transparent floating window and hooks the cell's
 * MouseMove and MouseUp. On each move the grid auto-scrolls if needed, and SetDropTarget either
 * hands the drag to a GroupByRow or records a target column and side through SetColumnTarget. On a
 * left-button release PerformDrop moves the column or forwards the drop, and ResetDropTarget then
 * clears all drag state.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Xceed.UI;
using Xceed.Utils.Drawing;
using Xceed.Utils.Windows;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
   /// <summary>
   /// Header row of the grid. The drag fields below are shared by BeginDrag, SetDropTarget,
   /// SetColumnTarget, PerformDrop and ResetDropTarget, and describe one drag at a time.
   /// </summary>
   [Designer( "Xceed.Grid.Design.ColumnManagerRowDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   [DefaultEvent( "Click" )]
   public class ColumnManagerRow : CellRow
   {
      /// <summary>
      /// Keys into the inherited property and event stores. Only their identity matters, so each
      /// property has its own key object, separate from its changed-event key.
      /// </summary>
      private static readonly object AllowColumnReorderPropertyKey = new object();
      private static readonly object AllowColumnReorderChangedEventKey = new object();

      private static readonly object AllowSortPropertyKey = new object();
      private static readonly object AllowSortChangedEventKey = new object();

      private static readonly object AllowColumnResizePropertyKey = new object();
      private static readonly object AllowColumnResizeChangedEventKey = new object();

      /// <summary>
      /// HotTracking has no changed event; its setter and reset invalidate the row instead.
      /// </summary>
      private static readonly object HotTrackingPropertyKey = new object();

      /// <summary>
      /// Sentinel stored in m_targetColumn when the spot under the pointer is rejected, and
      /// compared by reference in PerformDrop. It is distinct from null, which means the
      /// fixed-column splitter is the target.
      /// </summary>
      private static readonly Column NoDropColumn = new Column();
      /// <summary>
      /// Opacity given to the floating drag window so the grid stays visible beneath it.
      /// </summary>
      private const double FloatingCellAlphaFactor = 0.5;

      /// <summary>
      /// Shared by all instances and loaded lazily in SetDropTarget. It stays null if the embedded
      /// cursor resource is not found.
      /// </summary>
      private static Cursor NoDropCursor;

      /// <summary>
      /// Column the source will be placed beside: null when dropping on the fixed-column splitter,
      /// NoDropColumn when the current spot was rejected.
      /// </summary>
      private Column m_targetColumn;
      /// <summary>
      /// True when the drop line is on the right edge of the target, meaning the source goes after
      /// it.
      /// </summary>
      private bool m_moveToRightOfTarget;
      /// <summary>
      /// Snapshot of the dragged cell drawn by the floating window. This row owns it and disposes
      /// it in ResetDropTarget.
      /// </summary>
      private Bitmap m_dragBitmap;
      /// <summary>
      /// Element whose mouse events were hooked in BeginDrag; while it is non-null a drag is in
      /// progress.
      /// </summary>
      private VisualGridElement m_dragSource;
      /// <summary>
      /// Element found under the pointer on the latest move. PerformDrop acts on whatever was last
      /// stored here.
      /// </summary>
      private VisualGridElement m_dragTarget;
      /// <summary>
      /// Screen point where the drag began, as passed to BeginDrag.
      /// </summary>
      private Point m_beginDragPosition;
      /// <summary>
      /// Half-transparent window that follows the pointer showing m_dragBitmap; closed and cleared
      /// by ResetDropTarget.
      /// </summary>
      private FloatingWindow m_floatingCell;

      public ColumnManagerRow()
      {
      }

      public ColumnManagerRow( RowSelector rowSelector )
         : base( rowSelector )
      {
      }

      /// <summary>
      /// Passes the template to the base constructor. CreateInstance uses it to produce a new row
      /// from this one.
      /// </summary>
      protected ColumnManagerRow( ColumnManagerRow template )
         : base( template )
      {
      }

      /// <summary>
      /// Every column of this row gets a ColumnManagerCell, which is the type BeginDrag and
      /// SetDropTarget test for.
      /// </summary>
      protected internal override Cell CreateCell( Column parentColumn )
      {
         return new ColumnManagerCell( parentColumn );
      }

      protected internal override Row CreateInstance()
      {
         return new ColumnManagerRow( this );
      }

      [Category( "Behavior" )]
      [Description( "Indicates if the columns can be reordered." )]
      [ApplyToDesigner( false )]
      public bool AllowColumnReorder
      {
         get
         {
            // Returns the stored value when one exists, otherwise the overridable default, which
            // is true here.
            Object value = this.GetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( ( bool )value );

            return this.DefaultAllowColumnReorder;
         }
         set
         {
            // Returns early only when an equal value is already stored. Assigning true while
            // nothing is stored still stores it, raises the event and makes
            // ShouldSerializeAllowColumnReorder return true.
            if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey ) && ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey, value );
            this.OnAllowColumnReorderChanged( EventArgs.Empty );
         }
      }

      protected virtual bool DefaultAllowColumnReorder
      {
         get
         {
            return true;
         }
      }

      public void ResetAllowColumnReorder()
      {
         // Removes the stored value so the getter falls back to the default, raising the event
         // only when something was actually removed.
         if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey ) )
         {
            this.RemovePropertyValue( ColumnManagerRow.AllowColumnReorderPropertyKey );
            this.OnAllowColumnReorderChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Follows the WinForms designer ShouldSerialize/Reset naming convention, so only an
      /// explicitly stored value is serialized.
      /// </summary>
      private bool ShouldSerializeAllowColumnReorder()
      {
         return this.IsPropertyDefined( ColumnManagerRow.AllowColumnReorderPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the AllowColumnReorder property is changed" )]
      public event EventHandler AllowColumnReorderChanged
      {
         add
         {
            this.AddHandler( ColumnManagerRow.AllowColumnReorderChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( ColumnManagerRow.AllowColumnReorderChangedEventKey, value );
         }
      }

      /// <summary>
      /// Overrides should call this base method, or subscribers to AllowColumnReorderChanged are
      /// not notified.
      /// </summary>
      protected virtual void OnAllowColumnReorderChanged( EventArgs e )
      {
         this.RaiseEvent( ColumnManagerRow.AllowColumnReorderChangedEventKey, e );
      }

      [Category( "Behavior" )]
      [Description( "Indicates if the columns can be sorted." )]
      [ApplyToDesigner( false )]
      public bool AllowSort
      {
         get
         {
            // Stored value or default, resolved the same way as AllowColumnReorder.
            Object value = this.GetPropertyValue( ColumnManagerRow.AllowSortPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( ( bool )value );

            return this.DefaultAllowSort;
         }
         set
         {
            // Same rule as the other setters: an equal stored value suppresses the event, while a
            // first assignment always stores and raises it.
            if( this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey ) && ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowSortPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( ColumnManagerRow.AllowSortPropertyKey, value );
            this.OnAllowSortChanged( EventArgs.Empty );
         }
      }

      protected virtual bool DefaultAllowSort
      {
         get
         {
            return true;
         }
      }

      public void ResetAllowSort()
      {
         if( this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey ) )
         {
            this.RemovePropertyValue( ColumnManagerRow.AllowSortPropertyKey );
            this.OnAllowSortChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeAllowSort()
      {
         return this.IsPropertyDefined( ColumnManagerRow.AllowSortPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the AllowSort property is changed" )]
      public event EventHandler AllowSortChanged
      {
         add
         {
            this.AddHandler( ColumnManagerRow.AllowSortChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( ColumnManagerRow.AllowSortChangedEventKey, value );
         }
      }

      protected virtual void OnAllowSortChanged( EventArgs e )
      {
         this.RaiseEvent( ColumnManagerRow.AllowSortChangedEventKey, e );
      }

      [Category( "Behavior" )]
      [Description( "Indicates if the columns can be resized using the ColumnManagerRow." )]
      [ApplyToDesigner( false )]
      public bool AllowColumnResize
      {
         get
         {
            // Stored value or default, resolved like the other two switches.
            Object value = this.GetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( ( bool )value );

            return this.DefaultAllowColumnResize;
         }
         set
         {
            if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey ) && ( value.Equals( this.GetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey ) ) ) )
               return;

            this.SetPropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey, value );
            this.OnAllowColumnResizeChanged( EventArgs.Empty );
         }
      }

      protected virtual bool DefaultAllowColumnResize
      {
         get
         {
            return true;
         }
      }

      public void ResetAllowColumnResize()
      {
         if( this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey ) )
         {
            this.RemovePropertyValue( ColumnManagerRow.AllowColumnResizePropertyKey );
            this.OnAllowColumnResizeChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeAllowColumnResize()
      {
         return this.IsPropertyDefined( ColumnManagerRow.AllowColumnResizePropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the AllowColumnResize property is changed" )]
      public event EventHandler AllowColumnResizeChanged
      {
         add
         {
            this.AddHandler( ColumnManagerRow.AllowColumnResizeChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( ColumnManagerRow.AllowColumnResizeChangedEventKey, value );
         }
      }

      protected virtual void OnAllowColumnResizeChanged( EventArgs e )
      {
         this.RaiseEvent( ColumnManagerRow.AllowColumnResizeChangedEventKey, e );
      }

      [Category( "Behavior" )]
      [Description( "Indicates if hot tracking is enabled for the grid element." )]
      public bool HotTracking
      {
         get
         {
            // Lookup order is the stored value, then the ambient value, then the default.
            // IsHotTrackingAmbient is true exactly when nothing is stored, so the final return is
            // reached only if a subclass overrides IsHotTrackingAmbient.
            Object value = this.GetPropertyValue( ColumnManagerRow.HotTrackingPropertyKey );

            if( value != GridElementBase.PropertyNotSetObject )
               return ( ( bool )value );

            if( this.IsHotTrackingAmbient )
               return this.AmbientHotTracking;

            return this.DefaultHotTracking;
         }
         set
         {
            if( this.IsPropertyDefined( ColumnManagerRow.HotTrackingPropertyKey ) && ( value.Equals( this.GetPropertyValue( ColumnManagerRow.HotTrackingPropertyKey ) ) ) )
               return;

            this.SetPropertyValue( ColumnManagerRow.HotTrackingPropertyKey, value );
            // Repaints the row so the new setting shows; unlike the three switches, no event is
            // raised.
            this.Invalidate();
         }
      }

      protected virtual bool AmbientHotTracking
      {
         get
         {
            // The base ambient value equals the default; subclasses can supply a value from
            // elsewhere.
            return this.DefaultHotTracking;
         }
      }

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public virtual bool IsHotTrackingAmbient
      {
         get
         {
            return !this.IsPropertyDefined( ColumnManagerRow.HotTrackingPropertyKey );
         }
      }

      protected virtual bool DefaultHotTracking
      {
         get
         {
            return true;
         }
      }

      public void ResetHotTracking()
      {
         if( this.IsPropertyDefined( ColumnManagerRow.HotTrackingPropertyKey ) )
         {
            this.RemovePropertyValue( ColumnManagerRow.HotTrackingPropertyKey );
            this.Invalidate();
         }
      }

      private bool ShouldSerializeHotTracking()
      {
         return this.IsPropertyDefined( ColumnManagerRow.HotTrackingPropertyKey );
      }

      /// <summary>
      /// Because this returns Borders.Empty, PaintBorders below returns at its first check unless a
      /// subclass overrides this property.
      /// </summary>
      public override Borders Borders
      {
         get
         {
            // There are no dark line from the border that is painter in the Column Header
            return Borders.Empty;
         }
      }

      protected override bool DefaultCanBeCurrent
      {
         get
         {
            // By default the header row never becomes the current row.
            return false;
         }
      }

      protected override bool DefaultShowTreeLine
      {
         get
         {
            return false;
         }
      }

      protected override Color DefaultBackColor
      {
         get
         {
            return SystemColors.Control;
         }
      }

      public override bool IsBackColorAmbient
      {
         get
         {
            return false;
         }
      }

      protected internal sealed override Type CellType
      {
         get
         {
            return ColumnManagerCell.ColumnManagerCellType;
         }
      }

      protected override ShowFixedColumnSplitter DefaultShowFixedColumnSplitter
      {
         get
         {
            // Requests the fixed-column splitter in this row in all cases. SetDropTarget treats
            // that splitter as a drop target for moving columns between the fixed and scrolling
            // regions.
            return Xceed.Grid.ShowFixedColumnSplitter.Always;
         }
      }

      /// <summary>
      /// There are two paths. When the style overrides the UI theme, this method paints a fill, an
      /// optional gradient and image, then light top and left edges and a dark bottom edge.
      /// Otherwise the theme paints the whole pane.
      /// </summary>
      protected internal override void PaintBackground( GridPaintEventArgs e )
      {
         StatelessVisualGridElementStyle myStyle = e.DisplayVisualStyle;
         Graphics g = e.Graphics;
         Rectangle clipRect = e.ClientRectangle;

         if( myStyle.OverrideUIStyle )
         {
            Color backColor = myStyle.BackColor;
            // A transparent back color skips the fill, so whatever lies beneath shows through.
            if( backColor != Color.Transparent )
            {
               using( Brush brush = new SolidBrush( backColor ) )
                  g.FillRectangle( brush, clipRect );
            }

            GradientMap gradientMap = e.DisplayVisualStyle.GetGradientMapCore();

            // Gradient stops are drawn over the fill. Any mode other than Horizontal is drawn
            // vertically.
            if( ( gradientMap.GradientStops.Count > 0 ) )
            {
               GradientStyle grad;
               if( gradientMap.GradientMode == GradientMode.Horizontal )
                  grad = GradientStyle.Horizontal;
               else
                  grad = GradientStyle.Vertical;

               double[] gradOffsets;
               Color[] gradColors;
               gradientMap.GetOffsetColorPairs( out gradOffsets, out gradColors );

               DrawTool.DrawGradientMap( g, clipRect, grad, gradOffsets, gradColors );
            }

            Image backImg = myStyle.BackgroundImage;
            if( backImg != null )
            {
               Rectangle clientRect = e.ClientRectangle;
               clientRect.Inflate( -2, -2 );
               DrawTool.DrawImage( g, clipRect, backImg, myStyle.BackgroundImageAlignment,
                  ( Xceed.Utils.Drawing.ImageStyle )myStyle.BackgroundImageStyle, true, 1 );
            }

            // Edge colors reuse the back color's alpha. With a fully transparent back color that
            // alpha is 0, so it is forced to 255; for example Color.Transparent still gives fully
            // opaque light and dark edges.
            Color headerLightBackColor = Color.FromArgb( backColor.A, ControlPaint.LightLight( backColor ) );
            if( headerLightBackColor.A == 0 )
               headerLightBackColor = Color.FromArgb( 255, headerLightBackColor );
            Color headerDarkBackColor = Color.FromArgb( backColor.A, ControlPaint.Dark( backColor ) );
            if( headerDarkBackColor.A == 0 )
               headerDarkBackColor = Color.FromArgb( 255, headerDarkBackColor );

            // pt, pt1, pt2 and pt3 are the bottom-left, top-left, top-right and bottom-right
            // pixels. The -1 keeps them inside the rectangle, whose Right and Bottom are
            // exclusive.
            Point pt = new Point( clipRect.X, clipRect.Y + clipRect.Height - 1 );
            Point pt1 = new Point( clipRect.X, clipRect.Y );
            Point pt2 = new Point( clipRect.X + clipRect.Width - 1, clipRect.Y );
            Point pt3 = new Point( clipRect.X + clipRect.Width - 1, clipRect.Y + clipRect.Height - 1 );

            // Dark bottom edge first, then the light top edge.
            DrawTool.DrawSolidColorLines( g, pt, pt3, headerDarkBackColor );
            DrawTool.DrawSolidColorLines( g, pt1, pt2, headerLightBackColor );
            // The light left edge stops one pixel above the bottom, so it does not cover the dark
            // bottom-left corner.
            pt.Y -= 1;
            DrawTool.DrawSolidColorLines( g, pt1, pt, headerLightBackColor );
         }
         else
         {
            // The theme receives the style's fore color, back color and background image settings
            // and paints the header pane itself.
            Theme.PaintColumnHeaderPane( g, this.ClientRectangle, e.DisplayVisualStyle.ForeColor,
                                         e.DisplayVisualStyle.BackColor, e.DisplayVisualStyle.BackgroundImage,
                                         e.DisplayVisualStyle.BackgroundImageAlignment, ( Xceed.UI.ImageStyle )e.DisplayVisualStyle.BackgroundImageStyle, 1 );
         }
      }

      protected internal override void PaintHotState( GridPaintEventArgs e )
      {
         // The hot look is painted only on the style-override path; under a theme this method
         // draws nothing.
         if( e.DisplayVisualStyle.OverrideUIStyle )
         {
            // Paint the 'Hot' state by calling the base class
            base.PaintHotState( e );
         }
      }

      /// <summary>
      /// Draws a one-pixel bevel just outside the display rectangle: light on top and left, dark on
      /// bottom and right. Each line is drawn only where that side's border width is non-zero.
      /// </summary>
      protected internal override void PaintBorders( GridPaintEventArgs e )
      {
         Borders myBorders = this.Borders;
         if( myBorders.Bottom == 0 && myBorders.Left == 0 && myBorders.Right == 0 && myBorders.Top == 0 )
            return;

         Rectangle effectiveRect = e.DisplayRectangle;
         Color backColor = e.DisplayVisualStyle.BackColor;

         // Edges are pushed outward by the border widths. For example, display rectangle
         // (10,10,50,20) with every border 1 gives top 9, left 9, bottom 30 and right 60.
         int top = effectiveRect.Top - myBorders.Top;
         int left = effectiveRect.Left - myBorders.Left;
         int bottom = effectiveRect.Bottom + myBorders.Bottom - 1;
         int right = effectiveRect.Right + myBorders.Right - 1;

         if( ( myBorders.Left != 0 ) || ( myBorders.Top != 0 ) )
         {
            using( Pen linePen = new Pen( Color.FromArgb( backColor.A, ControlPaint.LightLight( backColor ) ) ) )
            {
               if( myBorders.Top != 0 )
                  e.Graphics.DrawLine( linePen, left, top, right, top );

               if( myBorders.Left != 0 )
                  e.Graphics.DrawLine( linePen, left, top, left, bottom );
            }
         }

         if( ( myBorders.Bottom != 0 ) || ( myBorders.Right != 0 ) )
         {
            using( Pen linePen = new Pen( Color.FromArgb( backColor.A, ControlPaint.Dark( backColor ) ) ) )
            {
               if( myBorders.Bottom != 0 )
                  e.Graphics.DrawLine( linePen, left, bottom, right, bottom );

               if( myBorders.Right != 0 )
                  e.Graphics.DrawLine( linePen, right, top, right, bottom );
            }
         }
      }

      /// <summary>
      /// Ends a drag, whether it completed or was cancelled. Each step checks for null first, so
      /// with no drag active the only effects are ending auto-scroll and clearing the drop line.
      /// </summary>
      internal void ResetDropTarget()
      {
         VisualGridElement tmpDragSource;

         // Remove the Mouse Handler
         if( this.m_dragSource != null )
         {
            tmpDragSource = this.m_dragSource;

            // Removing a newly created delegate works because delegates compare by target and
            // method, so this detaches the handlers added in BeginDrag.
            tmpDragSource.MouseMove -= new MouseEventHandler( dragObject_MouseMove );
            tmpDragSource.MouseUp -= new MouseEventHandler( dragObject_MouseUp );

            this.m_dragSource = null;
         }

         // Reset the GroupByRow target if there was one.
         GroupByRow tempDragTarget;
         if( this.m_dragTarget != null )
         {
            // A GroupByRow target holds drop state of its own and is told to clear it; any other
            // target is simply forgotten.
            tempDragTarget = this.m_dragTarget as GroupByRow;
            this.m_dragTarget = null;

            if( tempDragTarget != null )
            {
               tempDragTarget.ResetDropTarget();
            }
         }

         // Close the floating window if it was displayed
         if( this.m_floatingCell != null )
         {
            this.m_floatingCell.Close();
            this.m_floatingCell = null;
         }

         if( this.m_dragBitmap != null )
         {
            // The snapshot is rebuilt on every BeginDrag, so it is disposed here rather than kept.
            this.m_dragBitmap.Dispose();
            this.m_dragBitmap = null;
         }

         // Stop the Scroll.
         GridControl tempGridControl = this.GridControl;
         if( tempGridControl != null )
         {
            // Stops any auto-scroll started during the move. A PaintDropLine call with -1 and an
            // empty rectangle is how this file removes the drop line.
            tempGridControl.EndAutoScroll();
            tempGridControl.PaintManager.PaintDropLine( -1, Rectangle.Empty );
         }
      }

      /// <summary>
      /// Lets other code read or replace the drag source directly. The mouse handlers compare the
      /// event sender against it, and setting it hooks no events.
      /// </summary>
      internal VisualGridElement CurrentDropSource
      {
         get
         {
            return this.m_dragSource;
         }
         set
         {
            this.m_dragSource = value;
         }
      }

      internal Point BeginDragPosition
      {
         get
         {
            return this.m_beginDragPosition;
         }
         set
         {
            this.m_beginDragPosition = value;
         }
      }

      /// <summary>
      /// Starts a drag only for a ColumnManagerCell; any other element is ignored. It records the
      /// press point, hooks the cell's mouse events so later moves and the release reach this row,
      /// takes a snapshot and opens the floating window.
      /// </summary>
      internal void BeginDrag( VisualGridElement builtSource, Point mousePosition )
      {
         if( builtSource is ColumnManagerCell )
         {
            this.m_beginDragPosition = mousePosition;

            this.m_dragSource = builtSource;
            builtSource.MouseMove += new MouseEventHandler( dragObject_MouseMove );
            builtSource.MouseUp += new MouseEventHandler( dragObject_MouseUp );

            ColumnManagerCell cell = ( ColumnManagerCell )this.m_dragSource;

            // Fallback window size when no snapshot is made: the cell width capped at the grid
            // width, so a 900-pixel cell in a 600-pixel grid gives 600.
            int width = Math.Min( this.GridControl.Width, cell.ClientRectangle.Width );
            int height = cell.ClientRectangle.Height;

            // Fills m_dragBitmap, or leaves it null if the cell has empty bounds, there is no
            // parent grid, or the copy ran out of memory.
            this.GetCellSnapshot( cell );

            if( this.m_dragBitmap != null )
            {
               width = this.m_dragBitmap.Width;
               height = this.m_dragBitmap.Height;
            }

            // Create the floating cell
            Color cellBackColor = cell.BackColor;
            m_floatingCell = new FloatingWindow( this.GridControl.FindForm() );
            // Rebuilding the color from R, G and B drops its alpha, so the window background is
            // opaque. The translucency comes from Opacity instead.
            m_floatingCell.BackColor = Color.FromArgb( cellBackColor.R, cellBackColor.G, cellBackColor.B );
            m_floatingCell.Opacity = ColumnManagerRow.FloatingCellAlphaFactor;
            m_floatingCell.Height = height;
            m_floatingCell.Width = width;
            // The window receives the press point in cell coordinates, while SetDropTarget later
            // supplies its screen location on each move.
            m_floatingCell.TranslationPoint = cell.PointToClient( mousePosition );
            m_floatingCell.Paint += new PaintEventHandler( m_floatingCell_Paint );

            // Show the floating cell
            m_floatingCell.ShowWindow();
         }
      }

      /// <summary>
      /// Renders the cell into a bitmap one pixel larger on each side than its content and adds a
      /// bevel. For an 80x20 cell the content area is 78x18, offset by (1,1). The light lines then
      /// fall on row 0 and column 0, and the dark lines on row 19 and column 79.
      /// </summary>
      private void GetCellSnapshot( ColumnManagerCell cell )
      {
         if( ( cell == null ) || ( cell.Bounds == Rectangle.Empty ) || ( this.ParentGrid == null ) )
            return;

         Rectangle cellRect = cell.Bounds;
         Rectangle clientRect = new Rectangle( 0, 0, cellRect.Width - 2, cellRect.Height - 2 );

         using( Bitmap tempBitmap = new Bitmap( cellRect.Width, cellRect.Height ) )
         {
            using( Graphics graph = Graphics.FromImage( tempBitmap ) )
            {
               graph.TranslateTransform( 1, 1 );

               // The style for the Idle state is used, so the snapshot does not depend on the
               // cell's state at the moment of the press.
               StatelessVisualGridElementStyle myStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );
               GridPaintEventArgs args = new GridPaintEventArgs( graph,
                                                                 new Point( 0, 0 ),
                                                                 clientRect,
                                                                 clientRect,
                                                                 myStyle,
                                                                 clientRect.Width,
                                                                 false );
               cell.PaintBackground( args );
               cell.PaintForeground( args );

               Color rowBackColor = myStyle.BackColor;
               using( Pen linePen = new Pen( Color.FromArgb( rowBackColor.A, ControlPaint.LightLight( rowBackColor ) ) ) )
               {
                  graph.DrawLine( linePen, -1, -1, clientRect.Right, -1 );
                  graph.DrawLine( linePen, -1, -1, -1, clientRect.Bottom );
               }

               // Then draw the bottom and right borders
               using( Pen darkPen = new Pen( Color.FromArgb( rowBackColor.A, ControlPaint.Dark( rowBackColor ) ) ) )
               {
                  graph.DrawLine( darkPen, -1, clientRect.Bottom, clientRect.Right, clientRect.Bottom );
                  graph.DrawLine( darkPen, clientRect.Right, -1, clientRect.Right, clientRect.Bottom );
               }

               // Create a bitmap for the floating window
               try
               {
                  // The clone outlives the using block that disposes tempBitmap. On an
                  // out-of-memory failure there is no snapshot, and the floating window falls back
                  // to a highlight fill.
                  m_dragBitmap = ( Bitmap )tempBitmap.Clone();
               }
               catch( OutOfMemoryException )
               {
                  m_dragBitmap = null;
               }
            }
         }
      }

      /// <summary>
      /// Runs on every mouse move of a drag, with a screen point. It moves the floating window,
      /// then classifies the element under the pointer. A GroupByRow takes over the drag, a
      /// ColumnManagerCell or FixedColumnSplitter goes to SetColumnTarget, and anything else shows
      /// the no-drop cursor and clears the line.
      /// </summary>
      internal void SetDropTarget( Point dragPoint )
      {
         if( this.m_dragSource != null )
         {
            GridControl sourceGrid = this.GridControl;
            VisualGridElement builtTargetElement = null;

            // Move the Thumbnail Window.
            if( m_floatingCell != null )
            {
               m_floatingCell.SetLocation( dragPoint );
            }

            // Loaded once from the assembly's embedded resources. If the stream is missing the
            // cursor stays null, and loading is tried again on the next move.
            if( NoDropCursor == null )
            {
               using( System.IO.Stream manifestStrea = GroupByRow.GroupByRowType.Assembly.GetManifestResourceStream(
               "Xceed.Grid.Bitmaps.NoDrop.cur" ) )
               {
                  if( manifestStrea != null )
                  {
                     NoDropCursor = new Cursor( manifestStrea );
                  }
               }
            }

            if( sourceGrid != null )
            {
               builtTargetElement = sourceGrid.GetVisualGridElementAtPoint( sourceGrid.PointToClient( dragPoint ) );
               // Overwritten on every move, so PerformDrop acts on the element that was under the
               // pointer at release.
               this.m_dragTarget = builtTargetElement;

               if( builtTargetElement != null )
               {
                  // Root of the source's synchronized grids; group-by cells are matched against
                  // it.
                  DetailGrid rootGrid = this.m_dragSource.ParentGrid.SynchronizedRootGrid;

                  if( builtTargetElement is GroupByRow )
                  {
                     GroupByRow groupByRow = ( GroupByRow )builtTargetElement;


                     if( this.m_dragSource is ColumnManagerCell )
                     {
                        ColumnManagerCell columnManagerCell = ( ColumnManagerCell )this.m_dragSource;
                        Column col = columnManagerCell.ParentColumn;
                        GroupByRow.GroupByCell[] cells = groupByRow.GetCells();

                        // Grouping is offered only if the group-by row allows changes, the column
                        // exists and can be grouped, and CanHandle accepts the root grid with the
                        // current cells.
                        if( groupByRow.AllowGroupingModification && ( col != null ) && ( col.CanBeGrouped ) && ( groupByRow.CanHandle( rootGrid, cells ) ) )
                        {
                           // Look if the column is already part of the group by (look if a cell with the same field name is defined)
                           // If the column is already part of the group by, lets not allows the possibility to drop on it
                           bool columnAlreadyInGroupBy = false;

                           foreach( GroupByRow.GroupByCell cell in cells )
                           {
                              // Both the grid and the field name must match, so the same field
                              // name coming from another grid is not treated as a duplicate.
                              if( ( cell.RelatedGrid == rootGrid ) && ( cell.FieldName == columnManagerCell.FieldName ) )
                              {
                                 columnAlreadyInGroupBy = true;
                                 break;
                              }
                           }

                           if( columnAlreadyInGroupBy )
                           {
                              // Remove the target border rectangle if the floating window was displayed
                              Cursor.Current = ColumnManagerRow.NoDropCursor;
                              sourceGrid.PaintManager.PaintDropLine( -1, Rectangle.Empty );

                              return;
                           }

                           // Set the target to the GroupByRow
                           groupByRow.CurrentDraggedCell = new GroupByRow.GroupByCell( Rectangle.Empty, columnManagerCell.ParentColumn.FieldName, columnManagerCell.ParentColumn.Title, -1, columnManagerCell.ParentGrid.SynchronizedRootGrid, -1 );
                           groupByRow.CurrentDropSource = columnManagerCell;
                           groupByRow.SetDropTarget( dragPoint );

                           return;
                        }

                        Cursor.Current = ColumnManagerRow.NoDropCursor;
                        sourceGrid.PaintManager.PaintDropLine( -1, Rectangle.Empty );
                        return;
                     }
                  }
                  else if( builtTargetElement is ColumnManagerCell )
                  {
                     // Restores the grid's normal cursor first; SetColumnTarget switches to the
                     // no-drop cursor if it rejects the spot.
                     Cursor.Current = sourceGrid.Cursor;

                     ColumnManagerCell columnManagerCell = ( ColumnManagerCell )builtTargetElement;
                     ColumnManagerRow columnManagerRow = ( ColumnManagerRow )columnManagerCell.ParentRow;

                     // Uses the reorder switch of the row under the pointer and the splitter
                     // setting of that cell's grid, which can differ from this row's settings.
                     this.SetColumnTarget( builtTargetElement, columnManagerCell.ParentColumn, columnManagerCell.ParentGrid.FixedColumnSplitter.AllowRepositioning, columnManagerRow.AllowColumnReorder, dragPoint );

                     return;
                  }
                  else if( builtTargetElement is FixedColumnSplitter )
                  {
                     FixedColumnSplitter builtFixedColumnSplitter = builtTargetElement as FixedColumnSplitter;

                     // A splitter has no column, so the target column is null and this row's own
                     // reorder switch applies.
                     this.SetColumnTarget( builtTargetElement, null, builtFixedColumnSplitter.AllowRepositioning, this.AllowColumnReorder, dragPoint );

                     return;
                  }
                  else
                  {
                     Cursor.Current = ColumnManagerRow.NoDropCursor;
                     sourceGrid.PaintManager.PaintDropLine( -1, Rectangle.Empty );
                     return;
                  }
               }
               else
               {
                  // User interface management ( Cursor & Drawing )
                  Cursor.Current = ColumnManagerRow.NoDropCursor;
                  sourceGrid.PaintManager.PaintDropLine( -1, Rectangle.Empty );
               }
            }
         }
      }

      /// <summary>
      /// Applies the drop recorded by the last SetDropTarget. The finally block ends the drag even
      /// when the move throws.
      /// </summary>
      internal void PerformDrop()
      {
         try
         {
            if( this.m_dragSource is ColumnManagerCell )
            {
               Column sourceColumn = ( ( ColumnManagerCell )this.m_dragSource ).ParentColumn;

               // A column moves only if the last spot was accepted, the target is a header cell or
               // the splitter, and both sides share a root grid. Otherwise a GroupByRow target
               // still receives its drop.
               if( this.m_targetColumn != ColumnManagerRow.NoDropColumn )
               {
                  if( ( m_dragTarget is ColumnManagerCell ) || ( m_dragTarget is FixedColumnSplitter ) )
                  {
                     // Move the column (also between grid groups)
                     if( this.m_dragTarget.ParentGrid.SynchronizedRootGrid == this.m_dragSource.ParentGrid.SynchronizedRootGrid )
                     {
                        if( m_targetColumn != null )
                        {
                           if( m_targetColumn != sourceColumn )
                           {
                              // A column that is not currently paintable is made visible before it
                              // is repositioned.
                              if( !sourceColumn.GetPaintableAssumingParentIsPaintable() )
                                 sourceColumn.MakeVisible();

                              // The index arithmetic allows for the source leaving its old slot.
                              // Moving left, for example source 5 onto target 2, gives 3 on the
                              // right side and 2 on the left. Moving right, source 1 onto target 4
                              // gives 4 on the right and 3 on the left, because the target shifts
                              // down one once the source is taken out.
                              if( this.m_targetColumn.VisibleIndex < sourceColumn.VisibleIndex )
                              {
                                 if( this.m_moveToRightOfTarget )
                                 {
                                    sourceColumn.VisibleIndex = this.m_targetColumn.VisibleIndex + 1;
                                 }
                                 else
                                 {
                                    sourceColumn.VisibleIndex = this.m_targetColumn.VisibleIndex;
                                 }
                              }
                              else
                              {
                                 if( this.m_moveToRightOfTarget )
                                 {
                                    sourceColumn.VisibleIndex = this.m_targetColumn.VisibleIndex;
                                 }
                                 else
                                 {
                                    sourceColumn.VisibleIndex = this.m_targetColumn.VisibleIndex - 1;
                                 }
                              }

                              // Dropping beside a column on the other side of the splitter also
                              // takes on that column's fixed state. SetColumnTarget allows this
                              // only when splitter repositioning is permitted.
                              if( sourceColumn.Fixed != this.m_targetColumn.Fixed )
                                 sourceColumn.Fixed = this.m_targetColumn.Fixed;
                           }
                        }
                        else
                        {
                           ColumnList columns = sourceColumn.ParentGrid.Columns;
                           int sourceColumnIndex = sourceColumn.VisibleIndex; // Keep track of the initial column index, since we are going to move it twice! At most.
                           int moveSourceColumnTo = 0;

                           // Splitter drop. Dropping right of the splitter makes the column
                           // scrolling and places it before the first paintable scrolling column.
                           // Dropping left makes it fixed and places it after the last paintable
                           // fixed column. With no such columns the destination stays 0.
                           if( this.m_moveToRightOfTarget )
                           {
                              // The move at visible index of the first non fixed column. i.e. moving it to scrolling region.
                              if( columns.PaintableScrollingColumnCount > 0 )
                              {
                                 moveSourceColumnTo = columns.GetScrollingColumnFromPaintIndex( 0 ).VisibleIndex;
                              }

                              sourceColumn.Fixed = false;
                           }
                           else
                           {
                              // Moving it to fixed region.
                              if( columns.PaintableFixedColumnCount > 0 )
                              {
                                 moveSourceColumnTo = columns.GetFixedColumnFromPaintIndex( columns.PaintableFixedColumnCount - 1 ).VisibleIndex + 1;
                              }

                              sourceColumn.Fixed = true;
                           }

                           // Subtracts one when the destination lies past the source's original
                           // slot. For example, a source at 0 with the first scrolling column at 3
                           // ends at 2. A source at 4 moving after fixed columns 0 and 1 gets
                           // destination 2 and keeps it.
                           if( moveSourceColumnTo > sourceColumnIndex )
                           {
                              sourceColumn.VisibleIndex = moveSourceColumnTo - 1;
                           }
                           else
                           {
                              sourceColumn.VisibleIndex = moveSourceColumnTo;
                           }
                        }

                        return;
                     }
                  }
               }

               if( this.m_dragTarget is GroupByRow )
               {
                  GroupByRow groupByRow = ( GroupByRow )this.m_dragTarget;
                  groupByRow.PerformDrop();
               }
            }
         }
         finally
         {
            this.ResetDropTarget();
         }
      }

      /// <summary>
      /// Draws the snapshot at its natural size. Without a snapshot, or when the source is not a
      /// header cell, the window is filled with the highlight color.
      /// </summary>
      void m_floatingCell_Paint( object sender, PaintEventArgs e )
      {
         if( this.m_dragSource is ColumnManagerCell && m_dragBitmap != null )
         {
            e.Graphics.DrawImageUnscaled( m_dragBitmap, 0, 0 );
         }
         else
         {
            e.Graphics.FillRectangle( SystemBrushes.Highlight, ( ( Control )sender ).ClientRectangle );
         }
      }

      /// <summary>
      /// Reached through the handler hooked in BeginDrag. The point is converted to screen
      /// coordinates so targets can be found anywhere in the grid; the grid then auto-scrolls near
      /// its edges and the target is updated. A move with no button down means the release was
      /// missed, so the drag is cancelled.
      /// </summary>
      private void dragObject_MouseMove( object sender, MouseEventArgs e )
      {
         if( ( CurrentDropSource == null ) )
            return;
         // Only the element hooked in BeginDrag is expected here; any other sender throws.
         if( CurrentDropSource != sender )
         {
            throw new GridInternalException( "An unexpected MouseMove event was raised by an object other than the CurrentDropSource." );
         }

         Point screenDragPoint = ( ( VisualGridElement )sender ).PointToScreen( new Point( e.X, e.Y ) );

         // If mouse pointer is near the margin, start to scroll
         this.CheckStratStopAutoScroll( screenDragPoint );

         this.SetDropTarget( screenDragPoint );

         if( e.Button == MouseButtons.None )
         {
            this.ResetDropTarget();
         }
      }

      private void dragObject_MouseUp( object sender, MouseEventArgs e )
      {
         if( ( CurrentDropSource == null ) )
            return;
         if( ( CurrentDropSource != sender ) )
         {
            throw new GridInternalException( "An unexpected MouseUp event was raised by an object other than the CurrentDropSource." );
         }

         // The left button is not pressed anymore. Stop tracing.
         if( e.Button == MouseButtons.Left )
         {
            this.PerformDrop();
         }
         else
         {
            this.ResetDropTarget();
         }
      }

      /// <summary>
      /// Converts the screen point to grid client coordinates for the grid's own auto-scroll check.
      /// </summary>
      private void CheckStratStopAutoScroll( Point screenDragPoint )
      {
         GridControl gridControl = this.GridControl;
         if( gridControl != null )
         {
            Point clientDragPoint = gridControl.PointToClient( screenDragPoint );
            gridControl.CheckStratStopAutoScroll( clientDragPoint );
         }
      }

      /// <summary>
      /// Decides whether the source column may land beside the target and on which side, then
      /// records m_targetColumn and m_moveToRightOfTarget and draws the drop line. Any rejection
      /// stores NoDropColumn, shows the no-drop cursor and clears the line.
      /// </summary>
      private void SetColumnTarget( VisualGridElement target, Column targetColumn, bool allowFixedColumnSplitterRepositioning, bool allowColumnReorder, Point dragPoint )
      {
         Cursor.Current = target.GridControl.Cursor;

         Column sourceColumn = null;

         if( this.m_dragSource is ColumnManagerCell )
         {
            sourceColumn = ( ( ColumnManagerCell )this.m_dragSource ).ParentColumn;
         }
         else if( this.m_dragSource is GroupByRow )
         {
            // A GroupByRow source is resolved to the column named by its dragged cell, looked up
            // in that cell's grid.
            GroupByRow dragSource = this.m_dragSource as GroupByRow;
            DetailGrid relatedGrid = dragSource.CurrentDraggedCell.RelatedGrid;
            sourceColumn = relatedGrid.Columns[ dragSource.CurrentDraggedCell.FieldName ];
         }

         Xceed.Grid.PaintManager pm = this.GridControl.PaintManager;
         Point relativeTargetPoint = target.PointToClient( dragPoint );
         Point gridClientPoint = target.ClientPointToGrid( relativeTargetPoint );
         // The hit test is repeated in grid coordinates through the paint manager. The spot counts
         // only if that point lies on a header row or header cell.
         VisualGridElement element = pm.GetVisualGridElementAtPoint( gridClientPoint.X, gridClientPoint.Y, true );

         // Check if the point is valid
         bool validTarget = allowColumnReorder &&
                            ( sourceColumn != null ) &&
                            ( sourceColumn.ParentGrid.SynchronizedRootGrid == target.ParentGrid.SynchronizedRootGrid ) &&
                            ( element is ColumnManagerRow || element is ColumnManagerCell );

         if( validTarget )
         {
            Rectangle bodyRectangle = pm.GridBodyRectangle;
            Rectangle clientRectangle = pm.GetGridClientRectangle();
            Rectangle targetRectangle = target.Bounds;

            // The half of the target under the pointer chooses the side. For a 100-pixel-wide
            // target, X 60 means right of it and X 40 means left.
            if( relativeTargetPoint.X > targetRectangle.Width / 2 )
            {
               // Drop is valid, but where should we draw the border ?
               if( targetRectangle.Right < bodyRectangle.Right )
               {
                  validTarget = ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, false, allowFixedColumnSplitterRepositioning );
                  if( validTarget )
                  {
                     pm.PaintDropLine( targetRectangle.Right, clientRectangle );
                     this.m_targetColumn = targetColumn;
                     this.m_moveToRightOfTarget = true;
                     return;
                  }
               }
               else
               {
                  // The Right edge of the cell is not IN the grid. So the border of the grid is the target.
                  validTarget = ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, true, allowFixedColumnSplitterRepositioning );
                  if( validTarget )
                  {
                     // The line goes on the target's left edge and the drop counts as left of the
                     // target, because its right edge is outside the grid body.
                     pm.PaintDropLine( targetRectangle.Left, clientRectangle );
                     this.m_targetColumn = targetColumn;
                     this.m_moveToRightOfTarget = false;
                     return;
                  }
               }
            }
            else
            {
               validTarget = ValidateFixedColumnSplitterRepositioning( sourceColumn, targetColumn, true, allowFixedColumnSplitterRepositioning );
               if( validTarget )
               {
                  pm.PaintDropLine( targetRectangle.Left, clientRectangle );
                  this.m_targetColumn = targetColumn;
                  this.m_moveToRightOfTarget = false;
                  return;
               }
            }
         }

         // Reached by every rejected case, including a valid spot that fails the splitter check.
         this.m_targetColumn = NoDropColumn;
         Cursor.Current = ColumnManagerRow.NoDropCursor;
         pm.PaintDropLine( -1, Rectangle.Empty );
      }

      /// <summary>
      /// Returns true unless the drop would carry the column across the fixed-column splitter; in
      /// that case the splitter's repositioning setting decides. With no target column,
      /// fixedColumnIfNoTarget is the fixed state the drop would give: true for a left-side drop,
      /// false for a right-side one.
      /// </summary>
      private bool ValidateFixedColumnSplitterRepositioning( Column sourceColumn, Column targetColumn, bool fixedColumnIfNoTarget, bool allowFixedColumnSplitterRepositioning )
      {
         if( targetColumn == null )
         {
            if( sourceColumn.Fixed != fixedColumnIfNoTarget )
            {
               return allowFixedColumnSplitterRepositioning;
            }
         }
         else
         {
            if( targetColumn.Fixed != sourceColumn.Fixed )
            {
               return allowFixedColumnSplitterRepositioning;
            }
         }

         return true;
      }
   }
}
