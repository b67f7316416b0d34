/*
 * Supplies the colors, theme and text-format settings used to display a grid cell's value as an
 * image, on top of the text settings inherited from CellTextFormatInfo. The base class answers
 * with Color.Empty and a null theme, while the two static factories return private subclasses that
 * forward each property to a Column or to a Cell. The column variant reads the column every time a
 * property is asked for. The cell variant fetches the cell's merged display style once, on the
 * first read of StringFormat, ForeColor or BackColor, and reuses that object for as long as the
 * instance lives.
 */
namespace Xceed.Grid
{

  #region CellImageFormatInfo Class

  public class CellImageFormatInfo : Xceed.Grid.CellTextFormatInfo
  {
    #region Public Class Members

    ///<summary>
    ///An empty <see cref="CellImageFormatInfo"/>.
    ///</summary>

    public static readonly CellImageFormatInfo Empty = new CellImageFormatInfo();

    #region CreateFromCell Static 

    /// <summary>
    /// Returns a view that reads the given cell's formatting when its properties are read; a null
    /// cell makes the nested constructor throw ArgumentNullException.
    /// </summary>
    public static new CellImageFormatInfo CreateFromCell( Cell cell )
    {
      return new CellImageFormatInfo.CellImageFormatInfoCell( cell );
    }

    #endregion

    #region CreateFromColumn Static 

    /// <summary>
    /// Returns a view that forwards every property to the given column on each read; a null column
    /// throws ArgumentNullException from the nested constructor.
    /// </summary>
    public static new CellImageFormatInfo CreateFromColumn( Column column )
    {
      return new CellImageFormatInfo.CellImageFormatInfoColumn( column );
    }

    #endregion

    #endregion Public Class Members

    #region Constructor

    /// <summary>
    /// Being internal, only code in this assembly can create instances, such as the Empty field and
    /// the two nested subclasses.
    /// </summary>
    internal CellImageFormatInfo()
    {
    }

    #endregion Constructor

    #region Virtual Property Members

    #region ForeColor Property 

    /// <summary>
    /// Color.Empty here means no color is set; only the nested subclasses supply a real value.
    /// </summary>
    public virtual System.Drawing.Color ForeColor
    {
      get
      {
        return System.Drawing.Color.Empty;
      }
    }

    #endregion ForeColor Property

    #region BackColor Property 

    public virtual System.Drawing.Color BackColor
    {
      get
      {
        return System.Drawing.Color.Empty;
      }
    }

    #endregion BackColor Property

    #region Theme Property 

    /// <summary>
    /// Hidden from editor browsing; the base returns null, and the subclasses return the owning
    /// grid control's theme if there is one.
    /// </summary>
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public virtual Xceed.UI.Theme Theme
    {
      get
      {
        return null;
      }
    }

    #endregion Theme Property 

    #endregion Virtual Property Members

    #region CellImageFormatInfoColumn Private Nested Class

    /// <summary>
    /// Nothing is cached in this variant, so a change made to the column shows up on the next
    /// property read.
    /// </summary>
    private class CellImageFormatInfoColumn : CellImageFormatInfo
    {
      #region Constructor

      public CellImageFormatInfoColumn( Column column )
      {
        if( column == null )
          throw new System.ArgumentNullException( "column" );

        m_column = column;
      }

      #endregion Constructor

      #region Public Members

      #region FormatProvider Property 

      public override System.IFormatProvider FormatProvider
      {
        get
        {
          return m_column.FormatProvider;
        }
      }

      #endregion FormatProvider Property

      #region FormatSpecifier Property 

      public override string FormatSpecifier
      {
        get
        {
          return m_column.FormatSpecifier;
        }
      }

      #endregion FormatSpecifier Property 

      #region NullValue Property 

      public override object NullValue
      {
        get
        {
          return m_column.NullValue;
        }
      }

      #endregion NullValue Property 

      #region NullText Property

      public override string NullText
      {
        get
        {
          return m_column.NullText;
        }
      }

      #endregion NullText Property 

      #region StringFormat Property 

      public override System.Drawing.StringFormat StringFormat
      {
        get
        {
          // A StringFormat is built on each read from the column's single Alignment value plus its
          // word-wrap, clip and trimming settings.
          return VisualGridElement.GetStringFormat( m_column.Alignment, m_column.WordWrap, m_column.ClipPartialLine, m_column.Trimming );
        }
      }

