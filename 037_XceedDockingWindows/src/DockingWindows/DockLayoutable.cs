/*
 * Base class for items in the dock layout. It turns each item's weight or fixed size into the min,
 * default and max measurements that the layout engine reads through ILayoutable. It builds the
 * item's Area and AreaResults on first use through the abstract factories, and stores the
 * rectangle the engine posts back. Changing Weight or FixedSize makes the DockLayoutManager lay
 * out again. SetSize converts a requested pixel size into one of those two values, depending on
 * IsFixedSize. Derived classes supply the factories and can react to the final bounds by
 * overriding LaidOut.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Xceed.Utils.Win32;
using Xceed.DockingWindows;
using Xceed.DockingWindows.Layout;
using static Xceed.DockingWindows.Layout.AreaResults;

namespace Xceed.DockingWindows
{
	#region DockLayoutable Class

	internal abstract class DockLayoutable : ILayoutable, ILayoutResultsPosted
	{
		#region MinimumSize Constant

		/// <summary>
		/// Smallest extent in pixels that a weighted item reports on each axis, and the lower bound
		/// SetSize applies to a requested size.
		/// </summary>
		public const int MinimumSize = 30;

		#endregion MinimumSize Constant

		#region DefaultSize Constant

		public static readonly Size DefaultSize = new Size( 200, 200 );

		#endregion DefaultSize Constant

		#region PRIVATE Members

		private DockLayoutGroup  m_parentGroup;

		private DockLayoutManager  m_dockLayoutManager;

		private Area  m_area;

		private AreaResults  m_results;

		private DockPosition  m_dockPosition;

		#endregion PRIVATE Members

		#region PUBLIC Members

		public Size  LoadedSize = Size.Empty;

		#endregion PUBLIC Members

		#region Protected Constructors

		/// <summary>
		/// The manager is required because the Weight and FixedSize setters call its UpdateLayout,
		/// so a null argument throws ArgumentNullException.
		/// </summary>
		protected DockLayoutable( DockLayoutManager dockLayoutManager )
		{
			if( dockLayoutManager == null )
				throw new ArgumentNullException( "dockLayoutManager" );

			m_dockLayoutManager = dockLayoutManager;
		}

		#endregion Protected Constructors

		#region Private Static Members

		static private readonly StepRuleCollection  m_integerStepRule = new StepRuleCollection( 1f );

		#endregion Private Static Members

		#region Protected Abstract Methods

		protected abstract Area CreateArea();

		protected abstract AreaResults CreateAreaResults();

		public abstract bool IsFixedSize();

		#endregion Protected Abstract Methods
    
		#region DockPosition INTERNAL Property

		internal DockPosition DockPosition
		{
			get 
			{ 
			    return m_dockPosition; 
			}
			set 
			{
				if( value != m_dockPosition )
				    m_dockPosition = value;
			}
		}

		#endregion DockPosition INTERNAL Property

		#region ParentGroup Properties

		public DockLayoutGroup ParentGroup
		{
			get 
			{ 
			    return m_parentGroup; 
			}
			set 
			{ 
			    m_parentGroup = value; 
			}
		}

		#endregion ParentGroup Properties

		#region DockLayoutManager Properties

		public DockLayoutManager DockLayoutManager
		{
			get 
			{ 
			    return m_dockLayoutManager; 
			}
		}

		#endregion DockLayoutManager Properties

		#region LaidOutBounds Properties

		private Rectangle m_laidOutBounds = Rectangle.Empty;

		public Rectangle LaidOutBounds
		{
			get 
			{ 
			    return m_laidOutBounds; 
			}
		}

		#endregion LaidOutBounds Properties

		#region Weight Properties

		private float  m_weight = 1f;

		public float Weight
		{
			get
			{
				return m_weight;
			}
			set
			{
				// NaN becomes the default weight 1, and an unchanged value returns before any
				// relayout is requested.
				if( float.IsNaN( value ) == true )
				    value = 1f;

				if( m_weight == value )
				    return;

				m_weight = value;
				m_dockLayoutManager.UpdateLayout();
			}
		}

		#endregion Weight Properties

		#region FixedSize Properties

		/// <summary>
		/// Used instead of Weight when IsFixedSize returns true; SetSize sets only the component
		/// along the parent's orientation and copies the other from LaidOutBounds.
		/// </summary>
		private Size m_fixedSize = DefaultSize;

		public Size  FixedSize
		{
			get
			{
				return m_fixedSize;
			}
			set
			{
				if( m_fixedSize == value )
				    return;

				m_fixedSize = value;
				m_dockLayoutManager.UpdateLayout();
			}
		}

		#endregion FixedSize Properties
    
		#region SetSize Methods

		public void SetSize( Size  size )
		{
			this.SetSize( size, true );
		}

		private void SetSize( Size  size, bool callParentGroup )
		{
			// Without a parent group there is no space to share, so the call does nothing.
			DockLayoutGroup group = this.ParentGroup;
			if( group == null )
			    return;

			bool  horizontal = ( group.Orientation == Orientation.Horizontal );

			// A fixed-size item stores the requested extent directly, at least MinimumSize, and
			// keeps its current laid-out extent on the other axis.
			if( this.IsFixedSize() == true )
			{
				if( horizontal == true )
				    this.FixedSize = new Size( Math.Max( size.Width, MinimumSize ), this.LaidOutBounds.Height );
				else
				    this.FixedSize = new Size( this.LaidOutBounds.Width, Math.Max( size.Height, MinimumSize ) );
			}
			else
			{
				int             total = 0;
				Size            totalSizeD = Size.Empty;
				float           totalWeight = 0;
				float           newWeight;

				// For a weighted item, subtracting this item's own weight from the group's total
				// weight leaves the siblings' weight, and the call stops if the group's adjusted
				// total is zero.
				group.GetTotalChildMeasurements( out totalWeight, out totalSizeD, out total );
				totalWeight -= this.Weight;
				total -= DockLayoutable.MinimumSize;

				if( total == 0 )
				    return;

				int  totalSize = horizontal ? totalSizeD.Width : totalSizeD.Height;
				// The extent is at least MinimumSize, at most totalSize minus the adjusted total,
				// and kept below totalSize so the fraction stays under 1 and the next division
				// never divides by zero.
				int  newSize = Math.Max( horizontal ? size.Width : size.Height, DockLayoutable.MinimumSize );
				newSize = Math.Min( newSize, totalSize - total );
				if( newSize >= totalSize )
				    newSize = totalSize - 1;

				// Solving w / (w + others) = fraction gives w = fraction * others / (1 -
				// fraction); totalSize 400, newSize 100 and sibling weight 3 give 0.25 * 3 / 0.75
				// = 1, one quarter of the total weight 4.
				float  fraction = (float)newSize / (float)totalSize;
				newWeight = fraction * totalWeight / ( 1f - fraction );

				this.Weight = newWeight;
			}

			// Passing false when resizing the parent group stops the propagation after that one
			// level.
			if( callParentGroup == true )
			    group.SetSize( size, false );
		}

		#endregion SetSize Methods
    
		#region XML Serialization Methods

		public virtual void SaveXml( XmlWriter writer )
		{
		}

		#endregion XML Serialization Methods

		#region Layout Methods

		/// <summary>
		/// Measurements are added into minmax with +=, so they accumulate onto what it already
		/// holds; the weight is copied to the Area first so a Weight change reaches the engine on
		/// the next pass.
		/// </summary>
		protected virtual void GetMinMax( 
			MinMax minmax, MinMax constraints, 
			LayoutableCollection parentList, object context )
		{
			m_area.Weight = m_weight;
			m_area.UseDefaultSize = false;

			if( this.Visible == false )
			{
				minmax.FixedSize = Size.Empty;
				return;
			}

			// A fixed item's default and maximum both equal its fixed extent along the parent's
			// orientation, while the other axis may grow without limit; with no parent both
			// dimensions are fixed.
			if( this.IsFixedSize() == true )
			{
				if( this.ParentGroup != null )
				{
					if( this.ParentGroup.Orientation == Orientation.Horizontal )
					{
						minmax.MaxSize.Height += float.PositiveInfinity;
						minmax.DefaultSize.Width += m_fixedSize.Width;
						minmax.MaxSize.Width += m_fixedSize.Width;
						m_area.UseDefaultWidth = true;
					}
					else if( this.ParentGroup.Orientation == Orientation.Vertical )
					{
						minmax.MaxSize.Width += float.PositiveInfinity;
						minmax.DefaultSize.Height += m_fixedSize.Height;
						minmax.MaxSize.Height += m_fixedSize.Height;
						m_area.UseDefaultHeight = true;
					}
					else
					{
						throw new DockingWindowsInternalException( "An unexpected Orientation enumeration value was encountered." );
					}
				}
				else
				{
					minmax.DefaultSize += m_fixedSize;
					minmax.MaxSize += m_fixedSize;
					m_area.UseDefaultSize = true;
				}
			}
			else
			{
				// A weighted item may shrink to MinimumSize on each axis and grow without bound,
				// and its share comes from Area.Weight.
				minmax.MinSize.Width += DockLayoutable.MinimumSize;
				minmax.MinSize.Height += DockLayoutable.MinimumSize;
				minmax.MaxSize.Width += float.PositiveInfinity;
				minmax.MaxSize.Height += float.PositiveInfinity;
			}
		}

		protected virtual void LaidOut( Rectangle bounds, DockLayoutContext layoutContext )
		{
		}

		#endregion Layout Methods

		#region ILayoutable Implementation

		#region Visible Properties

		public virtual bool Visible
		{
			get
			{
				return true;
			}
		}

		#endregion Visible Properties

		#region GetMinMax Methods

		void ILayoutable.GetMinMax( 
			MinMax minmax, MinMax constraints, 
			LayoutableCollection parentList, object context )
		{
			if( this.Visible == true )
			{
				this.GetMinMax( minmax, constraints, parentList, context );
			}
			else
			{
				minmax.FixedSize = Size.Empty;
			}
		}

		#endregion GetMinMax Methods

		#region Area Properties

		Area ILayoutable.Area
		{
			get
			{
				// Created once on first access; a null from CreateArea throws, and the new area
				// gets the shared step-1 rule and the current weight.
				if( m_area == null )
				{
					m_area = this.CreateArea();
					if( m_area == null )
						throw new DockingWindowsInternalException( "CreateArea is not expected to return null." );

                    m_area.StepRules = m_integerStepRule;
					m_area.Weight = m_weight;
				}
				return m_area;
			}
		}

		#endregion Area Properties

		#region Results Properties

		AreaResults ILayoutable.Results
		{
			get
			{
				if( m_results == null )
				{
					m_results = this.CreateAreaResults();
					if( m_results == null )
						throw new DockingWindowsInternalException( "CreateAreaResults is not expected to return null." );
				}
				return m_results;
			}
		}

		#endregion Results Properties

		#region ILayoutResultsPosted.OnLayoutResultsPosted Methods

		void ILayoutResultsPosted.OnLayoutResultsPosted( AreaResults sender, LayoutResultsEventArgs eventArgs )
		{
			DockLayoutContext context = (DockLayoutContext)eventArgs.Context;
			// The context must be a DockLayoutContext or the cast throws; Rectangle.Ceiling rounds
			// each float value up to whole pixels before the bounds are stored and passed to
			// LaidOut.
			m_laidOutBounds = Rectangle.Ceiling( eventArgs.Bounds );
			this.LaidOut( m_laidOutBounds, context );
		}

		#endregion ILayoutResultsPosted.OnLayoutResultsPosted Methods

		#endregion ILayoutable Implementation
	}

	#endregion DockLayoutable Class
}
