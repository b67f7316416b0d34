/*
 * Holds the appearance settings for docking captions in a sparse table: a property is stored only
 * after it is assigned, and each getter otherwise returns a default computed on every read from
 * system settings or from another property. Assigning a new value, or resetting one that is
 * stored, raises that property's own changed event and then calls
 * OnCaptionAppearancePropertyChanged on the owning DockLayoutManager. Events live in a second,
 * lazily created table keyed by per-event objects, so an instance with nothing set or subscribed
 * holds two null references. The ResetX and ShouldSerializeX pairs follow the Windows Forms
 * designer convention, so only assigned properties are persisted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Utils.Collections;
using Xceed.Utils.Environment;


namespace Xceed.DockingWindows
{
	public sealed class CaptionAppearance
	{
		/// <summary>
		/// The constructor is internal, so instances are made only inside this assembly and each
		/// one is bound to a single manager for its lifetime.
		/// </summary>
		internal CaptionAppearance( DockLayoutManager dockManager )
		{
			if( dockManager == null )
				throw new ArgumentNullException( "dockManager" );

			m_dockManager = dockManager;
		}

		// Height
		private static readonly object HeightPropertyKey = new object();
		/// <summary>
		/// Key objects are compared by reference, so every property and event gets its own slot in
		/// the tables; the keys are static and shared by all instances.
		/// </summary>
		private static readonly object HeightChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The height, in pixels, of the captions." )]
		public int Height
		{
			get
			{
				// A null from the table means the property was never assigned; the stored value is
				// a boxed int.
				object value = GetPropertyValue( HeightPropertyKey );
				if( value != null )
					return ( int )value;

				// The default is read from SystemInformation on every get, so nothing of it is
				// cached here.
				return this.DefaultHeight;
			}
			set
			{
				// The comparison is against the stored value, not the effective one, so assigning
				// a value equal to the default while nothing is stored still stores it, raises
				// HeightChanged and makes ShouldSerializeHeight return true.
				if( value.Equals( GetPropertyValue( HeightPropertyKey ) ) )
					return;

				SetPropertyValue( HeightPropertyKey, value );
				OnHeightChanged( EventArgs.Empty );
			}
		}

		private int DefaultHeight
		{
			get
			{
				return SystemInformation.ToolWindowCaptionHeight;
			}
		}

		public void ResetHeight()
		{
			// Resetting raises the event only when a value was stored; resetting an unset property
			// is silent.
			if( IsPropertyDefined( HeightPropertyKey ) )
			{
				RemovePropertyValue( HeightPropertyKey );
				OnHeightChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeHeight()
		{
			// True only while a value is stored, which is what the designer uses to decide whether
			// to persist the property.
			return IsPropertyDefined( HeightPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Height property is changed" )]
		[Browsable( false )]
		public event EventHandler HeightChanged
		{
			add
			{
				// Handlers are kept in the shared event table under this event's key instead of in
				// a compiler-generated field.
				AddEventHandler( HeightChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( HeightChangedEventKey, value );
			}
		}

		private void OnHeightChanged( EventArgs e )
		{
			// Subscribers to the specific event are notified before the manager.
			RaiseEvent( HeightChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// BackColor
		private static readonly object BackColorPropertyKey = new object();
		private static readonly object BackColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The background color of the captions." )]
		public Color BackColor
		{
			get
			{
				object value = GetPropertyValue( BackColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the caption background is the system active caption color.
				return this.DefaultBackColor;
			}
			set
			{
				// Color.Equals also compares whether a color is named, so a named color and an
				// ARGB color with the same channels count as different and the assignment goes
				// through.
				if( value.Equals( GetPropertyValue( BackColorPropertyKey ) ) )
					return;

				SetPropertyValue( BackColorPropertyKey, value );
				OnBackColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultBackColor
		{
			get
			{
				return SystemColors.ActiveCaption;
			}
		}

		public void ResetBackColor()
		{
			if( IsPropertyDefined( BackColorPropertyKey ) )
			{
				RemovePropertyValue( BackColorPropertyKey );
				OnBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return IsPropertyDefined( BackColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the BackColor property is changed" )]
		[Browsable( false )]
		public event EventHandler BackColorChanged
		{
			add
			{
				AddEventHandler( BackColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( BackColorChangedEventKey, value );
			}
		}

		private void OnBackColorChanged( EventArgs e )
		{
			RaiseEvent( BackColorChangedEventKey, e );
			// Every property change, whichever property it is, ends in this same manager call.
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}

		// ForeColor
		private static readonly object ForeColorPropertyKey = new object();
		private static readonly object ForeColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The foreground color of the captions." )]
		public Color ForeColor
		{
			get
			{
				object value = GetPropertyValue( ForeColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the caption text uses the system active caption text color.
				return this.DefaultForeColor;
			}
			set
			{
				if( value.Equals( GetPropertyValue( ForeColorPropertyKey ) ) )
					return;

				SetPropertyValue( ForeColorPropertyKey, value );
				OnForeColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultForeColor
		{
			get
			{
				return SystemColors.ActiveCaptionText;
			}
		}

		public void ResetForeColor()
		{
			if( IsPropertyDefined( ForeColorPropertyKey ) )
			{
				RemovePropertyValue( ForeColorPropertyKey );
				// As with the other resets, the change is raised after the value is removed, so
				// handlers reading ForeColor already see the default.
				OnForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeForeColor()
		{
			return IsPropertyDefined( ForeColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the ForeColor property is changed" )]
		[Browsable( false )]
		public event EventHandler ForeColorChanged
		{
			add
			{
				AddEventHandler( ForeColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( ForeColorChangedEventKey, value );
			}
		}

		private void OnForeColorChanged( EventArgs e )
		{
			RaiseEvent( ForeColorChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// BorderColor
		private static readonly object BorderColorPropertyKey = new object();
		private static readonly object BorderColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The color of the captions' borders." )]
		public Color BorderColor
		{
			get
			{
				object value = GetPropertyValue( BorderColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the border follows the effective BackColor.
				return this.DefaultBorderColor;
			}
			set
			{
				if( value.Equals( GetPropertyValue( BorderColorPropertyKey ) ) )
					return;

				SetPropertyValue( BorderColorPropertyKey, value );
				OnBorderColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultBorderColor
		{
			get
			{
				// Because this reads BackColor, changing BackColor also changes an unset border,
				// yet only BackColorChanged is raised.
				return this.BackColor;
			}
		}

		public void ResetBorderColor()
		{
			if( IsPropertyDefined( BorderColorPropertyKey ) )
			{
				RemovePropertyValue( BorderColorPropertyKey );
				OnBorderColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeBorderColor()
		{
			return IsPropertyDefined( BorderColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the BorderColor property is changed" )]
		[Browsable( false )]
		public event EventHandler BorderColorChanged
		{
			add
			{
				AddEventHandler( BorderColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( BorderColorChangedEventKey, value );
			}
		}

		private void OnBorderColorChanged( EventArgs e )
		{
			RaiseEvent( BorderColorChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}

		// Font
		private static readonly Font _DefaultFont;

		/// <summary>
		/// Runs once per application domain, before the first instance or static member is used.
		/// </summary>
		static CaptionAppearance()
		{
			using( Font systemFont = XceedSystemInformation.ToolWindowFont )
			{
				// The default keeps the system tool window font minus bold, e.g. Bold|Italic
				// becomes Italic; the source font is disposed by the using block once the copy is
				// made.
				_DefaultFont = new Font( systemFont, systemFont.Style & ( ~FontStyle.Bold ) );
			}
		}

		private static readonly object FontPropertyKey = new object();
		private static readonly object FontChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The font of the captions." )]
		public Font Font
		{
			get
			{
				object value = GetPropertyValue( FontPropertyKey );
				if( value != null )
					return ( Font )value;

				return this.DefaultFont;
			}
			set
			{
				// Assigning null is the same as ResetFont.
				if( value == null )
				{
					this.ResetFont();
					return;
				}

				// Font.Equals compares the family, size, style and unit, so assigning an equal but
				// separate Font instance raises nothing.
				if( value.Equals( GetPropertyValue( FontPropertyKey ) ) )
					return;

				SetPropertyValue( FontPropertyKey, value );
				OnFontChanged( EventArgs.Empty );
			}
		}

		private Font DefaultFont
		{
			get
			{
				// Every instance returns this one static Font object.
				return _DefaultFont;
			}
		}

		public void ResetFont()
		{
			if( IsPropertyDefined( FontPropertyKey ) )
			{
				RemovePropertyValue( FontPropertyKey );
				OnFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeFont()
		{
			return IsPropertyDefined( FontPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Font property is changed" )]
		[Browsable( false )]
		public event EventHandler FontChanged
		{
			add
			{
				AddEventHandler( FontChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( FontChangedEventKey, value );
			}
		}

		private void OnFontChanged( EventArgs e )
		{
			RaiseEvent( FontChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// InactiveBackColor
		private static readonly object InactiveBackColorPropertyKey = new object();
		private static readonly object InactiveBackColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The inactive background color of the captions." )]
		public Color InactiveBackColor
		{
			get
			{
				object value = GetPropertyValue( InactiveBackColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the inactive background is the plain system control color.
				return this.DefaultInactiveBackColor;
			}
			set
			{
				if( value.Equals( GetPropertyValue( InactiveBackColorPropertyKey ) ) )
					return;

				SetPropertyValue( InactiveBackColorPropertyKey, value );
				OnInactiveBackColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultInactiveBackColor
		{
			get
			{
				return SystemColors.Control;
			}
		}

		public void ResetInactiveBackColor()
		{
			if( IsPropertyDefined( InactiveBackColorPropertyKey ) )
			{
				RemovePropertyValue( InactiveBackColorPropertyKey );
				OnInactiveBackColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInactiveBackColor()
		{
			return IsPropertyDefined( InactiveBackColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveBackColor property is changed" )]
		[Browsable( false )]
		public event EventHandler InactiveBackColorChanged
		{
			add
			{
				AddEventHandler( InactiveBackColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( InactiveBackColorChangedEventKey, value );
			}
		}

		private void OnInactiveBackColorChanged( EventArgs e )
		{
			RaiseEvent( InactiveBackColorChangedEventKey, e );
			// An inactive color change also notifies the manager so it can refresh its captions.
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// InactiveForeColor
		private static readonly object InactiveForeColorPropertyKey = new object();
		private static readonly object InactiveForeColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The inactive foreground color of the captions." )]
		public Color InactiveForeColor
		{
			get
			{
				object value = GetPropertyValue( InactiveForeColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the inactive text uses the system control text color.
				return this.DefaultInactiveForeColor;
			}
			set
			{
				if( value.Equals( GetPropertyValue( InactiveForeColorPropertyKey ) ) )
					return;

				SetPropertyValue( InactiveForeColorPropertyKey, value );
				OnInactiveForeColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultInactiveForeColor
		{
			get
			{
				return SystemColors.ControlText;
			}
		}

		public void ResetInactiveForeColor()
		{
			if( IsPropertyDefined( InactiveForeColorPropertyKey ) )
			{
				RemovePropertyValue( InactiveForeColorPropertyKey );
				OnInactiveForeColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInactiveForeColor()
		{
			return IsPropertyDefined( InactiveForeColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveForeColor property is changed." )]
		[Browsable( false )]
		public event EventHandler InactiveForeColorChanged
		{
			add
			{
				AddEventHandler( InactiveForeColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( InactiveForeColorChangedEventKey, value );
			}
		}

		private void OnInactiveForeColorChanged( EventArgs e )
		{
			RaiseEvent( InactiveForeColorChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// InactiveBorderColor
		private static readonly object InactiveBorderColorPropertyKey = new object();
		private static readonly object InactiveBorderColorChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The color of the inactive captions' borders." )]
		public Color InactiveBorderColor
		{
			get
			{
				object value = GetPropertyValue( InactiveBorderColorPropertyKey );
				if( value != null )
					return ( Color )value;

				// Unset, the inactive border uses the system dark control color.
				return this.DefaultInactiveBorderColor;
			}
			set
			{
				if( value.Equals( GetPropertyValue( InactiveBorderColorPropertyKey ) ) )
					return;

				SetPropertyValue( InactiveBorderColorPropertyKey, value );
				OnInactiveBorderColorChanged( EventArgs.Empty );
			}
		}

		private Color DefaultInactiveBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		public void ResetInactiveBorderColor()
		{
			if( IsPropertyDefined( InactiveBorderColorPropertyKey ) )
			{
				RemovePropertyValue( InactiveBorderColorPropertyKey );
				OnInactiveBorderColorChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInactiveBorderColor()
		{
			return IsPropertyDefined( InactiveBorderColorPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveBorderColor property is changed." )]
		[Browsable( false )]
		public event EventHandler InactiveBorderColorChanged
		{
			add
			{
				AddEventHandler( InactiveBorderColorChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( InactiveBorderColorChangedEventKey, value );
			}
		}

		private void OnInactiveBorderColorChanged( EventArgs e )
		{
			RaiseEvent( InactiveBorderColorChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		// InactiveFont
		private static readonly object InactiveFontPropertyKey = new object();
		private static readonly object InactiveFontChangedEventKey = new object();

		[Category( "Appearance" )]
		[Description( "The font of the inactive captions." )]
		public Font InactiveFont
		{
			get
			{
				object value = GetPropertyValue( InactiveFontPropertyKey );
				if( value != null )
					return ( Font )value;

				// Unset, this returns the effective Font, including an assigned one, so changing
				// Font changes an unset InactiveFont but raises only FontChanged.
				return this.DefaultInactiveFont;
			}
			set
			{
				// Assigning null is the same as ResetInactiveFont.
				if( value == null )
				{
					this.ResetInactiveFont();
					return;
				}

				if( value.Equals( GetPropertyValue( InactiveFontPropertyKey ) ) )
					return;

				SetPropertyValue( InactiveFontPropertyKey, value );
				OnInactiveFontChanged( EventArgs.Empty );
			}
		}

		private Font DefaultInactiveFont
		{
			get
			{
				return this.Font;
			}
		}

		public void ResetInactiveFont()
		{
			if( IsPropertyDefined( InactiveFontPropertyKey ) )
			{
				RemovePropertyValue( InactiveFontPropertyKey );
				OnInactiveFontChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInactiveFont()
		{
			return IsPropertyDefined( InactiveFontPropertyKey );
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the InactiveFont property is changed." )]
		[Browsable( false )]
		public event EventHandler InactiveFontChanged
		{
			add
			{
				AddEventHandler( InactiveFontChangedEventKey, value );
			}
			remove
			{
				RemoveEventHandler( InactiveFontChangedEventKey, value );
			}
		}

		private void OnInactiveFontChanged( EventArgs e )
		{
			RaiseEvent( InactiveFontChangedEventKey, e );
			m_dockManager.OnCaptionAppearancePropertyChanged();
		}


		private object GetPropertyValue( object key )
		{
			// The table does not exist until the first assignment, so every getter sees null and
			// falls back to its default.
			if( m_properties == null )
				return null;

			return m_properties[ key ];
		}

		private void SetPropertyValue( object key, object value )
		{
			// Created on first assignment only.
			if( m_properties == null )
				m_properties = new LightHashtable();

			m_properties[ key ] = value;
		}

		private void RemovePropertyValue( object key )
		{
			if( m_properties == null )
				return;

			m_properties.Remove( key );

			// Dropping the empty table returns a fully reset instance to having no table at all.
			if( m_properties.Count == 0 )
				m_properties = null;
		}

		private bool IsPropertyDefined( object key )
		{
			if( m_properties == null )
				return false;

			// An IndexOf result of -1 is taken as absent; this tells a stored entry apart from no
			// entry.
			return m_properties.IndexOf( key ) != -1;
		}

		private void AddEventHandler( object eventKey, Delegate handler )
		{
			if( m_events == null )
				m_events = new LightHashtable();

			// Combining with a missing entry yields the handler alone; adding the same handler
			// twice makes it run twice.
			m_events[ eventKey ] = Delegate.Combine( ( Delegate )m_events[ eventKey ], handler );
		}

		private void RemoveEventHandler( object eventKey, Delegate handler )
		{
			if( m_events == null )
				return;

			// Delegate.Remove returns null when the last handler goes, so the slot then holds
			// null; removing a handler that was never added leaves the list unchanged.
			m_events[ eventKey ] = Delegate.Remove( ( Delegate )m_events[ eventKey ], handler );
		}

		private void RaiseEvent( object eventKey, EventArgs e )
		{
			if( m_events == null )
				return;

			Delegate eventDelegate = ( Delegate )m_events[ eventKey ];
			// DynamicInvoke calls each handler in subscription order with this instance as sender;
			// an exception from a handler arrives wrapped in TargetInvocationException.
			if( eventDelegate != null )
				eventDelegate.DynamicInvoke( new object[] { this, e } );
		}

		private LightHashtable m_properties;
		private LightHashtable m_events;

		/// <summary>
		/// Set once by the constructor and called after every property change.
		/// </summary>
		private DockLayoutManager m_dockManager;
	}
}
