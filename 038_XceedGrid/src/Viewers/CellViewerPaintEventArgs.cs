/*
 * Carries the cell being painted alongside the graphics surface, positions and rectangles held by
 * the base paint arguments, so a cell viewer's painting code can reach the cell itself.
 */
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class CellViewerPaintEventArgs : GridPaintEventArgs
  {
    /// <summary>
    /// Supplies a new default StatelessVisualGridElementStyle as the display style and forwards
    /// every other argument to the full constructor.
    /// </summary>
    public CellViewerPaintEventArgs( Cell cell, Graphics graphics, Point clientPosition, Rectangle clientRectangle, Rectangle displayRectangle, int bottomBorderWidth, bool printing )
      : this( cell, graphics, clientPosition, clientRectangle, displayRectangle, new StatelessVisualGridElementStyle(), bottomBorderWidth, printing )
    {
    }

    public CellViewerPaintEventArgs( Cell cell, Graphics graphics, Point clientPosition, Rectangle clientRectangle, Rectangle displayRectangle, StatelessVisualGridElementStyle displayVisualStyle, int bottomBorderWidth, bool printing )
      : base( graphics, clientPosition, clientRectangle, displayRectangle, displayVisualStyle, bottomBorderWidth, printing )
    {
      m_cell = cell;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    private Cell m_cell;
  }
}
