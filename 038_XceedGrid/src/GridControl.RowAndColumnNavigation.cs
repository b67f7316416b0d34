using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

using Xceed.UI;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, ICloneable
  {
    #region Private event handlers

    #region GridControl_ParentsChanged Event Handler

    private void GridControl_ParentsChanged( object sender, EventArgs e )
    {
      this.ParentsChanged();
    }
    #endregion
    #region ParentForm_DeactivateActivated Event Handler

    private void ParentForm_DeactivateActivated( object sender, EventArgs e )
    {
      this.InvalidateSelectedRows();
    }
    #endregion
    #endregion Private event handlers

    #region Private methods
    #region ParentsChanged Method

    /// <summary>
    /// Rebuilds the chain of ancestors that the grid listens to. Any ancestor being reparented
    /// fires this again, so the hooks always follow the current containment. Old hooks are removed
    /// first so handlers are never attached twice.
    /// </summary>
    private void ParentsChanged()
    {
      // uninstall parent notification.
      if( m_parents != null )
        ReleaseParentEventSubscription();

      // find new parents
      ArrayList parentList = new ArrayList();

      for( Control p = this.Parent; p != null; p = p.Parent )
      {
        parentList.Add( p );

        // detect when the form changes its selection,
        // proved that we stop at the first form we encounter,
        // the rare case (but that definitly exists) of a nested grid control
        // will not trigger a needles repaint (because when the form changes
        // state, the outter most grid change state and not the inner most.)
        Form form = p as Form;
        if( form != null )
        {
          form.Deactivate += new EventHandler( this.ParentForm_DeactivateActivated );
          form.Activated += new EventHandler( this.ParentForm_DeactivateActivated );
          break;

        }

        // A Form is never given a ParentChanged hook because the loop breaks before this line.
        // Keep this ordering in step with ReleaseParentEventSubscription.
        p.ParentChanged += new EventHandler( this.GridControl_ParentsChanged );
      }

      int parentCount = parentList.Count;

      // With no parent, m_parents stays null rather than becoming an empty array.
      // ReleaseParentEventSubscription relies on that, because it indexes Length - 1.
      if( parentCount > 0 )
      {
        m_parents = new Control[ parentCount ];
        parentList.CopyTo( 0, m_parents, 0, parentCount );
      }
      else
      {
        m_parents = null;
      }
    }
    #endregion

    #region ReleaseParentEventSubscription Method

    private void ReleaseParentEventSubscription()
    {
      // The array ends at the first Form found or at the topmost control, so only its last entry
      // can be a Form; every entry before it had ParentChanged hooked in ParentsChanged.
      // Unsubscribing with a new delegate works because delegates compare by target and method.
      int parentsCount = m_parents.Length - 1;

      for( int i = 0; i < parentsCount; i++ )
      {
        m_parents[ i ].ParentChanged -= new EventHandler( this.GridControl_ParentsChanged );
      }

      // The last entry is either the Form, which got only Activated and Deactivate, or a
      // parentless top control, which got only ParentChanged. This branch has to undo exactly what
      // ParentsChanged added to that entry.
      Control lastParent = m_parents[ parentsCount ];
      Form lastParentAsForm = lastParent as Form;

      if( lastParentAsForm != null )
      {
        lastParentAsForm.Deactivate -= new EventHandler( ParentForm_DeactivateActivated );
        lastParentAsForm.Activated -= new EventHandler( ParentForm_DeactivateActivated );
      }
      else
      {
        lastParent.ParentChanged -= new EventHandler( GridControl_ParentsChanged );
      }
    }
    #endregion

    #region UpdateRegion Method

    /// <summary>
    /// Cuts a right triangle, with legs the width of a vertical scroll bar, out of the given corner
    /// of the control's window region. The cut-out triangle is stored as the grip region, and its
    /// rounded bounds as the grip rectangle. Example: a 200x100 client area with a 17-pixel scroll
    /// bar width and BottomRight gives the triangle (183,100), (200,83), (200,100).
    /// </summary>
    private void UpdateRegion( GripLocation gripLocation )
    {
      Region gripRegion = this.GetPropertyValue( GripRegionPropertyKey ) as Region;

      // Cleanup
      if( gripRegion != null )
      {
        // Any earlier grip region is disposed before it is replaced or removed, so the property
        // never holds a disposed region that is still in use.
        gripRegion.Dispose();
      }

      if( gripLocation == GripLocation.None )
      {
        // With no grip, both properties are removed. this.Region is left as it was.
        this.RemovePropertyValue( GripRegionPropertyKey );
        this.RemovePropertyValue( GripRectanglePropertyKey );

        return;
      }

      Rectangle bounds = this.ClientRectangle;
      Region region = new Region( bounds );
      Point[] corners = new Point[ 3 ];

      // We always assume that the vertical scroll bar will
      // be the grip.
      int gripBoundary = SystemInformation.VerticalScrollBarWidth;

      switch( gripLocation )
      {
        case GripLocation.BottomRight:
          corners[ 0 ] = new Point( bounds.Width - gripBoundary, bounds.Height );
          corners[ 1 ] = new Point( bounds.Width, bounds.Height - gripBoundary );
          corners[ 2 ] = new Point( bounds.Width, bounds.Height );
          break;

        case GripLocation.BottomLeft:
          corners[ 0 ] = new Point( 0, bounds.Height - gripBoundary );
          corners[ 1 ] = new Point( gripBoundary, bounds.Height );
          corners[ 2 ] = new Point( 0, bounds.Height );
          break;

        case GripLocation.TopLeft:
          corners[ 0 ] = new Point( 0, gripBoundary );
          corners[ 1 ] = new Point( 0, 0 );
          corners[ 2 ] = new Point( gripBoundary, 0 );
          break;

        case GripLocation.TopRight:
          corners[ 0 ] = new Point( bounds.Width - gripBoundary, 0 );
          corners[ 1 ] = new Point( bounds.Width, gripBoundary );
          corners[ 2 ] = new Point( bounds.Width, 0 );
          break;
      }

      GraphicsPath path = new GraphicsPath( corners, new byte[] { ( byte )PathPointType.Start,
                                ( byte )PathPointType.Line, ( byte )PathPointType.Line });

      gripRegion = new Region( path );
      path.Dispose();

      // Intersecting first keeps the grip inside the client bounds. Excluding it then leaves the
      // control's window shape with the corner removed.
      gripRegion.Intersect( region );
      region.Exclude( gripRegion );

      this.Properties[ GripRegionPropertyKey ] = gripRegion;

      using( Graphics tempGraphics = this.CreateGraphics() )
      {
        // GetBounds needs a Graphics, so a temporary one is created and disposed right here.
        this.Properties[ GripRectanglePropertyKey ] = Rectangle.Round( gripRegion.GetBounds( tempGraphics ) );
      }

      this.Region = region;
    }

    #endregion UpdateRegion Method

    #region GetGridSectionFromRow Method

    /// <summary>
    /// A null row, or a row whose containing list is not a fixed header or footer, counts as Body.
    /// Rows in detail grids therefore count as Body too.
    /// </summary>
    private GridSection GetGridSectionFromRow( Row row )
    {
      if( row == null )
        return GridSection.Body;

      IStructuredList parentList = row.ContainingList;

      // Handle the scenario where the row is contained in the Fixed Header or Footer
      // of its Grid (using ContainingList).
      if( ( parentList != null ) && parentList.IsInFixedHeaderFooter() )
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

    #endregion GridSection Method

    #region GetRowSnapshot Method

    private Bitmap GetRowSnapshot( Row row )
    {
      return m_paintManager.GetRowSnapshot( row );
    }

    #endregion GetRowSnapshot Method

    #region MoveToNextRowAndScroll Method

    /// <summary>
    /// First tries to move within the current row's section. If the row did not change, it falls
    /// through header, then body, then footer. The final BringIntoView calls run even when nothing
    /// moved, so the current row and cell stay visible.
    /// </summary>
    private void MoveToNextRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToNextRow();
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          case RowLocation.FixedHeader:
            {
              // We are in the fixed header and couldn't move to the next row; we'll move to the
              // first Row in the Body.
              this.MoveToFirstRow( GridSection.Body );

              // An unchanged current row means the body has no row that can be current, so the
              // footer is tried without scrolling.
              if( previousRow == m_rootGrid.CurrentRow )
              {
                // We couldn't move to the first row in the Body; we'll move to the first
                // Row in the Footer.
                this.MoveToFirstRow( GridSection.FixedFooter );
              }
              else
              {
                this.Scroll( ScrollDirection.TopPage );
              }
            }

            break;

          case RowLocation.FixedFooter:
            {
              // We are already in the fixed footer and couldn't move to the next row;
              // there is nothing more to do.
            }
            break;

          default:
            {
              // We are in the Body (or EmptyArea) and couldn't move to the next row; we'll move to the
              // first Row in the Footer.
              this.MoveToFirstRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }

            break;
        }
      }
      if( m_rootGrid.CurrentRow != null )
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }

    #endregion MoveToNextRowAndScroll Method

    #region MoveToNextRow Method

    private void MoveToNextRow()
    {
      if( m_rootGrid.CurrentRow == null )
        return;

      Row row = m_rootGrid.CurrentRow;

      // The paint index is carried by ref so that GetNextGridRow can add the number of rows it
      // skipped. SetCurrentRow then gets the new row's paint index without a recount.
      int verticalOffsetGain = m_rootGrid.CurrentRowPaintIndex;
      if( row != null )
        row = m_rootGrid.GetNextGridRow( row, RowState.Currentable, ref verticalOffsetGain );

      // We don't want to switch grid sections
      if( ( row != null ) && ( this.GetGridSectionFromRow( row ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) ) )
        row = null;

      if( row != null )
        m_rootGrid.SetCurrentRow( row, verticalOffsetGain, true );
    }

    #endregion

    #region MoveToPreviousRowAndScroll Method

    private void MoveToPreviousRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToPreviousRow();
      // Mirror of MoveToNextRowAndScroll: goes from footer to body to header. The Body and
      // EmptyArea cases go straight to the header's last row.
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        RowLocation previousLocation = m_rootGrid.CurrentRow.Location;

        switch( previousLocation )
        {
          default:
            // We are in the Body (or EmptyArea) and couldn't move to the previous row; we'll move to the
            // last Row in the fixed header.
            {
              this.MoveToLastRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }

            break;

          case RowLocation.FixedFooter:
            {
              // We are in the fixed footer and couldn't move; we'll move to the
              // last Row in the body.
              this.MoveToLastRow( GridSection.Body );

              // Body could not take the current row, which means it has no row that can be
              // current, so the header's last row is used.
              if( previousRow == m_rootGrid.CurrentRow )
              {
                // Our Grid Body must be 0 rows, we'll move to the fixed header.
                this.MoveToLastRow( GridSection.FixedHeader );
              }
              else
              {
                this.Scroll( ScrollDirection.BottomPage );
              }
            }

            break;

          case RowLocation.FixedHeader:
            {
              // We are already in the fixed header and couldn't move to the previous row;
              // there is nothing more to do.
            }

            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }

    #endregion MoveToPreviousRowAndScroll Method

    #region MoveToPreviousRow Method

    private void MoveToPreviousRow()
    {
      if( m_rootGrid.CurrentRow == null )
        return;

      Row row = m_rootGrid.CurrentRow;
      int verticalOffsetGain = m_rootGrid.CurrentRowPaintIndex;

      if( row != null )
      {
        row = m_rootGrid.GetPreviousGridRow( row, RowState.Currentable, ref verticalOffsetGain );

        // We don't want to switch grid sections
        if( ( row != null ) && ( this.GetGridSectionFromRow( row ) != this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) ) )
          row = null;
      }

      if( row != null )
        m_rootGrid.SetCurrentRow( row, verticalOffsetGain, true );
    }
    #endregion MoveToPreviousRow Method

    #region MoveToNextPageAndScroll Method

    private void MoveToNextPageAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToNextPage();
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( m_rootGrid.CurrentRow.Location )
        {
          case RowLocation.FixedHeader:
            {
              // We are in the fixed header and couldn't move to the next row; we'll move to the
              // first Row in the Body.
              this.MoveToFirstRow( GridSection.Body );

              if( previousRow == m_rootGrid.CurrentRow )
              {
                // We couldn't move to the first row in the Body; we'll move to the first
                // Row in the Footer.
                this.MoveToFirstRow( GridSection.FixedFooter );
              }
              else
              {
                this.Scroll( ScrollDirection.TopPage );
              }
            }

            break;

          case RowLocation.FixedFooter:
            {
              // We are already in the fixed footer and couldn't move to the next row;
              // there is nothing more to do.
            }
            break;

          default:
            {
              // We are in the Body (or EmptyArea) and couldn't move to the next row; we'll move to the
              // first Row in the Footer.
              this.MoveToFirstRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }

            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToNextPageAndScroll Method

    #region MoveToNextPage Method

    /// <summary>
    /// Header and footer rows are not scrolled by pixels, so a page move there goes to the
    /// section's last row. Body rows move by one body-height worth of pixels.
    /// </summary>
    private void MoveToNextPage()
    {
      if( m_rootGrid.CurrentRow == null )
        return;

      Row row = m_rootGrid.CurrentRow;
      int newOffset = m_rootGrid.CurrentRowPaintIndex;

      RowLocation location = m_rootGrid.CurrentRow.Location;
      switch( location )
      {
        case RowLocation.FixedHeader:
          // We want to move to the last Row.
          this.MoveToLastRow( GridSection.FixedHeader );
          break;

        case RowLocation.FixedFooter:
          // We want to move to the last Row.
          this.MoveToLastRow( GridSection.FixedFooter );
          break;

        default:
          {
            Graphics graphics = m_paintManager.GetGraphics();

            try
            {
              Rectangle bodyRectangle = m_paintManager.GridBodyRectangle;

              // A body with zero or negative height gives no page, so the current row is kept. The
              // finally block still releases the graphics.
              if( bodyRectangle.Height <= 0 )
                break;

              int scrollOffset = bodyRectangle.Height;
              // Converts the body height in pixels into a row count and advances row by that many.
              // Zero means the page did not get past the current row.
              int nRowCount = m_paintManager.GetVerticalScrollOffsetFromPixelOffset( graphics, ref scrollOffset, ref row );

              // We don't want to repeat the current row, so we'll move to the
              // first Row after the last offset row.
              if( 0 == nRowCount )
              {
                // Steps one paintable row forward so a page move always makes progress. nRowCount
                // goes from 0 to the number of rows stepped, and that feeds the new offset.
                Row rowOffsetedByRow = ( row == null ) ? null : row.GetNextRow( RowState.Paintable, ref nRowCount );

                if( rowOffsetedByRow != null )
                {
                  row = rowOffsetedByRow;
                }
              }

              newOffset = m_rootGrid.CurrentRowPaintIndex + nRowCount;

              // Let's still try to avoid repeating rows, hoping that the row to which
              // we have scrolled could be a Group Row
              if( !row.CanBeCurrent )
              {
                row = row.GetPreviousRow( RowState.Currentable, ref newOffset );
              }

              if( row == m_rootGrid.CurrentRow )
              {
                // We are trying to repeat the same row even though there
                // are other rows in the grid. To handle this, we'll select
                // the last row available.
                int previousOffset = newOffset;
                Row previousRow = row;

                // If paging ended on the current row again, it tries one row further. If there is
                // none, the row and offset are restored so that nothing changes.
                row = row.GetNextRow( RowState.Currentable, ref newOffset );
                if( row == null )
                {
                  newOffset = previousOffset;
                  row = previousRow;
                }
              }

              // We don't want to switch grid sections
              if( ( row != null ) && ( this.GetGridSectionFromRow( row ) == this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) ) )
                m_rootGrid.SetCurrentRow( row, newOffset, true );
            }
            finally
            {
              // Balances GetGraphics on every path, including the early break for an empty body.
              m_paintManager.ReleaseGraphics();
            }
          }
          break;
      }
    }
    #endregion MoveToNextPage Method

    #region MoveToPreviousPageAndScroll Method

    private void MoveToPreviousPageAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;

      this.MoveToPreviousPage();
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        RowLocation previousLocation = m_rootGrid.CurrentRow.Location;

        switch( previousLocation )
        {
          default:
            // We are in the Body (or EmptyArea) and couldn't move to the previous row; we'll move to the
            // last Row in the fixed header.
            {
              this.MoveToLastRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }

            break;

          case RowLocation.FixedFooter:
            {
              // We are in the fixed footer and couldn't move; we'll move to the
              // last Row in the body.
              this.MoveToLastRow( GridSection.Body );

              if( previousRow == m_rootGrid.CurrentRow )
              {
                // Our Grid Body must be 0 rows, we'll move to the fixed header.
                this.MoveToLastRow( GridSection.FixedHeader );
              }
              else
              {
                this.Scroll( ScrollDirection.BottomPage );
              }
            }

            break;

          case RowLocation.FixedHeader:
            {
              // We are already in the fixed header and couldn't move to the previous row;
              // there is nothing more to do.
            }

            break;
        }
      }

      if( m_rootGrid.CurrentRow != null )
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToPreviousPageAndScroll Method

    #region MoveToPreviousPage Method

    /// <summary>
    /// Mirror of MoveToNextPage. The pixel offset is negative so that the page counts upward, and
    /// header and footer go to their first row.
    /// </summary>
    private void MoveToPreviousPage()
    {
      if( m_rootGrid.CurrentRow == null )
        return;

      Row row = m_rootGrid.CurrentRow;
      int offset = m_rootGrid.CurrentRowPaintIndex;

      RowLocation location = m_rootGrid.CurrentRow.Location;
      switch( location )
      {
        case RowLocation.FixedHeader:
          this.MoveToFirstRow( GridSection.FixedHeader );
          break;

        case RowLocation.FixedFooter:
          this.MoveToFirstRow( GridSection.FixedFooter );
          break;

        default:
          {
            Graphics graphics = m_paintManager.GetGraphics();

            try
            {
              Rectangle bodyRectangle = m_paintManager.GridBodyRectangle;

              if( bodyRectangle.Height <= 0 )
                break;

              int scrollOffset = -bodyRectangle.Height;
              int nRowCount = m_paintManager.GetVerticalScrollOffsetFromPixelOffset( graphics, ref scrollOffset, ref row );

              if( 0 == nRowCount )
              {
                // We don't want to repeat the current row, so we'll move to the
                // previous Row after the last offset row.
                int previousRowCount = nRowCount;
                Row rowOffsetedByRow = ( row == null ) ? null : row.GetPreviousRow( RowState.Paintable, ref previousRowCount );
                if( rowOffsetedByRow != null )
                {
                  // We need to decrement the nRowCount by 1 because we moved
                  // to the previous Row.
                  row = rowOffsetedByRow;

                  // The step back moved one row earlier, so the offset drops by one as well.
                  // Example: a paint index of 10 with nRowCount -1 gives offset 9.
                  nRowCount--;
                }
              }

              offset = m_rootGrid.CurrentRowPaintIndex + nRowCount;

              // Let's still try to avoid repeating rows, hoping that the row to which
              // we have scrolled could be a Group Row
              if( !row.CanBeCurrent )
              {
                row = row.GetNextRow( RowState.Currentable, ref offset );
              }

              if( row == m_rootGrid.CurrentRow )
              {
                // We are trying to repeat the same row even though there
                // are other rows in the grid. To handle this, we'll select
                // the first row available.
                int previousOffset = offset;
                Row previousRow = row;

                row = row.GetPreviousRow( RowState.Currentable, ref offset );
                if( row == null )
                {
                  offset = previousOffset;
                  row = previousRow;
                }
              }

              // We don't want to switch grid sections
              if( ( row != null ) && ( this.GetGridSectionFromRow( row ) == this.GetGridSectionFromRow( m_rootGrid.CurrentRow ) ) )
                m_rootGrid.SetCurrentRow( row, offset, true );
            }
            finally
            {
              m_paintManager.ReleaseGraphics();
            }
          }
          break;
      }
    }
    #endregion MoveToPreviousPage Method

    #region MoveToFirstRowAndScroll Method

    /// <summary>
    /// When the first row of the current section is already current, it moves to the previous
    /// section. From the footer it goes to the body, or to the header if the body has nothing that
    /// can be current.
    /// </summary>
    private void MoveToFirstRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;
      GridSection previousGridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      this.MoveToFirstRow( previousGridSection );
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( previousGridSection )
        {
          case GridSection.FixedHeader:
            {
              // We are already in the fixed header and couldn't move; we won't scroll
              // and just set the current row to this one. This will allow a group to
              // become a current row for example.
            }

            break;

          case GridSection.Body:
            {
              // We are in the Body (or EmptyArea) and couldn't move to the previous row; we'll move to the
              // first Row in the fixed header and scroll to the top.
              this.MoveToFirstRow( GridSection.FixedHeader );
              this.Scroll( ScrollDirection.TopPage );
            }

            break;

          case GridSection.FixedFooter:
            {
              // We are in the fixed footer and couldn't move; we'll move to the
              // first Row in the body.
              this.MoveToFirstRow( GridSection.Body );

              if( previousRow == m_rootGrid.CurrentRow )
              {
                // Our Grid Body must be 0 rows, we'll move to the fixed header.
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
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToFirstRowAndScroll Method

    #region MoveToFirstRow Method

    private void MoveToFirstRow( GridSection gridSection )
    {
      if( gridSection == GridSection.Default )
        gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      Row row;
      int verticalOffsetGain;

      switch( gridSection )
      {
        case GridSection.Body:
          verticalOffsetGain = 0;
          row = m_rootGrid.GetFirstRow( RowState.Currentable, ref verticalOffsetGain );
          break;

        // Fixed rows have no body paint index. -1 is passed in, and it is forced back to -1 after
        // the call, whatever the call changed it to.
        case GridSection.FixedHeader:
          verticalOffsetGain = -1;
          row = ( ( IStructuredList )m_rootGrid.FixedHeaderRows ).GetFirstRow( RowState.Currentable, ref verticalOffsetGain );
          verticalOffsetGain = -1;
          break;

        case GridSection.FixedFooter:
          verticalOffsetGain = -1;
          row = ( ( IStructuredList )m_rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref verticalOffsetGain );
          verticalOffsetGain = -1;
          break;

        default:
          // Only Body, FixedHeader, FixedFooter and Default are valid; any other value throws.
          throw new GridInternalException( "Invalid GridSection." );
      }

      if( row != null )
        m_rootGrid.SetCurrentRow( row, verticalOffsetGain, true );
    }
    #endregion MoveToFirstRow Method

    #region MoveToLastRowAndScroll Method

    /// <summary>
    /// Mirror of MoveToFirstRowAndScroll, going from header to body to footer.
    /// </summary>
    private void MoveToLastRowAndScroll()
    {
      Row previousRow = m_rootGrid.CurrentRow;
      GridSection previousGridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      this.MoveToLastRow( previousGridSection );
      if( ( m_rootGrid.CurrentRow != null ) && ( previousRow == m_rootGrid.CurrentRow ) )
      {
        switch( previousGridSection )
        {
          case GridSection.FixedFooter:
            {
              // We are already in the fixed footer and couldn't move; we won't scroll
              // and just set the current row to this one. This will allow a group to
              // become a current row for example.
            }
            break;

          case GridSection.Body:
            // We are in the Body (or EmptyArea) and couldn't move to the next row; we'll move to the
            // last Row in the Footer.
            {
              this.MoveToLastRow( GridSection.FixedFooter );
              this.Scroll( ScrollDirection.BottomPage );
            }
            break;

          case GridSection.FixedHeader:
            // We were in the fixed header, we'll go to the body.
            {
              // If we could not move to the last row in the Body,
              // we'll move to the last Row in the Footer.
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
        }
      }

      if( m_rootGrid.CurrentRow != null )
        m_rootGrid.CurrentRow.BringIntoView();

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToLastRowAndScroll Method

    #region MoveToLastRow Method

    private void MoveToLastRow( GridSection gridSection )
    {
      if( gridSection == GridSection.Default )
        gridSection = this.GetGridSectionFromRow( m_rootGrid.CurrentRow );

      Row row;
      int verticalOffsetGain;

      switch( gridSection )
      {
        case GridSection.Body:
          // Starts from the last paintable index. GetLastRow adjusts it back to the row that can
          // be current. Example: 50 paintable rows start at 49.
          verticalOffsetGain = m_rootGrid.PaintableRowCount - 1;
          row = m_rootGrid.GetLastRow( RowState.Currentable, ref verticalOffsetGain );
          break;

        case GridSection.FixedFooter:
          verticalOffsetGain = -1;
          row = ( ( IStructuredList )m_rootGrid.FixedFooterRows ).GetLastRow( RowState.Currentable, ref verticalOffsetGain );
          verticalOffsetGain = -1;
          break;

        case GridSection.FixedHeader:
          verticalOffsetGain = -1;
          row = ( ( IStructuredList )m_rootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref verticalOffsetGain );
          verticalOffsetGain = -1;
          break;

        default:
          throw new GridInternalException( "Invalid GridSection." );
      }

      if( row != null )
        m_rootGrid.SetCurrentRow( row, verticalOffsetGain, true );
    }

    #endregion MoveToLastRow Method

    #region MoveToFirstColumnCellAndScroll Method

    /// <summary>
    /// Tries the first cell. A row without cell navigation clears the current cell, so the current
    /// column moves instead. Then it scrolls to the leftmost page.
    /// </summary>
    private void MoveToFirstColumnCellAndScroll()
    {
      this.MoveToFirstCell();

      if( m_rootGrid.CurrentCell == null )
        this.MoveToFirstColumn();

      this.Scroll( ScrollDirection.LeftmostPage );

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToFirstColumnCellAndScroll Method

    #region MoveToFirstColumn Method

    /// <summary>
    /// With no current column, the fixed column is set after the scrolling one, so it wins when
    /// both exist. From the first scrolling column, Home goes to the fixed columns. If there are no
    /// paintable columns, the current column may be set to null.
    /// </summary>
    private void MoveToFirstColumn()
    {
      Column nextColumn = null;
      Column currentColumn = m_rootGrid.CurrentColumn;

      if( currentColumn == null )
      {
        if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
          nextColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );

        if( m_rootGrid.Columns.PaintableFixedColumnCount > 0 )
          nextColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
      }
      else
      {
        if( currentColumn.Fixed )
        {
          nextColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
        }
        else
        {
          if( currentColumn.PaintIndex == 0 && m_rootGrid.Columns.PaintableFixedColumnCount > 0 )
            nextColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
          else
            nextColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
        }
      }
      m_rootGrid.SetCurrentColumn( nextColumn, true );
    }

    #endregion MoveToFirstColumn Method

    #region MoveToLastColumnCellAndScroll Method

    private void MoveToLastColumnCellAndScroll()
    {
      this.MoveToLastCell();

      if( m_rootGrid.CurrentCell == null )
        this.MoveToLastColumn();

      this.Scroll( ScrollDirection.RightmostPage );

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToLastColumnCellAndScroll Method

    #region MoveToLastColumn Method

    /// <summary>
    /// With no current column, the last fixed column wins over the last scrolling one. From the
    /// last fixed column, End goes on to the last scrolling column.
    /// </summary>
    private void MoveToLastColumn()
    {
      Column nextColumn = null;
      Column currentColumn = m_rootGrid.CurrentColumn;
      int fixedColsCount = m_rootGrid.Columns.PaintableFixedColumnCount;
      int scrollingColsCount = m_rootGrid.Columns.PaintableScrollingColumnCount;
      if( currentColumn == null )
      {
        if( scrollingColsCount != 0 )
          nextColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColsCount - 1 );

        if( fixedColsCount != 0 )
          nextColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( fixedColsCount - 1 );
      }
      else if( currentColumn.Fixed )
      {
        if( ( currentColumn.PaintIndex == ( fixedColsCount - 1 ) ) && ( scrollingColsCount != 0 ) )
        {
          nextColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColsCount - 1 );
        }
        else
        {
          nextColumn = m_rootGrid.Columns.GetFixedColumnFromPaintIndex( m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
        }
      }
      else
      {
        nextColumn = m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColsCount - 1 );
      }
      m_rootGrid.SetCurrentColumn( nextColumn, true );
    }

    #endregion MoveToLastColumn Method

    #region MoveToPreviousColumn Method

    private void MoveToPreviousColumn()
    {
      Column currentColumn = m_rootGrid.CurrentColumn;
      if( currentColumn == null )
        return;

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
        // Past the first scrolling column, it moves to the last fixed column. From the first fixed
        // column, nothing changes.
        int fixedColsCount = m_rootGrid.Columns.PaintableFixedColumnCount;
        if( !currentColumn.Fixed && fixedColsCount != 0 )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetFixedColumnFromPaintIndex( fixedColsCount - 1 ), true );
        }
      }
    }
    #endregion MoveToPreviousColumn Method

    #region MoveToNextColumn Method

    private void MoveToNextColumn()
    {
      Column currentColumn = m_rootGrid.CurrentColumn;
      if( currentColumn == null )
        return;

      int newPaintIndex = currentColumn.PaintIndex + 1;
      if( currentColumn.Fixed )
      {
        // Past the last fixed column, it moves to the first scrolling column, if there is one.
        if( newPaintIndex < m_rootGrid.Columns.PaintableFixedColumnCount )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetFixedColumnFromPaintIndex( newPaintIndex ), true );
        }
        else if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
        {
          m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( 0 ), true );
        }
      }
      else if( newPaintIndex < m_rootGrid.Columns.PaintableScrollingColumnCount )
      {
        m_rootGrid.SetCurrentColumn( m_rootGrid.Columns.GetScrollingColumnFromPaintIndex( newPaintIndex ), true );
      }
    }
    #endregion MoveToNextColumn Method
    #region MoveToPreviousSidePage Method

    /// <summary>
    /// A fixed column jumps to the first fixed column. Otherwise the pixel offset, which is
    /// negative, is turned into a column count, and the index is moved at least one column back so
    /// the move makes progress.
    /// </summary>
    private void MoveToPreviousColumnSidePage()
    {
      Rectangle bodyRectangle = m_paintManager.GridBodyRectangle;

      Column currentColumn = m_rootGrid.CurrentColumn;
      if( currentColumn == null )
        return;

      DetailGrid currentGrid = currentColumn.ParentGrid;

      if( currentColumn.Fixed )
      {
        m_rootGrid.SetCurrentColumn( currentGrid.Columns.GetFixedColumnFromPaintIndex( 0 ), true );
        return;
      }

      if( bodyRectangle.Width <= 0 )
        return;

      int columnIndex = currentColumn.PaintIndex;
      // The offset is negative, set by the distance from the body's right edge back to where the
      // scrolling columns start. This makes the horizontal count run leftward.
      int scrollOffset = m_paintManager.FirstScrollingColumnLeftPosition( currentGrid ) - bodyRectangle.Right;
      int nColumnCount = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( currentGrid, ref scrollOffset, columnIndex );

      columnIndex += nColumnCount;
      if( nColumnCount == 0 && columnIndex > 0 )
        columnIndex--;
      if( columnIndex == currentColumn.PaintIndex && columnIndex > 0 )
        columnIndex--;

      Column columnWhichHaveMoved = currentGrid.Columns.GetScrollingColumnFromPaintIndex( columnIndex );
      // Already the first scrolling column: it falls back to the last fixed column, if there is
      // one.
      if( columnWhichHaveMoved == currentColumn && currentGrid.Columns.PaintableFixedColumnCount > 0 )
      {
        m_rootGrid.SetCurrentColumn( currentGrid.Columns.GetFixedColumnFromPaintIndex( currentGrid.Columns.PaintableFixedColumnCount - 1 ), true );
        return;
      }
      m_rootGrid.SetCurrentColumn( columnWhichHaveMoved, true );
    }
    #endregion MoveToPreviousSidePage Method

    #region MoveToNextSidePage Method

    private void MoveToNextColumnSidePage()
    {
      Rectangle bodyRectangle = m_paintManager.GridBodyRectangle;

      Column currentColumn = m_rootGrid.CurrentColumn;
      if( currentColumn == null )
        return;

      DetailGrid currentGrid = currentColumn.ParentGrid;

      // From the last fixed column it goes to the first scrolling column. From any other fixed
      // column it goes to the last fixed column.
      if( currentColumn.Fixed )
      {
        int paintableFixedColsCount = currentGrid.Columns.PaintableFixedColumnCount;
        if( currentColumn.PaintIndex == ( paintableFixedColsCount - 1 ) )
        {
          if( m_rootGrid.Columns.PaintableScrollingColumnCount > 0 )
            m_rootGrid.SetCurrentColumn( currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 ), true );
        }
        else
        {
          m_rootGrid.SetCurrentColumn( currentGrid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColsCount - 1 ), true );
        }

        return;
      }

      if( bodyRectangle.Width <= 0 )
        return;

      int columnIndex = currentColumn.PaintIndex;
      int scrollOffset = bodyRectangle.Right - m_paintManager.FirstScrollingColumnLeftPosition( currentGrid );
      int nColumnCount = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( currentGrid, ref scrollOffset, columnIndex );

      columnIndex += nColumnCount;
      // Each step forward is capped at the last paintable scrolling column, so the index stays in
      // range.
      if( nColumnCount == 0 && columnIndex + 1 < currentGrid.Columns.PaintableScrollingColumnCount )
        columnIndex++;
      if( columnIndex == currentColumn.PaintIndex && columnIndex + 1 < currentGrid.Columns.PaintableScrollingColumnCount )
        columnIndex++;
      m_rootGrid.SetCurrentColumn( currentGrid.Columns.GetScrollingColumnFromPaintIndex( columnIndex ), true );
    }
    #endregion MoveToNextSidePage Method

    #region MoveToFirstCellAndScroll Method

    private void MoveToFirstCellAndScroll()
    {
      this.MoveToFirstCell();
      this.Scroll( ScrollDirection.LeftmostPage );

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }

    #endregion MoveToFirstCellAndScroll Method

    #region MoveToFirstCell Method

    /// <summary>
    /// Prefers the first cell of the current column group (fixed or scrolling). If that is already
    /// current, or there is none, it tries the other group. If nothing qualifies while a cell is
    /// current, the current cell is kept.
    /// </summary>
    private void MoveToFirstCell()
    {
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid currentGrid = m_rootGrid.CurrentGrid;

      if( ( currentRow == null ) || ( currentRow.AllowCellNavigation == false ) || ( currentGrid == null ) )
      {
        m_rootGrid.SetCurrentCell( null, true );
        return;
      }

      int paintableScrollingColsCount = currentGrid.Columns.PaintableScrollingColumnCount;
      int paintableFixedColsCount = currentGrid.Columns.PaintableFixedColumnCount;

      Cell currentCell = m_rootGrid.CurrentCell;

      Column nextColumn = null;
      Cell nextCell = null;
      if( currentCell == null )
      {
        if( paintableScrollingColsCount > 0 )
        {
          nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
          nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
        }
        if( ( nextCell == null ) && ( paintableFixedColsCount > 0 ) )
        {
          nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
          nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
        }
      }
      else
      {
        // Set the first cell to be the current cell
        if( currentCell.ParentColumn.Fixed )
          nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
        else
          nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );

        nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
        // Home on the first scrolling cell goes on to the first fixed cell that can be current. If
        // there is none, the current cell is kept.
        if( nextCell == currentCell && currentCell.ParentColumn.Fixed == false )
        {
          if( paintableFixedColsCount > 0 )
          {
            nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
            nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
          }
          if( nextCell == null )
            nextCell = currentCell;
        }
        else if( nextCell == null )
        {
          if( currentCell.ParentColumn.Fixed )
          {
            if( paintableScrollingColsCount > 0 )
            {
              nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
              nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
            }
          }
          else if( paintableFixedColsCount > 0 )
          {
            nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
            nextCell = this.GetCurrentableCell( nextColumn, currentRow, true );
          }
        }
      }

      m_rootGrid.SetCurrentCell( nextCell, true );
    }
    #endregion MoveToFirstCell Method

    #region GetCurrentableCell Method

    /// <summary>
    /// Walks the paintable columns, forward or backward, from currentColumn to the first cell that
    /// can be current and is paintable. Returns null when it runs out of columns.
    /// </summary>
    private Cell GetCurrentableCell( Column currentColumn, CellRow row, bool forward )
    {
      if( currentColumn == null )
      {
        throw new ArgumentNullException( "currentColumn" );
      }

      Cell nextCell = row.Cells[ currentColumn.Index ];

      if( forward )
      {
        while( nextCell != null )
        {
          if( nextCell.CanBeCurrent && nextCell.GetPaintableAssumingParentIsPaintable() )
            break;

          currentColumn = currentColumn.GetNextPaintableColumn();
          nextCell = ( currentColumn == null ) ? null : row.Cells[ currentColumn.Index ];
        }
      }
      else
      {
        while( nextCell != null )
        {
          if( nextCell.CanBeCurrent && nextCell.GetPaintableAssumingParentIsPaintable() )
            break;

          currentColumn = currentColumn.GetPreviousPaintableColumn();
          nextCell = ( currentColumn == null ) ? null : row.Cells[ currentColumn.Index ];
        }
      }
      return nextCell;
    }
    #endregion GetCurrentableCell Method

    #region MoveToLastCellAndScroll Method

    private void MoveToLastCellAndScroll()
    {
      this.MoveToLastCell();
      this.Scroll( ScrollDirection.RightmostPage );

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToLastCellAndScroll Method

    #region MoveToLastCell Method

    /// <summary>
    /// Mirror of MoveToFirstCell. The fixed group steps to the scrolling group at End.
    /// </summary>
    private void MoveToLastCell()
    {
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid currentGrid = m_rootGrid.CurrentGrid;

      if( ( currentRow == null ) || ( currentRow.AllowCellNavigation == false ) || ( currentGrid == null ) )
      {
        m_rootGrid.SetCurrentCell( null, true );
        return;
      }

      int paintableScrollingColsCount = currentGrid.Columns.PaintableScrollingColumnCount;
      int paintableFixedColsCount = currentGrid.Columns.PaintableFixedColumnCount;

      Cell currentCell = m_rootGrid.CurrentCell;

      Column nextColumn = null;
      Cell nextCell = null;
      if( currentCell == null )
      {
        if( paintableScrollingColsCount > 0 )
        {
          nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintableScrollingColsCount - 1 );
          nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
        }
        if( ( nextCell == null ) && ( paintableFixedColsCount > 0 ) )
        {
          nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColsCount - 1 );
          nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
        }
      }
      else
      {
        // Set the last cell to be the current cell
        if( currentCell.ParentColumn.Fixed )
          nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColsCount - 1 );
        else
          nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintableScrollingColsCount - 1 );

        nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
        if( nextCell == currentCell && currentCell.ParentColumn.Fixed )
        {
          if( paintableScrollingColsCount > 0 )
          {
            nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintableScrollingColsCount - 1 );
            nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
          }
          if( nextCell == null )
            nextCell = currentCell;
        }
        else if( nextCell == null )
        {
          if( currentCell.ParentColumn.Fixed )
          {
            if( paintableScrollingColsCount > 0 )
            {
              nextColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintableScrollingColsCount - 1 );
              nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
            }
          }
          else if( paintableFixedColsCount > 0 )
          {
            nextColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColsCount - 1 );
            nextCell = this.GetCurrentableCell( nextColumn, currentRow, false );
          }
        }
      }

      m_rootGrid.SetCurrentCell( nextCell, true );
    }
    #endregion MoveToLastCell Method

    #region MoveToNextCellAndScroll Method

    private void MoveToNextCellAndScroll()
    {
      Cell previousCell = m_rootGrid.CurrentCell;

      this.MoveToNextCell();

      // An unchanged, non-null current cell means it was already the last one, so the grid scrolls
      // fully right instead.
      if( ( m_rootGrid.CurrentCell != null ) && ( previousCell == m_rootGrid.CurrentCell ) )
        this.Scroll( ScrollDirection.RightmostPage );

      if( m_rootGrid.CurrentCell != null )
        m_rootGrid.CurrentCell.BringIntoView();
    }
    #endregion MoveToNextCellAndScroll Method
    #endregion Private methods
  }
}
