/*
 * Records the results of posting a group's children min/max: the effective layoutables, the
 * spacing used, the cut-off layoutables, and the cumulative limits and needed space.
 * PostChildrenMinMaxResults stores one pass's values and counts consecutive passes that ended with
 * a cutoff. It then notifies the layoutable and event subscribers, any of which may ask for the
 * layout to restart. A non-copying subclass keeps the caller's list by reference instead of
 * copying it.
 */
using System.Collections;
using System.Drawing;


namespace Xceed.DockingWindows.Layout
{
	#region GroupAreaResults Class

	public class GroupAreaResults : AreaResults
	{
		protected IList m_effectiveSpacingList;

		protected IList m_effectiveLayoutables;
		protected int m_keepTogetherFailureCount;

		#region AreaUsedAsConstraints Property

		public bool AreaUsedAsConstraints;

		#endregion


		#region CutoffLayoutable Property

		public ILayoutable CutoffLayoutable;

		#endregion

		#region CumulativeMinMax Property

		public MinMax CumulativeMinMax;

		#endregion

		#region KeepTogether Property

		public bool KeepTogether;

		#endregion

		protected IList m_cutoffLayoutables;

		public GroupAreaResults()
		{
			this.Initialize( new ArrayList() );
		}

		public GroupAreaResults( IList effectiveLayoutables )
		{
			this.Initialize( effectiveLayoutables );
		}

		/// <summary>
		/// The spacing and cutoff lists are created even when effectiveLayoutables is null, as in
		/// the non-copying subclass.
		/// </summary>
		private void Initialize( IList effectiveLayoutables )
		{
			this.m_effectiveSpacingList = new ArrayList();
			this.m_effectiveLayoutables = effectiveLayoutables;
			this.m_cutoffLayoutables = new ArrayList();
		}

		public void ResetGroupAreaResults()
		{
			// Drops the reference rather than clearing the list; with the base setter, the next
			// non-null assignment then allocates a fresh ArrayList.
			this.EffectiveLayoutables = null;
		}

		#region EffectiveSpacingList Property

		/// <summary>
		/// There is no setter: the list made in Initialize is the only one, and callers fill or
		/// clear it through this reference.
		/// </summary>
		public IList EffectiveSpacingList
		{
			get
			{
				return( this.m_effectiveSpacingList );
			}
		}

		#endregion

		#region EffectiveLayoutables Property

