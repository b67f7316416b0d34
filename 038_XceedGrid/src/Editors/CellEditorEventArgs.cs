/*
 * Carries an editor control and its grid cell to handlers of the cell editor manager's events;
 * both are set once at construction and exposed read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class CellEditorEventArgs : EventArgs
  {
    private Control m_control;
    private Cell    m_cell;

    /// <summary>
    /// The chained constructor runs first, so a null cell is reported before this check rejects a
    /// null control.
    /// </summary>
    public CellEditorEventArgs( Control control, Cell cell )
      : this( control, cell, false )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected CellEditorEventArgs( Control control, Cell cell, bool allowNullControl )
    {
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
