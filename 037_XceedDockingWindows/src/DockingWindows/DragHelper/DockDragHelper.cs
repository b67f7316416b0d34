/*
 * Base for drag helpers: BeginDrag, Drag, EndDrag and Dispose do nothing here, and
 * CurrentPrimitiveType reports NotSupported. Subclasses raise DockEnter and DockLeave through the
 * protected On methods, which do nothing when no handler is attached.
 */
using System;
using System.Drawing;

namespace Xceed.DockingWindows.DragHelper
{
  internal abstract class DockDragHelper
  {
    public event DockEnterEventHandler DockEnter;
    public event EventHandler DockLeave;

    public virtual DockPrimitiveTypes CurrentPrimitiveType
    {
      get
      {
        return DockPrimitiveTypes.NotSupported;
      }
    }

    public virtual void Dispose()
    {
    }

    public virtual void BeginDrag( Point mousePos )
    {
    }

    public virtual void Drag()
    {
    }

    public virtual void EndDrag()
    {
    }

    protected virtual void OnDockEnter( DockEnterEventArgs args )
    {
      if( DockEnter != null )
        DockEnter( this, args );
    }

    protected virtual void OnDockLeave()
    {
      if( DockLeave != null )
        DockLeave( this, EventArgs.Empty );
    }
  }
}
