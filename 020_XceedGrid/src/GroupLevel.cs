using System;


namespace Xceed.Grid
{
	/// <summary>
	/// Holds the grouping state for one level: sort direction, side margin width, header title, and
	/// which grids still need sorting.
	/// </summary>
	internal class GroupLevel
	{
		private SortDirection m_sortDirection = SortDirection.Ascending;

		private Group m_groupTemplate;
		private DetailGrid m_parentGrid;

		private int m_groupSideMarginWidth;

		private System.Collections.Hashtable m_sorted;

		private bool m_groupSideMarginWidthIsDefined = false;
		private bool m_groupByRowTitleIsDefined = false;


		private string m_groupByRowTitle;

		public GroupLevel( DetailGrid parentGrid, Group groupTemplate, int groupLevel, SortDirection sortDirection )
		{
			if( groupLevel < 0 )
				throw new ArgumentOutOfRangeException( "groupLevel", groupLevel, "The group level must be greater than or equal to 0." );

			if( parentGrid == null )
				throw new ArgumentNullException( "parentGrid" );

			if ( groupTemplate == null )
				throw new ArgumentNullException( "groupTemplate" );

			m_groupTemplate = groupTemplate;
			m_sortDirection = sortDirection;
			m_parentGrid = parentGrid;

			// If sorting is none, then the group level is considered as sorted
			this.SetIsSorted( parentGrid, sortDirection == SortDirection.None );

			// Only values defined on the template are copied, so the rest keep following the
			// template's defaults.
			if( m_groupTemplate.IsGroupByRowTitleDefined == true )
				this.GroupByRowTitle = m_groupTemplate.GroupByRowTitle;

			if( m_groupTemplate.SideMargin.IsWidthDefined == true )
				this.GroupSideMarginWidth = m_groupTemplate.SideMargin.Width;

		} // GroupLevel() constructor

		/// <summary>
		/// Copies direction, margin and title, but not the sorted table, so the copy starts out
		/// sorted for every grid; this constructor does no argument checks.
		/// </summary>
		public GroupLevel( GroupLevel template, DetailGrid parentGrid, Group groupTemplate )
		{
			m_parentGrid = parentGrid;
			m_groupTemplate = groupTemplate;

			m_sortDirection = template.m_sortDirection;
			m_groupSideMarginWidth = template.m_groupSideMarginWidth;
			m_groupSideMarginWidthIsDefined = template.m_groupSideMarginWidthIsDefined;
			m_groupByRowTitle = template.m_groupByRowTitle;
			m_groupByRowTitleIsDefined = template.m_groupByRowTitleIsDefined;

		} // GroupLevel() constructor


		public SortDirection SortDirection
		{
			get
			{
				return m_sortDirection;
			}

			set
			{
				if ( m_sortDirection == value )
					return;

				m_sortDirection = value;

				// Regrouping runs only on a real change, at the template's level, in the parent
				// grid.
				m_parentGrid.ResortGroups( this.m_groupTemplate.Level, true );
			}
		} // SortDirection property

		public string GroupBy
		{
			get
			{
				return m_groupTemplate.GroupBy;
			}
		} // GroupBy property

		public int GroupSideMarginWidth
		{
			get
			{
				// While not defined, the width follows the template's default, so resetting brings
				// it back without keeping a copy.
				if( m_groupSideMarginWidthIsDefined == true )
				{
					return m_groupSideMarginWidth;
				}
				else
				{
					return m_groupTemplate.SideMargin.DefaultWidth;
				}
			}

			set
			{
				m_groupSideMarginWidthIsDefined = true;
				m_groupSideMarginWidth = value;
			}

		} // GroupSideMarginWidth property

		public bool IsGroupMarginWidthDefined
		{
			get
			{
				return m_groupSideMarginWidthIsDefined;
			}
		} // IsGroupMarginWidthDefined property

		public void ResetGroupMarginWidth()
		{
			// Clears only the flag; the old width stays in the field and returns if the flag is
			// set again without a new value.
			m_groupSideMarginWidthIsDefined = false;
		} // ResetGroupMarginWidth() method


		public string GroupByRowTitle
		{
			get
			{
				// Any set value, null included, counts as defined and replaces the template's
				// default title.
				if( m_groupByRowTitleIsDefined == true )
				{
					return m_groupByRowTitle;
				}
				else
				{
					return m_groupTemplate.DefaultGroupByRowTitle;
				}
			}

			set
			{
				m_groupByRowTitleIsDefined = true;
				m_groupByRowTitle = value;
			}

		} // GroupByRowTitle property

		public bool IsGroupByRowTitleDefined
		{
			get
			{
				return m_groupByRowTitleIsDefined;
			}
		} // IsGroupByRowTitleDefined property

		public void ResetGroupByRowTitle()
		{
			m_groupByRowTitleIsDefined = false;
		} // ResetGroupByRowTitle() method


		/// <summary>
		/// The table lists only the grids still to sort, so a grid missing from it, or no table at
		/// all, means sorted.
		/// </summary>
		internal bool GetIsSorted( DetailGrid detailGrid )
		{
			// If there's no hash table, return true by default
			if( m_sorted == null )
				return true;
			else
				// If there's no item in the hashtable, return true.
				return ( m_sorted[ detailGrid ] == null );
		}

		internal void SetIsSorted( DetailGrid detailGrid, bool value )
		{
			if( value == true )
			{
				// We need to remove it from the hashtable if it's there
				if( m_sorted != null )
				{
					m_sorted.Remove( detailGrid );

					// If there's no item in the hashtable, release it
					// -> sorting is now ok at this level
					if( m_sorted.Count == 0 )
						m_sorted = null;
				}
			}
			else
			{
				if( m_sorted == null )
					m_sorted = new System.Collections.Hashtable();

				// Only the key's presence counts; the false stored here is never read.
				m_sorted[ detailGrid ] = false;
			}
		} // SetIsSorted() method
	}
}
