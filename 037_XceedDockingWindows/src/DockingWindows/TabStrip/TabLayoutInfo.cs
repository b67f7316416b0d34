/*
 * Pairs a tab with its layout rectangle, refusing a null tab and an empty rectangle both in the
 * constructor and in the Bounds setter.
 */
using System;
using System.Drawing;

namespace Xceed.DockingWindows.TabStrip
{
	internal class TabLayoutInfo
	{
		public TabLayoutInfo( Tab tab, Rectangle bounds )
		{
			if( tab == null )
				throw new ArgumentNullException( "tab" );

			// IsEmpty is true only when X, Y, Width and Height are all zero, so a rectangle such
			// as (5, 0, 0, 0) is accepted.
			if( bounds.IsEmpty )
				throw new ArgumentException( "The tab's bounds rectangle cannot be empty in a TabLayoutInfo.", "bounds" );

			m_tab = tab;
			m_bounds = bounds;
		}

		// Properties
		public Tab Tab
		{
			get
			{
				return m_tab;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return m_bounds;
			}
			set
			{
				if( value.IsEmpty )
					throw new ArgumentException( "The tab's bounds rectangle cannot be empty in a TabLayoutInfo.", "Bounds" );

				m_bounds = value;
			}
		}

		// Fields
		private Tab m_tab;
		private Rectangle m_bounds;
	}
}
