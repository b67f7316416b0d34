/*
 * Event data that carries a single DockPrimitiveTypes value, fixed at construction and read back
 * through PrimitiveType.
 */
using System;

namespace Xceed.DockingWindows.DragHelper
{
	internal class DockEnterEventArgs : EventArgs
	{
		private DockPrimitiveTypes m_primitiveType;

		// Constructors
		public DockEnterEventArgs( DockPrimitiveTypes primitiveType )
		{
			m_primitiveType = primitiveType;
		}

		//Properties
		public DockPrimitiveTypes PrimitiveType
		{
			get
			{
				return m_primitiveType;
			}
		}
	}
}
