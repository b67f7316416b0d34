using System;
using Xceed.DockingWindows;

namespace Xceed.DockingWindows
{
	/// <summary>
	/// Represents the Tab of a ToolWindow in this autohideWindow
	/// </summary>
	internal class ToolWindowTab : Xceed.DockingWindows.TabStrip.Tab
	{
		//fields
		ToolWindow m_toolWindow;

		//constructor
		public ToolWindowTab(ToolWindow toolWindow, Xceed.DockingWindows.TabStrip.TabStrip tabStrip) : base(tabStrip)
		{
			if (toolWindow == null)
				throw new ArgumentNullException("toolWindow");

			m_toolWindow = toolWindow;

			//create the reference between the ToolWindow and this tab
			m_toolWindow.Tab = this;

			Image = m_toolWindow.Image;
			Text = m_toolWindow.Text;
		}

		//Properties
		public ToolWindow ToolWindow
		{
			get { return m_toolWindow; }
		}

		//Events 
		//to ensure that the m_toolWindow is focused, to have always the caption active
		protected internal override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left click on the tab that is already selected moves focus. Every other click
			// goes straight to the base handler.
			if (e.Button == System.Windows.Forms.MouseButtons.Left && this.Selected && this.FocusToolWindowOnMouseDown)
			{
				this.ToolWindow.Focus();
			}

			base.OnMouseDown(e);
		}

		/// <summary>
		/// A subclass can return false so that pressing the tab never focuses its tool window.
		/// </summary>
		protected virtual bool FocusToolWindowOnMouseDown
		{
			get { return true; }
		}
	}
}
