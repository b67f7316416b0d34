/*
 * Captures the back color, fore color, font and content alignment of a grid element, or of
 * explicit values, as a read-only style for export. Equality covers those four parts, so matching
 * styles can be recognised as one. An ID string starts empty and can only be assigned by code in
 * the same assembly through SetID. The ID takes no part in Equals or GetHashCode, so two styles
 * with different IDs still compare equal.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using Xceed.Grid;

namespace Xceed.Grid.Exporting
{
  public class ExcelStyle
  {
    public ExcelStyle( GridElement gridElement )
    {
      if( gridElement == null )
        throw new ArgumentNullException( "gridElement" );

      // Values are read once here; later changes to the grid element's colors, font or alignment
      // do not reach this style.
      m_backColor = gridElement.BackColor;
      m_foreColor = gridElement.ForeColor;
      m_font = gridElement.Font;
      m_contentAlignment = gridElement.Alignment;

      m_ID = string.Empty;
    }

    public ExcelStyle(
      System.Drawing.Color backColor,
      System.Drawing.Color foreColor,
      System.Drawing.Font font,
      System.Drawing.ContentAlignment contentAlignment )
    {
      // Color.Empty is rejected for both colors here, while the GridElement constructor stores
      // whatever the element reports.
      if( backColor.IsEmpty )
        throw new ArgumentException( "backColor cannot be Empty.", "backColor" );

      if( foreColor.IsEmpty )
        throw new ArgumentException( "foreColor cannot be Empty.", "foreColor" );

      if( font == null )
        throw new ArgumentNullException( "font" );

      m_backColor = backColor;
      m_foreColor = foreColor;
      m_font = font;
      m_contentAlignment = contentAlignment;

      m_ID = string.Empty;
    }

    public System.Drawing.Color ForeColor
    {
      get
      {
        return m_foreColor;
      }
    }

    public System.Drawing.Color BackColor
    {
      get
      {
        return m_backColor;
      }
    }

    public System.Drawing.Font Font
    {
      get
      {
        return m_font;
      }
    }

    public System.Drawing.ContentAlignment ContentAlignment
    {
      get
      {
        return m_contentAlignment;
      }
    }

    public string ID
    {
      get
      {
        return m_ID;
      }
    }

    /// <summary>
    /// XOR of the four part hashes; styles that are Equals hold the same four values and so get the
    /// same hash.
    /// </summary>
    override public int GetHashCode()
    {
      return
          m_backColor.GetHashCode() ^
          m_foreColor.GetHashCode() ^
          m_font.GetHashCode() ^
          m_contentAlignment.GetHashCode();
    }

    override public bool Equals( object obj )
    {
      ExcelStyle style = obj as ExcelStyle;
      if( style == null )
        return false;

      // Font defines no == operator, so the font test is reference equality: two distinct Font
      // objects with the same family and size make the styles unequal.
      if( style.BackColor != m_backColor ||
        style.ForeColor != m_foreColor ||
        style.Font != m_font ||
        style.ContentAlignment != m_contentAlignment )
        return false;

      return true;
    }

    internal void SetID( string ID )
    {
      m_ID = ID;
    }

    private System.Drawing.Color m_foreColor;
    private System.Drawing.Color m_backColor;
    private System.Drawing.Font m_font;
    private System.Drawing.ContentAlignment m_contentAlignment;
    private string m_ID;
  }

}
