/*
 * Carries the data for a request for an editor's value: the editing control and the cell, held by
 * the base class, the type the value must have, and a cell value that handlers may replace.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class GettingEditorControlValueEventArgs : CellEditorEventArgs
	{
		public GettingEditorControlValueEventArgs( Control control, Cell cell, Type valueDataType, object cellValue )
			: base( control, cell )
		{
			// The target type is required, while cellValue may be null.
			if( valueDataType == null )
			{
				// cancel the operation
				throw new ArgumentNullException( "valueDataType" );
			}

			m_valueDataType = valueDataType;
			m_cellValue = cellValue;
		}

		#region ValueDataType Read-Only Property

		public Type ValueDataType
		{
			get
			{
				return m_valueDataType;
			}
		}

		#endregion

		#region CellValue Read-Write Property

		public object CellValue
		{
			get
			{
				return m_cellValue;
			}
			set
			{
				m_cellValue = value;
			}
		}

		#endregion

		#region Member Variables

		private Type m_valueDataType;
		private object m_cellValue;

		#endregion
	}
}
