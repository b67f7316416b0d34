/*
 * Event data that keeps a reference to the attribute collection given at construction, so handlers
 * work on that same collection.
 */
using System;

namespace Xceed.Grid.Exporting
{
	public class WritingElementEventArgs:System.EventArgs
	{
		XMLSSAttributeCollection m_attributes;

		public WritingElementEventArgs( XMLSSAttributeCollection attributes )
		{
			this.m_attributes = attributes;
		}

		public XMLSSAttributeCollection Attributes
		{
			get
			{
				return this.m_attributes;
			}
		}
	}
}
