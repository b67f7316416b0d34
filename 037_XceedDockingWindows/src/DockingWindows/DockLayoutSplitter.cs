using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed.DockingWindows;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  /// <summary>
  /// Represents a splitter in the docking windows layout. This
  /// object cannot be resized.
  /// </summary>
  /// <remarks>
  /// A DockLayoutSplitter may not be the first or last member
  /// of its parent group.
  /// </remarks>
  internal class DockLayoutSplitter : DockLayoutControl
  {
    /// <summary>
    /// Creates a splitter with the specified dock layout manager.
    /// </summary>
    /// <param name="dockLayoutManager">The DockLayoutManager to create this
    /// control for.</param>
    public DockLayoutSplitter( DockLayoutManager dockLayoutManager )
      : base( dockLayoutManager, new Splitter() )
    {
      // The splitter's own move events drive the weight and size updates of its neighbours;
      // without these handlers dragging would move the control but leave the layout unchanged.
      this.Control.SplitterMoved += new SplitterMovedEventHandler( this.SplitterMovedHandler );
      this.Control.SplitterMoving += new EventHandler( this.SplitterMovingHandler );
      // Four pixels matches the fixed thickness reported in GetMinMax, so both paths agree on the
      // splitter's width or height.
      this.FixedSize = new Size( 4, 4 );
    }

    /// <summary>
    /// Gets the splitter control instance.
    /// </summary>
    public new Splitter Control
    {
      get
      {
        return ( Splitter )base.Control;
      }
    }

    //
    // Summary:
    //     Gets the minimum size of a layout element given its parent container and other
    //     constraints.
    //
    // Parameters:
    //   minmax:
    //     The actual bounds to be updated.
    //
    //   constraints:
    //     The hard constraints that this layout should conform to.
    //
    //   parentList:
    //     The the parent LayoutableCollection, or null if this Layoutable does not have
    //     a parent.
    //
    //   context:
    //     An arbitrary value that can be used to allow Layout methods to communicate with
    //     each other.
    protected override void GetMinMax( MinMax minmax, MinMax constraints, LayoutableCollection parentList, object context )
    {
      // Only the axis across the group is fixed at 4; the other axis may stretch without limit so
      // the splitter spans the full group.
      switch( this.ParentGroup.Orientation )
      {
        case Orientation.Horizontal:
          {
            minmax.MaxSize.Height += float.PositiveInfinity;
            minmax.FixedWidth = 4;
            break;
          }
        case Orientation.Vertical:
          {
            minmax.MaxSize.Width += float.PositiveInfinity;
            minmax.FixedHeight = 4;
            break;
          }
      }
    }

    protected override void LaidOut( Rectangle bounds, DockLayoutContext layoutContext )
    {
      base.LaidOut( bounds, layoutContext );

      DockLayoutGroup parent = this.ParentGroup;
      if( parent == null )
      {
        throw new DockingWindowsInternalException( "A DockLayoutSplitter should always be part of a DockLayoutGroup." );
      }


      // A horizontal group stacks children side by side, so the divider between them must be a
      // vertical bar, and the reverse for a vertical group.
      if( parent.Orientation == Orientation.Horizontal )
        this.Control.Orientation = Orientation.Vertical;
      else
        this.Control.Orientation = Orientation.Horizontal;
    }

    public override bool IsFixedSize()
    {
      return true;
    }

    /// <summary>
    /// Hidden when nothing visible follows it or the panel before it is hidden, so no stray divider
    /// shows next to collapsed panels.
    /// </summary>
    public override bool Visible
    {
      get
      {
        DockLayoutable leftSibling;
        DockLayoutable rightSibling;
        this.GetSiblings( out leftSibling, out rightSibling );
        // GetSiblings throws when this is first or last in the group, so reading Visible there
        // raises an internal exception rather than returning false.
        return leftSibling.Visible && ( rightSibling != null );
      }
    }

    private void SplitterMovingHandler( object sender, EventArgs e )
    {
      DockLayoutable leftSibling;
      DockLayoutable rightSibling;
      this.GetSiblings( out leftSibling, out rightSibling );
      if( rightSibling == null )
        return;

      Boolean bIsHorizontal = ( this.ParentGroup.Orientation == Orientation.Horizontal );
      if( bIsHorizontal )
      {
        // Limits travel so neither neighbour shrinks below 30 pixels; for a left panel 200 wide
        // the splitter may move at most 170 to the left.
        this.Control.MinOffset = -( leftSibling.LaidOutBounds.Size.Width - 30 );
        this.Control.MaxOffset = ( rightSibling.LaidOutBounds.Size.Width - 30 );
      }
      else
      {
        this.Control.MinOffset = -( leftSibling.LaidOutBounds.Size.Height - 30 );
        this.Control.MaxOffset = ( rightSibling.LaidOutBounds.Size.Height - 30 );
      }


      // Only between two proportional panels: a left panel already at or under 30 pixels is pinned
      // to exactly 30 so the offset limits above stay meaningful.
      if( !leftSibling.IsFixedSize() && !rightSibling.IsFixedSize() )
      {
        if( bIsHorizontal )
        {
          if( leftSibling.LaidOutBounds.Width <= 30 )
            leftSibling.SetSize( new Size( 30, leftSibling.LaidOutBounds.Height ) );
        }
        else
        {
          if( leftSibling.LaidOutBounds.Height <= 30 )
            leftSibling.SetSize( new Size( leftSibling.LaidOutBounds.Width, 30 ) );
        }
      }

    }

    private void SplitterMovedHandler( object sender, SplitterMovedEventArgs e )
    {
      // A zero offset would leave weights unchanged, so the rest is skipped.
      if( e.Offset == 0 )
        return;

      DockLayoutable leftSibling;
      DockLayoutable rightSibling;
      this.GetSiblings( out leftSibling, out rightSibling );
      if( rightSibling == null )
        return;

      bool isHorizontal = ( this.ParentGroup.Orientation == Orientation.Horizontal );


      // Two proportional neighbours share space by weight ratio; if either is fixed, pixel sizes
      // are changed instead.
      if( !leftSibling.IsFixedSize() && !rightSibling.IsFixedSize() )
      {
        float leftWeight = leftSibling.Weight;
        float rightWeight = rightSibling.Weight;

        // Readjust the weights of the leftWeight and rightWeight controls so
        // that they remain consistent with the current layout.

        float sum = leftWeight + rightWeight;

        // The weights have no meaning by themselves. well, that's not strictly
        // true.  The weights refer to how much space each object WANTS and this
        // is proportional to how much space it gets.  So they still have SOME meaning.
        // Their ratio is what's important.
        // We have, therefore, the following two truths:
        //    leftWeight / rightWeight = leftSize / rightSize
        //    leftWeight + rightWeight = sum
        // Here, we know sum (known before we began to move the splitter), leftSize (the size
        // of the left side), and we know the change in the position of the splitter (e.Offset).
        // We want to be able to calculate new values for leftWeight and rightWeight such that
        // newLeftWeight / newRightWeight = newLeftSize / newRightSize
        // There are an infinite possible pairs that satisfy these conditions.  We've opted for
        // the ones that conform to the ratio weights and have the same sum:
        //    newLeftWeight = leftWeight * ( leftSize + e.Offset ) / leftSize
        //    newRightWeight = sum - newLeftWeight
        // NOTE:  When the containers are horizontally stacked, the offset is the change in the
        // X-coordinate of the splitter.  The left/rightSize is the size of the containers
        // in that direction, so width when the panels are laid out horizontally.

        int leftSize;
        if( isHorizontal )
        {
          leftSize = leftSibling.LaidOutBounds.Width;
        }
        else
        {
          leftSize = leftSibling.LaidOutBounds.Height;
        }
        // Example: weights 1 and 1 (sum 2), left 100 pixels, offset +50 gives left 1.5 and right
        // 0.5, keeping the sum at 2. A left size of 0 would divide by zero.
        leftWeight = leftWeight * ( leftSize + e.Offset ) / leftSize;
        rightWeight = sum - leftWeight;

        // Both weights are set under one suspension so the layout runs once with the pair
        // consistent, not after each half-updated assignment.
        this.DockLayoutManager.SuspendLayout();

        try
        {
          leftSibling.Weight = leftWeight;
          rightSibling.Weight = rightWeight;
        }
        finally
        {
          this.DockLayoutManager.ResumeLayout();
        }
      }
      else
      {
        int leftSize;
        if( isHorizontal )
        {
          leftSize = leftSibling.LaidOutBounds.Width;
        }
        else
        {
          leftSize = leftSibling.LaidOutBounds.Height;
        }

        int rightSize;
        if( isHorizontal )
        {
          rightSize = rightSibling.LaidOutBounds.Width;
        }
        else
        {
          rightSize = rightSibling.LaidOutBounds.Height;
        }

        // Only the fixed neighbour's size changes; a proportional neighbour keeps its weight and
        // absorbs the rest when layout resumes.
        if( leftSibling.IsFixedSize() )
        {
          leftSize += e.Offset;
        }

        if( rightSibling.IsFixedSize() )
        {
          rightSize -= e.Offset;
        }

        this.DockLayoutManager.SuspendLayout();

        try
        {
          if( isHorizontal )
          {
            leftSibling.FixedSize = new Size( leftSize, leftSibling.FixedSize.Height );
            rightSibling.FixedSize = new Size( rightSize, rightSibling.FixedSize.Height );
          }
          else
          {
            leftSibling.FixedSize = new Size( leftSibling.FixedSize.Width, leftSize );
            rightSibling.FixedSize = new Size( rightSibling.FixedSize.Width, rightSize );
          }
        }
        finally
        {
          this.DockLayoutManager.ResumeLayout();
        }
      }
    }

    /// <summary>
    /// Left is the element just before this splitter even if hidden; right is the first visible
    /// non-splitter after it, or null when none exists.
    /// </summary>
    private void GetSiblings( out DockLayoutable leftSibling,
      out DockLayoutable rightSibling )
    {
      DockLayoutGroup parent = this.ParentGroup;
      if( parent == null )
      {
        throw new DockingWindowsInternalException( "A DockLayoutSplitter should always be part of a DockLayoutGroup." );
      }

      DockLayoutableCollection siblings = parent.Children;
      int index = siblings.IndexOf( this );


      // A splitter must have a neighbour on both sides; IndexOf returning -1 is not caught here
      // and would make index - 1 out of range.
      if( ( index == 0 ) || ( index == ( siblings.Count - 1 ) ) )
      {
        throw new DockingWindowsInternalException( "A DockLayoutSplitter should never be the leftmost or rightmost member of a DockLayoutGroup." );
      }

      leftSibling = siblings[ index - 1 ];
      rightSibling = null;
      for( int i = index + 1; i < siblings.Count; i++ )
      {
        DockLayoutable ctl = siblings[ i ];
        if( ( ctl is DockLayoutSplitter ) || ( !ctl.Visible ) )
        {
          continue;
        }
        rightSibling = ctl;
        break;
      }
    }
  }
}
