/*
 * A tab strip for one MDI tab group that also lets the user drag a tab out of the strip, either to
 * move its form into another group or to split it into a new group. Context menus offer the same
 * actions. While a drag is active, OnMouseMove hit-tests every group of the manager, records
 * either an insert target or a new-group index, and draws an outline frame on screen. OnMouseUp
 * then acts on whatever the last move recorded, or shows a menu of group actions. Menu items are
 * built once, stored by resource key, and added to menus on demand.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xceed.DockingWindows.TabStrip;
using Xceed.Utils.Drawing;

namespace Xceed.DockingWindows.TabbedMdi
{
	internal class TabbedMdiTabStrip : TabStrip.TabStrip
	{
		public TabbedMdiTabStrip( TabbedMdiTabGroup group )
		{
			if( group == null )
				throw new ArgumentNullException( "group" );

			m_group = group;
			this.Dock = DockStyle.Top;

			// Our MDI scrollbars already handle the bottom MDI scrolling when
			// resizing mdi children.
			this.CollapseUnselectedTabs = false;

			this.FitMode = Xceed.DockingWindows.TabStrip.FitMode.Scroll;

			this.Kind = TabStripKind.TabbedMdi;

			this.Orientation = Orientation.Horizontal;

			this.ContentPosition = ContentPosition.Bottom;

			this.ShowCloseButton = true;

			m_groupContextMenu = new ContextMenuStrip();
			m_dragCursor = GetDragCursor();
			m_verticalImage = GetVerticalImage();
			m_horizontalImage = GetHorizontalImage();

			// Must run after the images above are loaded, because the new-group items take
			// m_horizontalImage and m_verticalImage.
			this.InitTabsContextMenu();
		}

		#region Private methods
		/// <summary>
		/// m_rcFrame is the frame currently on screen. The old frame is drawn again before the new
		/// one, and an unchanged rectangle does nothing, so repeated calls with the same value
		/// leave the frame as it is. Passing Rectangle.Empty only draws the old frame again.
		/// </summary>
		private void DrawFrame( Rectangle frameRect )
		{
			if( m_rcFrame != frameRect )
			{
				if( !m_rcFrame.IsEmpty )
				{
					DrawTool.DrawWindowMoveFrame( m_rcFrame );
				}

				m_rcFrame = frameRect;

				if( !m_rcFrame.IsEmpty )
				{
					DrawTool.DrawWindowMoveFrame( m_rcFrame );
				}
			}
		}

		/// <summary>
		/// Resources are read from this assembly's manifest by full name. A missing resource makes
		/// the constructor throw InvalidOperationException.
		/// </summary>
		private Cursor GetDragCursor()
		{
			// Get the manifest resource stream that contains the image.
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream cursorStream = asm.GetManifestResourceStream( c_sDragCursorPath );

			if( cursorStream == null )
				throw new InvalidOperationException( "Unable to load the drag cursor from the resources." );

			return new Cursor( cursorStream );
		}

		private Image GetVerticalImage()
		{
			// Get the manifest resource stream that contains the image.
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream cursorStream = asm.GetManifestResourceStream( c_sVerticalIconPath );

			if( cursorStream == null )
				throw new InvalidOperationException( "Unable to load the vertical image from the resources." );

			return Image.FromStream( cursorStream );
		}

		private Image GetHorizontalImage()
		{
			// Get the manifest resource stream that contains the image.
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream cursorStream = asm.GetManifestResourceStream( c_sHorizontalIconPath );

			if( cursorStream == null )
				throw new InvalidOperationException( "Unable to load the vertical image from the resources." );

			return Image.FromStream( cursorStream );
		}

		/// <summary>
		/// Looks only at the last group. Its height less its tab strip height must be at least
		/// twice c_iSplitMinMdiChildSize plus this strip's height. Example: height 200 and strip 25
		/// gives 175, which is at least 20 + 25 = 45, so a new group is allowed.
		/// </summary>
		private bool IsNewHGroupPossible()
		{
			bool fAllow = false;

			int iGroupCount = this.Manager.TabGroups.Count;
			int iHeight;
			Rectangle groupsRect = this.Manager.TabGroups[ iGroupCount - 1 ].Bounds;
			iHeight = groupsRect.Height - this.Manager.TabGroups[ iGroupCount - 1 ].TabStrip.Bounds.Height;
			if( iHeight >= ( c_iSplitMinMdiChildSize * 2 ) + this.Bounds.Height )
				fAllow = true;

			return fAllow;
		}

		/// <summary>
		/// The last group's width less its splitter width must be at least 20. Example: width 300
		/// and splitter 4 gives 296, so a new group is allowed.
		/// </summary>
		private bool IsNewVGroupPossible()
		{
			bool fAllow = false;

			int iGroupCount = this.Manager.TabGroups.Count;
			int iWeight;
			Rectangle groupsRect = this.Manager.TabGroups[ iGroupCount - 1 ].Bounds;
			iWeight = groupsRect.Width - this.Manager.TabGroups[ iGroupCount - 1 ].SplitterBounds.Width;
			if( iWeight >= ( c_iSplitMinMdiChildSize * 2 ) )
				fAllow = true;

			return fAllow;
		}

		/// <summary>
		/// A tab can only be split off when this strip holds more than one tab. The horizontal item
		/// appears when there is one group or the orientation is not vertical. The vertical item
		/// appears when there is one group or the manager is not horizontal.
		/// </summary>
		internal void InitContextMenuLayoutItems( ContextMenuStrip contextMenu )
		{
			if( this.Tabs.Count > 1 )
			{
				// Add group creation items

				if( ( this.Manager.TabGroups.Count <= 1 ) || ( this.Manager.TabGroupOrientation != Orientation.Vertical ) )
				{
					if( this.IsNewHGroupPossible() == true )
						contextMenu.Items.Add( ( ToolStripMenuItem )m_contextMenuItems[ c_NewHGroupeItem ] );
				}

				if( ( this.Manager.TabGroups.Count <= 1 ) || ( this.Manager.IsHorizontal == false ) )
				{
					if( this.IsNewVGroupPossible() == true )
						contextMenu.Items.Add( ( ToolStripMenuItem )m_contextMenuItems[ c_NewVGroupeItem ] );
				}
			}

			// Add move wizard items
			if( this.AllowDrag == true )
				this.FillGroupsItemsToContextMenu( contextMenu );
		}

		private void InitTabsContextMenu()
		{
			// close item
			ToolStripMenuItem closeItem = new ToolStripMenuItem( ResourceManagerExt.GetString( c_closeItem ) );
			closeItem.Click += new EventHandler( closeItem_Click );
			m_contextMenuItems[ c_closeItem ] = closeItem;

			// "Move to next tabgroup" item
			ToolStripMenuItem moveToNextGroupItem = new ToolStripMenuItem( ResourceManagerExt.GetString( c_moveToNextGroupItem ) );
			moveToNextGroupItem.Click += new EventHandler( moveToNextGroupItem_Click );
			m_contextMenuItems[ c_moveToNextGroupItem ] = moveToNextGroupItem;

			// "Move to previous tabgroup" item
			ToolStripMenuItem moveToPreviousGroupItem = new ToolStripMenuItem( ResourceManagerExt.GetString( c_moveToPreviousGroupItem ) );
			moveToPreviousGroupItem.Click += new EventHandler( moveToPreviousGroupItem_Click );
			m_contextMenuItems[ c_moveToPreviousGroupItem ] = moveToPreviousGroupItem;

			// "New H group" item
			ToolStripMenuItem newHGroupItem = new ToolStripMenuItem( ResourceManagerExt.GetString( c_NewHGroupeItem ) );
			newHGroupItem.Click += new EventHandler( this.GroupMenuItemNewHGroup_Click );
			newHGroupItem.Image = m_horizontalImage;
			m_contextMenuItems[ c_NewHGroupeItem ] = newHGroupItem;

			// "New V group" item
			ToolStripMenuItem newVGroupItem = new ToolStripMenuItem( ResourceManagerExt.GetString( c_NewVGroupeItem ) );
			newVGroupItem.Click += new EventHandler( this.GroupMenuItemNewVGroup_Click );
			newVGroupItem.Image = m_verticalImage;
			m_contextMenuItems[ c_NewVGroupeItem ] = newVGroupItem;
		}

		/// <summary>
		/// The menu is rebuilt on every use. After Clear the count is 0, so the separator is added
		/// only if layout items were added. The cancel item has no Click handler, so choosing it
		/// just closes the menu.
		/// </summary>
		private void InitGroupContextMenu()
		{
			m_groupContextMenu.Items.Clear();

			int iInitialItemsCount = m_groupContextMenu.Items.Count;

			this.InitContextMenuLayoutItems( m_groupContextMenu );

			if( m_groupContextMenu.Items.Count > iInitialItemsCount )
				m_groupContextMenu.Items.Add( new ToolStripSeparator() );

			ToolStripMenuItem cancelItem = new ToolStripMenuItem();
			cancelItem.Text = Xceed.DockingWindows.Resources.resources.ContextMenuCancel;
			m_groupContextMenu.Items.Add( cancelItem );
		}

		/// <summary>
		/// In horizontal layout, returns the group's area below its tab strip and splitter;
		/// otherwise, the area right of the splitter and below the strip. With a bottom-aligned
		/// strip the rectangle moves up by the strip height. The result is in the same space as
		/// group bounds and is later converted through MdiClient.RectangleToScreen.
		/// </summary>
		private Rectangle GetFrameRectGroupInsert( TabbedMdiTabGroup group )
		{
			Rectangle rcFrame = Rectangle.Empty;
			if( this.Manager.IsHorizontal )
			{
				rcFrame = new Rectangle( group.Bounds.X, group.Bounds.Y + group.TabStrip.Height + group.SplitterBounds.Height, group.Bounds.Width, group.Bounds.Height - group.TabStrip.Height - group.SplitterBounds.Height );
			}
			else
			{
				rcFrame = new Rectangle( group.Bounds.X + group.SplitterBounds.Width, group.Bounds.Y + group.TabStrip.Height, group.Bounds.Width - group.SplitterBounds.Width, group.Bounds.Height - group.TabStrip.Height );
			}
			if( group.TabStripAlignment == MdiTabStripAlignment.Bottom )
				rcFrame.Y -= group.TabStrip.Height;

			return rcFrame;
		}

		/// <summary>
		/// A band 10 pixels tall along the group's bottom edge. Example: bounds Y=0 and height 200
		/// give Y=190 and height 10. With a bottom tab strip the band sits just below the splitter
		/// instead.
		/// </summary>
		private Rectangle GetRectCreateGroupHorizontal( TabbedMdiTabGroup group )
		{
			Rectangle rcHorizontal = Rectangle.Empty;
			rcHorizontal = new Rectangle( group.Bounds.X, group.Bounds.Bottom - c_iMouseCreateGroupIndent, group.Bounds.Width, c_iMouseCreateGroupIndent );
			if( group.TabStripAlignment == MdiTabStripAlignment.Bottom )
				rcHorizontal.Y = group.Bounds.Y + group.SplitterBounds.Height;

			return rcHorizontal;
		}

		/// <summary>
		/// A band 10 pixels wide along the group's right edge.
		/// </summary>
		private Rectangle GetRectCreateGroupVertical( TabbedMdiTabGroup group )
		{
			Rectangle rcVertical = Rectangle.Empty;
			rcVertical = new Rectangle( group.Bounds.Right - c_iMouseCreateGroupIndent, group.Bounds.Y, c_iMouseCreateGroupIndent, group.Bounds.Height );

			return rcVertical;
		}

		/// <summary>
		/// Handlers can cancel the menu through OnShowingTabMenu before it is rebuilt. The items
		/// are cleared and refilled: close, docking items for an MdiChildWindow, then layout and
		/// move items. A trailing separator is then dropped.
		/// </summary>
		private void ShowTabContextMenu( Point mousePos )
		{
			ShowingMenuEventArgs showingMenuEventArgs = new ShowingMenuEventArgs( m_tabsContextMenu );
			this.Manager.OnShowingTabMenu( showingMenuEventArgs );

			if( showingMenuEventArgs.Cancel == false )
			{
				m_tabsContextMenu.Items.Clear();

				if( this.Manager.AllowClose == true )
				{
					m_tabsContextMenu.Items.Add( ( ToolStripMenuItem )m_contextMenuItems[ c_closeItem ] );
					m_tabsContextMenu.Items.Add( new ToolStripSeparator() );
				}

				Form tab = ( ( MdiChildTab )this.SelectedTab ).MdiChild;

				if( tab is MdiChildWindow )
				{
					if( m_dockingContextMenuHelper == null )
					{
						m_dockingContextMenuHelper = new ContextMenuHelper();
					}
					int itemsCount = m_tabsContextMenu.Items.Count;
					m_dockingContextMenuHelper.FillMenuItems( tab, m_tabsContextMenu );
					// A separator is added only if the helper added items of its own.
					if( m_tabsContextMenu.Items.Count > itemsCount )
						m_tabsContextMenu.Items.Add( new ToolStripSeparator() );
				}

				this.InitContextMenuLayoutItems( m_tabsContextMenu );

				if( m_tabsContextMenu.Items.Count > 0 && m_tabsContextMenu.Items[ m_tabsContextMenu.Items.Count - 1 ] is ToolStripSeparator )
					m_tabsContextMenu.Items.RemoveAt( m_tabsContextMenu.Items.Count - 1 );

				m_tabsContextMenu.Show( mousePos );
			}
		}

		/// <summary>
		/// The previous and next targets are reset on every call, so the move handlers use the
		/// groups found for the menu just built. Example: three groups with the selected form in
		/// group 1 add both items, targeting groups 0 and 2. The search stops at the first group
		/// holding the form.
		/// </summary>
		private void FillGroupsItemsToContextMenu( ContextMenuStrip menuStrip )
		{
			TabbedMdiTabGroupCollection groups = this.Manager.TabGroups;

			m_previousTabGroup = null;
			m_nextTabGroup = null;

			if( groups != null && groups.Count > 1 && this.SelectedTab != null )
			{
				Form selectedForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
				if( selectedForm != null )
				{
					for( int i = 0; i < groups.Count; i++ )
					{
						if( groups[ i ].MdiForms.Contains( selectedForm ) )
						{
							if( i > 0 )
							{
								m_previousTabGroup = groups[ i - 1 ];
								menuStrip.Items.Add( ( ToolStripMenuItem )m_contextMenuItems[ c_moveToPreviousGroupItem ] );
							}
							if( i < ( groups.Count - 1 ) )
							{
								m_nextTabGroup = groups[ i + 1 ];
								menuStrip.Items.Add( ( ToolStripMenuItem )m_contextMenuItems[ c_moveToNextGroupItem ] );
							}

							return;
						}
					}
				}
			}
		}
		#endregion

		#region Base class overrides

		protected override void OnPaint( PaintEventArgs e )
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter( m_lock, ref lockTaken );
				// This only turns the close button off. Nothing here turns it back on.
				if( ( this.Manager != null ) && ( this.Manager.AllowClose == false ) )
					this.ShowCloseButton = false;
			}
			finally
			{
				if( lockTaken )
					Monitor.Exit( m_lock );
			}
			base.OnPaint( e );
		}

		protected internal override void CancelTabDrag()
		{
			base.CancelTabDrag();
			// Clears the drag flag and frame state so a later mouse up does not act on a cancelled
			// drag.
			m_bDragingGroup = false;
			m_rcFrame = Rectangle.Empty;
			this.Cursor = Cursors.Default;
		}

		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			if( e != null )
				base.OnMouseDown( e );

			if( this.Manager != null )
			{
				// A press anywhere on the strip selects this group. Drag tracking starts only if
				// modifications are allowed and the press is on a tab.
				this.Manager.SelectedTabGroup = this.Group;

				if( e != null && this.Manager.AllowModifications == true && this.GetTabAtPoint( e.Location ) != null )
					m_bDragingGroup = true;
			}
		}

		protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			// The outline frame is removed first. A non-default cursor means the last move was
			// over the MDI client outside this strip. One of three things then happens: a new
			// group is created at the recorded index, the form is inserted into the recorded
			// group, or the group menu is shown.
			DrawFrame( Rectangle.Empty );
			if( m_bDragingGroup )
			{
				m_bDragingGroup = false;
				if( this.Cursor != Cursors.Default )
				{
					this.Cursor = Cursors.Default;
					if( m_autoCreateGroupIndex > -1 )
					{
						// The orientation of the hovered edge is applied only on the first split.
						// Later splits keep the existing orientation.
						if( this.Manager.TabGroups.Count == 1 )
							this.Manager.TabGroupOrientation = m_createNewGroupIsVertical ? Orientation.Vertical : Orientation.Horizontal;

						Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;

						this.Manager.InsertIntoGroup = m_insertIntoGroup;
						TabbedMdiTabGroup group = new TabbedMdiTabGroup();
						group.MdiForms.Add( tempForm );
						this.Manager.TabGroups.Insert( m_autoCreateGroupIndex, group );
					}

					else if( m_autoInsertGroup != null )
					{
						Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
						// An index of -1 (no tab under the pointer) or one past the end appends
						// the form at the end.
						if( m_autoInsertGroupIndex < 0 || m_autoInsertGroupIndex > m_autoInsertGroup.MdiForms.Count )
							m_autoInsertGroupIndex = m_autoInsertGroup.MdiForms.Count;
						m_autoInsertGroup.MdiForms.Insert( m_autoInsertGroupIndex, tempForm );
					}

					else
					{
						ShowingMenuEventArgs showingMenuEventArgs = new ShowingMenuEventArgs( m_groupContextMenu );
						this.Manager.OnShowingDragMenu( showingMenuEventArgs );

						if( showingMenuEventArgs.Cancel == false )
						{
							this.InitGroupContextMenu();
							m_groupContextMenu.Show( this, e.Location );
						}
					}
				}
			}

			// A right click shows the tab menu at the screen mouse position, after any drag
			// handling above.
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				TabbedMdiManager manager = this.Manager;
				if( manager != null )
					this.ShowTabContextMenu( Control.MousePosition );
			}

			base.OnMouseUp( e );
		}

		/// <summary>
		/// The group's height less its strip height must exceed this strip's height plus 20.
		/// Example: height 60 and strip 25 give 35, which is at most 25 + 20 = 45, so insertion is
		/// refused.
		/// </summary>
		private bool CheckHorizontalInsertingPossibility( TabbedMdiTabGroup group )
		{
			bool fAllow = true;

			int iHeight;
			Rectangle groupsRect = group.Bounds;
			iHeight = groupsRect.Height - group.TabStrip.Bounds.Height;
			if( iHeight <= this.Bounds.Height + ( c_iSplitMinMdiChildSize * 2 ) )
				fAllow = false;

			return fAllow;
		}

		/// <summary>
		/// The group's width plus its splitter width must exceed 20.
		/// </summary>
		private bool CheckVerticalInsertingPossibility( TabbedMdiTabGroup group )
		{
			bool fAllow = true;

			Rectangle groupRect = group.Bounds;
			if( groupRect.Width + group.SplitterBounds.Width <= ( c_iSplitMinMdiChildSize * 2 ) )
				fAllow = false;

			return fAllow;
		}

		protected override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
		{
			// Targets are reset on every move, so OnMouseUp only sees what the latest move found.
			this.m_autoInsertGroup = null;
			this.m_autoCreateGroupIndex = -1;

			if( m_bDragingGroup )
			{
				System.Drawing.Point mousePoint = e.Location;
				// Converts from strip coordinates to the parent's coordinates by adding Location,
				// the same space as the strip and MdiClient bounds.
				mousePoint.X = mousePoint.X + this.Location.X;
				mousePoint.Y = mousePoint.Y + this.Location.Y;

				// Cursor remains on MDI Host
				if( !this.Bounds.Contains( mousePoint ) && this.Manager.MdiClient.Bounds.Contains( mousePoint ) )
				{
					this.Cursor = m_dragCursor;

					Rectangle rcFrame = Rectangle.Empty;

					// Groups are scanned in order and the first hit wins. A hit on a tab strip
					// means insert. Otherwise the edge bands are checked when this strip has more
					// than one tab.
					for( int i = 0; i < this.Manager.TabGroups.Count; i++ )
					{
						// Check TabStrip
						TabbedMdiTabGroup iterateGroup = this.Manager.TabGroups[ i ];
						if( iterateGroup.TabStrip.Bounds.Contains( mousePoint ) )
						{
							m_autoInsertGroup = iterateGroup;
							// Both X and Y are taken relative to the target strip.
							Point pointInTabStrip = new Point( mousePoint.X - iterateGroup.TabStrip.Location.X, mousePoint.Y - iterateGroup.TabStrip.Location.Y );
							this.m_autoInsertGroupIndex = iterateGroup.TabStrip.Tabs.IndexOf( iterateGroup.TabStrip.GetTabAtPoint( pointInTabStrip ) );

							rcFrame = GetFrameRectGroupInsert( iterateGroup );
							break;
						}

						if( this.Tabs.Count > 1 )
						{
							bool fCanInsertHorizontal = false;
							bool fCanInsertVertical = false;
							Point pointInMdiHost = new Point( ( mousePoint.X - this.Manager.MdiClient.Bounds.X ), ( mousePoint.Y - this.Manager.MdiClient.Bounds.Y ) );

							// With a single group both edges are tested. If both match, the
							// horizontal split wins.
							if( this.Manager.IsHorizontal || this.Manager.TabGroups.Count == 1 )
							{
								Rectangle rcHorizontal = GetRectCreateGroupHorizontal( iterateGroup );
								fCanInsertHorizontal = rcHorizontal.Contains( pointInMdiHost );
								if( fCanInsertHorizontal )
									//the attempt of inserting must be checked
									fCanInsertHorizontal = CheckHorizontalInsertingPossibility( iterateGroup );
							}

							if( this.Manager.IsHorizontal == false || this.Manager.TabGroups.Count == 1 )
							{
								Rectangle rcVertical = GetRectCreateGroupVertical( iterateGroup );
								fCanInsertVertical = rcVertical.Contains( pointInMdiHost );
								if( fCanInsertVertical )
									//the attempt of inserting must be checked
									fCanInsertVertical = CheckVerticalInsertingPossibility( iterateGroup );
							}

							if( fCanInsertVertical || fCanInsertHorizontal )
							{
								// The new group goes after the hovered group, or before it when
								// that group's strip is at the bottom. Example: a group at Y=0
								// that is 200 high gets a frame at Y=100, 100 high.
								this.m_autoCreateGroupIndex = i + 1;
								m_insertIntoGroup = iterateGroup;

								if( fCanInsertHorizontal )
								{
									rcFrame = new Rectangle( iterateGroup.Bounds.X, iterateGroup.Bounds.Y + ( iterateGroup.Bounds.Height / 2 ), iterateGroup.Bounds.Width, iterateGroup.Bounds.Bottom - ( iterateGroup.Bounds.Y + ( iterateGroup.Bounds.Height / 2 ) ) );
									if( iterateGroup.TabStripAlignment == MdiTabStripAlignment.Bottom )
									{
										this.m_autoCreateGroupIndex = i;
										rcFrame.Y = iterateGroup.Bounds.Y + iterateGroup.SplitterBounds.Height;
									}
									m_createNewGroupIsVertical = false;
								}

								if( fCanInsertVertical && !fCanInsertHorizontal )
								{
									rcFrame = new Rectangle( iterateGroup.Bounds.X + ( iterateGroup.Bounds.Width / 2 ), iterateGroup.Bounds.Y, iterateGroup.Bounds.Right - ( iterateGroup.Bounds.X + ( iterateGroup.Bounds.Width / 2 ) ), iterateGroup.Bounds.Height );
									m_createNewGroupIsVertical = true;
								}

								break;
							}
						}
					}

					if( m_autoInsertGroup == null && m_autoCreateGroupIndex == -1 )
					{
						this.DrawFrame( Rectangle.Empty );
					}
					else
					{
						// The frame is built in MdiClient coordinates and converted to screen
						// coordinates for DrawFrame.
						rcFrame = this.Manager.MdiClient.RectangleToScreen( rcFrame );
						this.DrawFrame( rcFrame );
					}
				}
				else
				{
					this.Cursor = Cursors.Default;
					this.DrawFrame( Rectangle.Empty );
				}
			}

			base.OnMouseMove( e );
		}
		#endregion

		#region MenuHadlers
		/// <summary>
		/// The target was set by FillGroupsItemsToContextMenu when the menu was built. The form is
		/// appended at the end of that group.
		/// </summary>
		private void moveToPreviousGroupItem_Click( object sender, EventArgs e )
		{
			Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
			m_previousTabGroup.MdiForms.Insert( m_previousTabGroup.MdiForms.Count, tempForm );
		}

		private void moveToNextGroupItem_Click( object sender, EventArgs e )
		{
			Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
			m_nextTabGroup.MdiForms.Insert( m_nextTabGroup.MdiForms.Count, tempForm );
		}

		private void closeItem_Click( object sender, EventArgs e )
		{
			this.OnCloseButtonClick();
		}

		private void GroupMenuItemNewHGroup_Click( object sender, System.EventArgs e )
		{
			// Sets the orientation, then appends a new group holding the selected form. The
			// collection's insert then removes the form from its old group.
			this.Manager.TabGroupOrientation = Orientation.Horizontal;
			Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
			TabbedMdiTabGroup group = new TabbedMdiTabGroup();
			group.MdiForms.Add( tempForm );
			this.Manager.TabGroups.Add( group );
		}

		private void GroupMenuItemNewVGroup_Click( object sender, System.EventArgs e )
		{
			this.Manager.TabGroupOrientation = Orientation.Vertical;
			Form tempForm = ( ( MdiChildTab )this.SelectedTab ).MdiChild;
			TabbedMdiTabGroup group = new TabbedMdiTabGroup();
			group.MdiForms.Add( tempForm );
			this.Manager.TabGroups.Add( group );
		}
		#endregion

		#region Private members

		private const string c_sDragCursorPath = "Xceed.DockingWindows.TabbedMdi.Resources.DragCursor.cur";

		// Don't allow groups to have the size less when this constant
		private const int c_iSplitMinMdiChildSize = 10;

		private const string c_sVerticalIconPath = "Xceed.DockingWindows.TabbedMdi.Resources.Vertical.bmp";
		private const string c_sHorizontalIconPath = "Xceed.DockingWindows.TabbedMdi.Resources.Horizontal.bmp";

		/// <summary>
		/// Thickness, in pixels, of the edge bands that start a new group during a drag.
		/// </summary>
		private const int c_iMouseCreateGroupIndent = 10;

		/// <summary>
		/// These keys index m_contextMenuItems and also name the resource strings used for the item
		/// texts.
		/// </summary>
		private const string c_closeItem = "ContextMenuClose";
		private const string c_moveToNextGroupItem = "ContextMenuMoveToNextGroup";
		private const string c_moveToPreviousGroupItem = "ContextMenuMoveToPreviousGroup";
		private const string c_NewHGroupeItem = "ContextMenuMdiNewHGroup";
		private const string c_NewVGroupeItem = "ContextMenuMdiNewVGroup";

		private TabbedMdiTabGroup m_group;

		private Rectangle m_rcFrame = Rectangle.Empty;
		private ContextMenuStrip m_groupContextMenu;
		/// <summary>
		/// Set on a mouse press over a tab. Cleared on mouse up or when the drag is cancelled.
		/// </summary>
		private bool m_bDragingGroup;
		private Cursor m_dragCursor;
		private TabbedMdiTabGroup m_autoInsertGroup;
		/// <summary>
		/// Index for a group created on mouse up, or -1 when no edge band is targeted.
		/// </summary>
		private int m_autoCreateGroupIndex = -1;
		/// <summary>
		/// Tab position within m_autoInsertGroup, or -1 when no tab was under the pointer.
		/// </summary>
		private int m_autoInsertGroupIndex = -1;
		/// <summary>
		/// Hovered group, handed to the manager's InsertIntoGroup before the new group is inserted.
		/// </summary>
		private TabbedMdiTabGroup m_insertIntoGroup;
		private Hashtable m_contextMenuItems = new Hashtable();
		private ContextMenuStrip m_tabsContextMenu = new ContextMenuStrip();
		private ContextMenuHelper m_dockingContextMenuHelper;
		private TabbedMdiTabGroup m_previousTabGroup;
		private TabbedMdiTabGroup m_nextTabGroup;
		private object m_lock = new object();

		private Image m_verticalImage;
		private Image m_horizontalImage;

		#endregion

		#region Internal Properties

		public TabbedMdiTabGroup Group
		{
			get
			{
				return m_group;
			}
		}
		#endregion

		#region External properties

		/// <summary>
		/// Read through the group, so it can be null, as OnPaint and OnMouseDown check.
		/// </summary>
		public TabbedMdiManager Manager
		{
			get
			{
				return m_group.Manager;
			}
		}
		#endregion
		/// <summary>
		/// Chosen in OnMouseMove. OnMouseUp uses it only when there is a single group.
		/// </summary>
		private bool m_createNewGroupIsVertical = false;

	}
}
