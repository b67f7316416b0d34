/*
 * Holds the appearance and timing settings of the auto-hide frame for one DockLayoutManager, and
 * stores only the values that were explicitly set. Each property reads its stored value from a
 * sparse table keyed by a static object. When nothing is stored, it falls back to a default
 * computed on every read, so unset colors follow the manager's Style and the other properties they
 * derive from. The Reset and ShouldSerialize methods follow the designer convention, in which a
 * value counts as set only while it sits in the table. A change raises the property's own event
 * and then tells the manager about a layout or visual change, except for the two timing
 * properties, which notify only their handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows
{
	/// <summary>
	/// Sealed and constructible only inside the assembly; each instance stays bound to the one
	/// manager passed in.
	/// </summary>
	public sealed class AutoHideFrameAppearance
	{
		internal AutoHideFrameAppearance( DockLayoutManager dockManager )
		{
			// The manager is required because the BackColor and TabBackColor defaults read its
			// Style, and most change callbacks go through it.
			if( dockManager == null )
				throw new ArgumentNullException( "dockManager" );

			m_dockManager = dockManager;
		}

		#region TopBottomHeight Property

		/// <summary>
		/// Key objects are compared by identity and shared by all instances, while the values they
		/// index live in each instance's own table.
		/// </summary>
		private static readonly object TopBottomHeightPropertyKey = new object();
		private static readonly object TopBottomHeightChangedEventKey = new object();

		[DescriptionAttribute("The height, in pixels, of the top and bottom sections of the auto-hide frame.")]
		[CategoryAttribute("Appearance")]
		public int TopBottomHeight
		{
			get
			{
				// A null result means the property was never set or was reset, so the default
				// applies.
				object result = this.GetPropertyValue( TopBottomHeightPropertyKey );

				if( result != null )
					return ( int )result;

				return this.DefaultTopBottomHeight;
			}
			set
			{
				// With nothing stored, the comparison is against null and fails, so assigning 22
				// explicitly still stores it and makes ShouldSerializeTopBottomHeight return true.
				// Reassigning the value already stored returns early and raises no event.
				if( value.Equals( this.GetPropertyValue( TopBottomHeightPropertyKey ) ) )
					return;

				this.SetPropertyValue( TopBottomHeightPropertyKey, value );
				this.OnTopBottomHeightChanged( EventArgs.Empty );
			}
		}

		private int DefaultTopBottomHeight
		{
			get
			{
				return 22;
			}
		}

		/// <summary>
		/// Raises the change only when a stored value was actually removed, so resetting an unset
		/// property is silent.
		/// </summary>
		public void ResetTopBottomHeight()
		{
			if( this.IsPropertyDefined( TopBottomHeightPropertyKey ) == true )
			{
				this.RemovePropertyValue( TopBottomHeightPropertyKey );
				this.OnTopBottomHeightChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Found by name through the designer serialization convention. It is true only while a
		/// value is stored, even one equal to the default.
		/// </summary>
		private bool ShouldSerializeTopBottomHeight()
		{
			return this.IsPropertyDefined( TopBottomHeightPropertyKey );
		}

		/// <summary>
		/// Handlers live in the per-instance event table instead of a delegate field, so an
		/// instance without subscribers allocates no table.
		/// </summary>
		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the TopBottomHeight property is changed" )]
		public event EventHandler TopBottomHeightChanged
		{
			add
			{
				this.AddEventHandler( TopBottomHeightChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( TopBottomHeightChangedEventKey, value );
			}
		}

		/// <summary>
		/// Handlers run before the manager is told, and a height change is reported to the manager
		/// as a layout change rather than a visual one.
		/// </summary>
		private void OnTopBottomHeightChanged( EventArgs e )
		{
			this.RaiseEvent( TopBottomHeightChangedEventKey, e );
			m_dockManager.OnAutoHideFrameLayoutPropertyChanged();
		}

		#endregion

		#region LeftRightWidth Property

		/// <summary>
		/// Same storage and notification scheme as TopBottomHeight: a 22-pixel default and a layout
		/// notification on change.
		/// </summary>
		private static readonly object LeftRightWidthPropertyKey = new object();
		private static readonly object LeftRightWidthChangedEventKey = new object();

		[DescriptionAttribute( "The width, in pixels, of the left and right sections of the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public int LeftRightWidth
		{
			get
			{
				object result = this.GetPropertyValue( LeftRightWidthPropertyKey );

				if( result != null )
					return ( int )result;

				return this.DefaultLeftRightWidth;
			}
			set
			{
				// As with the height, an explicit 22 is stored and serialized even though it
				// matches the default.
				if( value.Equals( this.GetPropertyValue( LeftRightWidthPropertyKey ) ) )
					return;

				this.SetPropertyValue( LeftRightWidthPropertyKey, value );
				this.OnLeftRightWidthChanged( EventArgs.Empty );
			}
		}

		private int DefaultLeftRightWidth
		{
			get
			{
				return 22;
			}
		}

		public void ResetLeftRightWidth()
		{
			if( this.IsPropertyDefined( LeftRightWidthPropertyKey ) == true )
			{
				this.RemovePropertyValue( LeftRightWidthPropertyKey );
				this.OnLeftRightWidthChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeLeftRightWidth()
		{
			return this.IsPropertyDefined( LeftRightWidthPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the LeftRightWidth property is changed" )]
		public event EventHandler LeftRightWidthChanged
		{
			add
			{
				this.AddEventHandler( LeftRightWidthChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( LeftRightWidthChangedEventKey, value );
			}
		}

		private void OnLeftRightWidthChanged( EventArgs e )
		{
			this.RaiseEvent( LeftRightWidthChangedEventKey, e );
			// Width also affects layout, so the manager gets the layout callback rather than the
			// visual one.
			m_dockManager.OnAutoHideFrameLayoutPropertyChanged();
		}

		#endregion

		#region BackColor Property

		/// <summary>
		/// Color properties from here on report visual changes to the manager instead of layout
		/// changes.
		/// </summary>
		private static readonly object BackColorPropertyKey = new object();
		private static readonly object BackColorChangedEventKey = new object();

		[DescriptionAttribute( "The background color of the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public Color BackColor
		{
			get
			{
				object result = this.GetPropertyValue( BackColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultBackColor;
			}
			set
			{
				// Color values are boxed when stored, and the comparison against an empty slot
				// (null) always fails, so the first assignment is always stored.
				if( value.Equals( this.GetPropertyValue( BackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( BackColorPropertyKey, value );
				this.OnBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Evaluated on every read, so an unset BackColor tracks the manager's current Style and
		/// the current system colors. VS2003 uses the lightened control color; any other style uses
		/// the Window/MenuBar blend.
		/// </summary>
		private Color DefaultBackColor
		{
			get
			{
				if( m_dockManager.Style == RenderStyle.VS2003 )
					return AppearanceHelper.TabStripBackground2003;
				else
					return AppearanceHelper.AutoHideFrameBackground2005;
			}
		}

		public void ResetBackColor()
		{
			if( this.IsPropertyDefined( BackColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( BackColorPropertyKey );
				this.OnBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return this.IsPropertyDefined( BackColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the BackColor property is changed" )]
		public event EventHandler BackColorChanged
		{
			add
			{
				this.AddEventHandler( BackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( BackColorChangedEventKey, value );
			}
		}

		private void OnBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( BackColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region TabBackColor Property

		private static readonly object TabBackColorPropertyKey = new object();
		private static readonly object TabBackColorChangedEventKey = new object();

		[DescriptionAttribute( "The background color of the tabs contained in the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public Color TabBackColor
		{
			get
			{
				object result = this.GetPropertyValue( TabBackColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultTabBackColor;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( TabBackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( TabBackColorPropertyKey, value );
				this.OnTabBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// For styles other than VS2003, this follows BackColor, whether stored or default. Setting
		/// BackColor therefore also changes an unset TabBackColor, yet only BackColorChanged is
		/// raised.
		/// </summary>
		private Color DefaultTabBackColor
		{
			get
			{
				// VS2003 ignores BackColor here and takes the plain control color.
				if( m_dockManager.Style == RenderStyle.VS2003 )
					return SystemColors.Control;
				else
					return this.BackColor;
			}
		}

		public void ResetTabBackColor()
		{
			if( this.IsPropertyDefined( TabBackColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( TabBackColorPropertyKey );
				this.OnTabBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabBackColor()
		{
			return this.IsPropertyDefined( TabBackColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the TabBackColor property is changed" )]
		public event EventHandler TabBackColorChanged
		{
			add
			{
				this.AddEventHandler( TabBackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( TabBackColorChangedEventKey, value );
			}
		}

		private void OnTabBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( TabBackColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region TabForeColor Property

		private static readonly object TabForeColorPropertyKey = new object();
		private static readonly object TabForeColorChangedEventKey = new object();

		[DescriptionAttribute( "The foreground color of the tabs contained in the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public Color TabForeColor
		{
			get
			{
				object result = this.GetPropertyValue( TabForeColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultTabForeColor;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( TabForeColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( TabForeColorPropertyKey, value );
				this.OnTabForeColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Read from SystemColors at each call, so an unset value follows system color changes.
		/// </summary>
		private Color DefaultTabForeColor
		{
			get
			{
				return SystemColors.ControlDarkDark;
			}
		}

		public void ResetTabForeColor()
		{
			if( this.IsPropertyDefined( TabForeColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( TabForeColorPropertyKey );
				this.OnTabForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabForeColor()
		{
			return this.IsPropertyDefined( TabForeColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the TabForeColor property is changed" )]
		public event EventHandler TabForeColorChanged
		{
			add
			{
				this.AddEventHandler( TabForeColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( TabForeColorChangedEventKey, value );
			}
		}

		private void OnTabForeColorChanged( EventArgs e )
		{
			this.RaiseEvent( TabForeColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region TabBorderColor Property

		private static readonly object TabBorderColorPropertyKey = new object();
		private static readonly object TabBorderColorChangedEventKey = new object();

		[DescriptionAttribute( "The border color of the tabs contained in the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public Color TabBorderColor
		{
			get
			{
				object result = this.GetPropertyValue( TabBorderColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultTabBorderColor;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( TabBorderColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( TabBorderColorPropertyKey, value );
				this.OnTabBorderColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// The border default is the ControlDark system color, independent of Style.
		/// </summary>
		private Color DefaultTabBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		public void ResetTabBorderColor()
		{
			if( this.IsPropertyDefined( TabBorderColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( TabBorderColorPropertyKey );
				this.OnTabBorderColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabBorderColor()
		{
			return this.IsPropertyDefined( TabBorderColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the TabBorderColor property is changed" )]
		public event EventHandler TabBorderColorChanged
		{
			add
			{
				this.AddEventHandler( TabBorderColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( TabBorderColorChangedEventKey, value );
			}
		}

		private void OnTabBorderColorChanged( EventArgs e )
		{
			this.RaiseEvent( TabBorderColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region TabFont Property

		private static readonly object TabFontPropertyKey = new object();
		private static readonly object TabFontChangedEventKey = new object();

		[DescriptionAttribute( "The font of the tabs contained in the auto-hide frame." )]
		[CategoryAttribute( "Appearance" )]
		public Font TabFont
		{
			get
			{
				object result = this.GetPropertyValue( TabFontPropertyKey );

				if( result != null )
					return ( Font )result;

				return this.DefaultTabFont;
			}
			set
			{
				// Null means reset to the shared default font; TabFontChanged is raised only if a
				// font had been stored.
				if( value == null )
				{
					this.ResetTabFont();
					return;
				}

				// Reached only with a non-null font, so Equals is never called on null.
				if( value.Equals( this.GetPropertyValue( TabFontPropertyKey ) ) )
					return;

				this.SetPropertyValue( TabFontPropertyKey, value );
				this.OnTabFontChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// One Font created once and shared by every instance for the life of the process. Reading
		/// TabFont while it is unset returns this same object, so disposing it would affect all
		/// instances.
		/// </summary>
		private static readonly Font _DefaultTabFont = new Font( "Tahoma", 8.0F );
		private Font DefaultTabFont
		{
			get
			{
				return _DefaultTabFont;
			}
		}

		public void ResetTabFont()
		{
			if( this.IsPropertyDefined( TabFontPropertyKey ) == true )
			{
				this.RemovePropertyValue( TabFontPropertyKey );
				this.OnTabFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabFont()
		{
			return this.IsPropertyDefined( TabFontPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the TabFont property is changed" )]
		public event EventHandler TabFontChanged
		{
			add
			{
				this.AddEventHandler( TabFontChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( TabFontChangedEventKey, value );
			}
		}

		private void OnTabFontChanged( EventArgs e )
		{
			this.RaiseEvent( TabFontChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region SelectedTabBackColor Property

		private static readonly object SelectedTabBackColorPropertyKey = new object();
		private static readonly object SelectedTabBackColorChangedEventKey = new object();

		[DescriptionAttribute( "The selected tab's background color." )]
		[CategoryAttribute( "Appearance" )]
		public Color SelectedTabBackColor
		{
			get
			{
				object result = this.GetPropertyValue( SelectedTabBackColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultSelectedTabBackColor;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( SelectedTabBackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectedTabBackColorPropertyKey, value );
				this.OnSelectedTabBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Chains to TabBackColor, which may chain to BackColor. With a style other than VS2003 and
		/// nothing set, all three resolve to the Window/MenuBar blend.
		/// </summary>
		private Color DefaultSelectedTabBackColor
		{
			get
			{
				return this.TabBackColor;
			}
		}

		public void ResetSelectedTabBackColor()
		{
			if( this.IsPropertyDefined( SelectedTabBackColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( SelectedTabBackColorPropertyKey );
				this.OnSelectedTabBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabBackColor()
		{
			return this.IsPropertyDefined( SelectedTabBackColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the SelectedTabBackColor property is changed" )]
		public event EventHandler SelectedTabBackColorChanged
		{
			add
			{
				this.AddEventHandler( SelectedTabBackColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( SelectedTabBackColorChangedEventKey, value );
			}
		}

		private void OnSelectedTabBackColorChanged( EventArgs e )
		{
			this.RaiseEvent( SelectedTabBackColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region SelectedTabForeColor Property

		private static readonly object SelectedTabForeColorPropertyKey = new object();
		private static readonly object SelectedTabForeColorChangedEventKey = new object();

		[DescriptionAttribute( "The selected tab's foreground color." )]
		[CategoryAttribute( "Appearance" )]
		public Color SelectedTabForeColor
		{
			get
			{
				object result = this.GetPropertyValue( SelectedTabForeColorPropertyKey );

				if( result != null )
					return ( Color )result;

				return this.DefaultSelectedTabForeColor;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( SelectedTabForeColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectedTabForeColorPropertyKey, value );
				this.OnSelectedTabForeColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Follows TabForeColor, so an unset selected-tab text color is ControlDarkDark unless
		/// TabForeColor is set.
		/// </summary>
		private Color DefaultSelectedTabForeColor
		{
			get
			{
				return this.TabForeColor;
			}
		}

		public void ResetSelectedTabForeColor()
		{
			if( this.IsPropertyDefined( SelectedTabForeColorPropertyKey ) == true )
			{
				this.RemovePropertyValue( SelectedTabForeColorPropertyKey );
				this.OnSelectedTabForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabForeColor()
		{
			return this.IsPropertyDefined( SelectedTabForeColorPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the SelectedTabForeColor property is changed" )]
		public event EventHandler SelectedTabForeColorChanged
		{
			add
			{
				this.AddEventHandler( SelectedTabForeColorChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( SelectedTabForeColorChangedEventKey, value );
			}
		}

		private void OnSelectedTabForeColorChanged( EventArgs e )
		{
			this.RaiseEvent( SelectedTabForeColorChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region SelectedTabFont Property

		private static readonly object SelectedTabFontPropertyKey = new object();
		private static readonly object SelectedTabFontChangedEventKey = new object();

		[DescriptionAttribute( "The font of the selected tab." )]
		[CategoryAttribute( "Appearance" )]
		public Font SelectedTabFont
		{
			get
			{
				object result = this.GetPropertyValue( SelectedTabFontPropertyKey );

				if( result != null )
					return ( Font )result;

				return this.DefaultSelectedTabFont;
			}
			set
			{
				// Null resets to the default, mirroring TabFont.
				if( value == null )
				{
					this.ResetSelectedTabFont();
					return;
				}

				if( value.Equals( this.GetPropertyValue( SelectedTabFontPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectedTabFontPropertyKey, value );
				this.OnSelectedTabFontChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Follows TabFont, so with neither set this is also the shared static font.
		/// </summary>
		private Font DefaultSelectedTabFont
		{
			get
			{
				return this.TabFont;
			}
		}

		public void ResetSelectedTabFont()
		{
			if( this.IsPropertyDefined( SelectedTabFontPropertyKey ) == true )
			{
				this.RemovePropertyValue( SelectedTabFontPropertyKey );
				this.OnSelectedTabFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabFont()
		{
			return this.IsPropertyDefined( SelectedTabFontPropertyKey );
		}

		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the SelectedTabFont property is changed" )]
		public event EventHandler SelectedTabFontChanged
		{
			add
			{
				this.AddEventHandler( SelectedTabFontChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( SelectedTabFontChangedEventKey, value );
			}
		}

		private void OnSelectedTabFontChanged( EventArgs e )
		{
			this.RaiseEvent( SelectedTabFontChangedEventKey, e );
			m_dockManager.OnAutoHideFrameVisualPropertyChanged();
		}

		#endregion

		#region AnimationDuration Property

		private static readonly object AnimationDurationPropertyKey = new object();
		private static readonly object AnimationDurationChangedEventKey = new object();

		[CategoryAttribute( "Behavior" )]
		[DescriptionAttribute( "Indicates the time it takes, in milliseconds, to show or hide auto hide ToolWindows" )]
		public int AnimationDuration
		{
			get
			{
				object result = this.GetPropertyValue( AnimationDurationPropertyKey );

				if( result != null )
					return ( int )result;

				return this.DefaultAnimationDuration;
			}
			set
			{
				// The equality test comes before the range test. Values below 0 throw and the
				// stored value is left unchanged; 0 is accepted.
				if( value.Equals( this.GetPropertyValue( AnimationDurationPropertyKey ) ) )
					return;

				if( value < 0 )
					throw new ArgumentOutOfRangeException( "AnimationDuration", value, "AnimationDuration must be greater than zero." );

				this.SetPropertyValue( AnimationDurationPropertyKey, value );
				this.OnAnimationDurationChanged( EventArgs.Empty );
			}
		}

		private int DefaultAnimationDuration
		{
			get
			{
				return 150;
			}
		}

		public void ResetAnimationDuration()
		{
			if( this.IsPropertyDefined( AnimationDurationPropertyKey ) == true )
			{
				this.RemovePropertyValue( AnimationDurationPropertyKey );
				this.OnAnimationDurationChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeAnimationDuration()
		{
			return this.IsPropertyDefined( AnimationDurationPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the AnimationDuration property is changed" )]
		public event EventHandler AnimationDurationChanged
		{
			add
			{
				this.AddEventHandler( AnimationDurationChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( AnimationDurationChangedEventKey, value );
			}
		}

		/// <summary>
		/// Unlike the appearance properties, nothing is reported to the manager; only subscribed
		/// handlers see the change.
		/// </summary>
		private void OnAnimationDurationChanged( EventArgs e )
		{
			this.RaiseEvent( AnimationDurationChangedEventKey, e );
		}

		#endregion

		#region ShowHideDelay Property

		private static readonly object ShowHideDelayPropertyKey = new object();
		private static readonly object ShowHideDelayChangedEventKey = new object();

		[CategoryAttribute( "Behavior" )]
		[DescriptionAttribute( "Indicates in milliseconds, the length of time the mouse must hover over an auto hide ToolWindow's tab before the animation to show/hide a ToolWindow begins." )]
		public int ShowHideDelay
		{
			get
			{
				object result = this.GetPropertyValue( ShowHideDelayPropertyKey );

				if( result != null )
					return ( int )result;

				return this.DefaultShowHideDelay;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( ShowHideDelayPropertyKey ) ) )
					return;

				// Same order as AnimationDuration: a repeated value returns early, a negative one
				// throws, and 0 is accepted.
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "ShowHideDelay", value, "ShowHideDelay must be greater than zero." );

				this.SetPropertyValue( ShowHideDelayPropertyKey, value );
				this.OnShowHideDelayChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// The 500-millisecond default applies while nothing is stored, and
		/// ShouldSerializeShowHideDelay stays false.
		/// </summary>
		private int DefaultShowHideDelay
		{
			get
			{
				return 500;
			}
		}

		public void ResetShowHideDelay()
		{
			if( this.IsPropertyDefined( ShowHideDelayPropertyKey ) == true )
			{
				this.RemovePropertyValue( ShowHideDelayPropertyKey );
				this.OnShowHideDelayChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeShowHideDelay()
		{
			return this.IsPropertyDefined( ShowHideDelayPropertyKey );
		}

		[BrowsableAttribute( false )]
		[CategoryAttribute( "Property Changed" )]
		[DescriptionAttribute( "Raised when the value of the ShowHideDelay property is changed" )]
		public event EventHandler ShowHideDelayChanged
		{
			add
			{
				this.AddEventHandler( ShowHideDelayChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( ShowHideDelayChangedEventKey, value );
			}
		}

		private void OnShowHideDelayChanged( EventArgs e )
		{
			// No manager callback, as with AnimationDuration.
			this.RaiseEvent( ShowHideDelayChangedEventKey, e );
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns null while no property has ever been stored, or after the last stored one was
		/// removed.
		/// </summary>
		private object GetPropertyValue( object key )
		{
			if( m_properties == null )
				return null;

			return m_properties[ key ];
		}

		private void SetPropertyValue( object key, object value )
		{
			// The table is created lazily on the first set, so an instance with only defaults
			// holds no table.
			if( m_properties == null )
				m_properties = new LightHashtable();

			m_properties[ key ] = value;
		}

		private void RemovePropertyValue( object key )
		{
			if( m_properties == null )
				return;

			m_properties.Remove( key );

			// Dropping the empty table restores the unallocated state, so the getters and
			// IsPropertyDefined short-circuit again.
			if( m_properties.Count == 0 )
				m_properties = null;
		}

		private bool IsPropertyDefined( object key )
		{
			if( m_properties == null )
				return false;

			// Tests whether the key is present, treating -1 from IndexOf as absent, rather than
			// testing the stored value.
			return ( m_properties.IndexOf( key ) != -1 );
		}

		private void AddEventHandler( object eventKey, Delegate handler )
		{
			if( m_events == null )
				m_events = new LightHashtable();

			// Combining with a null existing entry yields the handler itself; later subscriptions
			// are appended, so handlers run in subscription order.
			m_events[ eventKey ] = Delegate.Combine( ( Delegate )m_events[ eventKey ], handler );
		}

		private void RemoveEventHandler( object eventKey, Delegate handler )
		{
			if( m_events == null )
				return;

			// Removing the last handler leaves a null entry under the key instead of removing it;
			// RaiseEvent treats that null as having no subscribers.
			m_events[ eventKey ] = Delegate.Remove( ( Delegate )m_events[ eventKey ], handler );
		}

		private void RaiseEvent( object eventKey, EventArgs e )
		{
			if( m_events == null )
				return;

			// The stored delegate may be a multicast chain built by AddEventHandler, or null once
			// every handler was removed.
			Delegate d = ( Delegate )m_events[ eventKey ];

			if( d != null )
				d.DynamicInvoke( new object[] { this, e } );
		}

		#endregion

		/// <summary>
		/// Both tables stay null until first needed. m_properties holds only explicitly set values,
		/// and m_events holds one delegate chain per event key.
		/// </summary>
		private LightHashtable m_properties;
		private LightHashtable m_events;
		/// <summary>
		/// Assigned once in the constructor; it supplies Style to the color defaults and receives
		/// the layout and visual change callbacks.
		/// </summary>
		private DockLayoutManager m_dockManager;
	}
}
