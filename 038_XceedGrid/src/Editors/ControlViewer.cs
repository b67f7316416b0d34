using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Xceed.Utils.Win32;
using Xceed.Utils;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid.Editors
{
	/// <summary>
	/// Paints one shared control into every cell it serves. The cell value reaches the control
	/// through the named property or a SettingControlValue handler, and the control is then drawn
	/// onto the cell's graphics.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ControlViewer : ICellViewer
	{
		#region Constructor

		public ControlViewer( Control control, string propertyName )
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
				m_property = control.GetType().GetProperty( propertyName );

				if( m_property == null )
				{
					// Error
					throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
				}
			}

			m_control = control;
			m_propertyName = propertyName;

			//See if the control is UserPaint.

			try
			{
				MethodInfo getStyleMethod = m_control.GetType().GetMethod( "GetStyle", BindingFlags.NonPublic | BindingFlags.Instance );
				// GetStyle is protected, so it is reached by reflection. Any failure here, such as
				// a missing method or a non-bool result, is caught and treated as UserPaint.
				m_userPaint = (bool)getStyleMethod.Invoke( m_control, new object[] { ControlStyles.UserPaint } );
			}
			catch
			{
				// By default, all controls are UserPaint by definition. This is to support
				// system controls which might not have such a method or property.
				m_userPaint = true;
			}

			// Only UserPaint controls are painted by calling OnPaint. The others are drawn through
			// WM_PRINT, so they never need this method.
			if( m_userPaint )
			{
				//Retrieve the 'OnPaint' method, no point getting it if the control isn't UserPaint.

#pragma warning disable XCEED100 // - Accessing private/protected member via reflection
				m_onPaintMethod = m_control.GetType().GetMethod( "OnPaint", BindingFlags.NonPublic | BindingFlags.Instance );
#pragma warning restore XCEED100 // - Accessing private/protected member via reflection
			}
		}

		#endregion

		#region PUBLIC PROPERTIES

		#region Control Read-Only Property

		public Control Control
		{
			get
			{
				return m_control;
			}
		}

		#endregion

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

		#endregion

		#region PROTECTED VIRTUAL METHODS

		protected virtual void OnSettingControlValue( SettingControlValueEventArgs e )
		{
			if( SettingControlValue != null )
				SettingControlValue( this, e );

			// A handler that sets Handled skips the reflection path. With an empty property name,
			// m_property stays null, so only a handler can make the cell paint.
			if( ( !e.Handled ) && m_property != null )
			{
				object value = e.Value;

				if( value == null )
				{
					m_property.SetValue( m_control, null, null );
				}
				else if( value == DBNull.Value )
				{
					// DBNull is tried as-is first. If the property setter rejects it, the
					// assignment is retried with null.
					try
					{
						m_property.SetValue( m_control, DBNull.Value, null );
					}
					catch
					{
						m_property.SetValue( m_control, null, null );
					}
				}
				else if( m_property.PropertyType.IsAssignableFrom( value.GetType() ) )
				{
					m_property.SetValue( m_control, value, null );
				}
				else
				{
					// Values of another type are converted with the cell's format provider before
					// assignment.
					m_property.SetValue( m_control, XceedConvert.ChangeType( e.Value, m_property.PropertyType, e.CustomFormatProvider ), null );
				}

				e.Handled = true;
			}
		}

		#endregion

		#region ICellViewer Members

		bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			try
			{
				SettingControlValueEventArgs s = new SettingControlValueEventArgs(
					cell.Value, cell.FormatProvider );

				//Raise the event
				this.OnSettingControlValue( s );

				// Returning false leaves the cell to be painted without this viewer.
				if( ( !s.Handled ) )
				{
					return false;
				}

				// Resize the cached control to its actual display width.
				m_control.Size = e.DisplayRectangle.Size;
				// Apply style
				this.ApplyCellStyle( cell );
				// Paint the control (dissect the nested structure).
				this.PaintControl( m_control, m_onPaintMethod, m_userPaint, e.Graphics, e.DisplayRectangle.Location );

				return true;
			}
			catch
			{
				// Any exception from a handler, a conversion or painting makes the cell fall back
				// in the same way as an unhandled value.
				return false;
			}
		}

		int ICellViewer.GetFittedWidth( Cell cell )
		{
			return -1;
		}

		int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			return -1;
		}

		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// Paints a control, including its nested sub-controls.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="onPaintMethod"></param>
		/// <param name="userPaint"></param>
		/// <param name="graphics"></param>
		/// <param name="controlLocation"></param>
		private void PaintControl( Control control, MethodInfo onPaintMethod, bool userPaint, Graphics graphics, Point controlLocation )
		{
			GraphicsContainer gc = null;

			try
			{
				// A container is opened so this control's translation and clip do not leak onto
				// siblings. The finally block always ends it.
				if( userPaint )
				{
					// Save the graphics state
					gc = graphics.BeginContainer();
					// Translate view to the control's anchor.
					graphics.TranslateTransform( controlLocation.X, controlLocation.Y );
					// Clip the graphics area to restrain the paint operation.
					graphics.SetClip( new Rectangle( 0, 0, control.Width, control.Height ), CombineMode.Intersect );
					// Paint the control and its sub-controls (if any).
					onPaintMethod.Invoke( control,
						new object[] { new PaintEventArgs( graphics, new Rectangle( 0, 0, control.Width, control.Height ) ) } );
				}
				else
				{
					// System controls print themselves into a bitmap of the control's size, which
					// is then copied at the control's location. A zero width or height makes
					// Bitmap throw, and PaintCellValue catches that.
					using( Bitmap controlBitmap = new Bitmap( control.Width, control.Height ) )
					{
						using( Graphics controlGraphics = Graphics.FromImage( controlBitmap ) )
						{
							IntPtr dc = controlGraphics.GetHdc();
							try
							{
								// Ask the system control to print itself, with its background, borders and children.
								Messages.SendMessage( control.Handle, WM_PRINT, ( int )dc, PRF_NONCLIENT | PRF_CLIENT | PRF_ERASEBKGND | PRF_CHILDREN );
							}
							finally
							{
								controlGraphics.ReleaseHdc( dc );
							}
						}
						// Paint the control's picture on the cell's clipped graphics.
						graphics.DrawImage( controlBitmap, controlLocation );
					}
				}

				// Paint its children
				foreach( Control child in control.Controls )
				{
					// Each child re-evaluates UserPaint and OnPaint, overwriting the parameters.
					// It is painted at its own Location, which, inside a UserPaint parent, adds to
					// the parent's translation.
					Type childType = child.GetType();

					//See if the control is UserPaint.
					try
					{
						MethodInfo getStyleMethod = childType.GetMethod( "GetStyle", BindingFlags.NonPublic | BindingFlags.Instance );
						userPaint = (bool)getStyleMethod.Invoke( child, new object[] { ControlStyles.UserPaint } );
					}
					catch
					{
						// By default, all controls are UserPaint by definition. This is to support
						// system controls which might not have such a method or property.
						userPaint = true;
					}
					if( userPaint )
					{
						//Retrieve the 'OnPaint' method.
						onPaintMethod = childType.GetMethod( "OnPaint",
							BindingFlags.NonPublic |
							BindingFlags.Instance |
							BindingFlags.Public |
							BindingFlags.ExactBinding,
							null,
							new Type[] { PaintEventArgsType },
							new ParameterModifier[ 0 ] );
					}
					this.PaintControl( child, onPaintMethod, userPaint, graphics, child.Location );
				}
			}
			finally
			{
				// Release the graphic handle before the clip region is restored.
				if( gc != null )
					graphics.EndContainer( gc );
			}
		}

		/// <summary>
		/// Apply this cell's current style to the control.
		/// </summary>
		/// <param name="cell">Cell which paints through this viewer.</param>
		void ApplyCellStyle( Cell cell )
		{
			// First usage of this viewer on a given cell's content and if necessary determine if
			// the cell's style can be applied, if not applied, the default control's color apply.

			Xceed.Grid.StatelessVisualGridElementStyle visualStyle;

			// This check runs once per viewer, not once per cell. A BackColor or ForeColor
			// explicitly set on the control (ShouldSerializeValue is true) is kept, and the cell's
			// color is never applied for it.
			if( !m_ambientnessChecked )
			{
				m_ambientnessChecked = true;

				//Determine if the BackColor an ambient.
				PropertyDescriptor bagPropertyDescriptor = TypeDescriptor.GetProperties( m_control )["BackColor"];
				if( ( bagPropertyDescriptor != null ) && ( bagPropertyDescriptor.ShouldSerializeValue( m_control ) ) )
				{
					m_useCellBackColor = false;
				}

				//Determine if the ForeColor an ambient.
				bagPropertyDescriptor = TypeDescriptor.GetProperties( m_control )["ForeColor"];
				if( ( bagPropertyDescriptor != null ) && ( bagPropertyDescriptor.ShouldSerializeValue( m_control ) ) )
				{
					m_useCellForeColor = false;
				}
			}

			// Set the surface's Style data according to the cell's state &&
			// (preserving ambient values if any conflicts).
			// The GetMergedDisplayVisualStyle() should not return null here.
			if( ( m_useCellBackColor == false ) && ( m_useCellForeColor == false ) )
				return;

			visualStyle = cell.GetMergedDisplayVisualStyle();

			try
			{
				//BackColor
				if( m_useCellBackColor )
				{
					Color newColor = visualStyle.BackColor;
					// When the control rejects the color (e.g. transparency is not supported),
					// apply an opaque version of it.
					try
					{
						m_control.BackColor = newColor;
					}
					catch( ArgumentException )
					{
						// Color.FromArgb(255, c) keeps the red, green and blue of c with full
						// alpha.
						m_control.BackColor = Color.FromArgb( 255, newColor );
					}
				}

				//ForeColor
				if( m_useCellForeColor )
				{
					Color newColor = visualStyle.ForeColor;
					// When the control rejects the color (e.g. transparency is not supported),
					// apply an opaque version of it.
					try
					{
						m_control.ForeColor = newColor;
					}
					catch( ArgumentException )
					{
						m_control.ForeColor = Color.FromArgb( 255, newColor );
					}
				}
			}
			catch( System.ArgumentException )
			{
			}
		}

		#endregion

		#region PRIVATE VARIABLES

		static readonly Type PaintEventArgsType = typeof( PaintEventArgs );

		private const uint WM_PRINT = 0x0317;
		private const int PRF_NONCLIENT = 0x02;
		private const int PRF_CLIENT = 0x04;
		private const int PRF_ERASEBKGND = 0x08;
		private const int PRF_CHILDREN = 0x10;

		private Control m_control;
		private PropertyInfo m_property;
		private MethodInfo m_onPaintMethod;
		private bool m_ambientnessChecked = false;
		private string m_propertyName = string.Empty;
		private bool m_userPaint = true;

		//Colors options.
		private bool m_useCellBackColor = true;
		private bool m_useCellForeColor = true;

		#endregion
	}
}
