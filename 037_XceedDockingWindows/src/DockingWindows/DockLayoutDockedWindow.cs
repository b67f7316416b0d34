/*
 * Layout element for a DockedWindow control that counts as visible only while the window holds
 * visible tool windows, and saves itself through the window's own XML output.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  internal class DockLayoutDockedWindow : DockLayoutControl
  {
    public DockLayoutDockedWindow( DockLayoutManager dockLayoutManager, DockedWindow dockedWindow )
      : base( dockLayoutManager, dockedWindow )
    {
    }

    public new DockedWindow Control
    {
      get
      {
        return ( DockedWindow )base.Control;
      }
      set
      {
        if( value != base.Control )
        {
          base.Control = value;
        }
      }
    }

    public override bool Visible
    {
      get
      {
        return this.Control.ContainsVisibleToolWindows();
      }
    }

    protected override void LaidOut( Rectangle bounds, DockLayoutContext layoutContext )
    {
      base.LaidOut( bounds, layoutContext );
    }

    public override bool IsFixedSize()
    {
      // A window with no parent group is never fixed size; otherwise it is fixed only when its
      // parent group holds a visible client host, either directly or inside nested groups.
      if( this.ParentGroup == null )
      {
        return false;
      }
      // This docked window is considered fixed if its parent group contains the client host.
      if( this.ParentGroup.ContainsClientHost( true ) )
      {
        return true;
      }

      return false;
    }

    public override void SaveXml( XmlWriter writer )
    {
      this.Control.SaveXml( writer );
    }
  }
}
