/*
 * Relays an untyped-argument handler call to EventFired subscribers; arguments that are not
 * EventArgs arrive as null.
 */
using System;
using System.ComponentModel;

namespace Xceed.Validation
{
  [Browsable( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridEvent
  {
    public event EventHandler EventFired;

    public void GenericHandleEvent( object sender, object eventArgs )
    {
      if( EventFired != null )
      {
        EventFired( sender, eventArgs as System.EventArgs );
      }
    }
  }
}
