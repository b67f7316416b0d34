/*
 * Event data pairing a control and cell with the data type the value should have and a cell value
 * that handlers may replace.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class GettingEditorControlValueEventArgs : CellEditorEventArgs
  {
    public GettingEditorControlValueEventArgs( Control control, Cell cell, Type valueDataType, object cellValue ) : base( control, cell )
    {
      // The data type is required and fixed after construction; the cell value may be null.
      if( valueDataType == null )
        throw new ArgumentNullException( "valueDataType" );

      m_valueDataType = valueDataType;
      m_cellValue = cellValue;
    }

    public Type ValueDataType
    {
      get
      {
        return m_valueDataType;
      }
    }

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

    private Type m_valueDataType;
    private object m_cellValue;
  }
}
