/*
 * Manages one group of MDI child forms that share a tab strip. It places the strip and each child
 * inside the group's rectangle, activates the form whose tab is selected, and closes the form
 * whose tab close button is clicked. Nothing is laid out until SetManager attaches a manager,
 * which also adds the strip to the container form and copies the manager's strip appearance onto
 * it. Changing BoundsInternal or TabStripAlignment calls Layout, which positions the strip and
 * then every form in MdiForms. The group at index 0 in the manager's list gets no splitter; every
 * other group reserves a 5-pixel splitter band along its leading edge.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;

using Xceed.DockingWindows;
using Xceed.DockingWindows.TabStrip;

namespace Xceed.DockingWindows.TabbedMdi
{
	public class TabbedMdiTabGroup : IDisposable
	{
		/// <summary>
		/// The strip and the form collection both receive a back-reference to this group. Dispose
		/// removes the two handlers added here.
		/// </summary>
		public TabbedMdiTabGroup()
		{
			// Create tab strip
			this.m_tabStrip = new TabbedMdiTabStrip( this );
			
			// Create forms collection
			this.m_mdiForms = new MdiFormCollection( this );

			// Do not dock the tabstrip, we will resize it manually in LayoutTabStrip()
			this.m_tabStrip.Dock = DockStyle.None;

			// Handle tabstrip events
			this.m_tabStrip.SelectedTabChanged += new EventHandler( OnTabStripSelectedTabChanged );
			this.m_tabStrip.CloseButtonClick += new CloseButtonClickEventHandler( OnTabStripCloseButtonClick );
		}

		/// <summary>
		/// Returns null when no manager is attached, or when the selected tab is missing or is not
		/// an MdiChildTab.
		/// </summary>
		public Form SelectedForm
		{
			get
			{
				Form selectedForm = null;

				if( this.Manager != null )
				{
					MdiChildTab selectedTab = this.TabStrip.SelectedTab as MdiChildTab;

					if( selectedTab != null )
						selectedForm = selectedTab.MdiChild;
				}

				return selectedForm;
			}
		}

		public MdiTabStripAlignment TabStripAlignment
		{
			get
			{
				return this.m_tabStripAlignment;
			}
			set
			{
				// Layout runs only on a real change, so assigning the current alignment does no
				// work.
				if( this.m_tabStripAlignment != value )
				{
					this.m_tabStripAlignment = value;
					this.Layout();
				}
			}
		}

		internal TabbedMdiManager Manager
		{
			get
			{
				return this.m_manager;
			}
		}

		public MdiFormCollection MdiForms
		{
			get
			{
				return this.m_mdiForms;
			}
		}

		internal TabbedMdiTabStrip TabStrip
		{
			get
			{
				return this.m_tabStrip;
			}
		}

		/// <summary>
		/// When true, changes to BoundsInternal leave ResizeBounds as it was, so the last recorded
		/// resize rectangle survives bounds assigned in the meantime.
		/// </summary>
		internal bool IgnoreResizeBounds
		{
			get
			{
				return this.m_bIgnoreResizeBounds;
			}
			set
			{
				this.m_bIgnoreResizeBounds = value;
			}
		}

		internal Rectangle BoundsInternal
		{
			get
			{
				return this.m_rcBounds;
			}
			set
			{
				// Unchanged bounds return without layout. A new value is copied into ResizeBounds
				// unless IgnoreResizeBounds is set, and then Layout runs.
				if( this.m_rcBounds != value )
				{
					this.m_rcBounds = value;

					if( !this.IgnoreResizeBounds )
						this.m_rcResizeBounds = value;

					this.Layout();
				}
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return this.m_rcBounds;
			}
		}

		internal RectangleF ResizeBounds
		{
			get
			{
				return this.m_rcResizeBounds;
			}
			set
			{
				this.m_rcResizeBounds = value;
			}
		}		

		/// <summary>
		/// Empty when there is no manager or this is the first group in the manager's list.
		/// Otherwise it is a SPLITTER_SIZE band on the top edge when IsHorizontal, and on the left
		/// edge otherwise; for example, horizontal bounds (0,100,400,200) give (0,100,400,5).
		/// </summary>
		internal Rectangle SplitterBounds
		{
			get
			{
				Rectangle rcSplitter = Rectangle.Empty;
				
				if( ( this.Manager != null ) && ( this.Manager.TabGroups.Count > 0 ) )
				{
					if( this.Manager.TabGroups.IndexOf( this ) != 0 )
					{
						if( this.Manager.IsHorizontal )
						{
							rcSplitter = new Rectangle(
								this.BoundsInternal.X,
								this.BoundsInternal.Y,
								this.BoundsInternal.Width,
								SPLITTER_SIZE );
						}
						else
						{
							rcSplitter = new Rectangle(
								this.BoundsInternal.X,
								this.BoundsInternal.Y,
								SPLITTER_SIZE,
								this.BoundsInternal.Height );
						}
					}
				}

				return rcSplitter;
			}
		}

		public bool IsSelected
		{
			get
			{
				return ( ( this.Manager != null ) && 
					( this.Manager.SelectedTabGroup == this ) );
			}
		}

		private void OnTabStripCloseButtonClick( object sender, CloseButtonClickEventArgs e )
		{
			Form mdiChild = ( e.Tab as MdiChildTab ).MdiChild;
			mdiChild.Close();
		}

		/// <summary>
		/// Counts hidden forms that are waiting to be shown. Only the first one suspends MdiClient
		/// redraw, and each gets a VisibleChanged handler; with two hidden forms the count is 2,
		/// and redraw resumes only after both become visible.
		/// </summary>
		internal void SuspendRedrawInvisibleForm( Form form )
		{
			if( ( form.Visible == false ) && 
				( this.Manager != null ) )
			{
				form.VisibleChanged += new EventHandler( form_VisibleChanged );

				if( this.suspendRedrawCount  == 0 )				
					this.Manager.SuspendRedraw( this.Manager.MdiClient );

				this.suspendRedrawCount ++;
			}
		}

		/// <summary>
		/// Hide notifications are ignored. When the form becomes visible, the handler unhooks
		/// itself and decrements the count, and redraw resumes with a refresh once the count
		/// reaches zero.
		/// </summary>
		private void form_VisibleChanged( object sender, EventArgs e )
		{
			Form form = sender as Form;
			
			if( form.Visible )
			{				
				form.VisibleChanged -= new EventHandler( form_VisibleChanged );
				
				this.suspendRedrawCount --;

				if( ( this.suspendRedrawCount  == 0 ) && 
					( this.Manager != null ) )
				{
					this.Manager.ResumeRedraw( this.Manager.MdiClient, true );
				}
			}
		}

		/// <summary>
		/// Does nothing until a manager is attached. After that it places the strip and then each
		/// form in MdiForms.
		/// </summary>
		public void Layout()
		{
			if( this.m_manager != null )
			{
				this.LayoutTabStrip();

				foreach( Form mdiChild in this.MdiForms )
				{
					this.LayoutMdiChild( mdiChild );
				}
			}
		}

		private void LayoutTabStrip()
		{
			// Create tabstrip bounds rectangle
			Rectangle rcTabStrip = this.BoundsInternal;
			// The strip is a control of the container form (see SetManager), so the group's bounds
			// are shifted by the MdiClient's location.
			rcTabStrip.Y += this.m_manager.MdiClient.Bounds.Y;
			rcTabStrip.X += this.m_manager.MdiClient.Bounds.X;

			// With bottom alignment the strip goes to the group's bottom edge. With top alignment
			// in a horizontal layout it sits just below the splitter band.
			if( this.TabStripAlignment == MdiTabStripAlignment.Bottom )
			{
				rcTabStrip.Y += ( this.Bounds.Height - this.m_tabStrip.Height );
			}
			else
			{
				if( this.Manager.IsHorizontal )
					rcTabStrip.Y += this.SplitterBounds.Height;
			}

			// Vertical orientation moves the strip right past the splitter and narrows it by the
			// same amount. Only Location and Width are set here; the strip's Height comes from
			// ApplyTabStripAppearance.
			if( this.Manager.TabGroupOrientation == Orientation.Vertical )
			{
				rcTabStrip.X += this.SplitterBounds.Width;
				rcTabStrip.Width -= this.SplitterBounds.Width;
			}

			// Layout tabstrip
			this.m_tabStrip.Location = rcTabStrip.Location;
			this.m_tabStrip.Width = rcTabStrip.Width;
		}

		internal void LayoutMdiChild( Form mdiChild )
		{
			// Skipped while the bounds are still empty. Example: bounds (0,0,400,300), strip
			// height 19, top alignment, horizontal layout, not the first group: Y = 0+19+5 = 24
			// and Height = 300-19-5 = 276.
			if( this.BoundsInternal != Rectangle.Empty )
			{
				// Create MDI child bounds
				Rectangle rcMdiChild = this.BoundsInternal;

				if( this.TabStripAlignment == MdiTabStripAlignment.Top )
					rcMdiChild.Y += this.m_tabStrip.Height;

				rcMdiChild.Height -= this.m_tabStrip.Height;

				if( this.Manager.IsHorizontal )
				{
					rcMdiChild.Y += this.SplitterBounds.Height;
					rcMdiChild.Height -= this.SplitterBounds.Height;
				}
				else
				{
					rcMdiChild.X += this.SplitterBounds.Width;
					rcMdiChild.Width -= this.SplitterBounds.Width;
				}

				// Layout MDI child
				mdiChild.Bounds = rcMdiChild;
			}
		}

		/// <summary>
		/// Attaching adds the strip to the new manager's container form, suspends redraw for each
		/// hidden form and applies the appearance. Passing null removes the strip from the old
		/// manager's form. Layout is not called here.
		/// </summary>
		internal void SetManager( TabbedMdiManager manager )
		{		
			if( this.m_manager != manager )
			{
				TabbedMdiManager oldManager = this.m_manager;
				this.m_manager = manager;

				if( manager != null )
				{			
					manager.MdiContainerForm.Controls.Add( m_tabStrip );
				    
					// Suspend Redraw (invisble) form before TabGroup.Manager is set.
					foreach( Form mdiChild in this.MdiForms )
					{
						this.SuspendRedrawInvisibleForm( mdiChild );
					}

					this.ApplyTabStripAppearance();
				}
				else
				{	
					oldManager.MdiContainerForm.Controls.Remove( m_tabStrip );
				}
			}
		}

		internal void ApplyTabStripAppearance()
		{
			if( ( this.m_manager == null ) || ( this.m_tabStrip == null ) )
				return;

			TabbedMdiTabStripAppearance appearance = this.m_manager.TabStripAppearance;

			this.m_tabStrip.ShowDragHints = appearance.ShowDragHints;
			this.m_tabStrip.AllowDrag = appearance.AllowDrag;
			this.m_tabStrip.Style = this.m_manager.Style;
			this.m_tabStrip.Height = appearance.Height;
			this.m_tabStrip.BackColor = appearance.BackColor;
			this.m_tabStrip.TabBackColor = appearance.TabBackColor;
			this.m_tabStrip.TabForeColor = appearance.TabForeColor;
			this.m_tabStrip.TabBorderColor = appearance.TabBorderColor;
			this.m_tabStrip.Font = appearance.TabFont;
			this.m_tabStrip.SelectedTabBackColor = appearance.SelectedTabBackColor;
			this.m_tabStrip.SelectedTabForeColor = appearance.SelectedTabForeColor;
			this.m_tabStrip.SelectedTabFont = appearance.SelectedTabFont;
		}

		private void OnTabStripSelectedTabChanged( object sender, EventArgs e )
		{
            // Activate the form associated with the selected tab...
			if( ( this.m_tabStrip.SelectedTab != null ) && ( this.Manager != null ) )
			{
                // Activate...
				Form formToActivate = ( ( MdiChildTab )m_tabStrip.SelectedTab ).MdiChild;
				formToActivate.Activate();

                // Make sure the form is visible (it could be outside the tabgroup bounds)				
				this.LayoutMdiChild( formToActivate );
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Removes the constructor's handlers before disposing the strip. The forms in MdiForms are
		/// not disposed here.
		/// </summary>
		public void Dispose()
		{
			// Unhook events
			this.m_tabStrip.SelectedTabChanged -= new EventHandler( OnTabStripSelectedTabChanged );
			this.m_tabStrip.CloseButtonClick -= new CloseButtonClickEventHandler( OnTabStripCloseButtonClick );

			// Dispose tab strip
			this.m_tabStrip.Dispose();
		}

		#endregion

		#region Private Members

		private const int SPLITTER_SIZE = 5;

		private TabbedMdiTabStrip m_tabStrip;
		private TabbedMdiManager m_manager;
		private MdiFormCollection m_mdiForms;
		private Rectangle m_rcBounds = Rectangle.Empty;
		/// <summary>
		/// Holds the last bounds recorded while IgnoreResizeBounds was false, or any value assigned
		/// through ResizeBounds.
		/// </summary>
		private RectangleF m_rcResizeBounds = RectangleF.Empty;
		private bool m_bIgnoreResizeBounds = false;
		private MdiTabStripAlignment m_tabStripAlignment;

		// Suspends the MDI form redraw if the MDI form is invisible (Visible=false)  
		private int suspendRedrawCount = 0;

		#endregion
	}
}
