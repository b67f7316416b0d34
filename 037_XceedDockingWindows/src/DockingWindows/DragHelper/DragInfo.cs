/*
 * Immutable record of one drag: the dockable window, the intended DockPosition, a mouse point and
 * optionally a client host type, all set by a constructor and only read afterwards. The
 * parameterless constructor keeps the defaults of Group, Point.Empty and a null window; the
 * three-argument one leaves ClientHostType null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows.DragHelper
{
	internal class DragInfo
	{
		// Constructors
		public DragInfo()
		{
		}

		public DragInfo( 
			IDockable dockableWindow, 
			DockPosition dockPosition, 
			System.Drawing.Point mousePos, 
			System.Type clientHostType )
		{
			m_dockPosition = dockPosition;
			m_mousePos = mousePos;
			m_dockableWindow = dockableWindow;
			m_clientHostType = clientHostType;
		}

		public DragInfo( 
			IDockable dockableWindow, 
			DockPosition dockPosition, 
			System.Drawing.Point mousePos )
		{
			m_dockPosition = dockPosition;
			m_mousePos = mousePos;
			m_dockableWindow = dockableWindow;
		}

		// Attributes
		private System.Type m_clientHostType;

		private DockPosition m_dockPosition = DockPosition.Group;
		private System.Drawing.Point m_mousePos = System.Drawing.Point.Empty;
		private IDockable m_dockableWindow = null;

		// Properties
		public System.Type ClientHostType
		{
			get
			{
				return m_clientHostType;
			}
		}
		public DockPosition DockPosition
		{
			get
			{
				return m_dockPosition;
			}
		}

		public System.Drawing.Point MousePosition
		{
			get
			{
				return m_mousePos;
			}
		}

		public IDockable DockableWindow
		{
			get
			{
				return m_dockableWindow;
			}
		}
	}
}
