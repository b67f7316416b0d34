/*
 * Holds the settings for laying out a group of child layoutables: the children list, direction and
 * equal-size flags, per-axis item caps, and separate horizontal and vertical spacing lists. Every
 * constructor runs Ctor, so a new group starts with spacing lists of 8 and 4. Each spacing setter
 * also opens an enumerator already moved onto the list's first entry, and the enumerator
 * properties expose it for reading.
 */
using System;
using System.Collections;

namespace Xceed.DockingWindows.Layout
{
	#region GroupArea Class

	public class GroupArea : Area
	{
		public IList Layoutables;

		#region MinMaxIsBox Property

		public bool MinMaxIsBox = true;

		#endregion

		public bool ZeroMinMaxIsBox;

		protected SpacingList m_horizontalSpacing;
		protected IEnumerator m_horizontalSpacingEnumerator;

		protected SpacingList m_verticalSpacing;
		protected IEnumerator m_verticalSpacingEnumerator;

		#region KeepTogether Property

		public bool KeepTogether = true;

		#endregion

		#region RightToLeft Property

		public bool RightToLeft;

		#endregion

		#region BottomToTop Property

		public bool BottomToTop;

		#endregion

		#region SameWidth Property

		public bool SameWidth;

		#endregion

		#region SameHeight Property

		public bool SameHeight;

		#endregion

		#region Filler Property

		public Type Filler;

		#endregion

		#region MaxPrimaryAxisItems Property

		public float MaxPrimaryAxisItems = Limits.InfiniteValue;

		#endregion

		#region MaxSecondaryAxisItems Property

		public float MaxSecondaryAxisItems = Limits.InfiniteValue;

		#endregion


		public GroupArea() 
			: base()
		{
			this.Ctor();
			this.Layoutables = null;
		}

		public GroupArea( Layouter layouter )
			: base( layouter )
		{
			this.Ctor();
			this.Layoutables = null;
		}

		public GroupArea( IList layoutables )
		{
			this.Ctor();
			this.Layoutables = layoutables;
		}

		public GroupArea( Layouter layouter, IList layoutables )
			: base( layouter )
		{
			this.Ctor();
			this.Layoutables = layoutables;
		}

		/// <summary>
		/// The params array is stored directly as the IList, so Layoutables is a fixed-size array
		/// and Add or Remove on it throws NotSupportedException.
		/// </summary>
		public GroupArea(params ILayoutable[] layoutables) 
		{
			this.Ctor();
			this.Layoutables = layoutables;
		}

		public GroupArea( Layouter layouter, params ILayoutable[] layoutables )
			: base( layouter )
		{
			this.Ctor();
			this.Layoutables = layoutables;
		}

		/// <summary>
		/// Goes through the property setters rather than the fields, so each spacing list starts
		/// paired with a ready enumerator.
		/// </summary>
		private void Ctor()
		{
			this.HorizontalSpacing = new SpacingList(8);
			this.VerticalSpacing = new SpacingList(4);
		}

		/// <summary>
		/// Hides the base Clone to return the group type; the cast throws InvalidCastException if
		/// base.Clone yields any other type.
		/// </summary>
		public new GroupArea Clone()
		{
			return (GroupArea) base.Clone();
		}

		#region Spacing Property

		/// <summary>
		/// Write-only: both axes get the same list, but each axis gets its own enumerator over it.
		/// </summary>
		public SpacingList Spacing
		{
			set
			{
				this.HorizontalSpacing = value;
				this.VerticalSpacing = value;
			}
		}

		#endregion

		#region HorizontalSpacing Property

		public SpacingList HorizontalSpacing
		{
			get
			{
				return( this.m_horizontalSpacing );
			}
			set
			{
				// The value must not be null, since GetEnumerator is called on it; MoveNext leaves
				// Current on the first entry, so readers need not advance before their first read.
				this.m_horizontalSpacing = value;
				this.m_horizontalSpacingEnumerator = value.GetEnumerator();
				this.m_horizontalSpacingEnumerator.MoveNext();
			}
		}

		public IEnumerator HorizontalSpacingEnumerator
		{
			get
			{
				return( this.m_horizontalSpacingEnumerator );
			}
		}

		#endregion

		#region VerticalSpacing Property

		public SpacingList VerticalSpacing
		{
			get
			{
				return( this.m_verticalSpacing );
			}
			set
			{
				this.m_verticalSpacing = value;
				this.m_verticalSpacingEnumerator = value.GetEnumerator();
				this.m_verticalSpacingEnumerator.MoveNext();
			}
		}

		public IEnumerator VerticalSpacingEnumerator
		{
			get
			{
				return( this.m_verticalSpacingEnumerator );
			}
		}

		#endregion
	}
	
	#endregion
}
