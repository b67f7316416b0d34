/*
 * Builds a frame of auto-hide anchors around a root layout. A horizontal group holds the left
 * anchor, a vertical group and the right anchor, and the vertical group holds the top anchor, the
 * root layout and the bottom anchor. An anchor counts as visible only while it holds child
 * controls, so the root layout can take the space of empty edges. RootLayout can be replaced later
 * and always sits at index 1 of the vertical group. GetAnchor hands out an edge's anchor control
 * so callers can place controls in it, and UpdateAnchorVisuals pushes the manager's current
 * appearance and style onto the anchors and their tab strips.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  internal class DockLayoutAutoHideFrame : DockLayoutAutoHideAnchorGroup
  {
    private DockLayoutable m_rootLayout;
    private DockLayoutAutoHideAnchorGroup m_verticalGroup;

    private DockLayoutAutoHideAnchor m_autoHideAnchorLeft;
    private DockLayoutAutoHideAnchor m_autoHideAnchorTop;
    private DockLayoutAutoHideAnchor m_autoHideAnchorRight;
    private DockLayoutAutoHideAnchor m_autoHideAnchorBottom;

    public DockLayoutAutoHideFrame( DockLayoutManager dockLayoutManager, DockLayoutable rootLayout )
      : base( dockLayoutManager, Orientation.Horizontal )
    {
      // A null root would leave the middle slot of the vertical group empty, so construction fails
      // at once.
      if( rootLayout == null )
        throw new ArgumentNullException( "rootLayout", "The DockLayoutAutoHideFrame can only work with a non-null root layout, which generally means that the DockLayoutManager needs to have a ClientHost." );
      m_rootLayout = rootLayout;

      m_autoHideAnchorLeft = new DockLayoutAutoHideAnchor( this.DockLayoutManager, AutoHidePosition.Left );
      m_autoHideAnchorTop = new DockLayoutAutoHideAnchor( this.DockLayoutManager, AutoHidePosition.Top );
      m_autoHideAnchorRight = new DockLayoutAutoHideAnchor( this.DockLayoutManager, AutoHidePosition.Right );
      m_autoHideAnchorBottom = new DockLayoutAutoHideAnchor( this.DockLayoutManager, AutoHidePosition.Bottom );

      // The order of these adds puts the root layout at index 1 of the vertical group, which the
      // RootLayout setter relies on when it swaps the root.
      m_verticalGroup = new DockLayoutAutoHideAnchorGroup( this.DockLayoutManager, Orientation.Vertical );
      m_verticalGroup.Children.Add( m_autoHideAnchorTop );
      m_verticalGroup.Children.Add( m_rootLayout );
      m_verticalGroup.Children.Add( m_autoHideAnchorBottom );

      this.Children.Add( m_autoHideAnchorLeft );
      this.Children.Add( m_verticalGroup );
      this.Children.Add( m_autoHideAnchorRight );
    }

    public DockLayoutable RootLayout
    {
      get
      {
        return m_rootLayout;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "RootLayout", "The DockLayoutAutoHideFrame can only work with a non-null root layout, which generally means that the DockLayoutManager needs to have a ClientHost." );

        m_rootLayout = value;
        // The root is replaced in place rather than removed and added, so it stays between the top
        // and bottom anchors.
        m_verticalGroup.Children[ 1 ] = m_rootLayout;
      }
    }

    public void UpdateLayout()
    {
      // When the top anchor is showing, the left and right anchors are padded at the top by its
      // height. For example, with TopBottomHeight 24 both get a top padding of 24, and with an
      // empty top anchor both get 0.
      Int32 IntTitleHeight = ( m_autoHideAnchorTop.Visible == true ) ? this.DockLayoutManager.AutoHideFrameAppearance.TopBottomHeight : 0;

      this.m_autoHideAnchorLeft.Control.DockPadding.Top = IntTitleHeight;
      this.m_autoHideAnchorRight.Control.DockPadding.Top = IntTitleHeight;
    }

    public AutoHideAnchor GetAnchor( AutoHidePosition position )
    {
      switch( position )
      {
        case AutoHidePosition.Left:
          return m_autoHideAnchorLeft.Control;

        case AutoHidePosition.Top:
          return m_autoHideAnchorTop.Control;

        case AutoHidePosition.Right:
          return m_autoHideAnchorRight.Control;

        case AutoHidePosition.Bottom:
          return m_autoHideAnchorBottom.Control;
      }

      // Reached for any value outside the four named positions.
      throw new InvalidEnumArgumentException( "The position argument value is not a valid AutoHidePosition enumeration value." );
    }

    public void UpdateAnchorVisuals()
    {
      this.UpdateAnchorVisuals( m_autoHideAnchorLeft );
      this.UpdateAnchorVisuals( m_autoHideAnchorTop );
      this.UpdateAnchorVisuals( m_autoHideAnchorRight );
      this.UpdateAnchorVisuals( m_autoHideAnchorBottom );
    }

    private void UpdateAnchorVisuals( DockLayoutAutoHideAnchor anchor )
    {
      AutoHideFrameAppearance appearance = this.DockLayoutManager.AutoHideFrameAppearance;
      anchor.Control.BackColor = appearance.BackColor;
      // Only AutoHideTabStrip children are restyled; any other control in the anchor is left as it
      // is.
      foreach( Control control in anchor.Control.Controls )
      {
        AutoHideTabStrip tabstrip = control as AutoHideTabStrip;

        if( tabstrip != null )
        {
          tabstrip.TabBackColor = appearance.TabBackColor;
          tabstrip.TabForeColor = appearance.TabForeColor;
          tabstrip.TabBorderColor = appearance.TabBorderColor;
          tabstrip.Font = appearance.TabFont;

          tabstrip.SelectedTabBackColor = appearance.SelectedTabBackColor;
          tabstrip.SelectedTabForeColor = appearance.SelectedTabForeColor;
          tabstrip.SelectedTabFont = appearance.SelectedTabFont;
          tabstrip.Style = this.DockLayoutManager.Style;
        }
      }
    }
  }
}
