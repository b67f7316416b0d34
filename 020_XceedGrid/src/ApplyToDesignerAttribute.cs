/*
 * Marks a property with one true or false flag that code reading the attribute can check. At most
 * one is allowed per property, and it is inherited by overrides.
 */
using System;

namespace Xceed.Grid
{
	/// <summary>
	/// Indicates whether a property is applied to the designer.
	/// </summary>
	[ AttributeUsage( AttributeTargets.Property, Inherited = true, AllowMultiple = false ) ]
	public sealed class ApplyToDesignerAttribute : Attribute
	{
		public ApplyToDesignerAttribute( bool apply )
		{
			m_apply = apply;
		}

		public bool ApplyToDesigner
		{
			get
			{
				return m_apply;
			}
		}

		private bool m_apply;

		/// <summary>
		/// Shared Yes and No instances let callers compare against or reuse a ready attribute
		/// instead of building a new one each time.
		/// </summary>
		public static readonly ApplyToDesignerAttribute Yes = new ApplyToDesignerAttribute( true );
		public static readonly ApplyToDesignerAttribute No = new ApplyToDesignerAttribute( false );
	}
}
