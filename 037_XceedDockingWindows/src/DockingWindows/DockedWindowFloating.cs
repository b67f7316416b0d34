/*
 * Represents a docked window that lives inside a floating window and holds a reference on that
 * window until it is disposed. Double-clicking the caption redocks the group: each tool window
 * that was docked before returns to its default place, and the others group onto the first. Float
 * ignores empty bounds, and visibility or text changes also refresh the floating window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
	internal class DockedWindowFloating : DockedWindow
	{
		#region Constructors

		public DockedWindowFloating( FloatingWindow floatingWindow, Control dockTarget, DockPosition dockPosition )
			: base( floatingWindow.DockLayoutManager, dockTarget, dockPosition )
		{
			if( floatingWindow == null )
				throw new ArgumentNullException( "floatingWindow" );

			m_floatingWindow = floatingWindow;
			// Balanced by the Release in Dispose.
			m_floatingWindow.AddRef();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( m_floatingWindow != null ) )
			{
				// The field is cleared before Release, so anything that reaches back here during
				// release sees no floating window.
				FloatingWindow disposeFloatingWindow = m_floatingWindow;
				m_floatingWindow = null;
				disposeFloatingWindow.Release();
				disposeFloatingWindow = null;
			}

			base.Dispose( disposing );
		}

		public FloatingWindow FloatingWindow
		{
			get
			{
				return m_floatingWindow;
			}
		}

		#region Overrides of DockedWindow

		public override void OnCaptionDoubleClicked()
		{
			if( this.DockLayoutManager.AllowDocking )
				this.DockDefault();
		}

		public override void DockDefault()
		{
			if( this.ToolWindows.Count == 0 )
				return;

			this.AddRef();
			this.DockLayoutManager.SuspendLayout();
			// Both this manager and the main manager are suspended, since tool windows move
			// between them; they are resumed in reverse order.
			this.FloatingWindow.MainDockLayoutManager.SuspendLayout();
			try
			{
				ToolWindow selectedToolWindow = this.SelectedToolWindow;
				ToolWindow baseWindow = this.ToolWindows[ 0 ];
				( ( IDockable )baseWindow ).DockDefault();

				while( this.ToolWindows.Count > 0 )
				{
					if( this.ToolWindows[ 0 ].HasBeenDocked )
						( ( IDockable )this.ToolWindows[ 0 ] ).DockDefault();
					else
						this.ToolWindows[ 0 ].DockTo( baseWindow, DockPosition.Group );
				}

				if( ( selectedToolWindow != null ) && ( selectedToolWindow.ParentGroup != null ) )
					selectedToolWindow.ParentGroup.SelectedToolWindow = selectedToolWindow;
			}
			finally
			{
				this.FloatingWindow.MainDockLayoutManager.ResumeLayout();
				this.DockLayoutManager.ResumeLayout();
				this.Release();
			}
		}

		public override void Float( Rectangle screenBounds )
		{
			// The group already floats, so only explicit bounds, as from a caption drag, float it
			// again.
			if( screenBounds.IsEmpty )
				return;

			base.Float( screenBounds );
		}

		protected override void UpdateVisibility()
		{
            if( this.FloatingWindow != null )
            {
                this.FloatingWindow.UpdateVisibility();

                // When focus is not wanted, the owner is activated instead, so the floating window
                // shows without taking activation.
                if( this.FloatingWindow.Visible )
                {
                    if( this.MustSetFocus )
                        this.FloatingWindow.Activate();
                    else
                        this.FloatingWindow.Owner.Activate();
                }
            }
			
			base.UpdateVisibility();
		}

		protected override void OnTextChanged( EventArgs e )
		{
			if( m_floatingWindow != null )
				m_floatingWindow.UpdateVisibility();

			base.OnTextChanged( e );
		}
		#endregion

        private FloatingWindow m_floatingWindow;
    }
}