		public virtual IList EffectiveLayoutables
		{
			get
			{
				return( this.m_effectiveLayoutables );
			}
			set
			{
				// Assigning the current reference does nothing, which keeps a list from being
				// cleared before it is copied from itself. Otherwise the existing list object is
				// reused: if it holds [a, b] and [c] is assigned, that same object now holds [c],
				// so anyone still holding it sees the change.
				if( !object.ReferenceEquals( value, this.m_effectiveLayoutables ) )
				{
					if( value == null )
					{
						this.m_effectiveLayoutables = null;
					}
					else
					{
						if( m_effectiveLayoutables != null )
							m_effectiveLayoutables.Clear();
						else
							m_effectiveLayoutables = new ArrayList();

						foreach( object layoutable in value )
						{
							this.m_effectiveLayoutables.Add( layoutable );
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Counts consecutive posts that reported a cutoff: cutoff, cutoff, then none gives 1, 2,
		/// then 0.
		/// </summary>
		public int KeepTogetherFailureCount
		{
			get
			{
				return( this.m_keepTogetherFailureCount );
			}
		}

		public IList CutOffLayoutables
		{
			get
			{
				return( this.m_cutoffLayoutables );
			}
		}

		/// <summary>
		/// Stores the values first so handlers read this pass's results. It then raises either the
		/// partial notification (cutoff given) or the full one, and always the general one
		/// afterwards. All of them share one event args object, so any handler may set Restart or
		/// overwrite an earlier handler's choice. The return value is whatever Restart holds at the
		/// end.
		/// </summary>
		public virtual bool PostChildrenMinMaxResults( ILayoutable layoutable, bool areaUsedAsConstraints, bool isUnderAutoLayoutControl, ILayoutable cutoffLayoutable, SizeF neededSpace, bool keepTogether, MinMax cumulativeMinMax, MinMax constraints, LayoutableCollection parentList, object context )
		{
			this.AreaUsedAsConstraints = areaUsedAsConstraints;
			this.IsUnderAutoLayoutControl = isUnderAutoLayoutControl;
			this.CutoffLayoutable = cutoffLayoutable;
			this.NeededSpace = neededSpace;
			this.KeepTogether = keepTogether;
			this.CumulativeMinMax = cumulativeMinMax;
			this.Constraints = constraints;

            RestartLayoutEventArgs eventArgs = new RestartLayoutEventArgs(layoutable, parentList, context);

			if( cutoffLayoutable != null )
			{
				this.m_keepTogetherFailureCount++;

                this.OnPartialChildrenMinMaxResultsPosted(layoutable, eventArgs);
			}
			else
			{
				this.m_keepTogetherFailureCount = 0;

                this.OnFullChildrenMinMaxResultsPosted(layoutable, eventArgs);
			}

            this.OnChildrenMinMaxResultsPosted(layoutable, eventArgs);

			return( eventArgs.Restart );
		}

        public event RestartLayoutEventHandler PartialChildrenMinMaxResultsPosted;
        public interface IPartialChildrenMinMaxResultsPosted
        {
            void OnPartialChildrenMinMaxResultsPosted(GroupAreaResults sender, RestartLayoutEventArgs eventArgs);
        }

        public event RestartLayoutEventHandler FullChildrenMinMaxResultsPosted;
        public interface IFullChildrenMinMaxResultsPosted
        {
            void OnFullChildrenMinMaxResultsPosted(GroupAreaResults sender, RestartLayoutEventArgs eventArgs);
        }

        public event RestartLayoutEventHandler ChildrenMinMaxResultsPosted;
        public interface IChildrenMinMaxResultsPosted
        {
            void OnChildrenMinMaxResultsPosted(GroupAreaResults sender, RestartLayoutEventArgs eventArgs);
        }


		protected virtual void OnPartialChildrenMinMaxResultsPosted( ILayoutable layoutable, RestartLayoutEventArgs eventArgs )
		{
			// The layoutable itself is told before the event subscribers; the other two notifiers
			// keep the same order.
			if( layoutable is IPartialChildrenMinMaxResultsPosted )
            {
                ( ( IPartialChildrenMinMaxResultsPosted )layoutable ).OnPartialChildrenMinMaxResultsPosted( this, eventArgs );
            }

            if( this.PartialChildrenMinMaxResultsPosted != null )
            {
                this.PartialChildrenMinMaxResultsPosted( this, eventArgs );
            }
		}

		protected virtual void OnFullChildrenMinMaxResultsPosted( ILayoutable layoutable, RestartLayoutEventArgs eventArgs )
		{
			if( layoutable is IFullChildrenMinMaxResultsPosted )
            {
                ( ( IFullChildrenMinMaxResultsPosted )layoutable ).OnFullChildrenMinMaxResultsPosted( this, eventArgs );
            }

            if( this.FullChildrenMinMaxResultsPosted != null )
            {
                this.FullChildrenMinMaxResultsPosted( this, eventArgs );
            }
		}

		protected virtual void OnChildrenMinMaxResultsPosted( ILayoutable layoutable, RestartLayoutEventArgs eventArgs )
		{
			if( layoutable is IChildrenMinMaxResultsPosted )
            {
                ( ( IChildrenMinMaxResultsPosted )layoutable ).OnChildrenMinMaxResultsPosted( this, eventArgs );
            }

            if( this.ChildrenMinMaxResultsPosted != null )
            {
                this.ChildrenMinMaxResultsPosted( this, eventArgs );
            }
		}
	}

	#endregion

	#region GroupAreaResultsNonCopying Class

	/// <summary>
	/// Starts with a null effective list and stores assigned lists by reference, so the caller and
	/// these results share one list.
	/// </summary>
	internal class GroupAreaResultsNonCopying : GroupAreaResults
	{
		public GroupAreaResultsNonCopying()
			:base( null )
		{
		}

		public override IList EffectiveLayoutables
		{
			set
			{
				this.m_effectiveLayoutables = value;
			}
			get
			{
				return( this.m_effectiveLayoutables );
			}
		}
	}

	#endregion
}
