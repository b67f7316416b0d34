/*
 * Event data that pairs a control with a grid cell; the constructor throws ArgumentNullException
 * for either null argument and the fields are set only there, so both properties are never null.
 */
using System;
using System.Windows.Forms;

namespace Xceed.Grid.Viewers
{
  public class CellViewerEventArgs : EventArgs
  {
    public CellViewerEventArgs( Control control, Cell cell )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );
      if( cell == null )
        throw new ArgumentNullException( "cell" );

      m_control = control;
      m_cell = cell;
    }

    public Control Control
    {
      get
      {
        return m_control;
      }
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    private Control m_control;
    private Cell m_cell;
  }
}
