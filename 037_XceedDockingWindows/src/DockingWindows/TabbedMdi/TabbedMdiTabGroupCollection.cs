/*
 * Keeps the ordered list of tab groups for one TabbedMdiManager and keeps each group's state in
 * step with changes to that list. Inserting a group that holds forms configures those forms, gives
 * the group the manager and its bounds, and takes its forms out of every other group. It then
 * selects and lays out the group and reports the addition. Inserting a group with no forms leaves
 * the list unchanged. Removing a group first asks the manager, then gives the group's space to a
 * neighbour, detaches it and lays out the first remaining group.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Xceed.DockingWindows.TabbedMdi
{
	public class TabbedMdiTabGroupCollection : Collection<TabbedMdiTabGroup>
	{
		internal TabbedMdiTabGroupCollection( TabbedMdiManager manager )
		{
			if( manager == null )
				throw new ArgumentNullException( "manager" );

			m_manager = manager;
		}

		#region Collection methods

		public new TabbedMdiTabGroup this[ int index ]
		{
			get
			{
				return base[ index ];
			}
		}

		/// <summary>
		/// For each form in the given group, removes that form from every other group in the list,
		/// so the form ends up only in this group. The given group is already in the list here, so
		/// it is skipped by a reference comparison.
		/// </summary>
		private void RemoveDublicatForms( TabbedMdiTabGroup group )
		{
			for( int i = 0; i < group.MdiForms.Count; i++ )
			{
				for( int j = 0; j < this.Count; j++ )
				{
					if( group != this[ j ] )
					{
						int index = this[ j ].MdiForms.IndexOf( group.MdiForms[ i ] );
						if( index != -1 )
							this[ j ].MdiForms.RemoveAt( index );
					}
				}
			}
		}

		/// <summary>
		/// Before the group at index is removed, a neighbour takes over its space. Example with
		/// IsHorizontal: group 0 at Y=0 with height 100 and group 1 at Y=100 with height 50.
		/// Removing index 1 makes group 0 150 high. Removing index 0 moves group 1 to Y=0 with
		/// height 150. With a single group nothing changes.
		/// </summary>
		internal void CorrectGroupBounds( int index )
		{
			if( this.Count > 1 )
			{
				if( index > 0 )
				{
					if( m_manager.IsHorizontal )
						this[ index - 1 ].BoundsInternal = new Rectangle( this[ index - 1 ].Bounds.X, this[ index - 1 ].Bounds.Y, this[ index - 1 ].Bounds.Width, this[ index - 1 ].Bounds.Height + this[ index ].Bounds.Height );
					else
						this[ index - 1 ].BoundsInternal = new Rectangle( this[ index - 1 ].Bounds.X, this[ index - 1 ].Bounds.Y, this[ index - 1 ].Bounds.Width + this[ index ].Bounds.Width, this[ index - 1 ].Bounds.Height );
				}
				else
				{
					if( m_manager.IsHorizontal )
						this[ index + 1 ].BoundsInternal = new Rectangle( this[ index ].Bounds.X, this[ index ].Bounds.Y, this[ index + 1 ].Bounds.Width, this[ index + 1 ].Bounds.Height + this[ index ].Bounds.Height );
					else
						this[ index + 1 ].BoundsInternal = new Rectangle( this[ index ].Bounds.X, this[ index ].Bounds.Y, this[ index + 1 ].Bounds.Width + this[ index ].Bounds.Width, this[ index + 1 ].Bounds.Height );
				}
			}
		}
		#endregion

		#region Base class overrides

		/// <summary>
		/// Groups go through RemoveAt one by one, so each passes through RemoveItem. The attempts
		/// counter stops the loop if a removal is cancelled, and base.ClearItems then drops any
		/// groups left over without events.
		/// </summary>
		protected override void ClearItems()
		{
			for( int attempts = this.Count; attempts > 0 && this.Count > 0; attempts-- )
			{
				this.RemoveAt( 0 );
			}

			base.ClearItems();
		}

		protected override void InsertItem( int index, TabbedMdiTabGroup item )
		{
			if( item == null )
				throw new ArgumentNullException( "item" );

			if( this.Contains( item ) )
				throw new ArgumentException( "Adding item is already in group" );

			// A group with no forms is not inserted and raises no error.
			if( item.MdiForms.Count > 0 )
			{
				AddingGroupEventArgs addingGroupEventArgs = new AddingGroupEventArgs( item, index );

				if( addingGroupEventArgs.Cancel == false )
				{
					if( m_manager.IsSubscribed == true )
					{
						bool allowDrag = item.TabStrip.AllowDrag;
						item.TabStrip.AllowDrag = false;

						foreach( System.Windows.Forms.Form mdiChild in item.MdiForms )
						{
							m_manager.ConfigureForm( mdiChild );
						}

						item.TabStrip.AllowDrag = allowDrag;

						item.SetManager( m_manager );

						// GetNextGroupBounds is called while the group is not yet in the list.
						item.BoundsInternal = m_manager.GetNextGroupBounds( index );
					}

					base.InsertItem( index, item );

					this.RemoveDublicatForms( item );

					m_manager.SelectedTabGroup = item;

					if( m_manager.IsSubscribed == true )
					{

						item.Layout();

						// The group that now follows the inserted one, if any, is laid out again.
						if( ( m_manager.TabGroups.Count > ( index + 1 ) ) && ( index + 1 > 0 ) )
							m_manager.TabGroups[ index + 1 ].Layout();
					}

					// The position is looked up again because the steps above run manager and
					// group code. The event is raised only if the group is still in the list.
					index = this.IndexOf( item );
					if( index >= 0 )
						m_manager.OnGroupAdded( new GroupAddedEventArgs( item, index ) );
				}
			}
		}

		protected override void RemoveItem( int index )
		{
			if( index < 0 || index >= this.Count )
				throw new ArgumentOutOfRangeException( "index" );

			// Raises an InvalidOperationException if there's nothing in the collection.

			if( this.Count < 1 )
				throw new InvalidOperationException( "An attempt was made to remove an item from an empty TabbedMdiTabGroupCollection." );

			RemovingGroupEventArgs removingGroupEventArgs = new RemovingGroupEventArgs( index );
			// The manager can cancel the removal. Bounds are corrected before base removal, while
			// the neighbours' indices still match.
			m_manager.OnRemovingGroup( removingGroupEventArgs );

			if( removingGroupEventArgs.Cancel == false )
			{
				this.CorrectGroupBounds( index );

				this[ index ].SetManager( null );
				base.RemoveItem( index );

				if( this.Count > 0 )
					this[ 0 ].Layout();

				m_manager.OnGroupRemoved( new GroupRemovedEventArgs( index ) );
			}
		}

		protected override void SetItem( int index, TabbedMdiTabGroup item )
		{
			if( index < 0 || index >= this.Count )
				throw new ArgumentOutOfRangeException( "index" );

			if( item == null )
				throw new ArgumentNullException( "item" );

			// The replaced group loses its manager. The new group gets it only while the manager
			// is subscribed, and its bounds and layout are not touched here.
			this[ index ].SetManager( null );

			if( m_manager.IsSubscribed == true )
				item.SetManager( m_manager );

			base.SetItem( index, item );
		}
		#endregion

		#region Private members

		private TabbedMdiManager m_manager;
		#endregion
	}
}
