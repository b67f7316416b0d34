/*
 * Wraps an AutoHideAnchor control, one per screen edge, as a layout element whose thickness along
 * its edge is fixed by the manager's AutoHideFrameAppearance and whose length may grow without
 * bound. The element counts as visible only while the anchor holds child controls. Adding or
 * removing a child makes the manager redo its layout, so an edge that becomes empty drops out of
 * the arrangement.
 */
using System;
using System.Windows.Forms;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  internal class DockLayoutAutoHideAnchor : DockLayoutControl
  {
    public DockLayoutAutoHideAnchor( DockLayoutManager dockLayoutManager, AutoHidePosition position )
      : base( dockLayoutManager, new AutoHideAnchor( position ) )
    {
      // The starting size uses LeftRightWidth as width and TopBottomHeight as height for every
      // position; GetMinMax later fixes only the dimension that matters for the edge.
      this.Control.Parent = this.DockLayoutManager.DockHost;
      this.Control.Size = new System.Drawing.Size( this.DockLayoutManager.AutoHideFrameAppearance.LeftRightWidth, this.DockLayoutManager.AutoHideFrameAppearance.TopBottomHeight );
      this.Control.BackColor = this.DockLayoutManager.AutoHideFrameAppearance.BackColor;
      this.Control.Font = this.DockLayoutManager.AutoHideFrameAppearance.TabFont;

      // These handlers keep the layout in step with the child count that Visible reports.
      this.Control.ControlAdded += new ControlEventHandler( this.Control_ControlAdded );
      this.Control.ControlRemoved += new ControlEventHandler( this.Control_ControlRemoved );
    }

    public new AutoHideAnchor Control
    {
      get
      {
        return ( AutoHideAnchor )base.Control;
      }
    }

    public override bool IsFixedSize()
    {
      return true;
    }

    public override bool Visible
    {
      get
      {
        return this.Control.Controls.Count > 0;
      }
    }

    /// <summary>
    /// Left and Right anchors get unbounded height and a width fixed at LeftRightWidth, while Top
    /// and Bottom get unbounded width and a height fixed at TopBottomHeight; any other position
    /// leaves minmax unchanged.
    /// </summary>
    protected override void GetMinMax( MinMax minmax, MinMax constraints, LayoutableCollection parentList, Object context )
    {
      switch( Control.AutoHidePosition )
      {
        case AutoHidePosition.Left:
        case AutoHidePosition.Right:

          minmax.MaxSize.Height += float.PositiveInfinity;
          minmax.FixedWidth = this.DockLayoutManager.AutoHideFrameAppearance.LeftRightWidth;
          break;

        case AutoHidePosition.Top:
        case AutoHidePosition.Bottom:
          minmax.MaxSize.Width += float.PositiveInfinity;
          minmax.FixedHeight = this.DockLayoutManager.AutoHideFrameAppearance.TopBottomHeight;
          break;
        default:
          break;
      }
    }

    private void Control_ControlAdded( object sender, ControlEventArgs e )
    {
      if( this.DockLayoutManager != null )
      {
        this.DockLayoutManager.UpdateLayout();
      }
    }

    private void Control_ControlRemoved( object sender, ControlEventArgs e )
    {
      if( this.DockLayoutManager != null )
      {
        this.DockLayoutManager.UpdateLayout();
      }
    }
  }
}