      #endregion StringFormat Property 

      #region ForeColor Property 

      public override System.Drawing.Color ForeColor
      {
        get
        {
          return m_column.ForeColor;
        }
      }

      #endregion ForeColor Property 

      #region BackColor Property 

      public override System.Drawing.Color BackColor
      {
        get
        {
          return m_column.BackColor;
        }
      }

      #endregion BackColor Property 

      #region Theme Property 

      public override Xceed.UI.Theme Theme
      {
        get
        {
          // A column that is not yet part of a grid control has no GridControl, and the theme is
          // then null.
          GridControl gridControl = m_column.GridControl;
          if( gridControl != null )
            return gridControl.Theme;

          return null;
        }
      }

      #endregion Theme Property 

      #endregion Public Members

      #region Private Fields

      private Column m_column;

      #endregion Private Fields
    }

    #endregion CellImageFormatInfoColumn Private Nested Class

    #region CellImageFormatInfoCell Private Nested Class

    /// <summary>
    /// Formatting comes from the cell's merged display style rather than from the cell's own
    /// fields, except for the provider, specifier and null values, which are read straight from the
    /// cell.
    /// </summary>
    private class CellImageFormatInfoCell : CellImageFormatInfo
    {
      #region Constructor

      public CellImageFormatInfoCell( Cell cell )
      {
        if( cell == null )
          throw new System.ArgumentNullException( "cell" );

        m_cell = cell;
      }

      #endregion Constructor

      #region Public Members

      #region FormatProvider Property 

      public override System.IFormatProvider FormatProvider
      {
        get
        {
          return m_cell.FormatProvider;
        }
      }

      #endregion FormatProvider Property

      #region FormatSpecifier Property 

      public override string FormatSpecifier
      {
        get
        {
          return m_cell.FormatSpecifier;
        }
      }

      #endregion FormatSpecifier Property 

      #region NullValue Property 

      public override object NullValue
      {
        get
        {
          return m_cell.NullValue;
        }
      }

      #endregion NullValue Property 

      #region NullText Property

      public override string NullText
      {
        get
        {
          return m_cell.NullText;
        }
      }

      #endregion NullText Property 

      #region StringFormat Property 

      public override System.Drawing.StringFormat StringFormat
      {
        get
        {
          // StringFormat, ForeColor and BackColor share one lazy fill; whichever of them is read
          // first makes the only GetMergedDisplayVisualStyle call.
          if( m_mergedVisualStyle == null )
            m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

          // Unlike the column variant, horizontal and vertical alignment are passed separately,
          // and all five settings come from the cached style.
          return m_cell.GetStringFormat( 
            m_mergedVisualStyle.HorizontalAlignment, 
            m_mergedVisualStyle.VerticalAlignment, 
            m_mergedVisualStyle.WordWrap, 
            m_mergedVisualStyle.ClipPartialLine, 
            m_mergedVisualStyle.Trimming );
        }
      }

      #endregion StringFormat Property 

      #region ForeColor Property 

      public override System.Drawing.Color ForeColor
      {
        get
        {
          if( m_mergedVisualStyle == null )
            m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

          return m_mergedVisualStyle.ForeColor;
        }
      }

      #endregion ForeColor Property 

      #region BackColor Property 

      public override System.Drawing.Color BackColor
      {
        get
        {
          if( m_mergedVisualStyle == null )
            m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

          return m_mergedVisualStyle.BackColor;
        }
      }

      #endregion BackColor Property 

      #region Theme Property 

      public override Xceed.UI.Theme Theme
      {
        get
        {
          // Returns null when the cell has no grid control, in the same way as the column variant.
          GridControl gridControl = m_cell.GridControl;
          if( gridControl != null )
            return gridControl.Theme;

          return null;
        }
      }

      #endregion Theme Property 

      #endregion Public Members

      #region Private Fields

      private Cell m_cell;
      /// <summary>
      /// Stays null until the first read of StringFormat, ForeColor or BackColor, and is never
      /// reset afterwards.
      /// </summary>
      private StatelessVisualGridElementStyle m_mergedVisualStyle;

      #endregion Private Fields
    }

    #endregion CellImageFormatInfoCell Private Nested Class
  }

  #endregion CellImageFormatInfo class
}
