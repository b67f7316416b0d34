/*
 * Adapts any Windows Forms control into a grid cell editor by moving values in and out of one
 * named property through reflection. Setting a value raises SettingControlValue first and falls
 * back to converting and assigning the property. Getting a value raises GettingControlValue and
 * falls back to reading the property back. The null and DBNull flags recorded during a set are
 * read during the next get, so a set must come before the get for an empty string to turn back
 * into the original null kind. Key filtering is passed on to the control's own protected
 * IsInputKey and IsInputChar methods, which the constructor looks up once by reflection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class CustomEditor : ICellEditor
	{
		/// <summary>
		/// An empty propertyName is accepted and leaves m_property null, so the default value
		/// transfer does nothing; SettingControlValue and GettingControlValue handlers must then
		/// supply the values, or the ICellEditor calls throw GridException.
		/// </summary>
		public CustomEditor( Control control, string propertyName, bool inPlace )
		{
			if( control == null )
			{
				// cancel the operation
				throw new System.ArgumentNullException( "control" );
			}

			if( propertyName == null )
			{
				// cancel the operation
				throw new System.ArgumentNullException( "propertyName" );
			}

			//See if the propertyName is specified, if so, get the PropertyInfo for the control.
			if( propertyName.Length > 0 )
			{
				// Searches the control's runtime type for a public property, so a property
				// declared only by a derived control class is still found.
				m_property = control.GetType().GetProperty( propertyName );

				if( m_property == null )
				{
					// Error
					throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
				}
			}

			m_control = control;
			m_propertyName = propertyName;
			m_inPlace = inPlace;

#pragma warning disable XCEED100 // - Accessing private/protected member via reflection
			// The lookups are wrapped so that a failing reflection call leaves the method fields
			// null instead of aborting construction; IsInputKey and IsInputChar then return false.
			try
			{
				m_isInputKeyMethod = m_control.GetType().GetMethod( "IsInputKey", BindingFlags.NonPublic | BindingFlags.Instance );
				m_isInputCharMethod = m_control.GetType().GetMethod( "IsInputChar", BindingFlags.NonPublic | BindingFlags.Instance );
			}
			catch
			{
			}
#pragma warning restore XCEED100 // - Accessing private/protected member via reflection
		}

		#region PUBLIC PROPERTIES

		#region PropertyName Read-Only Property

		public string PropertyName
		{
			get
			{
				return m_propertyName;
			}
		}

		#endregion
		#endregion

		#region PUBLIC EVENTS

		public event SettingControlValueEventHandler SettingControlValue;

		#endregion PUBLIC EVENTS

		#region PROTECTED VIRTUAL METHODS

		protected virtual void OnSettingControlValue( SettingControlValueEventArgs e )
		{
			if( SettingControlValue != null )
				SettingControlValue( this, e );

			// A handler takes over by setting Handled. Otherwise, when a property is bound, the
			// value is written to it and Handled is set so that SetControlValue does not throw.
			if( !e.Handled && m_property != null )
			{
				object value = e.Value;
				Type propertyType = m_property.PropertyType;

				// These flags tell OnGettingControlValue whether the incoming value was null or
				// DBNull. They are reset only here, so a set that an event handler handles keeps
				// the flags from the previous default set.
				valueWasDBNull = false;
				valueWasNull = false;

				if( value == null )
					valueWasNull = true;
				else if( value == DBNull.Value )
					valueWasDBNull = true;

				//deal with the exceptions
				if( ( valueWasDBNull || valueWasNull ) &&
					propertyType == SystemTypes.StringType )
				{
					// A string property receives an empty string in place of null or DBNull; for
					// example, a DBNull cell value shows as empty Text.
					m_property.SetValue( m_control, string.Empty, null );
				}
				else
				{
					// Every other value, including null or DBNull for a property that is not a
					// string, goes through XceedConvert.ChangeType with the event's format
					// provider.
					m_property.SetValue( m_control, XceedConvert.ChangeType( e.Value, m_property.PropertyType, e.CustomFormatProvider ), null );
				}

				e.Handled = true;
			}
		}

		public event GettingControlValueEventHandler GettingControlValue;

		protected virtual void OnGettingControlValue( GettingControlValueEventArgs e )
		{
			if( GettingControlValue != null )
				GettingControlValue( this, e );

			if( !e.Handled && m_property != null )
			{
				//deal with the exceptions
				if( ( valueWasDBNull || valueWasNull ) &&
					m_property.PropertyType == SystemTypes.StringType )
				{
					//for strings, we need to verify they were empty and whether we got a
					// DBNull or null to start with so we can determine which one of the two to return

					object value = m_property.GetValue( m_control, null );

					// If the text is still empty, the original null kind is restored: set DBNull,
					// read "", return DBNull. If the user typed "abc", then "abc" is returned.
					if( value as string == string.Empty )
					{
						//for strings, if we got null originally, return null, if we got DBNull originally, return DBNull!
						if( valueWasNull )
							e.Value = null;
						else
							e.Value = DBNull.Value;
					}
					else
					{
						e.Value = value;
					}
				}
				else
				{
					e.Value = m_property.GetValue( m_control, null );
				}

				e.Handled = true;
			}
		}

		public event ActivatingControlEventHandler ActivatingControl;

		protected virtual void OnActivatingControl( ActivatingControlEventArgs e )
		{
			if( ActivatingControl != null )
				ActivatingControl( this, e );
		}

		/// <summary>
		/// The default editor never treats a key or a character as an activation trigger; a
		/// subclass overrides these methods to start editing on chosen keystrokes.
		/// </summary>
		protected virtual bool IsActivationKey( System.Windows.Forms.Keys keyData )
		{
			return false;
		}

		protected virtual bool IsActivationChar( char charCode )
		{
			return false;
		}

		protected virtual bool IsInputKey( Keys keyData )
		{
			// Calls the wrapped control's protected IsInputKey and casts the boxed result to bool;
			// returns false when the method was not found.
			return ( m_isInputKeyMethod != null && (bool)m_isInputKeyMethod.Invoke( m_control, new object[] { keyData } ) );
		}

		protected virtual bool IsInputChar( char charCode )
		{
			return ( m_isInputCharMethod != null && (bool)m_isInputCharMethod.Invoke( m_control, new object[] { charCode } ) );
		}

		#endregion PROTECTED VIRTUAL METHODS

		#region ICellEditor Members

		/// <summary>
		/// Throws GridException when neither a handler nor the bound property handled the value, as
		/// happens with an empty property name and no SettingControlValue handler.
		/// </summary>
		void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
		{
			// Call the object's method if it is overriden.
			SettingControlValueEventArgs s = new SettingControlValueEventArgs(
				value, customFormatProvider );

			//Raise the event
			this.OnSettingControlValue( s );

			if( !s.Handled )
			{
				throw new GridException( "The value could not be assigned to the cell's editor." );
			}
		}

		object ICellEditor.GetControlValue()
		{
			GettingControlValueEventArgs getControlValueArgs = new GettingControlValueEventArgs();

			//Raise the event
			this.OnGettingControlValue( getControlValueArgs );

			// As with setting, an unhandled get means that no handler answered and no property is
			// bound.
			if( !getControlValueArgs.Handled )
			{
				throw new GridException( "The value could not be retrieved from the cell's editor." );
			}

			return getControlValueArgs.Value;
		}

		void ICellEditor.ActivateControl( Cell cell )
		{
			this.OnActivatingControl( new ActivatingControlEventArgs( cell ) );
		}

		bool ICellEditor.IsActivationKey( Keys keyData )
		{
			return IsActivationKey( keyData );
		}

		bool ICellEditor.IsActivationChar( char charCode )
		{
			return IsActivationChar( charCode );
		}

		bool ICellEditor.IsInputKey( Keys keyData )
		{
			return this.IsInputKey( keyData );
		}

		bool ICellEditor.IsInputChar( char charCode )
		{
			return this.IsInputChar( charCode );
		}

		#endregion ICellEditor Members

		#region HandleActivationClick Property

		[Category( "Behavior" )]
		[Description( "Indicates if the control should activate on the mouse click." )]
		[DefaultValue( true )]
		public bool HandleActivationClick
		{
			get
			{
				return m_handleActivationClick;
			}
			set
			{
				// The changed event is raised only when the value actually changes, so assigning
				// the current value raises nothing.
				if( m_handleActivationClick == value )
					return;

				m_handleActivationClick = value;
				this.OnHandleActivationClickChanged( EventArgs.Empty );
			}
		}

		protected virtual void OnHandleActivationClickChanged( EventArgs e )
		{
			if( this.HandleActivationClickChanged != null )
				this.HandleActivationClickChanged( this, e );
		}

		[Description( "Raised when the value of the HandleActivationClick property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler HandleActivationClickChanged;
		#endregion

		#region Control Read-Only Property

		public Control Control
		{
			get
			{
				return m_control;
			}
		}

		#endregion

		#region InPlace Read-Only Property

		public bool InPlace
		{
			get
			{
				return m_inPlace;
			}
		}

		#endregion

		#region Private Fields

		private Control m_control;
		private PropertyInfo m_property;
		private string m_propertyName = String.Empty;

		private MethodInfo m_isInputKeyMethod;
		private MethodInfo m_isInputCharMethod;

		private bool m_handleActivationClick = true;
		private bool m_inPlace = true;

		private bool valueWasDBNull;
		private bool valueWasNull;

		#endregion Private Fields

		#region ICellEditor Members

		int ICellEditor.GetFittedWidth()
		{
			return -1;
		}

		int ICellEditor.GetFittedHeight( AutoHeightMode mode )
		{
			return -1;
		}

		#endregion
	}
}
