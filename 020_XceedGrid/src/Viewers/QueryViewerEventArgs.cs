/*
 * Event argument classes for a viewer's query events. Each carries what the viewer knows about the
 * request plus one writable result: control bounds, fitted height, fitted width, image or text.
 * Everything else is fixed at construction and read-only, so the result property is the only thing
 * a handler can change. The value passed to the constructor is the starting value a handler sees.
 * The image and text classes reject a null format info at construction; the others perform no
 * argument checks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  /// <summary>
  /// Adds a mutable bounds rectangle to the control and cell held by CellViewerEventArgs.
  /// </summary>
  public class QueryViewerControlBoundsEventArgs : CellViewerEventArgs
  {
    private Rectangle m_bounds;

    public QueryViewerControlBoundsEventArgs( Control control, Cell cell, Rectangle bounds )
      : base( control, cell )
    {
      this.m_bounds = bounds;
    }

    public Rectangle Bounds
    {
      get { return m_bounds; }
      set { m_bounds = value; }
    }
  }

  public class QueryViewerFittedHeightEventArgs : System.EventArgs
  {
    /// <summary>
    /// fittedHeight is the starting value of FittedHeight, which a handler may replace; no argument
    /// is checked.
    /// </summary>
    public QueryViewerFittedHeightEventArgs(
      Cell cell, AutoHeightMode mode, int cellDisplayWidth,
      Graphics graphics, bool printing, int fittedHeight )
    {
      this.m_cell = cell;
      this.m_mode = mode;
      this.m_cellDisplayWidth = cellDisplayWidth;
      this.m_graphics = graphics;
      this.m_printing = printing;
      this.m_fittedHeight = fittedHeight;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public AutoHeightMode Mode
    {
      get
      {
        return m_mode;
      }
    }

    public int CellDisplayWidth
    {
      get
      {
        return m_cellDisplayWidth;
      }
    }

    public Graphics Graphics
    {
      get
      {
        return m_graphics;
      }
    }

    public bool Printing
    {
      get
      {
        return m_printing;
      }
    }

    /// <summary>
    /// The only settable member; any int is accepted, with no range check.
    /// </summary>
    public int FittedHeight
    {
      get
      {
        return m_fittedHeight;
      }
      set
      {
        m_fittedHeight = value;
      }
    }

    private Cell m_cell;
    private AutoHeightMode m_mode;
    private int m_cellDisplayWidth;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedHeight;
  }

  public class QueryViewerFittedWidthEventArgs : System.EventArgs
  {
    /// <summary>
    /// Unlike the height variant, no display width is passed; fittedWidth seeds FittedWidth.
    /// </summary>
    public QueryViewerFittedWidthEventArgs(
      Cell cell, AutoWidthMode mode, Graphics graphics,
      bool printing, int fittedWidth )
    {
      this.m_cell = cell;
      this.m_mode = mode;
      this.m_graphics = graphics;
      this.m_printing = printing;
      this.m_fittedWidth = fittedWidth;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public AutoWidthMode Mode
    {
      get
      {
        return m_mode;
      }
    }

    public Graphics Graphics
    {
      get
      {
        return m_graphics;
      }
    }

    public bool Printing
    {
      get
      {
        return m_printing;
      }
    }

    public int FittedWidth
    {
      get
      {
        return m_fittedWidth;
      }
      set
      {
        m_fittedWidth = value;
      }
    }

    private Cell m_cell;
    private AutoWidthMode m_mode;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedWidth;
  }

  public class QueryViewerImageEventArgs : System.EventArgs
  {
    /// <summary>
    /// Only formatInfo is validated; value, gridElement and image may all be null.
    /// </summary>
    public QueryViewerImageEventArgs(object value, CellImageFormatInfo formatInfo, GridElement gridElement, Image image)
    {
      if( formatInfo == null )
        throw new ArgumentNullException( "formatInfo" );

      this.m_value = value;
      this.m_formatInfo = formatInfo;
      this.m_gridElement = gridElement;
      this.m_image = image;
    }

    public object Value
    {
      get
      {
        return this.m_value;
      }
    }

    public CellImageFormatInfo FormatInfo
    {
      get
      {
        return this.m_formatInfo;
      }
    }

    public GridElement GridElement
    {
      get
      {
        return this.m_gridElement;
      }
    }

    /// <summary>
    /// Writable so a handler can supply or replace the image; null is stored as is.
    /// </summary>
    public Image Image
    {
      get
      {
        return this.m_image;
      }
      set
      {
        this.m_image = value;
      }
    }

    private object m_value;
    private CellImageFormatInfo m_formatInfo;
    private GridElement m_gridElement;
    private Image m_image;
  }

  public class QueryViewerTextEventArgs : System.EventArgs
  {
    /// <summary>
    /// Same contract as the image variant: a null formatInfo throws ArgumentNullException, and the
    /// other arguments are stored unchecked.
    /// </summary>
    public QueryViewerTextEventArgs(object value, CellTextFormatInfo formatInfo, GridElement gridElement, string text)
    {
      if( formatInfo == null )
        throw new ArgumentNullException( "formatInfo" );

      this.m_value = value;
      this.m_formatInfo = formatInfo;
      this.m_gridElement = gridElement;
      this.m_text = text;
    }

    public object Value
    {
      get
      {
        return this.m_value;
      }
    }

    public CellTextFormatInfo FormatInfo
    {
      get
      {
        return this.m_formatInfo;
      }
    }

    public GridElement GridElement
    {
      get
      {
        return this.m_gridElement;
      }
    }

    /// <summary>
    /// Writable result; it starts as the text passed to the constructor.
    /// </summary>
    public string Text
    {
      get
      {
        return this.m_text;
      }
      set
      {
        this.m_text = value;
      }
    }

    private object m_value;
    private CellTextFormatInfo m_formatInfo;
    private GridElement m_gridElement;
    private string m_text;
  }
}
