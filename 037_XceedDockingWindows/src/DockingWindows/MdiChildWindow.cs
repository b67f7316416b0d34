/*
 * Form that hosts one ToolWindow filling its client area and exposes it through IToolWindowHost as
 * a one-element collection. Code that closes the form itself sets IsClosingInternally first; a
 * close without that flag also sets the hosted tool window's Visible to false.
 */
using System.Windows.Forms;
using System;

namespace Xceed.DockingWindows
{
  internal class MdiChildWindow : System.Windows.Forms.Form, IToolWindowHost
  {
    private bool m_bIsClosingInternally;

    public MdiChildWindow( ToolWindow window )
    {
      // Checked before the window is docked or added, so a null argument leaves the form without
      // child controls.
      if( window == null )
        throw new ArgumentNullException( "window" );

      window.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Controls.Add( window );

      m_toolWindows.Add( window );
    }

    public bool IsClosingInternally
    {
      get
      {
        return m_bIsClosingInternally;
      }
      set
      {
        if( value != m_bIsClosingInternally )
        {
          m_bIsClosingInternally = value;
        }
      }
    }

    protected override void OnFormClosed( FormClosedEventArgs e )
    {
      base.OnFormClosed( e );
      if( !m_bIsClosingInternally )
        this.SelectedToolWindow.Visible = false;
    }

    #region IToolWindowHost Members

    private ToolWindowCollection m_toolWindows = new ToolWindowCollection();

    /// <summary>
    /// Always the collection's first element, which the constructor fills with the hosted window.
    /// </summary>
    public ToolWindow SelectedToolWindow
    {
      get
      {
        return m_toolWindows[ 0 ];
      }
      set
      {
        if( m_toolWindows[ 0 ] != value )
          m_toolWindows[ 0 ] = value;
      }
    }

    public ToolWindowCollection ToolWindows
    {
      get
      {
        return m_toolWindows;
      }
    }

    #endregion
  }
}
