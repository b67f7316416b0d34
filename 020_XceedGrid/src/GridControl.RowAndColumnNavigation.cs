/*
 * Moves the grid's current row, column and cell for keyboard-style navigation (next/previous,
 * page, first/last, side page), and also maintains parent-control event subscriptions, the hosted
 * viewer container and a triangular grip cut out of the control's region. The plain Move methods
 * work out a target and hand it to SetCurrentRow, SetCurrentColumn or SetCurrentCell on
 * m_rootGrid, and row moves are refused when they would leave the current section (body, fixed
 * header or fixed footer). The AndScroll wrappers compare the current row before and after that
 * call; if it did not change, they hop to the neighbouring section, scroll, and then bring the row
 * and cell into view. Page moves borrow a Graphics from m_paintManager and release it in a finally
 * block.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.UI;

namespace Xceed.Grid
{
  public partial class GridControl : Xceed.UI.ThemedControl, System.ComponentModel.ISupportInitialize, ICellEditor, ICloneable
  {
    /// <summary>
    /// Swapping the container keeps Controls in step: the old instance is removed before the field
    /// changes, and the new one is added afterwards. Assigning null only removes the old one.
    /// Assigning the same instance removes it and adds it back.
    /// </summary>
    internal ContainerControl ViewerContainer
    {
      get
      {
        return m_viewerContainer;
      }
      set
      {
        if( m_viewerContainer != null )
        {
          this.Controls.Remove( m_viewerContainer );
        }

        m_viewerContainer = value;

        if( m_viewerContainer != null )
        {
          this.Controls.Add( m_viewerContainer );
        }
      }
    }

    /// <summary>
    /// Handler attached by ParentsChanged to every non-form ancestor, so a change anywhere up the
    /// chain rebuilds the whole subscription list.
    /// </summary>
    private void GridControl_ParentsChanged( object sender, EventArgs e )
    {
      this.ParentsChanged();
    }

    /// <summary>
    /// Shared by the form's Activated and Deactivate events; it only invalidates the selected rows
    /// so they repaint for the new activation state.
    /// </summary>
    private void ParentForm_DeactivateActivated( object sender, EventArgs e )
    {
      this.InvalidateSelectedRows();
    }

    /// <summary>
    /// Walks up from this.Parent, subscribing ParentChanged on each ancestor until the first Form.
    /// The form gets Activated/Deactivate instead, and the walk stops there. The visited controls
    /// are saved in m_parents so ReleaseParentEventSubscription can later undo exactly these
    /// subscriptions.
    /// </summary>
    private void ParentsChanged()
    {
      // Old subscriptions must be dropped first; otherwise rebuilding would attach the handlers a
      // second time and they would run twice per event.
      if( m_parents != null )
        this.ReleaseParentEventSubscription();

      ArrayList parentList = new ArrayList();

      // Example: grid inside a Panel inside a Form gives parentList = [Panel, Form]. The Panel
      // gets ParentChanged and the Form gets Activated/Deactivate. With no Form in the chain,
      // every ancestor up to the top gets ParentChanged.
      for( Control parent = this.Parent; parent != null; parent = parent.Parent )
      {
        parentList.Add( parent );

        // Check if we've reached the parent form, and subscribe Deactivate/Activated events.
        Form form = parent as Form;
        if( form != null )
        {
          form.Deactivate += this.ParentForm_DeactivateActivated;
          form.Activated += this.ParentForm_DeactivateActivated;
          break;
        }

        // Subscribe parent change even for all parent before the form.
        parent.ParentChanged += this.GridControl_ParentsChanged;
      }

      int parentListCount = parentList.Count;

      // An empty walk stores null rather than an empty array, so the null check in ParentsChanged
      // skips the release, which would otherwise index element -1.
      if( parentListCount > 0 )
      {
        m_parents = new Control[ parentListCount ];
        parentList.CopyTo( 0, m_parents, 0, parentListCount );
      }
      else
      {
        m_parents = null;
      }
    }

    /// <summary>
    /// Mirrors ParentsChanged in the same order. Every element except the last had ParentChanged
    /// added. The last is either the form with Activated/Deactivate, or the topmost non-form
    /// ancestor with ParentChanged. Requires m_parents to be non-null and to hold at least one
    /// element.
    /// </summary>
    private void ReleaseParentEventSubscription()
    {
      // Example: with three saved parents, count is 2, so indexes 0 and 1 lose ParentChanged in
      // the loop and index 2 is handled below.
      int count = m_parents.Length - 1;

      for( int i = 0; i < count; i++ )
      {
        m_parents[ i ].ParentChanged -= this.GridControl_ParentsChanged;
      }

      // The last control is normally the form, which has the Deactivate/Activated subscriptions.
      Control parentForm = m_parents[ count ];

      // When no form was found, the last control only has the parent change subscription.
      Form form = ( parentForm as Form );
      if( form != null )
      {
        form.Deactivate -= this.ParentForm_DeactivateActivated;
        form.Activated -= this.ParentForm_DeactivateActivated;
      }
      else
      {
        parentForm.ParentChanged -= this.GridControl_ParentsChanged;
      }
    }

    /// <summary>
    /// Disposes any previous grip region, then cuts a right triangle whose legs are the vertical
    /// scroll bar width from the chosen corner of the client area. The grip region and its rounded
    /// bounds are stored in the property store, and the remainder becomes the control's Region.
    /// GripLocation.None removes both stored values and returns without assigning this.Region.
    /// </summary>
    private void UpdateRegion( GripLocation gripLocation )
    {
      // The old region is disposed here but stays in the property store until it is overwritten or
      // removed below.
      Region region = this.GetPropertyValue( GridControl.GripRegionPropertyKey ) as Region;

      if( region != null )
      {
        region.Dispose();
      }

      if( gripLocation == GripLocation.None )
      {
        this.RemovePropertyValue( GridControl.GripRegionPropertyKey );
        this.RemovePropertyValue( GridControl.GripRectanglePropertyKey );
        return;
      }

      // Example for BottomRight with a 200x100 client area and a 17-pixel scroll bar: the points
      // are (183,100), (200,83) and (200,100), a triangle with its right angle at the bottom-right
      // corner.
      Rectangle rect = this.ClientRectangle;
      Region newRegion = new Region( rect );
      Point[] gripPoints = new Point[ 3 ];

      int sbarWidth = SystemInformation.VerticalScrollBarWidth;

      switch( gripLocation )
      {
        case GripLocation.BottomRight:
          gripPoints[ 0 ] = new Point( rect.Width - sbarWidth, rect.Height );
          gripPoints[ 1 ] = new Point( rect.Width, rect.Height - sbarWidth );
          gripPoints[ 2 ] = new Point( rect.Width, rect.Height );
          break;

        case GripLocation.BottomLeft:
          gripPoints[ 0 ] = new Point( 0, rect.Height - sbarWidth );
          gripPoints[ 1 ] = new Point( sbarWidth, rect.Height );
          gripPoints[ 2 ] = new Point( 0, rect.Height );
          break;

        case GripLocation.TopLeft:
          gripPoints[ 0 ] = new Point( 0, sbarWidth );
          gripPoints[ 1 ] = new Point( 0, 0 );
          gripPoints[ 2 ] = new Point( sbarWidth, 0 );
          break;

        case GripLocation.TopRight:
          gripPoints[ 0 ] = new Point( rect.Width - sbarWidth, 0 );
          gripPoints[ 1 ] = new Point( rect.Width, sbarWidth );
          gripPoints[ 2 ] = new Point( rect.Width, 0 );
          break;

        default:
          // Intentionally do nothing.
          break;
      }

      // GraphicsPath point types: 0 starts the figure at the first point and 1 draws a line to
      // each of the next two points, giving a closed triangle once the region is built.
      byte[] types = new byte[ 3 ];
      types[ 1 ] = 1;
      types[ 2 ] = 1;

      GraphicsPath grippath = new GraphicsPath( gripPoints, types );

      Region gripRegion = new Region( grippath );
      grippath.Dispose();

      // Clipping the triangle to the client area, then excluding it, leaves that corner outside
      // the control's region, so Windows neither paints nor hit-tests the control there.
      gripRegion.Intersect( newRegion );
      newRegion.Exclude( gripRegion );

      this.Properties[ GridControl.GripRegionPropertyKey ] = gripRegion;

      // A Graphics is created only because Region.GetBounds needs one; it is disposed in the
      // finally block even if GetBounds throws.
      Graphics g = this.CreateGraphics();
      try
      {
        // GetBounds returns floats; in the BottomRight example it is (183,83,17,17) and rounds to
        // the same integer rectangle.
        this.Properties[ GridControl.GripRectanglePropertyKey ] = Rectangle.Round( gripRegion.GetBounds( g ) );
      }
      finally
      {
        if( g != null )
          ( ( IDisposable )g ).Dispose();
      }

      // The new region is handed to the control and is not disposed here.
      this.Region = newRegion;
    }

    /// <summary>
    /// Maps a row to the section used to confine navigation. A null row, a row with no containing
    /// list, or a row in any list that is not a fixed header or footer all count as Body.
    /// </summary>
    private GridSection GetGridSectionFromRow( Row row )
    {
      if( row == null )
      {
        return GridSection.Body;
      }

      IStructuredList parentList = row.ContainingList;

      // Only lists in the fixed header/footer are checked; a ListType other than the two cases
      // below falls through to Body.
      if( parentList != null && parentList.IsInFixedHeaderFooter() )
      {
        switch( parentList.ListType )
        {
          case StructuredListType.FixedHeader:
            return GridSection.FixedHeader;

          case StructuredListType.FixedFooter:
            return GridSection.FixedFooter;
        }
      }

      return GridSection.Body;
    }

    /// <summary>
    /// Delegates entirely to the paint manager.
    /// </summary>
    private Bitmap GetRowSnapshot( Row row )
    {
      return m_paintManager.GetRowSnapshot( row );
    }

    /// <summary>
    /// Down-arrow behaviour. MoveToNextRow stays inside the current section, and this wrapper then
    /// handles the edges. From the last body row it goes to the first fixed footer row. From the
    /// last fixed header row it goes to the first body row, or to the footer if the body has none.
    /// From the last footer row it stays.
    /// </summary>
    private void MoveToNextRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToNextRow();

      // An unchanged row reference means MoveToNextRow found no further currentable row in this
      // section. When there is no current row at all, no section hop is tried.
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          // Body rows, and any location other than the two fixed ones, land here.
          default:
            {
              // We are at the last row of the body. Select the first fixed footer row to keep navigation.
              this.MoveToFirstRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }
            break;

          case RowLocation.FixedHeader:
            {
              // We are at the last fixed header row. Go to the body, or to the fixed footer when the body has no row.
              this.MoveToFirstRow( GridSection.Body );
              // The row is still unchanged after asking for the first body row, so the body has no
              // currentable row.
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToFirstRow( GridSection.FixedFooter );
              }
              else
              {
                this.Scroll( ScrollDirection.TopPage );
              }
            }
            break;

          case RowLocation.FixedFooter:
            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
      {
        // The row is brought into view before the cell, so the cell's own horizontal scrolling is
        // applied last.
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Does nothing without a current row. The paint index is passed by ref so GetNextGridRow can
    /// adjust it for the row it returns, and that adjusted index goes to SetCurrentRow. A row from
    /// another section is discarded, which leaves the current row unchanged; the wrappers rely on
    /// that to detect an edge.
    /// </summary>
    private void MoveToNextRow()
    {
      if( m_rootGrid.CurrentRow == null )
      {
        return;
      }

      Row currentRow = m_rootGrid.CurrentRow;

      int nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex;

      if( currentRow != null )
      {
        currentRow = m_rootGrid.GetNextGridRow( currentRow, RowState.Currentable, ref nbVisibleRowsOffset );
      }

      if( currentRow != null )
      {
        if( this.GetGridSectionFromRow( currentRow ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) )
        {
          // Do not allow navigating outside of the current grid section.
          currentRow = null;
        }
      }

      if( currentRow != null )
      {
        m_rootGrid.SetCurrentRow( currentRow, nbVisibleRowsOffset, true );
      }
    }

    /// <summary>
    /// Up-arrow counterpart of MoveToNextRowAndScroll. From the first body row it goes to the last
    /// fixed header row. From the first footer row it goes to the last body row, or to the last
    /// header row if the body is empty. From the first header row it stays.
    /// </summary>
    private void MoveToPreviousRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToPreviousRow();

      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          default:
            {
              // We are at the first row of the body. Select the last fixed header row to keep navigation.
              this.MoveToLastRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }
            break;

          case RowLocation.FixedHeader:
            break;

          case RowLocation.FixedFooter:
            {
              // We are at the first fixed footer row. Go to the body, or to the fixed header when the body has no row.
              this.MoveToLastRow( GridSection.Body );
              // Still on the same row means the body had no currentable row to land on, so the
              // header is tried instead.
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToLastRow( GridSection.FixedHeader );
              }
              else
              {
                this.Scroll( ScrollDirection.BottomPage );
              }
            }
            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
      {
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Same rules as MoveToNextRow, walking backwards with GetPreviousGridRow and discarding a
    /// result from a different section.
    /// </summary>
    private void MoveToPreviousRow()
    {
      if( m_rootGrid.CurrentRow == null )
      {
        return;
      }

      Row currentRow = m_rootGrid.CurrentRow;

      int nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex;

      if( currentRow != null )
      {
        currentRow = m_rootGrid.GetPreviousGridRow( currentRow, RowState.Currentable, ref nbVisibleRowsOffset );

        if( currentRow != null )
        {
          if( this.GetGridSectionFromRow( currentRow ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) )
          {
            currentRow = null;
          }
        }
      }

      if( currentRow != null )
      {
        m_rootGrid.SetCurrentRow( currentRow, nbVisibleRowsOffset, true );
      }
    }

    /// <summary>
    /// Page-down wrapper with the same edge handling as MoveToNextRowAndScroll. MoveToNextPage
    /// leaves the row unchanged at the end of a section, and that triggers the hop.
    /// </summary>
    private void MoveToNextPageAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToNextPage();

      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          default:
            {
              // We are at the last row of the body. Select the first fixed footer row to keep navigation.
              this.MoveToFirstRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }
            break;

          case RowLocation.FixedHeader:
            {
              // We are at the last fixed header row. Go to the body, or to the fixed footer when the body has no row.
              this.MoveToFirstRow( GridSection.Body );
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToFirstRow( GridSection.FixedFooter );
              }
              else
              {
                this.Scroll( ScrollDirection.TopPage );
              }
            }
            break;

          case RowLocation.FixedFooter:
            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
      {
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Page down. Fixed sections are not paged: inside a fixed header or footer it jumps to that
    /// section's last row. In the body it converts one body height in pixels into a count of
    /// painted rows, adjusts for non-currentable rows and section limits, and sets the result as
    /// current.
    /// </summary>
    private void MoveToNextPage()
    {
      if( m_rootGrid.CurrentRow == null )
      {
        return;
      }

      Row currentRow = m_rootGrid.CurrentRow;

      int nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex;

      switch( m_rootGrid.CurrentRow.Location )
      {
        case RowLocation.FixedHeader:
          {
            this.MoveToLastRow( GridSection.FixedHeader );
            return;
          }

        case RowLocation.FixedFooter:
          {
            this.MoveToLastRow( GridSection.FixedFooter );
            return;
          }
      }

      Graphics g = m_paintManager.GetGraphics();

      try
      {
        Rectangle gridBodyRectangle = new Rectangle( m_paintManager.GridBodyRectangle.Location, m_paintManager.GridBodyRectangle.Size );

        // A zero-height body makes no move, but the finally block still releases the graphics.
        if( gridBodyRectangle.Height > 0 )
        {
          int pixelRowsOffset = gridBodyRectangle.Height;

          // The pixel offset and the start row are passed by ref, so the paint manager may update
          // both; the return value is the number of painted rows the pixel distance covers.
          int paintRowsOffset = m_paintManager.GetVerticalScrollOffsetFromPixelOffset( g, ref pixelRowsOffset, ref currentRow );

          // If no paint offset is returned, this means that we must skip a whole row.
          if( paintRowsOffset == 0 )
          {
            // paintRowsOffset is 0 here and is passed by ref, so stepping to the next paintable
            // row also advances the offset used in the index below.
            Row nextRow = ( currentRow == null ) ? null : currentRow.GetNextRow( RowState.Paintable, ref paintRowsOffset );

            if( nextRow != null )
            {
              currentRow = nextRow;
            }
          }

          // Example: current paint index 10 and a page covering 8 painted rows gives 18.
          nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex + paintRowsOffset;

          // The landing row may be paintable but not currentable, so the search steps back to the
          // nearest currentable row and the index is adjusted with it.
          if( !currentRow.CanBeCurrent )
          {
            currentRow = currentRow.GetPreviousRow( RowState.Currentable, ref nbVisibleRowsOffset );
          }

          // If the current row was found again, try the next currentable row,
          // and keep the current row when there is none.
          if( currentRow == m_rootGrid.CurrentRow )
          {
            // Saved so that a failed forward search cannot leave the row null or the index
            // changed.
            int origNbVisibleRowsOffset = nbVisibleRowsOffset;
            Row origCurrentRow = currentRow;
            currentRow = currentRow.GetNextRow( RowState.Currentable, ref nbVisibleRowsOffset );
            if( currentRow == null )
            {
              nbVisibleRowsOffset = origNbVisibleRowsOffset;
              currentRow = origCurrentRow;
            }
          }

          if( currentRow != null )
          {
            // A page can reach past the end of the body, but a row outside the starting section is
            // refused so the current row stays where it was.
            if( this.GetGridSectionFromRow( currentRow ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) )
            {
              // Do not allow navigating outside of the current grid section.
              currentRow = null;
            }
          }

          if( currentRow != null )
          {
            m_rootGrid.SetCurrentRow( currentRow, nbVisibleRowsOffset, true );
          }
        }
      }
      finally
      {
        // Pairs with GetGraphics above and runs on every path after it, including early exits and
        // exceptions.
        m_paintManager.ReleaseGraphics();
      }
    }

    /// <summary>
    /// Page-up wrapper with the same edge handling as MoveToPreviousRowAndScroll.
    /// </summary>
    private void MoveToPreviousPageAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToPreviousPage();

      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          default:
            {
              // We are at the first row of the body. Select the last fixed header row to keep navigation.
              this.MoveToLastRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }
            break;

          case RowLocation.FixedHeader:
            break;

          case RowLocation.FixedFooter:
            {
              // We are at the first fixed footer row. Go to the body, or to the fixed header when the body has no row.
              this.MoveToLastRow( GridSection.Body );
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToLastRow( GridSection.FixedHeader );
              }
              else
              {
                this.Scroll( ScrollDirection.BottomPage );
              }
            }
            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
      {
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Page up. Inside a fixed header or footer it jumps to that section's first row. In the body
    /// it pages back by one body height, using the same steps as MoveToNextPage in the opposite
    /// direction.
    /// </summary>
    private void MoveToPreviousPage()
    {
      if( m_rootGrid.CurrentRow == null )
      {
        return;
      }

      Row currentRow = m_rootGrid.CurrentRow;

      int nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex;

      switch( m_rootGrid.CurrentRow.Location )
      {
        case RowLocation.FixedHeader:
          {
            this.MoveToFirstRow( GridSection.FixedHeader );
            return;
          }

        case RowLocation.FixedFooter:
          {
            this.MoveToFirstRow( GridSection.FixedFooter );
            return;
          }
      }

      Graphics g = m_paintManager.GetGraphics();

      try
      {
        Rectangle gridBodyRectangle = new Rectangle( m_paintManager.GridBodyRectangle.Location, m_paintManager.GridBodyRectangle.Size );

        if( gridBodyRectangle.Height > 0 )
        {
          // A negative pixel distance asks the paint manager for an upward offset.
          int pixelRowsOffset = -gridBodyRectangle.Height;

          int paintRowsOffset = m_paintManager.GetVerticalScrollOffsetFromPixelOffset( g, ref pixelRowsOffset, ref currentRow );
          if( paintRowsOffset == 0 )
          {
            // A copy is passed so the by-ref search cannot alter paintRowsOffset. The manual
            // decrement then makes it -1 to match the one row stepped back.
            int previousRowsOffset = paintRowsOffset;
            Row previousRow = ( currentRow == null ) ? null : currentRow.GetPreviousRow( RowState.Paintable, ref previousRowsOffset );

            if( previousRow != null )
            {
              currentRow = previousRow;
              paintRowsOffset--;
            }
          }

          nbVisibleRowsOffset = m_rootGrid.CurrentRowPaintIndex + paintRowsOffset;

          // Going upwards, a non-currentable landing row is replaced by the nearest currentable
          // row after it, so the move never overshoots the page.
          if( !currentRow.CanBeCurrent )
          {
            currentRow = currentRow.GetNextRow( RowState.Currentable, ref nbVisibleRowsOffset );
          }

          // If the current row was found again, try the previous currentable row,
          // and keep the current row when there is none.
          if( currentRow == m_rootGrid.CurrentRow )
          {
            int origNbVisibleRowsOffset = nbVisibleRowsOffset;
            Row origCurrentRow = currentRow;
            currentRow = currentRow.GetPreviousRow( RowState.Currentable, ref nbVisibleRowsOffset );
            if( currentRow == null )
            {
              nbVisibleRowsOffset = origNbVisibleRowsOffset;
              currentRow = origCurrentRow;
            }
          }

          if( currentRow != null )
          {
            if( this.GetGridSectionFromRow( currentRow ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) )
            {
              // Do not allow navigating outside of the current grid section.
              currentRow = null;
            }
          }

          if( currentRow != null )
          {
            m_rootGrid.SetCurrentRow( currentRow, nbVisibleRowsOffset, true );
          }
        }
      }
      finally
      {
        m_paintManager.ReleaseGraphics();
      }
    }

    /// <summary>
    /// Home-style move. It goes to the first row of the current row's section. If already there, it
    /// leaves the body for the first fixed header row. From the footer it goes to the first body
    /// row, or to the first header row when the body has none. From the header it stays.
    /// </summary>
    private void MoveToFirstRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;
      // The section is read before moving; a null current row counts as Body.
      GridSection gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      this.MoveToFirstRow( gridSection );

      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( gridSection )
        {
          case GridSection.Body:
            {
              // We are at the first row of the body. Select the first fixed header row to keep navigation.
              this.MoveToFirstRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }
            break;

          case GridSection.FixedHeader:
            break;

          case GridSection.FixedFooter:
            {
              // We are at the first fixed footer row. Go to the body, or to the fixed header when the body has no row.
              this.MoveToFirstRow( GridSection.Body );
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToFirstRow( GridSection.FixedHeader );
              }
              else
              {
                this.Scroll( ScrollDirection.TopPage );
              }
            }
            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
      {
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// GridSection.Current is resolved from the current row. The body search starts at paint index
    /// 0, so the returned offset is the row's paint index. For fixed sections the offset is reset
    /// to -1 after the lookup, so SetCurrentRow gets -1 whatever the lookup wrote back. Any other
    /// section value throws, and a section with no currentable row changes nothing.
    /// </summary>
    private void MoveToFirstRow( GridSection gridSection )
    {
      if( gridSection == GridSection.Current )
      {
        gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );
      }

      Row firstRow;
      int nbVisibleRowsOffset;

      switch( gridSection )
      {
        case GridSection.Body:
          {
            nbVisibleRowsOffset = 0;
            firstRow = m_rootGrid.GetFirstRow( RowState.Currentable, ref nbVisibleRowsOffset );
            break;
          }

        case GridSection.FixedHeader:
          {
            nbVisibleRowsOffset = -1;
            firstRow = ( ( IStructuredList )m_rootGrid.FixedHeaderRows ).GetFirstRow( RowState.Currentable, ref nbVisibleRowsOffset );
            nbVisibleRowsOffset = -1;
            break;
          }

        case GridSection.FixedFooter:
          {
            nbVisibleRowsOffset = -1;
            firstRow = ( ( IStructuredList )m_rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref nbVisibleRowsOffset );
            nbVisibleRowsOffset = -1;
            break;
          }

        default:
          throw new GridInternalException( "Invalid GridSection." );
      }

      if( firstRow != null )
      {
        m_rootGrid.SetCurrentRow( firstRow, nbVisibleRowsOffset, true );
      }
    }

    /// <summary>
    /// End-style counterpart of MoveToFirstRowAndScroll. From the last body row it goes to the last
    /// fixed footer row. From the header it goes to the last body row, or to the last footer row
    /// when the body is empty. From the footer it stays.
    /// </summary>
    private void MoveToLastRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;
      GridSection gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      this.MoveToLastRow( gridSection );

      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( gridSection )
        {
          case GridSection.Body:
            {
              // We are at the last row of the body. Select the last fixed footer row to keep navigation.
              this.MoveToLastRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }
            break;

          case GridSection.FixedHeader:
            {
              // We are at the last fixed header row. Go to the body, or to the fixed footer when the body has no row.
              this.MoveToLastRow( GridSection.Body );
              if( previousRow == m_rootGrid.CurrentRow )
              {
                this.MoveToLastRow( GridSection.FixedFooter );
              }
              else
              {
                this.Scroll( ScrollDirection.BottomPage );
              }
            }
            break;

          case GridSection.FixedFooter:
            break;
        }

      }

      if( m_rootGrid.CurrentRow != null )
      {
        m_rootGrid.CurrentRow.BringIntoView();
      }

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Same structure as MoveToFirstRow, searching from the end of each section.
    /// </summary>
    private void MoveToLastRow( GridSection gridSection )
    {
      if( gridSection == GridSection.Current )
      {
        gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );
      }

      Row lastRow;
      int nbVisibleRowsOffset;

      switch( gridSection )
      {
        case GridSection.Body:
          {
            // The search starts at the last paint index; with 50 paintable rows it starts at 49,
            // and GetLastRow may move it back to the last currentable row.
            nbVisibleRowsOffset = m_rootGrid.PaintableRowCount - 1;
            lastRow = m_rootGrid.GetLastRow( RowState.Currentable, ref nbVisibleRowsOffset );
            break;
          }

        case GridSection.FixedFooter:
          {
            nbVisibleRowsOffset = -1;
            lastRow = ( ( IStructuredList )m_rootGrid.FixedFooterRows ).GetLastRow( RowState.Currentable, ref nbVisibleRowsOffset );
            nbVisibleRowsOffset = -1;
            break;
          }

        case GridSection.FixedHeader:
          {
            nbVisibleRowsOffset = -1;
            lastRow = ( ( IStructuredList )m_rootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref nbVisibleRowsOffset );
            nbVisibleRowsOffset = -1;
            break;
          }

        default:
          throw new GridInternalException( "Invalid GridSection." );
      }

      if( lastRow != null )
      {
        m_rootGrid.SetCurrentRow( lastRow, nbVisibleRowsOffset, true );
      }
    }

    /// <summary>
    /// Prefers moving the current cell. When MoveToFirstCell leaves no current cell, for example on
    /// a row that is not a CellRow, only the current column is moved. It then scrolls fully left
    /// and brings the cell into view.
    /// </summary>
    private void MoveToFirstColumnCellAndScroll()
    {
      this.MoveToFirstCell();

      if( m_rootGrid.CurrentCell == null )
      {
        this.MoveToFirstColumn();
      }

      this.Scroll( ScrollDirection.LeftmostPage );

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Without a current column it picks the first fixed column if any, otherwise the first
    /// scrolling one. From a fixed column it goes to the first fixed column. From scrolling index 0
    /// it goes to the first fixed column when fixed columns exist, so a second press continues
    /// left. Otherwise it goes to scrolling index 0. With no paintable columns, null is passed to
    /// SetCurrentColumn.
    /// </summary>
    private void MoveToFirstColumn()
    {
      Column newCurrentColumn = null;
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
        {
          newCurrentColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
        }

        // Assigned after the scrolling choice, so fixed columns win when both groups exist.
        if( m_rootGrid.Columns.PaintableFixedColumnCount > 0 )
        {
          newCurrentColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
        }
      }
      else if( currentColumn.Fixed )
      {
        newCurrentColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
      }
      else
      {
        if( ( currentColumn.PaintIndex == 0 ) && ( m_rootGrid.Columns.PaintableFixedColumnCount > 0 ) )
        {
          newCurrentColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
        }
        else
        {
          newCurrentColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
        }
      }

      m_rootGrid.SetCurrentColumn( newCurrentColumn, true );
    }

    /// <summary>
    /// Mirror of MoveToFirstColumnCellAndScroll, moving to the last cell or column and scrolling
    /// fully right.
    /// </summary>
    private void MoveToLastColumnCellAndScroll()
    {
      this.MoveToLastCell();

      if( m_rootGrid.CurrentCell == null )
      {
        this.MoveToLastColumn();
      }

      this.Scroll( ScrollDirection.RightmostPage );

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Without a current column the last fixed column wins when fixed columns exist, because it is
    /// assigned last. From the last fixed column it goes to the last scrolling column, for example
    /// from fixed index 1 of 2 to scrolling index 4 of 5. From another fixed column it goes to the
    /// last fixed column. From a scrolling column it goes to the last scrolling column.
    /// </summary>
    private void MoveToLastColumn()
    {
      Column newCurrentColumn = null;
      Column currentColumn = m_rootGrid.CurrentColumn;

      int fixedColumnCount = m_rootGrid.Columns.PaintableFixedColumnCount;
      int scrollableColumnCount = m_rootGrid.Columns.PaintableScrollingColumnCount;

      if( currentColumn == null )
      {
        if( scrollableColumnCount != 0 )
        {
          newCurrentColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollableColumnCount - 1 );
        }

        if( fixedColumnCount != 0 )
        {
          newCurrentColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
        }
      }
      else if( currentColumn.Fixed )
      {
        if( ( currentColumn.PaintIndex == fixedColumnCount - 1 ) && ( scrollableColumnCount != 0 ) )
        {
          newCurrentColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollableColumnCount - 1 );
        }
        else
        {
          newCurrentColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
        }
      }
      else
      {
        newCurrentColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollableColumnCount - 1 );
      }

      m_rootGrid.SetCurrentColumn( newCurrentColumn, true );
    }

    /// <summary>
    /// Paint indexes count separately within the fixed and the scrolling groups, each starting at
    /// 0. Stepping back within a group stays in it. From scrolling index 0 it crosses to the last
    /// fixed column, and from fixed index 0 nothing changes.
    /// </summary>
    private void MoveToPreviousColumn()
    {
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        return;
      }

      int newPaintIndex = currentColumn.PaintIndex - 1;

      if( newPaintIndex >= 0 )
      {
        if( currentColumn.Fixed )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetFixedColumnFromPaintIndex( newPaintIndex ), true );
        }
        else
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( newPaintIndex ), true );
        }
      }
      else
      {
        // Keep navigation logical by going from the scrolling columns to the fixed columns.
        int fixedColumnCount = m_rootGrid.Columns.PaintableFixedColumnCount;
        if( ( currentColumn.Fixed == false ) && ( fixedColumnCount != 0 ) )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 ), true );
        }
      }
    }

    /// <summary>
    /// Steps forward within the column's group. The last fixed column continues to scrolling index
    /// 0, and the last scrolling column makes no move.
    /// </summary>
    private void MoveToNextColumn()
    {
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        return;
      }

      int newPaintIndex = currentColumn.PaintIndex + 1;

      if( currentColumn.Fixed )
      {
        if( newPaintIndex < m_rootGrid.Columns.PaintableFixedColumnCount )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetFixedColumnFromPaintIndex( newPaintIndex ), true );
          return;
        }

        // We reached the end of the fixed column, get the first scrolling column, to keep navigating logically.
        if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 ), true );
        }
      }
      else
      {
        if( newPaintIndex < m_rootGrid.Columns.PaintableScrollingColumnCount )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( newPaintIndex ), true );
        }
      }
    }

    /// <summary>
    /// Moves left by roughly the visible width of the scrolling area. A fixed current column simply
    /// goes to the first fixed column. A zero-width body makes no move.
    /// </summary>
    private void MoveToPreviousColumnSidePage()
    {
      Rectangle gridBodyRectangle = m_paintManager.GridBodyRectangle;
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        return;
      }

      DetailGrid parentGrid = currentColumn.ParentGrid;

      if( currentColumn.Fixed )
      {
        m_rootGrid.SetCurrentColumn( parentGrid.Columns.GetFixedColumnFromPaintIndex( 0 ), true );
        return;
      }

      if( gridBodyRectangle.Width <= 0 )
      {
        return;
      }

      int paintIndex = currentColumn.PaintIndex;

      // Negative distance equal to the visible scrolling width; for example, scrolling columns
      // starting at x=100 with the body ending at x=600 gives -500.
      int pixelOffset = m_paintManager.FirstScrollingColumnLeftPosition( parentGrid ) - gridBodyRectangle.Right;
      int columnOffset = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( parentGrid, ref pixelOffset, paintIndex );
      paintIndex += columnOffset;

      // No whole column fits the distance, so one column is stepped manually, never below index 0.
      if( ( columnOffset == 0 ) && ( paintIndex > 0 ) )
      {
        paintIndex--;
      }

      // Guarantees progress of at least one column whenever the current column is not already at
      // index 0.
      if( paintIndex == currentColumn.PaintIndex && paintIndex > 0 )
        paintIndex--;

      // At scrolling index 0 the index stays 0, so the lookup returns the current column and the
      // check below applies.
      Column newColumn = parentGrid.Columns.GetScrollingColumnFromPaintIndex( paintIndex );

      // If the previous column is still the current column, we are scrolled all the way to the left,
      // so instead select the last fixed column to keep navigation logical.
      if( newColumn == currentColumn && parentGrid.Columns.PaintableFixedColumnCount > 0 )
      {
        m_rootGrid.SetCurrentColumn( parentGrid.Columns.GetFixedColumnFromPaintIndex( parentGrid.Columns.PaintableFixedColumnCount - 1 ), true );
        return;
      }

      m_rootGrid.SetCurrentColumn( newColumn, true );
    }

    /// <summary>
    /// Moves right by roughly the visible scrolling width. From a fixed column other than the last,
    /// it goes to the last fixed column. From the last fixed column it goes to scrolling index 0
    /// when scrolling columns exist. A zero-width body makes no move.
    /// </summary>
    private void MoveToNextColumnSidePage()
    {
      Rectangle gridBodyRectangle = m_paintManager.GridBodyRectangle;
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        return;
      }

      DetailGrid parentGrid = currentColumn.ParentGrid;

      if( currentColumn.Fixed )
      {
        int fixedColCount = parentGrid.Columns.PaintableFixedColumnCount;

        if( currentColumn.PaintIndex == fixedColCount - 1 )
        {
          // Keep navigation logical by moving from the last fixed column to the first scrolling column.
          if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
          {
            m_rootGrid.SetCurrentColumn( parentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 ), true );
          }
        }
        else
        {
          m_rootGrid.SetCurrentColumn( parentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColCount - 1 ), true );
        }

        return;
      }

      if( gridBodyRectangle.Width <= 0 )
      {
        return;
      }

      int paintIndex = currentColumn.PaintIndex;

      // Positive counterpart of the left case: a body ending at x=600 with scrolling columns
      // starting at x=100 gives 500.
      int pixelOffset = gridBodyRectangle.Right - m_paintManager.FirstScrollingColumnLeftPosition( parentGrid );
      int columnOffset = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( parentGrid, ref pixelOffset, paintIndex );
      paintIndex += columnOffset;

      // If the returned offset is 0, it means there won't be a scroll(since there's not enough pixels to scroll)
      // and therefore, we need to move 1 column over manually.
      // We need to pass 1 column over in the scrolling direction if there's one.
      if( ( columnOffset == 0 ) && ( paintIndex + 1 < parentGrid.Columns.PaintableScrollingColumnCount ) )
      {
        paintIndex++;
      }

      // If the new column is still the current column, move one more column to the right when there is one.
      if( paintIndex == currentColumn.PaintIndex && paintIndex + 1 < parentGrid.Columns.PaintableScrollingColumnCount )
        paintIndex++;

      Column newColumn = parentGrid.Columns.GetScrollingColumnFromPaintIndex( paintIndex );
      m_rootGrid.SetCurrentColumn( newColumn, true );
    }

    /// <summary>
    /// Moves to the first cell of the row, then scrolls fully left so the start of the scrolling
    /// columns shows before the cell is brought into view.
    /// </summary>
    private void MoveToFirstCellAndScroll()
    {
      this.MoveToFirstCell();
      this.Scroll( ScrollDirection.LeftmostPage );

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    /// <summary>
    /// Clears the current cell when the current row is not a CellRow, disallows cell navigation, or
    /// there is no current grid. Otherwise it looks for the first currentable, paintable cell,
    /// searching forward from paint index 0 of a column group. The result, which may be null, is
    /// passed to SetCurrentCell.
    /// </summary>
    private void MoveToFirstCell()
    {
      CellRow cellRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid detailGrid = m_rootGrid.CurrentGrid;

      if( ( cellRow == null ) || ( !cellRow.AllowCellNavigation ) || ( detailGrid == null ) )
      {
        m_rootGrid.SetCurrentCell( null, true );
        return;
      }

      int nbPaintableScrollingColumns = detailGrid.Columns.PaintableScrollingColumnCount;
      int nbPaintableFixedColumns = detailGrid.Columns.PaintableFixedColumnCount;

      Cell currentcell = m_rootGrid.CurrentCell;

      Column newCurrentColumn = null;
      Cell newCurrentCell = null;

      // With no current cell the scrolling group is tried first and the fixed group only if that
      // search finds nothing.
      if( currentcell == null )
      {
        if( nbPaintableScrollingColumns > 0 )
        {
          newCurrentColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
          newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );
        }

        if( ( newCurrentCell == null ) && ( nbPaintableFixedColumns > 0 ) )
        {
          newCurrentColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
          newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );
        }
      }
      else
      {
        // The first search stays in the current cell's own group.
        if( currentcell.ParentColumn.Fixed )
          newCurrentColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( 0 );

        else
          newCurrentColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );

        newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );

        // Let's try to set the current cell at the first Fixed column, if any
        if( ( newCurrentCell == currentcell ) && ( !( currentcell.ParentColumn.Fixed ) ) )
        {
          if( nbPaintableFixedColumns > 0 )
          {
            newCurrentColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
            newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );
          }

          // Keeps the current cell rather than clearing it when the fixed group offers no
          // currentable cell.
          if( newCurrentCell == null )
          {
            newCurrentCell = currentcell;
          }
        }
        else
        {
          // The own group had no currentable cell at all, so the other group's first cell is
          // tried; the result can still be null.
          if( newCurrentCell == null )
          {
            // Let's try to set the current cell at the first of other columns(Fixed or Scrolling)
            if( currentcell.ParentColumn.Fixed )
            {
              if( nbPaintableScrollingColumns > 0 )
              {
                newCurrentColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
                newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );
              }
            }
            else
            {
              if( nbPaintableFixedColumns > 0 )
              {
                newCurrentColumn = detailGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
                newCurrentCell = this.GetCurrentableCell( newCurrentColumn, cellRow, true );
              }
            }
          }
        }
      }

      m_rootGrid.SetCurrentCell( newCurrentCell, true );
    }

    /// <summary>
    /// Starts at the row's cell for the given column, indexed by Column.Index rather than by paint
    /// index. It skips cells that cannot be current or are not paintable, stepping to the next or
    /// previous paintable column. It returns the first acceptable cell, or null when the columns
    /// run out. A null column throws ArgumentNullException, and a null row fails on row.Cells.
    /// </summary>
    private Cell GetCurrentableCell( Column currentColumn, CellRow row, bool forward )
    {
      if( currentColumn == null )
        throw new ArgumentNullException( "currentColumn" );

      Cell newCurrentCell = row.Cells[ currentColumn.Index ];

      if( forward )
      {
        while( newCurrentCell != null && ( !( newCurrentCell.CanBeCurrent ) || !( newCurrentCell.GetPaintableAssumingParentIsPaintable() ) ) )
        {
          currentColumn = currentColumn.GetNextPaintableColumn();
          newCurrentCell = ( currentColumn == null ) ? null : row.Cells[ currentColumn.Index ];
        }
      }
      else
      {
        while( newCurrentCell != null && ( !( newCurrentCell.CanBeCurrent ) || !( newCurrentCell.GetPaintableAssumingParentIsPaintable() ) ) )
        {
          currentColumn = currentColumn.GetPreviousPaintableColumn();
          newCurrentCell = ( currentColumn == null ) ? null : row.Cells[ currentColumn.Index ];
        }
      }

      return newCurrentCell;
    }

    /// <summary>
    /// Mirror of MoveToFirstCellAndScroll: moves to the last cell, then scrolls fully right before
    /// bringing the cell into view.
    /// </summary>
    private void MoveToLastCellAndScroll()
    {
      this.MoveToLastCell();
      this.Scroll( ScrollDirection.RightmostPage );

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }
  }
}
