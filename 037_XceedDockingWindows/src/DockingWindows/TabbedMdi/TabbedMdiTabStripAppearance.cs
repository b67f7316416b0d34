/*
 * Holds the appearance settings that TabbedMdiTabGroup.ApplyTabStripAppearance copies onto each
 * group's tab strip, storing only values that were explicitly set. Every property follows one
 * pattern. Its getter returns the stored value or a computed default. Its setter stores the value
 * and calls OnXxxChanged, which raises the property's event and then notifies the owning manager
 * through OnTabStripAppearancePropertyChanged. Values and handlers live in two LightHashtable
 * fields keyed by static object keys, and both tables are created only on first use. ResetXxx and
 * ShouldSerializeXxx follow the component model naming convention and look only at whether a key
 * is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows.TabbedMdi
{
	public sealed class TabbedMdiTabStripAppearance
	{
		#region Constructor

		/// <summary>
		/// Only code inside the assembly can create an instance. A null manager throws, because
		/// every change notification and several defaults read it.
		/// </summary>
		internal TabbedMdiTabStripAppearance( TabbedMdiManager mdiManager )
		{
			if( mdiManager == null )
				throw new ArgumentNullException( "mdiManager" );

			m_mdiManager = mdiManager;
		}

		#endregion

		#region AllowDrag Property

		/// <summary>
		/// Each key is a distinct object, so identity alone separates entries in m_properties and
		/// m_events.
		/// </summary>
		private static readonly object AllowDragPropertyKey = new object();
		private static readonly object AllowDragChangedEventKey = new object();

		/// <summary>
		/// Indicates if the tabs contained in the MDI tabstrip can be dragged to change their position in the tabstrip.
		/// </summary>
		[
		Category( "Behavior" ),
		Description( "Indicates if the tabs contained in the MDI tabstrip can be dragged to change their position in the tabstrip." ),
		DefaultValueAttribute( true )
		]
		public bool AllowDrag
		{
			// A stored value takes priority; when nothing is stored, DefaultAllowDrag supplies
			// true.
			get
			{
				object propertyValue = this.GetPropertyValue( AllowDragPropertyKey );

				if( propertyValue != null )
					return ( Boolean )propertyValue;

				return this.DefaultAllowDrag;
			}
			set
			{
				// The comparison is against the stored value, not the effective one. With nothing
				// stored, Equals(null) is false, so assigning true still stores it, raises the
				// event and makes ShouldSerializeAllowDrag return true.
				if( value.Equals( this.GetPropertyValue( AllowDragPropertyKey ) ) )
					return;

				this.SetPropertyValue( AllowDragPropertyKey, value );
				this.OnAllowDragChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Subscribers to AllowDragChanged run before the manager is notified.
		/// </summary>
		private void OnAllowDragChanged( EventArgs e )
		{
			this.RaiseEvent( AllowDragChangedEventKey, e );
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		/// <summary>
		/// The custom add/remove accessors keep handlers in m_events instead of one delegate field
		/// per event. Unlike the other change events, this one carries Browsable(false).
		/// </summary>
		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the AllowDrag property is changed." ),
		Browsable( false )
		]
		public event EventHandler AllowDragChanged
		{
			add
			{
				this.AddEventHandler( AllowDragChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( AllowDragChangedEventKey, value );
			}
		}

		private bool DefaultAllowDrag
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Does nothing when no value is stored, so resetting an unset property raises no event.
		/// Otherwise, removing the key makes the getter fall back to the default again.
		/// </summary>
		public void ResetAllowDrag()
		{
			if( this.IsPropertyDefined( AllowDragPropertyKey ) )
			{
				this.RemovePropertyValue( AllowDragPropertyKey );
				this.OnAllowDragChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// True whenever a value is stored, even one equal to the default.
		/// </summary>
		private bool ShouldSerializeAllowDrag()
		{
			return this.IsPropertyDefined( AllowDragPropertyKey );
		}

		#endregion

		#region ShowDragHints Property

		private static readonly object ShowDragHintsPropertyKey = new object();
		private static readonly object ShowDragHintsChangedEventKey = new object();

		/// <summary>
		/// Indicates if the drag-hints are displayed when 
		/// reordering the tabs contained in the MDI tabstrip.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "Indicates if the drag-hints are displayed when reordering the tabs contained in the MDI tabstrip." ),
		DefaultValueAttribute( true )
		]
		public bool ShowDragHints
		{
			get
			{
				object propertyValue = this.GetPropertyValue( ShowDragHintsPropertyKey );

				if( propertyValue != null )
					return ( Boolean )propertyValue;

				return this.DefaultShowDragHints;
			}
			set
			{
				// As with AllowDrag, assigning true while nothing is stored still stores the value
				// and raises ShowDragHintsChanged.
				if( value.Equals( this.GetPropertyValue( ShowDragHintsPropertyKey ) ) )
					return;

				this.SetPropertyValue( ShowDragHintsPropertyKey, value );
				this.OnShowDragHintsChanged( EventArgs.Empty );
			}
		}

		private void OnShowDragHintsChanged( EventArgs e )
		{
			this.RaiseEvent( ShowDragHintsChangedEventKey, e );
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the ShowDragHints property is changed." )
		]
		public event EventHandler ShowDragHintsChanged
		{
			add
			{
				this.AddEventHandler( ShowDragHintsChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( ShowDragHintsChangedEventKey, value );
			}
		}

		private bool DefaultShowDragHints
		{
			get
			{
				// This must stay in sync with DefaultValueAttribute( true ) on ShowDragHints.
				return true;
			}
		}

		/// <summary>
		/// Raises ShowDragHintsChanged only if a stored value is actually removed.
		/// </summary>
		public void ResetShowDragHints()
		{
			if( this.IsPropertyDefined( ShowDragHintsPropertyKey ) )
			{
				this.RemovePropertyValue( ShowDragHintsPropertyKey );
				this.OnShowDragHintsChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeShowDragHints()
		{
			return this.IsPropertyDefined( ShowDragHintsPropertyKey );
		}

		#endregion

		#region Height Property

		private static readonly object HeightPropertyKey = new object();
		private static readonly object HeightChangedEventKey = new object();

		/// <summary>
		/// The height, in pixels, of the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The height, in pixels, of the MDI tabstrips." )
		]
		public int Height
		{
			get
			{
				// The cast to int relies on the setter storing only boxed ints under this key.
				object propertyValue = this.GetPropertyValue( HeightPropertyKey );

				if( propertyValue != null )
					return ( int )propertyValue;

				return this.DefaultHeight;
			}
			set
			{
				if( value.Equals( this.GetPropertyValue( HeightPropertyKey ) ) )
					return;

				this.SetPropertyValue( HeightPropertyKey, value );
				this.OnHeightChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// The default is read from the manager's Style on each call: 23 pixels for
		/// RenderStyle.VS2003, otherwise 19. While nothing is stored, a Style change alters the
		/// effective Height without raising HeightChanged.
		/// </summary>
		private int DefaultHeight
		{
			get
			{
				if( this.m_mdiManager.Style == RenderStyle.VS2003 )
					return 23;

				return 19;
			}
		}

		/// <summary>
		/// After a reset, the height follows the manager's Style again through DefaultHeight.
		/// </summary>
		public void ResetHeight()
		{
			if( this.IsPropertyDefined( HeightPropertyKey ) )
			{
				this.RemovePropertyValue( HeightPropertyKey );
				this.OnHeightChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeHeight()
		{
			return this.IsPropertyDefined( HeightPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the Height property is changed." )
		]
		public event EventHandler HeightChanged
		{
			add
			{
				this.AddEventHandler( HeightChangedEventKey, value );
			}
			remove
			{
				this.RemoveEventHandler( HeightChangedEventKey, value );
			}
		}

		private void OnHeightChanged( EventArgs e )
		{
			this.RaiseEvent( HeightChangedEventKey, e );
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region BackColor Property

		private static readonly object BackColorPropertyKey = new object();
		private static readonly object BackColorChangedEventKey = new object();

		/// <summary>
		/// The background color of the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The background color of the MDI tabstrips." )
		]
		public Color BackColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( BackColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

				return this.DefaultBackColor;
			}
			set
			{
				// Color.Equals compares the color value and its name, so a stored Color.Red
				// differs from an equal color built with FromArgb.
				if( value.Equals( this.GetPropertyValue( BackColorPropertyKey ) ) )
					return;

				this.SetPropertyValue( BackColorPropertyKey, value );
				this.OnBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Depends on Style in the same way as DefaultHeight:
		/// AppearanceHelper.TabStripBackground2003 for RenderStyle.VS2003, SystemColors.Control
		/// otherwise.
		/// </summary>
		private Color DefaultBackColor
		{
			get
			{ 
				if( this.m_mdiManager.Style == RenderStyle.VS2003 )
					return AppearanceHelper.TabStripBackground2003;

				return SystemColors.Control; 
			}
		}

		public void ResetBackColor()
		{
			if( this.IsPropertyDefined( BackColorPropertyKey ) )
			{
				this.RemovePropertyValue( BackColorPropertyKey );
				this.OnBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return this.IsPropertyDefined( BackColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the BackColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region TabBackColor Property

		private static readonly object TabBackColorPropertyKey = new object();
		private static readonly object TabBackColorChangedEventKey = new object();

		/// <summary>
		/// The background color of the tabs contained in the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The background color of the tabs contained in the MDI tabstrips." )
		]
		public Color TabBackColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( TabBackColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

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
		/// Falls back to the effective BackColor, so an unset TabBackColor follows BackColor.
		/// Changing BackColor raises only BackColorChanged, not TabBackColorChanged.
		/// </summary>
		private Color DefaultTabBackColor
		{
			get
			{ 
				return this.BackColor; 
			}
		}

		/// <summary>
		/// Once reset, TabBackColor follows BackColor again.
		/// </summary>
		public void ResetTabBackColor()
		{
			if( this.IsPropertyDefined( TabBackColorPropertyKey ) )
			{
				this.RemovePropertyValue( TabBackColorPropertyKey );
				this.OnTabBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabBackColor()
		{
			return this.IsPropertyDefined( TabBackColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the TabBackColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region TabForeColor Property

		private static readonly object TabForeColorPropertyKey = new object();
		private static readonly object TabForeColorChangedEventKey = new object();

		/// <summary>
		/// The foreground color of the tabs contained in the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The foreground color of the tabs contained in the MDI tabstrips." )
		]
		public Color TabForeColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( TabForeColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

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
		/// A fixed system color that does not depend on Style.
		/// </summary>
		private Color DefaultTabForeColor
		{
			get
			{ 
				return SystemColors.ControlText; 
			}
		}

		public void ResetTabForeColor()
		{
			if( this.IsPropertyDefined( TabForeColorPropertyKey ) )
			{
				this.RemovePropertyValue( TabForeColorPropertyKey );
				this.OnTabForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabForeColor()
		{
			return this.IsPropertyDefined( TabForeColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the TabForeColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region TabBorderColor Property

		private static readonly object TabBorderColorPropertyKey = new object();
		private static readonly object TabBorderColorChangedEventKey = new object();

		/// <summary>
		/// The border color of the tabs contained in the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The border color of the tabs contained in the MDI tabstrips." )
		]
		public Color TabBorderColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( TabBorderColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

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
		/// A fixed system color that does not depend on Style.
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
			if( this.IsPropertyDefined( TabBorderColorPropertyKey ) )
			{
				this.RemovePropertyValue( TabBorderColorPropertyKey );
				this.OnTabBorderColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabBorderColor()
		{
			return this.IsPropertyDefined( TabBorderColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the TabBorderColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region TabFont Property

		private static readonly object TabFontPropertyKey = new object();
		private static readonly object TabFontChangedEventKey = new object();

		/// <summary>
		/// The font of the tabs contained in the MDI tabstrips.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The font of the tabs contained in the MDI tabstrips." )
		]
		public Font TabFont
		{
			get
			{
				object propertyValue = this.GetPropertyValue( TabFontPropertyKey );

				if( propertyValue != null )
					return ( Font )propertyValue;

				return this.DefaultTabFont;
			}
			set
			{
				// Null counts as a reset, so the key is removed instead of holding null and the
				// getter returns the shared default font.
				if( value == null )
				{
					this.ResetTabFont();
					return;
				}

				// Font.Equals compares font attributes, so a separate Font instance with the same
				// family, size and style counts as no change.
				if( value.Equals( this.GetPropertyValue( TabFontPropertyKey ) ) )
					return;

				this.SetPropertyValue( TabFontPropertyKey, value );
				this.OnTabFontChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Returns the same static instance to every caller and every appearance object.
		/// </summary>
		private Font DefaultTabFont
		{
			get
			{
				return _DefaultTabFont;
			}
		}

		public void ResetTabFont()
		{
			if( this.IsPropertyDefined( TabFontPropertyKey ) )
			{
				this.RemovePropertyValue( TabFontPropertyKey );
				this.OnTabFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeTabFont()
		{
			return this.IsPropertyDefined( TabFontPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the TabFont property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region SelectedTabBackColor Property

		private static readonly object SelectedTabBackColorPropertyKey = new object();
		private static readonly object SelectedTabBackColorChangedEventKey = new object();

		/// <summary>
		/// The selected tab's background color.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The selected tab's background color." )
		]
		public Color SelectedTabBackColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( SelectedTabBackColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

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
		/// Both defaults depend on Style: SystemColors.Control for RenderStyle.VS2003, otherwise
		/// SystemColors.Window.
		/// </summary>
		private Color DefaultSelectedTabBackColor
		{
			get
			{
				if( this.m_mdiManager.Style == RenderStyle.VS2003 )
					return SystemColors.Control;

				return SystemColors.Window;
			}
		}

		public void ResetSelectedTabBackColor()
		{
			if( this.IsPropertyDefined( SelectedTabBackColorPropertyKey ) )
			{
				this.RemovePropertyValue( SelectedTabBackColorPropertyKey );
				this.OnSelectedTabBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabBackColor()
		{
			return this.IsPropertyDefined( SelectedTabBackColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the SelectedTabBackColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region SelectedTabForeColor Property

		private static readonly object SelectedTabForeColorPropertyKey = new object();
		private static readonly object SelectedTabForeColorChangedEventKey = new object();

		/// <summary>
		/// The selected tab's foreground color.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The selected tab's foreground color." )
		]
		public Color SelectedTabForeColor
		{
			get
			{
				object propertyValue = this.GetPropertyValue( SelectedTabForeColorPropertyKey );

				if( propertyValue != null )
					return ( Color )propertyValue;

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
		/// Follows the pairing in DefaultSelectedTabBackColor: ControlText for RenderStyle.VS2003,
		/// WindowText otherwise.
		/// </summary>
		private Color DefaultSelectedTabForeColor
		{
			get
			{ 
				if( this.m_mdiManager.Style == RenderStyle.VS2003 )
					return SystemColors.ControlText; 

				return SystemColors.WindowText; 
			}
		}

		public void ResetSelectedTabForeColor()
		{
			if( this.IsPropertyDefined( SelectedTabForeColorPropertyKey ) )
			{
				this.RemovePropertyValue( SelectedTabForeColorPropertyKey );
				this.OnSelectedTabForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabForeColor()
		{
			return this.IsPropertyDefined( SelectedTabForeColorPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the SelectedTabForeColor property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region SelectedTabFont Property

		private static readonly object SelectedTabFontPropertyKey = new object();
		private static readonly object SelectedTabFontChangedEventKey = new object();

		/// <summary>
		/// The font of the selected tab.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The font of the selected tab." )
		]
		public Font SelectedTabFont
		{
			get
			{
				object propertyValue = this.GetPropertyValue( SelectedTabFontPropertyKey );

				if( propertyValue != null )
					return ( Font )propertyValue;

				return this.DefaultSelectedTabFont;
			}
			set
			{
				// Same null handling as TabFont: null resets to the shared bold default.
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
		/// Returns the shared bold font, so unset TabFont and SelectedTabFont differ only in style.
		/// </summary>
		private Font DefaultSelectedTabFont
		{
			get
			{
				return _DefaultSelectedTabFont;
			}
		}

		public void ResetSelectedTabFont()
		{
			if( this.IsPropertyDefined( SelectedTabFontPropertyKey ) )
			{
				this.RemovePropertyValue( SelectedTabFontPropertyKey );
				this.OnSelectedTabFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedTabFont()
		{
			return this.IsPropertyDefined( SelectedTabFontPropertyKey );
		}

		[
		Category( "Property Changed" ),
		Description( "Raised when the value of the SelectedTabFont property is changed." )
		]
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
			this.m_mdiManager.OnTabStripAppearancePropertyChanged();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns null when no table exists yet. Otherwise it returns the table's entry for the
		/// key, and the getters treat null as not set.
		/// </summary>
		private Object GetPropertyValue( object key )
		{
			if( this.m_properties == null )
				return null;

			return this.m_properties[ key ];
		}

		/// <summary>
		/// Creates the table on the first stored value.
		/// </summary>
		private void SetPropertyValue( object key, Object value )
		{
			if( this.m_properties == null )
				this.m_properties = new LightHashtable();

			this.m_properties[ key ] = value;
		}

		/// <summary>
		/// Discards the table once its last entry is removed, so a null m_properties again means
		/// that nothing is stored.
		/// </summary>
		private void RemovePropertyValue( object key )
		{
			if( this.m_properties == null )
				return;

			this.m_properties.Remove( key );

			if( this.m_properties.Count == 0 )
				this.m_properties = null;
		}

		/// <summary>
		/// Any index other than -1 counts as defined. A missing table means nothing is defined.
		/// </summary>
		private bool IsPropertyDefined( object key )
		{
			if( this.m_properties == null )
				return false;

			return ( ! ( this.m_properties.IndexOf( key ) == -1 ) );
		}

		/// <summary>
		/// Delegate.Combine with the current entry, which is null for the first handler, builds one
		/// multicast delegate per key.
		/// </summary>
		private void AddEventHandler( object eventKey, Delegate handler )
		{
			if( this.m_events == null )
				this.m_events = new LightHashtable();

			this.m_events[ eventKey ] = Delegate.Combine( ( Delegate )( m_events[ eventKey ] ), handler );
		}

		/// <summary>
		/// Delegate.Remove returns null once the last handler is removed, and that null is stored
		/// back under the key.
		/// </summary>
		private void RemoveEventHandler( object eventKey, Delegate handler )
		{
			if( this.m_events == null )
				return;

			this.m_events[ eventKey ] = Delegate.Remove( ( Delegate )( m_events[ eventKey ] ), handler );
		}

		/// <summary>
		/// Calls the handlers late-bound with this appearance object as sender. DynamicInvoke wraps
		/// any exception a handler throws in a TargetInvocationException.
		/// </summary>
		private void RaiseEvent( object eventKey, EventArgs e )
		{
			if( this.m_events == null )
				return;

			Delegate d = ( Delegate )m_events[ eventKey ];

			if( d != null )
				d.DynamicInvoke( new object[] { this, e } );
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Static fonts shared by all instances as the TabFont and SelectedTabFont defaults. They
		/// are the same 8-point face, the second in bold.
		/// </summary>
		private static readonly Font _DefaultTabFont = new Font( "Tahoma", 8.0f );
		private static readonly Font _DefaultSelectedTabFont = new Font( "Tahoma", 8.0f, FontStyle.Bold );

		/// <summary>
		/// Both tables start null and are created on first use. m_properties returns to null when
		/// emptied; m_events does not.
		/// </summary>
		private LightHashtable m_properties;
		private LightHashtable m_events;
		/// <summary>
		/// Set once in the constructor. It is read for the Style-dependent defaults and notified
		/// after every change.
		/// </summary>
		private TabbedMdiManager m_mdiManager;

		#endregion
	}
}
