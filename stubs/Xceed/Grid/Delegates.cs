// Stand-in (stubs/Xceed): the grid delegates, interfaces and event-argument types (Xceed.Grid.*) that neither 020
// nor 038 holds. Their event-argument classes are the repository's own; called members only.
using System;
using System.Collections;

namespace Xceed.Grid.Viewers
{
  public delegate void CellViewerEventHandler( object sender, CellViewerEventArgs e );
  public delegate void CellViewerPaintEventHandler( object sender, CellViewerPaintEventArgs e );
  public delegate void QueryViewerControlBoundsEventHandler( object sender, QueryViewerControlBoundsEventArgs e );
  public delegate void QueryViewerFittedHeightEventHandler( object sender, QueryViewerFittedHeightEventArgs e );
  public delegate void QueryViewerFittedWidthEventHandler( object sender, QueryViewerFittedWidthEventArgs e );
  public delegate void QueryViewerImageEventHandler( object sender, QueryViewerImageEventArgs e );
  public delegate void QueryViewerTextEventHandler( object sender, QueryViewerTextEventArgs e );
}

namespace Xceed.Grid.Exporting
{
  public delegate void WritingCellElementEventHandler( object sender, WritingCellElementEventArgs e );
  public delegate void WritingElementEventHandler( object sender, WritingElementEventArgs e );
  public delegate void WritingRowElementEventHandler( object sender, WritingRowElementEventArgs e );
}

namespace Xceed.Grid.Editors
{
  public delegate void ValidatingEditorEventHandler( object sender, ValidatingEditorEventArgs e );

  /// <summary>Raised by a CustomEditor before its control is activated for a cell.</summary>
  public class ActivatingControlEventArgs : EventArgs
  {
    public ActivatingControlEventArgs( Cell cell )
    {
      m_cell = cell;
    }

    public Cell Cell
    {
      get { return m_cell; }
    }

    private Cell m_cell;
  }
}

namespace Xceed.Grid.Stats
{
  internal interface IComparisonFunction
  {
    IComparer DataComparer { get; set; }
  }
}
