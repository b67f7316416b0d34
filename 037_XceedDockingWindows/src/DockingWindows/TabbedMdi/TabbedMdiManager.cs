/*
 * Turns a Windows Forms MDI container into a tabbed layout: it takes over the container's
 * MdiClient, makes each MDI child a borderless form hosted in a tab group, and arranges the groups
 * as stacked rows (horizontal) or side-by-side columns (vertical). SubscribeToHostForm wires up
 * the container, its MdiClient and the shared Ctrl-Tab list form, gathers existing children into
 * one group, and then ConfigureTabGroups strips their borders and lays them out;
 * UnsubscribeFromHostForm undoes these steps. Mouse handlers on the MdiClient let the user drag
 * the splitter between two groups, showing a move frame and then resizing both groups. A static
 * table maps each container form to its manager, so outside design mode a second manager for the
 * same form is refused. A log of activated tabs gives the Ctrl-Tab list its most-recently-used
 * order.
 */
namespace Xceed.DockingWindows.TabbedMdi
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.ComponentModel.Design.Serialization;
	using System.Collections;
    using Xceed.DockingWindows.TabStrip;
    using Xceed.Utils.Drawing;
    using Xceed.Utils.Win32;

    /// <summary>
    /// A Component that implements ISupportInitialize, so designer code can set the container
    /// between BeginInit and EndInit; subscription waits until EndInit.
    /// </summary>
    [ToolboxBitmap( typeof( TabbedMdiManager ) )]
	[DesignerSerializer(@"Xceed.DockingWindows.Design.TabbedMdiManagerSerializer,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6",@"System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class TabbedMdiManager : Component, ISupportInitialize
	{
		[DefaultValue( Orientation.Horizontal )]
		[Description( "The orientation of the tab-groups." )]
		[Category( "Appearance" )]
		public Orientation TabGroupOrientation
		{
			get
			{
				return m_tabGroupOrientation;
			}
			set
			{
				// The layout is redone only when there are at least two groups and the manager is
				// subscribed. AlignmentChanged is raised on every real change either way.
				if( m_tabGroupOrientation != value )
				{
					m_tabGroupOrientation = value;

					if( this.TabGroups.Count > 1 )
					{
						if( m_bIsSubscribed)
							this.RelayoutTabGroups();
					}
					this.OnAlignmentChanged();
				}
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsSubscribed
		{
			get
			{
				return m_bIsSubscribed;
			}
		}

        [Description( "The style with which the tabs in every tab-group are drawn." )]
		[Category( "Appearance" )]
		[DefaultValue( typeof( RenderStyle ), "VS2003" )]
		public RenderStyle Style
		{
			get
			{
				return m_style;
			}
			set
			{
				if( m_style != value )
				{
					m_style = value;
                    this.OnStyleChanged();
                }
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
 		internal bool IsHorizontal
		{
			get
			{
				return this.TabGroupOrientation == Orientation.Horizontal;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal TabbedMdiTabGroup InsertIntoGroup
		{
			get
			{
				return m_insertIntoGroup;
			}
			set
			{
				m_insertIntoGroup = value;
			}
		}	

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TabbedMdiTabGroup SelectedTabGroup
		{
			get
			{
				return m_selectedGroup;
			}
			set
			{
				// The inequality guard also stops re-entry: Activate below raises
				// MdiChildActivate, and its handler assigns this same group again, which is then a
				// no-op.
				if( m_selectedGroup !=     value )
				{
					if( m_selectedGroup != null )
					{
						// The old and the new group both invalidate their tab-strip layout, so
						// each one redraws its selected or unselected look.
						m_selectedGroup.TabStrip.InvalidateLayout();
                    }
					m_selectedGroup = value;
					if( m_selectedGroup != null )
					{
						m_selectedGroup.TabStrip.InvalidateLayout();
						// Activating the MDI child of the new group's selected tab keeps the
						// active form in step with the selected group. GroupSelected is raised
						// even when the new value is null.
						if( m_selectedGroup.TabStrip.SelectedTab != null )
						{
							((MdiChildTab)m_selectedGroup.TabStrip.SelectedTab).MdiChild.Activate();
						}
					}
					this.OnGroupSelected(new GroupSelectedEventArgs(m_selectedGroup) );	
				}
			}
		}

		[DefaultValue( true )]
		[Description( "Indicates if the Close button in every tabbed-Mdi tab-group is displayed to allow tabs to be closed." )]
		[Category( "Behavior" )]
		public bool AllowClose
		{
			get
			{
				return m_allowClose;
			}
			set
			{
				if( m_allowClose != value )
				{
					m_allowClose = value;
					// Only groups already in the collection are updated here.
					foreach( TabbedMdiTabGroup group in this.TabGroups )
					{
						group.TabStrip.ShowCloseButton = m_allowClose;
					}
				}
			}
		}

        /// <summary>
        /// Defaults to true. Its value is copied into the shared Ctrl-Tab form both by the setter
        /// and on subscription.
        /// </summary>
        private bool m_showMenuOnCtrlTab = true;

		[Description( "Indicates if tab-groups can be created and/or removed with the mouse." )]
		[DefaultValue( true )]
		[Category( "Behavior" )]
		public bool AllowModifications
		{
			get
			{
				return m_allowCreate;
			}
			set
			{
				if( m_allowCreate != value )
				{
					m_allowCreate = value;
				}
			}
		}

 		 private bool m_allowCreate = true;
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public TabbedMdiTabGroupCollection TabGroups
		{
			get
			{
				return m_tabGroups;
			}
		}

		[Browsable( false )]
		public Form MdiContainerForm
		{
			get
			{
				return m_mdiContainerForm;
			}
		}

		
		[Category( "Behavior" )]
		[Description( "Indicates if the Mdi-child selection menu is displayed when the CTRL-Tab keys are pressed." )]
		[DefaultValue( true )]
		public bool ShowMenuOnCtrlTab
		{
			get
			{
                return m_showMenuOnCtrlTab;
			}
			set
			{
                if( m_showMenuOnCtrlTab != value )
                {
                    m_showMenuOnCtrlTab = value;
                    // This writes to the shared Ctrl-Tab form right away, even before
                    // subscription. Unsubscribing sets ShowMdiList back to false.
                    m_ctrlTabForm.ShowMdiList = value;
                }
			}
		}

		internal MdiClient MdiClient
		{
			get
			{
				return m_mdiClient;
			}
		}
		
		/// <summary>
		/// Used by the designer. It builds the appearance, the group collection, the selection log
		/// and the child-subclassing manager, and takes the Ctrl-Tab form from the shared Instanse
		/// property. No container is bound until SubscribeToHostForm or EndInit runs.
		/// </summary>
		public TabbedMdiManager()
		{
			Licenser.VerifyLicense( FeatureID.TabbedMDI );

			m_tabStripAppearance = new TabbedMdiTabStripAppearance( this );
			m_tabGroups = new TabbedMdiTabGroupCollection( this );
			m_selectedTabLog = new ArrayList();
			m_mdiChildSubclassManager = new MdiFormNativeWindowManager( this );
            m_ctrlTabForm = CtrlTabForm.Instanse;
		}

		public TabbedMdiManager( Form mdiContainerForm )
			: this()
		{
			Licenser.VerifyLicense( FeatureID.TabbedMDI );

			if( mdiContainerForm == null )
				throw new System.ArgumentNullException( "mdiContainerForm" );

			m_mdiContainerForm = mdiContainerForm;

			// The form is made an MDI container when it is not one already, because
			// SubscribeToHostForm rejects non-container forms.
			if( ! m_mdiContainerForm.IsMdiContainer )
				m_mdiContainerForm.IsMdiContainer = true;

			this.SubscribeToHostForm( m_mdiContainerForm );
		}

		protected override void Dispose( bool disposing )
		{
			// Unsubscribing on dispose restores the children's borders and the client edge, and
			// clears this manager's entry in the static table.
			if( disposing )
			{
				this.UnsubscribeFromHostForm();
			}
			base.Dispose (disposing);
		}


        [Category( "Property Changed" )]
		[Description( "Raised when the value of the Style property is changed." )]
		public event EventHandler StyleChanged;

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Alignment property is changed." )]
		public event EventHandler AlignmentChanged;
			
		[Description( "Raised when a new tab-group is added." )]
		public event GroupAddedEventHandler GroupAdded;

		[Description( "Raised when a new tab-group is being added." )]
		public event AddingGroupEventHandler AddingGroup;

		[Description( "Raised when a tab-group is removed." )]
		public event GroupRemovedEventHandler GroupRemoved;

		[Description( "Raised when a tab-groups is being removed." )]
		public event RemovingGroupEventHandler RemovingGroup;

		[Description( "Raised when a tab-group is selected." )]
		public event GroupSelectedEventHandler GroupSelected;

		[Description( "Raised when the tab menu is showing." )]
		public event ShowingMenuEventHandler ShowingTabMenu;

		[Description( "Raised when the drag menu is showing." )]
		public event ShowingMenuEventHandler ShowingDragMenu;

		[Description( "Raised when a Mdi-child form is selected." )]
		public event FormSelectedEventHandler FormSelected;
		
		[TypeConverter("Xceed.DockingWindows.Design.BlankExpandableObjectConverter,Xceed.DockingWindows.v2.3.Design,Version=2.3.19072.22130,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
		[Category( "Appearance" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Description( "The appearance of the tab strips when ToolWindows are grouped." )]
		public  TabbedMdiTabStripAppearance TabStripAppearance
		{
			get
			{
				return m_tabStripAppearance;
			}
		}
		/// <summary>
		/// Called when the appearance object changes and from OnStyleChanged. It pushes the current
		/// settings into every group's tab strip.
		/// </summary>
		internal void OnTabStripAppearancePropertyChanged()
		{
			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				group.ApplyTabStripAppearance();
			}
		}

		/// <summary>
		/// A linear search that returns the first group whose MdiForms contains the form, or null
		/// when no group holds it.
		/// </summary>
		public TabbedMdiTabGroup GetTabGroup( Form form )
		{
			TabbedMdiTabGroup result = null;

			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				if( group.MdiForms.Contains( form ) )
				{
					result = group;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Matches a tab to the group whose tab strip contains it. Returns null when the tab
		/// belongs to no group.
		/// </summary>
		internal  TabbedMdiTabGroup GetGroupAtTab( MdiChildTab tab )
		{
			TabbedMdiTabGroup result = null;

			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				if( group.TabStrip.Tabs.IndexOf( tab ) != -1 )
				{
					result = group;
					break;
				}
			}
			return result;
		}

		internal  MdiChildTab GetTabAtForm( Form form )
		{
			MdiChildTab result = null;

			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				foreach( MdiChildTab tab in group.TabStrip.Tabs )
				{
					if( tab.MdiChild == form )
					{
						result = tab;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Shared by all managers and keyed by container form. Every read and write locks on the
		/// TabbedMdiManager type.
		/// </summary>
		static readonly Hashtable m_htManagersByForms = new Hashtable();
        

		/// <summary>
		/// Returns null when no manager is registered for the form. The 'as' cast also turns a
		/// cleared (null) entry into null.
		/// </summary>
		public static TabbedMdiManager GetTabbedMdiManager( Form form )
		{
			TabbedMdiManager result = null;

			lock( typeof( TabbedMdiManager ) )
			{
				result = TabbedMdiManager.m_htManagersByForms[ form ] as TabbedMdiManager;
			}
		
			return result;
		}

		internal void RegisterManager( Form form )
		{
			lock( typeof( TabbedMdiManager ) )
			{
				TabbedMdiManager.m_htManagersByForms[ form ] = this;
			}
		}

		public void SubscribeToHostForm( Form mdiContainer )
		{
			if( mdiContainer == null )
				throw new System.ArgumentNullException( "mdiContainer" );

            // The one-manager-per-container rule is checked only at run time. Registering the same
            // manager again is allowed.
            if( !DesignMode )
            {
                TabbedMdiManager otherManager = TabbedMdiManager.GetTabbedMdiManager( mdiContainer );
                if( otherManager != this && otherManager != null )
                    throw new ArgumentException( "Only one instance of TabbedMdiManager could be bound to one single mdi container form" );
            }

            // During designer initialisation only the form is stored. EndInit later calls this
            // method again to do the real subscription.
            if( m_bIsInitializing )
            {
                m_mdiContainerForm = mdiContainer;
                return;
            }

			// If the manager is already subscribed, a repeated call does nothing, even for a
			// different form.
			if( ! m_bIsSubscribed && ! DesignMode )
			{
				if( ! mdiContainer.IsMdiContainer )
					throw new System.ArgumentException( "form to subscribe to should be MdiContainer" );

				// Subscribing to a new container first detaches from the previous one.
				if( m_mdiContainerForm != mdiContainer )
				{
					this.UnsubscribeFromHostForm();
				}

				m_hostFormNativeWindow = new HostFormNativeWindow( mdiContainer );
				this.RegisterManager( mdiContainer );

				m_mdiContainerForm = mdiContainer;
				this.FindAndConfigureMdiClient();

				// Redraw of the MdiClient stays off until the ResumeRedraw at the end of this
				// block, so the reconfiguration is not painted step by step.
				SuspendRedraw( MdiClient );

				// Every existing child that is not yet in a group goes into one new group. Tab
				// dragging is turned off while they are added and then set back to its earlier
				// value.
				TabbedMdiTabGroup group = new TabbedMdiTabGroup();
				bool allowDrag = group.TabStrip.AllowDrag;
				group.TabStrip.AllowDrag = false;
				foreach( Form form in m_mdiContainerForm.MdiChildren )
				{
					if( this.GetTabGroup( form ) == null )
					{
						group.MdiForms.Add( form );
					}
				}
				m_tabGroups.Add( group );
				this.Layout();
				group.TabStrip.AllowDrag = allowDrag;

				// The first tab is selected when the container already had children.
				if( group.TabStrip.Tabs.Count > 0 )
				{
					group.TabStrip.SelectedTab = group.TabStrip.Tabs[ 0 ];
				}

                m_ctrlTabForm.ShowMdiList = this.ShowMenuOnCtrlTab;
				MdiContainerForm.MdiChildActivate += new EventHandler( this.OnMdiContainerFormMdiChildActivate );
				MdiContainerForm.Deactivate += new EventHandler( this.OnMdiContainerFormDeactivate );

				m_ctrlTabForm.NeedFillMdiList += new EventHandler( this.OnCtrlTabFormNeedFillMdiList );
				m_ctrlTabForm.MdiSelect += new EventHandler( this.OnCtrlTabFormMdiSelect );
				m_ctrlTabForm.NeedLocation += new EventHandler( this.OnCtrlTabFormNeedLocation );

				// The subscribed flag is set before ConfigureTabGroups. That call then sets each
				// group's manager, strips each form's border, and re-lays out the groups.
				m_bIsSubscribed = true;
				this.ConfigureTabGroups();

				ResumeRedraw( MdiClient , true );
			}
		}

		/// <summary>
		/// Sends WM_SETREDRAW with 0 to turn painting off. Each call must be paired with
		/// ResumeRedraw, or the control stays unpainted.
		/// </summary>
		internal void SuspendRedraw( Control control )
		{
			Messages.SendMessage( control.Handle , Messages.WM_SETREDRAW , 0 , 0 );
		}
		/// <summary>
		/// Turns painting back on. When redraw is true, the control and its children are also
		/// invalidated so they repaint at once.
		/// </summary>
		internal void ResumeRedraw( Control control , bool redraw )
		{
			Messages.SendMessage( control.Handle , Messages.WM_SETREDRAW , 1 , 0 );
			if( redraw )
				control.Invalidate( true );
		}

		/// <summary>
		/// Assigns this manager to every group and configures every form in it. It then rebuilds
		/// the group layout and lets each group lay out its contents.
		/// </summary>
		private void ConfigureTabGroups()
		{
			for( int i = 0; i < this.TabGroups.Count; i++ )
			{
				TabbedMdiTabGroup tabGroup = this.TabGroups[ i ];
				tabGroup.SetManager( this );

				foreach( Form form in tabGroup.MdiForms )
				{
					this.ConfigureForm( form );
				}
			}
			this.RelayoutTabGroups();
			this.Layout();
		}

		/// <summary>
		/// Losing activation ends any splitter drag and cancels tab drags in every group.
		/// </summary>
		private void OnMdiContainerFormDeactivate( object sender , EventArgs e )
		{
			m_spliterGroup = null;

			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				group.TabStrip.CancelTabDrag();
			}
		}

		public void UnsubscribeFromHostForm()
		{
			// Runs only when subscribed. The steps are: release the MdiClient subclass, detach all
			// handlers, stop listening on the host, give the forms back their borders and the
			// client edge, and cascade the children.
			if( m_bIsSubscribed && ( m_mdiContainerForm != null ) )
			{
				m_mdiClientNativeWindow.ReleaseHandle();
				m_mdiClientNativeWindow = null;

				m_mdiClient.SizeChanged -= new EventHandler( this.OnMdiClientSizeChanged );
				m_mdiClient.MouseDown -= new MouseEventHandler( this.OnMdiClientMouseDown );
				m_mdiClient.MouseUp -= new MouseEventHandler( this.OnMdiClientMouseUp );
				m_mdiClient.MouseMove -= new MouseEventHandler( this.OnMdiClientMouseMove );
				m_mdiClient.MouseLeave -= new EventHandler( this.OnMdiClientMouseLeave );
				m_mdiClient.Paint -= new PaintEventHandler( this.OnMdiClientPaint );
				m_mdiClient.ControlAdded -= new ControlEventHandler( this.OnMdiClientControlAdded );
				m_mdiClient.ControlRemoved -= new ControlEventHandler( this.OnMdiClientControlRemoved );

				m_ctrlTabForm.ShowMdiList = false;
				m_ctrlTabForm.NeedFillMdiList -= new EventHandler( this.OnCtrlTabFormNeedFillMdiList );
				m_ctrlTabForm.MdiSelect -= new EventHandler( this.OnCtrlTabFormMdiSelect );
				m_ctrlTabForm.NeedLocation -= new EventHandler( this.OnCtrlTabFormNeedLocation );

				MdiContainerForm.MdiChildActivate -= new EventHandler( this.OnMdiContainerFormMdiChildActivate );
				MdiContainerForm.Deactivate -= new EventHandler( this.OnMdiContainerFormDeactivate );

                if (m_hostFormNativeWindow != null)
                {
                    m_hostFormNativeWindow.StopListening();
                    m_hostFormNativeWindow = null;
                }
				
				SuspendRedraw( m_mdiClient );
				this.DefaultTabGroupsConfig();
				this.RestoreMdiClientEdgeStyle();
				MdiContainerForm.LayoutMdi( MdiLayout.Cascade );
				ResumeRedraw( m_mdiClient , true );

				// The MdiClient reference and the table entry are cleared last, because the
				// restore steps above still use them.
				m_mdiClient = null;
				TabbedMdiManager.m_htManagersByForms[ m_mdiContainerForm ] = null;

				m_bIsSubscribed = false;
			}
		}

		/// <summary>
		/// Gives each form back a sizable border and a default start position, stops subclassing
		/// it, and detaches each group from the manager.
		/// </summary>
		private void DefaultTabGroupsConfig()
		{
			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				foreach( Form form in group.MdiForms )
				{
					this.DefaultFormConfig( form );
				}
				group.SetManager( null );
			}
		}

		private void DefaultFormConfig( Form form )
		{
			form.FormBorderStyle = FormBorderStyle.Sizable;
			form.StartPosition = FormStartPosition.WindowsDefaultLocation;
			m_mdiChildSubclassManager.StopListening( form );
		}

        /// <summary>
        /// The screen rectangle of the splitter frame now on screen, or empty when none is shown.
        /// DrawFrame draws over it again to erase it.
        /// </summary>
        private Rectangle m_rcLastSpliterFrame = Rectangle.Empty;

        /// <summary>
        /// The MdiClient bounds at the last layout. OnMdiClientSizeChanged divides by this height
        /// or width to scale the groups, and when it is empty the layout is first rebuilt.
        /// </summary>
        private Rectangle m_rcLastMdiClientBounds = Rectangle.Empty;

        /// <summary>
        /// The splitter drag frame is 5 pixels thick. When splitting, at least 10 pixels of child
        /// area are kept beyond each group's tab strip and splitter.
        /// </summary>
        private const int c_iSpliterFrameSize = 5;
        private const int c_iSplitMinMdiChildSize = 10;

        private bool m_allowClose = true;

        private HostFormNativeWindow m_hostFormNativeWindow;



        private MdiFormNativeWindowManager m_mdiChildSubclassManager;

        private bool m_bIsSubscribed;

        private TabbedMdiTabGroupCollection m_tabGroups;

        private Form m_mdiContainerForm;

        private MdiClient m_mdiClient;

        /// <summary>
        /// The group whose leading splitter is being dragged, or null when no drag is in progress.
        /// It is always a group at index 1 or higher.
        /// </summary>
        private TabbedMdiTabGroup m_spliterGroup;

        /// <summary>
        /// The offset of the mouse inside the splitter when the button went down. Subtracting it
        /// keeps the frame from jumping to the cursor.
        /// </summary>
        private int m_splitterStartDrag;

        private TabbedMdiTabGroup m_selectedGroup;

        private Orientation m_tabGroupOrientation;

        private TabbedMdiTabGroup m_insertIntoGroup;

        private RenderStyle m_style;

        private TabbedMdiTabStripAppearance m_tabStripAppearance;

        /// <summary>
        /// Tabs in the order they were activated, with the most recent at the end. Each tab appears
        /// at most once.
        /// </summary>
        private ArrayList m_selectedTabLog;

        private MdiClientNativeWindow m_mdiClientNativeWindow;

        private CtrlTabForm m_ctrlTabForm;

        /// <summary>
        /// Set while ConfigureForm changes a form's MdiParent, so that OnMdiClientControlAdded does
        /// not also add the form to the selected group.
        /// </summary>
        private bool m_bSkipAddingControlToGroups;

        private void OnCtrlTabFormNeedLocation( object sender , EventArgs e )
        {
            // Centres the list over the container. For example, with Left 100, Width 800 and a
            // list width of 300, x = 100 + (800 - 300) / 2 = 350.
            m_ctrlTabForm.Location = new Point( MdiContainerForm.Left + ( MdiContainerForm.Width - m_ctrlTabForm.Width ) / 2 ,
                MdiContainerForm.Top + ( MdiContainerForm.Height - m_ctrlTabForm.Height ) / 2 );
        }

        private void OnCtrlTabFormMdiSelect( object sender , EventArgs e )
        {
            // Each list item's Tag holds its MdiChildTab. Selecting the tab and then its group
            // brings that form forward.
            MdiChildTab tab = ( MdiChildTab )m_ctrlTabForm.MdiList.SelectedItem.Tag;
            tab.Selected = true;
            TabbedMdiTabGroup group = GetGroupAtTab( tab );
            if( group != null )
            {
                this.SelectedTabGroup = group;
            }
        }

        /// <summary>
        /// Removing the tab before appending it moves it to the end. For example, [A,B,C] with A
        /// added becomes [B,C,A].
        /// </summary>
        internal void AddTabInLog( MdiChildTab tab )
        {
            RemoveTabFromLog( tab );
            m_selectedTabLog.Add( tab );
        }
        

        internal void RemoveTabFromLog( MdiChildTab tab )
        {
            if( m_selectedTabLog.Contains( tab ) )
                m_selectedTabLog.Remove( tab );
        }

        

        /// <summary>
        /// Fills the list in reverse log order, newest first: the log [B,C,A] gives A, C, B. Tabs
        /// never activated follow in group and tab order.
        /// </summary>
        private void OnCtrlTabFormNeedFillMdiList( object sender , EventArgs e )
        {
            for( int i = m_selectedTabLog.Count - 1; i >= 0 ; i-- )
            {
                MdiChildTab child = ( MdiChildTab )m_selectedTabLog[ i ];
                CtrlTabListItem item = new CtrlTabListItem( child.Text , child.Image );
                item.Tag = child;
                m_ctrlTabForm.MdiList.Items.Add( item );
            }

            foreach( TabbedMdiTabGroup group in TabGroups )
            {
                foreach( MdiChildTab tab in group.TabStrip.Tabs )
                {
                    if( ! m_selectedTabLog.Contains( tab ) )
                    {
                        CtrlTabListItem item = new CtrlTabListItem( tab.Text , tab.Image );
                        item.Tag = tab;
                        m_ctrlTabForm.MdiList.Items.Add( item );
                    }
                }
            }

        }
		#region Methodes de TabbedMdiManager

        public virtual void Layout()
		{
			foreach( TabbedMdiTabGroup tabGroup in m_tabGroups )
			{
				tabGroup.Layout();
			}
		}

		/// <summary>
		/// Nothing is drawn when the rectangle has not changed. Otherwise the old frame is drawn
		/// again to erase it and the new one is drawn. Passing Rectangle.Empty only erases.
		/// </summary>
		private void DrawFrame( Rectangle rect )
		{
		   if( m_rcLastSpliterFrame != rect )
			{
				if( ! m_rcLastSpliterFrame.IsEmpty )
				{
					DrawTool.DrawWindowMoveFrame( m_rcLastSpliterFrame );
				}
				if( ! rect.IsEmpty )
				{
					DrawTool.DrawWindowMoveFrame( rect );
				}

				m_rcLastSpliterFrame = rect;
			}			
		}

		/// <summary>
		/// Splits an existing group so a new one can go at index and returns the new group's
		/// rectangle. InsertIntoGroup is used once and then cleared. When there are no groups, the
		/// whole client rectangle is returned.
		/// </summary>
		internal Rectangle GetNextGroupBounds( int index )
		{
			bool isLast = false;

			// In vertical mode the group at index - 1 is always the one split. In horizontal mode
			// that happens only when it is the InsertIntoGroup target.
			if( ( this.TabGroupOrientation == Orientation.Vertical ) || ( ( this.InsertIntoGroup != null ) && ( this.TabGroups.IndexOf( this.InsertIntoGroup ) == ( index - 1 ) ) ) )
				index--;

			this.InsertIntoGroup = null;

			// Inserting past the end splits the last group, and isLast marks that case.
			if( index == this.TabGroups.Count )
			{
				index--;
				isLast = true;
			}

			Rectangle rcResult = this.MdiClient.ClientRectangle;
			if( this.TabGroups.Count > 0 )
			{
				TabbedMdiTabGroup targetGroup = this.TabGroups[ index ];

				if( this.IsHorizontal )
				{
					// The target keeps its top half, and the new group runs from there to the next
					// group's top or to the client's bottom. For example, a last group at Y=0 with
					// height 400 in a 400-pixel client gives (0,0,w,200) and a result at Y=200
					// with height 200.
					Rectangle rcFirst = new Rectangle( targetGroup.Bounds.Location , new Size( targetGroup.Bounds.Width , targetGroup.Bounds.Height / 2 ) );
					int iHeight = 0;
					if( ( index + 1 ) < this.TabGroups.Count )
					{
						iHeight = this.TabGroups[ index + 1 ].Bounds.Y - rcFirst.Bottom;
					}
					else
					{
						iHeight = this.MdiClient.Bounds.Height - rcFirst.Bottom;
					}
					rcResult = new Rectangle( targetGroup.Bounds.X , rcFirst.Bottom , rcFirst.Width , iHeight );
					// When the target is not last and its tab strip is at the bottom, the halves
					// are swapped: the new group takes the upper part and the target the lower.
					if( ( !isLast ) && ( targetGroup.TabStripAlignment  == MdiTabStripAlignment.Bottom ) )
					{
						Rectangle rcTemp = rcFirst;
						rcFirst = rcResult;
						rcResult = rcTemp;
					}
					targetGroup.BoundsInternal = rcFirst;
				}
				else
				{
					// The target is cut to half its width. The new group starts at the target's
					// right edge and reaches the next group's left edge or the client's right
					// edge.
					targetGroup.BoundsInternal = new Rectangle( targetGroup.Bounds.Location , new Size( targetGroup.Bounds.Width / 2 , targetGroup.Bounds.Height ) );				
					int iWidth = 0;
					if( ( index + 1 ) < this.TabGroups.Count )
					{
						iWidth = this.TabGroups[ index + 1 ].Bounds.X - targetGroup.Bounds.Right;
					}
					else
					{
						iWidth = this.MdiClient.Bounds.Width - targetGroup.Bounds.Right;
					}
					rcResult = new Rectangle( targetGroup.Bounds.Right , targetGroup.Bounds.Y , iWidth , targetGroup.Bounds.Height );
				}

			}

			return rcResult;
		}

		#endregion
 

		#region Methodes prives

		/// <summary>
		/// Takes the first MdiClient among the container's controls and throws if there is none. It
		/// then removes the client edge, subclasses the MdiClient, hooks its events and records its
		/// bounds as the scaling baseline.
		/// </summary>
		private void FindAndConfigureMdiClient()
		{
			m_mdiClient = null;
			foreach( Control ctl in m_mdiContainerForm.Controls )
			{
				m_mdiClient = ctl as MdiClient;
				if( m_mdiClient != null )
					break;
			}

  			if( m_mdiClient == null )
				throw new DockingWindowsException( "The MdiContainerForm should have a child control of type MdiClient since its IsMdiContainer property is true." );

			RemoveMdiClientEdgeStyle();

			m_mdiClientNativeWindow = new MdiClientNativeWindow( m_mdiClient );

			m_mdiClient.SizeChanged += new EventHandler( this.OnMdiClientSizeChanged );
			m_mdiClient.MouseDown += new MouseEventHandler( this.OnMdiClientMouseDown );
			m_mdiClient.MouseUp += new MouseEventHandler( this.OnMdiClientMouseUp );
			m_mdiClient.MouseMove += new MouseEventHandler( this.OnMdiClientMouseMove );
			m_mdiClient.MouseLeave += new EventHandler( this.OnMdiClientMouseLeave );
			m_mdiClient.Paint += new PaintEventHandler( this.OnMdiClientPaint );
			m_mdiClient.ControlAdded += new ControlEventHandler( this.OnMdiClientControlAdded );
			m_mdiClient.ControlRemoved += new ControlEventHandler( this.OnMdiClientControlRemoved );
			m_rcLastMdiClientBounds = m_mdiClient.Bounds;
		}

		/// <summary>
		/// A form that leaves the MdiClient is taken out of the group that held it.
		/// </summary>
		private void OnMdiClientControlRemoved( object sender , ControlEventArgs e )
		{
			Form form = e.Control as Form;
			if( form != null )
			{
				TabbedMdiTabGroup tabGroup = this.GetTabGroup( form );
				if( tabGroup != null )
				{
					tabGroup.MdiForms.Remove( form );
				}
			}
		}
		
		bool m_bIsInitializing;

		#region ISupportInitialize Members

		/// <summary>
		/// While initialising, SubscribeToHostForm only stores the form. EndInit needs
		/// MdiContainerForm to have been set, because a null form makes SubscribeToHostForm throw.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			m_bIsInitializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			m_bIsInitializing = false;
			this.SubscribeToHostForm( this.MdiContainerForm );
		}

		#endregion

		/// <summary>
		/// Clamps a proposed splitter position between the group before m_spliterGroup and
		/// m_spliterGroup itself. For example, with a top group at Y=0, a tab strip of 24 and a
		/// splitter of 5, min = 0+24+5+10 = 39; with a dragged group whose bottom is 400, max =
		/// 400-(24+5+10) = 361. Max is checked first, so it wins when the range is inverted.
		/// </summary>
		private int GetCorrectSplitPoint( int value )
		{
			int result = value;

			TabbedMdiTabGroup topGroup = this.TabGroups[ this.TabGroups.IndexOf( m_spliterGroup ) - 1 ];
			int min;
			int max;

			if( this.IsHorizontal )
			{
				min = topGroup.BoundsInternal.Y + topGroup.TabStrip.Height + topGroup.SplitterBounds.Height + c_iSplitMinMdiChildSize;
				max = m_spliterGroup.BoundsInternal.Bottom - ( m_spliterGroup.TabStrip.Height + m_spliterGroup.SplitterBounds.Height + c_iSplitMinMdiChildSize );
			}
			else
			{
				min = topGroup.BoundsInternal.X + topGroup.SplitterBounds.Width + c_iSplitMinMdiChildSize;
				max = m_spliterGroup.BoundsInternal.Right - ( m_spliterGroup.SplitterBounds.Width + c_iSplitMinMdiChildSize );
			}

			if( result > max )
			{
				result = max;
			}
			else if( result < min )
			{
				result = min;
			}
			return result;
		}

		private void RemoveMdiClientEdgeStyle()
		{
			// SetWindowLong can return 0 when it succeeds, so only a non-zero last error counts as
			// a failure. SWP_FRAMECHANGED makes the window recompute its non-client frame without
			// moving it.
			uint style = User32.GetWindowLong( m_mdiClient.Handle , User32.GWL_EXSTYLE );
			if( ( style & User32.WS_EX_CLIENTEDGE ) != 0 )
			{
				style &= ~User32.WS_EX_CLIENTEDGE;
				int result = User32.SetWindowLong( m_mdiClient.Handle , User32.GWL_EXSTYLE , style );
				if( result == 0 )
				{
					int iLastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
					if( iLastError != 0 )
						throw new DockingWindowsException( "A system error prevented the modification of the MdiClient's style." , new System.ComponentModel.Win32Exception( iLastError ) );
						}
			}

			User32.SetWindowPos( m_mdiClient.Handle , System.IntPtr.Zero , 0 , 0 , 0 , 0 , User32.SWP_NOSIZE | User32.SWP_NOMOVE | User32.SWP_NOZORDER | User32.SWP_FRAMECHANGED );
		}

		private void RestoreMdiClientEdgeStyle()
		{
			// Adds WS_EX_CLIENTEDGE back whether or not it was removed, using the same error check
			// and frame refresh.
			uint style = User32.GetWindowLong( m_mdiClient.Handle , User32.GWL_EXSTYLE );
			style |= User32.WS_EX_CLIENTEDGE;
			int result = User32.SetWindowLong( m_mdiClient.Handle , User32.GWL_EXSTYLE , style );
			if( result == 0 )
			{
				int iLastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				if( iLastError != 0 )
					throw new DockingWindowsException( "A system error prevented the modification of the MdiClient's style." , new System.ComponentModel.Win32Exception( iLastError ) );
			}

			User32.SetWindowPos( m_mdiClient.Handle , System.IntPtr.Zero , 0 , 0 , 0 , 0 , User32.SWP_NOSIZE | User32.SWP_NOMOVE | User32.SWP_NOZORDER | User32.SWP_FRAMECHANGED );
		}

		internal void ConfigureForm( Form form )
		{

			// The form is re-parented under the skip flag so that ControlAdded ignores it. The
			// caller has already placed it in a group.
			if( form.MdiParent != this.MdiContainerForm )
			{
				m_bSkipAddingControlToGroups = true;
				form.MdiParent = this.MdiContainerForm;
				m_bSkipAddingControlToGroups = false;
			}

			// No border, manual placement and the Normal state let the group size and position the
			// form itself. Subclassing starts after that.
			form.FormBorderStyle = FormBorderStyle.None;
			form.StartPosition = FormStartPosition.Manual;
			form.WindowState = FormWindowState.Normal;

			m_mdiChildSubclassManager.StartListening( form );
		}

		private void OnMdiClientPaint( object sender , PaintEventArgs e )
		{
			// Only splitters that meet the clip rectangle are painted: a default-colour fill with
			// two slate lines along the long edges.
			foreach( TabbedMdiTabGroup group in this.TabGroups )
			{
				Rectangle rc = group.SplitterBounds;
				if( e.ClipRectangle.IntersectsWith( rc ) )
				{
					Graphics graph = e.Graphics;
					graph.FillRectangle( new SolidBrush( Control.DefaultBackColor ) , rc );
					if( this.IsHorizontal )
					{
						graph.DrawLine( Pens.SlateGray , rc.X , rc.Y , rc.Right , rc.Y );
						graph.DrawLine( Pens.SlateGray , rc.X , rc.Bottom - 1 , rc.Right , rc.Bottom - 1 );
					}
					else
					{
						graph.DrawLine( Pens.SlateGray , rc.X , rc.Y , rc.X , rc.Bottom );
						graph.DrawLine( Pens.SlateGray , rc.Right - 1 , rc.Y , rc.Right - 1 , rc.Bottom );
					}
				}
			}
		}

		private void OnMdiClientMouseLeave( object sender , EventArgs e )
		{
			// The cursor is left alone during a drag so the split cursor stays visible.
			if( m_spliterGroup == null )
				this.MdiClient.Cursor = Cursors.Default;
		}

		private void OnMdiClientMouseMove( object sender , MouseEventArgs e )
		{
			if( this.TabGroups.Count > 1 )
			{
				if( m_spliterGroup == null )
				{	
					// find if the mouse cursor is over a splitter
					bool bOverSplitter = false;
					// The loop starts at 1 because only groups after the first have a splitter
					// that can be dragged.
					for( int i = 1 ; i < this.TabGroups.Count ; i++ )
					{
						TabbedMdiTabGroup group = this.TabGroups[ i ];

						Rectangle rcSplitter = group.SplitterBounds;
						
						if( rcSplitter.Contains( e.Location ) )
						{
							bOverSplitter = true;
							break;
						}
					}

					if( bOverSplitter )
					{
						if( this.IsHorizontal )
						{
							this.MdiClient.Cursor = Cursors.HSplit;
						}
						else
						{
							this.MdiClient.Cursor = Cursors.VSplit;
						}                          
					}
					else
					{
						this.MdiClient.Cursor = Cursors.Default;
					}
				}
				else
				{
					// the user is dragging the spliter.
					Rectangle rcFrame;

					if( this.IsHorizontal )
					{
						// The frame follows the mouse minus the press offset, is clamped, and is
						// converted to screen coordinates before DrawFrame draws it.
						rcFrame = new Rectangle( m_spliterGroup.BoundsInternal.X , e.Y - m_splitterStartDrag , m_spliterGroup.BoundsInternal.Width , c_iSpliterFrameSize );
						rcFrame.Y = this.GetCorrectSplitPoint( rcFrame.Y );
						rcFrame = this.MdiClient.RectangleToScreen( rcFrame );
					}
					else
					{
						rcFrame = new Rectangle( e.X - m_splitterStartDrag , m_spliterGroup.BoundsInternal.Y , c_iSpliterFrameSize , m_spliterGroup.BoundsInternal.Height  );
						rcFrame.X = this.GetCorrectSplitPoint( rcFrame.X );
						rcFrame = this.MdiClient.RectangleToScreen( rcFrame );
					}

					this.DrawFrame( rcFrame );
				}
			}
		}

		private void OnMdiClientMouseUp( object sender , MouseEventArgs e )
		{
			// The drag frame is erased first, even when no drag is in progress.
			this.DrawFrame( Rectangle.Empty );
			if( m_spliterGroup != null )
			{
				TabbedMdiTabGroup topGroup = this.TabGroups[ this.TabGroups.IndexOf( m_spliterGroup ) - 1 ];
						
				if( this.IsHorizontal )
				{
					// The top group now ends at the clamped position, and the dragged group starts
					// there but keeps its bottom. For example, with groups at 0–200 and 200–400,
					// releasing at Y=253 with an offset of 3 gives 250, so the heights become 250
					// and 150.
					int iNewY = this.GetCorrectSplitPoint( e.Y - m_splitterStartDrag );
					topGroup.BoundsInternal = new Rectangle( topGroup.BoundsInternal.X , topGroup.BoundsInternal.Y , topGroup.BoundsInternal.Width , iNewY - topGroup.BoundsInternal.Y );
					m_spliterGroup.BoundsInternal = new Rectangle( m_spliterGroup.BoundsInternal.X , iNewY , m_spliterGroup.BoundsInternal.Width , m_spliterGroup.BoundsInternal.Bottom - iNewY );
				}
				else
				{
					int iNewX = this.GetCorrectSplitPoint( e.X - m_splitterStartDrag );
					topGroup.BoundsInternal = new Rectangle( topGroup.BoundsInternal.X , topGroup.BoundsInternal.Y , iNewX - topGroup.BoundsInternal.X , topGroup.BoundsInternal.Height );
					m_spliterGroup.BoundsInternal = new Rectangle( iNewX , m_spliterGroup.BoundsInternal.Y , m_spliterGroup.BoundsInternal.Right - iNewX , m_spliterGroup.BoundsInternal.Height );
				}
				this.MdiClient.Invalidate( m_spliterGroup.SplitterBounds );
				m_spliterGroup = null;
			}
		}

		private void OnMdiClientMouseDown( object sender , MouseEventArgs e )
		{
			if( this.TabGroups.Count > 1 )
			{
				for( int i = 1 ; i < this.TabGroups.Count ; i++ )
				{
					TabbedMdiTabGroup group = this.TabGroups[ i ];
					Rectangle rcSplitter = group.SplitterBounds;

					if( rcSplitter.Contains( e.Location ) )
					{
						m_spliterGroup = group;

						if( this.IsHorizontal )
						{
							// For example, a splitter at Y=200 pressed at Y=203 stores 3.
							m_splitterStartDrag = e.Location.Y - group.SplitterBounds.Y;
						}
						else
						{
							m_splitterStartDrag = e.Location.X - group.SplitterBounds.X;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Records the current client bounds as the new scaling baseline. It then clears the
		/// collection and adds each group back in its existing order.
		/// </summary>
		private void RelayoutTabGroups()
		{
			this.SuspendRedraw( MdiClient );

			m_rcLastMdiClientBounds = this.MdiClient.Bounds;
			ArrayList groups = new ArrayList( this.TabGroups );
			this.TabGroups.Clear();
			foreach( TabbedMdiTabGroup group in groups )
			{
				this.TabGroups.Add( group );
			}
			this.ResumeRedraw( MdiClient , true );
		}

		private void OnMdiClientSizeChanged( object sender , EventArgs e )
		{
			// Zero or negative sizes are skipped, so the stored proportions are not scaled down to
			// nothing.
			if( ( this.MdiClient.Size.Height <= 0 ) || ( this.MdiClient.Size.Width <= 0 ) )
				return;
			
			if( m_rcLastMdiClientBounds.IsEmpty )
			{
				this.RelayoutTabGroups();
			}
			float fOldX = 0;
			int iNewX = 0;
			// Each group's float ResizeBounds is scaled by the ratio of new to old client size and
			// stacked from a running float offset. The stored floats keep exact proportions across
			// repeated resizes.
			for( int i = 0 ; i < this.TabGroups.Count ; i++ )
			{
				TabbedMdiTabGroup group = this.TabGroups[ i ];
				RectangleF rcResizeBounds = RectangleF.Empty;

				RectangleF rcGroupResizeBounds = group.ResizeBounds;

				if( this.IsHorizontal )
				{
					rcResizeBounds = new RectangleF( rcGroupResizeBounds.X , fOldX , this.MdiClient.Width , rcGroupResizeBounds.Height * this.MdiClient.Bounds.Height / m_rcLastMdiClientBounds.Height );
					fOldX += rcResizeBounds.Height;
				}
				else
				{
					rcResizeBounds = new RectangleF( fOldX , rcGroupResizeBounds.Y , rcGroupResizeBounds.Width * this.MdiClient.Bounds.Width / m_rcLastMdiClientBounds.Width , this.MdiClient.Height );
					fOldX += rcResizeBounds.Width;
				}
				group.ResizeBounds = rcResizeBounds;

				group.IgnoreResizeBounds = true;
				// The rounded rectangle is placed at the previous group's rounded end, so there
				// are no gaps, and the last group is stretched or cut to the client edge. For
				// example, three groups of 66.67 in 200 pixels give 0–67 and 67–134, and the last
				// becomes 134–200.
				Rectangle rc = Rectangle.Round( rcResizeBounds );
				if( this.IsHorizontal )
				{
					rc.Y = iNewX;
					iNewX = rc.Bottom;
					if( i == this.TabGroups.Count - 1 )
					{
						if( rc.Bottom != this.MdiClient.Bounds.Bottom )
						{
							rc.Height = this.MdiClient.Bounds.Height - rc.Y;
						}
					}
				}
				else
				{
					rc.X = iNewX;
					iNewX = rc.Right;
					if( i == this.TabGroups.Count - 1 )
					{
						if( rc.Right != this.MdiClient.Bounds.Right )
						{
							rc.Width = this.MdiClient.Bounds.Width - rc.X;
						}
					}
				}
				group.BoundsInternal = rc;
				group.IgnoreResizeBounds = false;

				this.MdiClient.Invalidate( group.SplitterBounds );
			}
			m_rcLastMdiClientBounds = this.MdiClient.Bounds;
		}

		private void OnMdiContainerFormMdiChildActivate( object sender , EventArgs e )
		{
			// Nothing happens when the active child belongs to no group, for example when no child
			// is active.
			TabbedMdiTabGroup group = this.GetTabGroup( this.MdiContainerForm.ActiveMdiChild );
			if( group != null )
			{
				this.SelectedTabGroup = group;
				// The loop runs over a copy of the tabs. The matching tab is selected,
				// FormSelected is raised, and the tab moves to the end of the activation log.
				Tab[] tabs = new Tab[ group.TabStrip.Tabs.Count ];
				group.TabStrip.Tabs.CopyTo( tabs , 0 );
				foreach( Tab tab in tabs )
				{
					MdiChildTab mdiChildTab = ( MdiChildTab )tab;
					if( mdiChildTab.MdiChild == this.MdiContainerForm.ActiveMdiChild )
					{
						mdiChildTab.Selected = true;
						this.OnFormSelected( new FormSelectedEventArgs( group , mdiChildTab.MdiChild ) );
						this.AddTabInLog( mdiChildTab );
					}
				}
			}
		}

		private void OnMdiClientControlAdded( object sender , ControlEventArgs e )
		{
			Form form = e.Control as Form;
			// Handles children added from outside the manager. Forms under the skip flag, or
			// already in a group, are ignored.
			if( ( form != null ) && ( ! m_bSkipAddingControlToGroups ) && ( this.GetTabGroup( form ) == null ) )
			{
				// The first child creates the first group and selects it. Later children go into
				// the selected group, or into the first group when none is selected.
				if( this.TabGroups.Count == 0 )
				{
					TabbedMdiTabGroup group = new TabbedMdiTabGroup();
					group.MdiForms.Add( form );
					this.TabGroups.Add( group );
					if( this.TabGroups.Count > 0 )
					{
						this.SelectedTabGroup = this.TabGroups[ 0 ];
					}
				}
				else
				{
					if( this.SelectedTabGroup == null )
						this.SelectedTabGroup = this.TabGroups[ 0 ];
					this.SelectedTabGroup.MdiForms.Add( form );
				}
			}
		}


		#region Methodes protected internal

		protected virtual void OnStyleChanged()
		{
			// The appearance is re-applied to every group before StyleChanged is raised.
			this.OnTabStripAppearancePropertyChanged();
			if( this.StyleChanged != null )
				this.StyleChanged( this , EventArgs.Empty );
		}

		protected virtual void OnAlignmentChanged()
		{
			if( this.AlignmentChanged != null )
				this.AlignmentChanged( this , EventArgs.Empty );
		}

		/// <summary>
		/// Each of these raisers fires its event only when a handler is attached. Being protected
		/// internal, they can be called by other types in this assembly.
		/// </summary>
		protected internal virtual void OnGroupAdded(  GroupAddedEventArgs e )
		{
			if( this.GroupAdded != null )
				this.GroupAdded( this , e );
		}

		protected internal virtual void OnAddingGroup( AddingGroupEventArgs e )
		{
			if( this.AddingGroup != null )
				this.AddingGroup( this , e );
		}

		protected internal virtual void OnGroupRemoved( GroupRemovedEventArgs e )
		{
			if( this.GroupRemoved != null )
				this.GroupRemoved( this , e );
		}
		
		protected internal virtual void OnRemovingGroup( RemovingGroupEventArgs e )
		{
			if( this.RemovingGroup != null )
				this.RemovingGroup( this , e );
		}

		protected internal virtual void OnGroupSelected( GroupSelectedEventArgs e )
		{
			if( this.GroupSelected != null )
				this.GroupSelected( this , e );
		}

		protected internal virtual void OnShowingTabMenu(  ShowingMenuEventArgs e )
		{
			if( this.ShowingTabMenu != null )
				this.ShowingTabMenu( this , e );
		}

		protected internal virtual void  OnShowingDragMenu( ShowingMenuEventArgs e )
		{
			if( this.ShowingDragMenu != null )
				this.ShowingDragMenu( this , e );
		}

		protected internal virtual void OnFormSelected( FormSelectedEventArgs e )
		{
			if( this.FormSelected != null )
				this.FormSelected( this , e );
		}
		#endregion Methodes protected internal

		#endregion Methodes prives
	}
}
