/*
 * Base for layout elements backed by a Windows Forms control. Final bounds either go straight to
 * the control or are recorded in the layout context, and visibility follows the control's Visible
 * flag. A VisibleChanged handler stays attached to whichever control is current and asks the
 * manager to redo the layout when it fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  internal abstract class DockLayoutControl : DockLayoutable
  {
    #region Private Members

    private Control m_control;

    #endregion

    public DockLayoutControl( DockLayoutManager dockLayoutManager, Control control )
      : base( dockLayoutManager )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );
      m_control = control;
      m_control.VisibleChanged += new EventHandler( this.VisibleChangedHandler );
    }

    public Control Control
    {
      get
      {
        return m_control;
      }
      set
      {
        // Detaching from the old control before attaching to the new one leaves the handler only
        // on the current control, so a replaced control no longer triggers layouts.
        if( value != m_control )
        {
          if( m_control != null )
            m_control.VisibleChanged -= new EventHandler( this.VisibleChangedHandler );
          m_control = value;
          if( m_control != null )
            m_control.VisibleChanged += new EventHandler( this.VisibleChangedHandler );
        }
      }
    }

    protected override void LaidOut( Rectangle bounds, DockLayoutContext layoutContext )
    {
      base.LaidOut( bounds, layoutContext );
      if( layoutContext.ApplyLayout )
      {
        m_control.Bounds = bounds;
      }
      else
      {
        // Hashtable.Add throws on a duplicate key, so a control laid out twice with the same
        // context raises an exception.
        layoutContext.ControlBounds.Add( m_control, bounds );
      }
    }

    protected override Area CreateArea()
    {
      return new Area( Layouters.AreaLayouter );
    }

    protected override AreaResults CreateAreaResults()
    {
      return new AreaResults();
    }

    public override bool Visible
    {
      get
      {
        return this.Control.Visible;
      }
    }

    private void VisibleChangedHandler( object sender, EventArgs e )
    {
      if( this.DockLayoutManager != null )
      {
        this.DockLayoutManager.UpdateLayout();
      }
    }
  }
}
