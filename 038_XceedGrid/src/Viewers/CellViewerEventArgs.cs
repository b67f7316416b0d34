/*
 * Event data that pairs a Windows Forms control with a grid cell, both fixed at construction and
 * exposed read-only.
 */
using System;
using System.Windows.Forms;
namespace Xceed.Grid.Viewers
{
  public class CellViewerEventArgs:System.EventArgs
  {
    private Control m_control;
    private Cell m_cell;

    public CellViewerEventArgs( Control control, Cell cell )
    {
      // Nulls are rejected here so that the Control and Cell getters never return null.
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
  }
}
