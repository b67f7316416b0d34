/*
 * Wraps the caller's client host control as a layout element that is never fixed size and is saved
 * as an empty ClientHost element, with no bounds or other state.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Xceed.DockingWindows
{
  internal class DockLayoutClientHost : DockLayoutControl
  {
    public DockLayoutClientHost( DockLayoutManager dockLayoutManager, Control clientHost )
      : base( dockLayoutManager, clientHost )
    {
    }

    public override bool IsFixedSize()
    {
      return false;
    }

    public override void SaveXml( XmlWriter writer )
    {
      writer.WriteElementString( "ClientHost", String.Empty );
    }
  }
}
