using System;
using System.Windows.Forms;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
	/// <summary>
	/// Provides data for the <see cref="Xceed.Grid.Editors.CustomEditor.GettingControlValue"/> event.
	/// </summary>
	/// <example>
	/// <para>
	/// The following code shows how to respond to the
	/// <see cref="Xceed.Grid.Editors.CustomEditor.GettingControlValue"/> event by
	/// retrieving a string from it.
	/// </para>
	/// <code>
	/// // Adds a cell using the CustomEditor and specifies the name
	/// // of the "Tag" property and its GettingControlValue event handling method.
	/// // This method adds a ComboBox editor instance to a cell and takes no
	/// // automatic action on the value of "Tag" property and that's why
	/// // the column's Datatype is set to typeof( string ).
	/// private void AddCustomCell( Grid grid, Column column )
	/// {
	/// CustomEditor customEditor = new CustomEditor( new ComboBox( ), "Tag", true );
	/// column.Cells.Add( new Cell( null, customEditor ) );
	/// column.DataType = typeof( string );
	/// customEditor.GettingControlValue +=
	/// new GettingControlValueEventHandler( this.gettingCustomControlValue );
	/// }
	///
	/// // Provides the logic for the GettingControlValue event of the CustomEditor instances.
	/// // This method allows the "Tag" property of the ComboxBox editor to keep a string object.
	/// void gettingCustomControlValue( object sender, GettingControlValueEventArgs e )
	/// {
	///   if( ( (CustomEditor)sender ).Control is ComboBox )
	///   {
	///      e.Value = ( ( ComboBox )( ( CustomEditor )sender ).Control ).Tag;
	///      e.Handled = true;
	///   }
	/// }
	/// </code>
	/// </example>
	public class GettingControlValueEventArgs : EventArgs
	{
		#region CONSTRUCTORS

		/// <summary>
		/// Created only inside the library, with Handled false and Value null. If a handler leaves
		/// Handled false, CustomEditor overwrites Value from its property, or throws GridException
		/// when it has none.
		/// </summary>
		internal GettingControlValueEventArgs()
			: base()
		{
		}

		#endregion

		#region PUBLIC PROPERTIES

		#region Handled Property

		/// <summary>
		/// Indicates if the Value has been already provided by an event handler.
		/// </summary>
		/// <value>
		/// <b>true</b> if the value has been provided; otherwise, <b>false</b>.
		/// </value>
		public bool Handled
		{
			get
			{
				return m_handled;
			}
			set
			{
				m_handled = value;
			}
		}

		#endregion

		#region Value Property

		/// <summary>
		/// Get or set the value contained in the control. Use this property to get the current value of the cell editor.
		/// </summary>
		/// <value>
		/// An System.Object representing the value of the control.
		/// </value>
		public object Value
		{
			// Value is returned to the grid only when Handled is true at the end of
			// OnGettingControlValue.
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}
		#endregion

		#endregion

		#region PRIVATE MEMBERS

		private bool m_handled = false;
		private object m_value = null;

		#endregion
	}
}
