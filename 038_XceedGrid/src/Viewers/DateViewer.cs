/*
 * Displays cell values as dates: GetDate turns null, DBNull, empty strings and the format's
 * NullValue into a null date and converts anything else to DateTime, and both the edit control and
 * the text path go through it. GetTextCore compares the result with that same null date to show
 * NullText, and otherwise formats it with the cell's specifier, defaulting to the short-date
 * pattern "d". Mask and PasswordChar are hidden from the designer and editor browsing but still
 * forward to TextViewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Utils.Strings;
using Xceed.Utils;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Xceed.Grid.Viewers
{
  public class DateViewer : TextViewer
  {
    internal static readonly System.Type DateViewerType = typeof( DateViewer );

    public DateViewer()
    {
    }

    public DateViewer( WinDatePicker control ) :
      base( control )
    {
    }

    [BrowsableAttribute( false )]
    public new WinDatePicker Control
    {
      get
      {
        return base.Control as WinDatePicker;
      }
    }

    #region public string Mask { get; set; } hiding

    [BrowsableAttribute( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new string Mask
    {
      get
      {
        return base.Mask;
      }
      set
      {
        base.Mask = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetMask()
    {
      base.ResetMask();
    }

    [BrowsableAttribute( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler MaskChanged
    {
      add
      {
        base.MaskChanged += value;
      }
      remove
      {
        base.MaskChanged -= value;
      }
    }

    #endregion

    #region public char PasswordChar { get; set; } hiding

    [BrowsableAttribute( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new char PasswordChar
    {
      get
      {
        return base.PasswordChar;
      }
      set
      {
        base.PasswordChar = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    public new void ResetPasswordChar()
    {
      base.ResetPasswordChar();
    }

    [BrowsableAttribute( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler PasswordCharChanged
    {
      add
      {
        base.PasswordCharChanged += value;
      }
      remove
      {
        base.PasswordCharChanged -= value;
      }
    }

    #endregion

    protected override void SetControlValueCore( Cell cell )
    {
      // Uses the cell's own text format info, so the control receives the same null date that
      // GetTextCore maps to NullText.
      this.Control.Value = this.GetDate( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      DateEditor.CommonSetControlAppearance( this.Control, cell );
    }

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      DateTime dateTime = this.GetDate( value, formatInfo, gridElement );
      
      object objectNullValue = formatInfo.NullValue;

      // Mirrors GetDate's fallback, so a null value maps to the same DateTime and is recognized
      // here; when NullValue isn't a DateTime, a real DateTime.MinValue value also shows NullText.
      DateTime nullValue = 
        ( objectNullValue is DateTime ) 
        ? ( DateTime ) objectNullValue 
        : DateTime.MinValue;

      if( dateTime == nullValue )
        return formatInfo.NullText;

      string formatSpecifier = formatInfo.FormatSpecifier;

      // An empty specifier would give DateTime's general date-and-time form; "d" restricts the
      // text to the date.
      if( formatSpecifier == string.Empty )
        formatSpecifier = "d";

      return dateTime.ToString( formatSpecifier, formatInfo.FormatProvider );
    }

    protected virtual DateTime GetDate( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      object nullValue = formatInfo.NullValue;

      if( ( value == null )
        || ( value == System.DBNull.Value )
        || ( string.Empty.Equals( value ) )
        || ( value.Equals( nullValue ) ) )
      {
        // A NullValue of another type cannot be held in a DateTime, so DateTime.MinValue serves as
        // the null date.
        return ( nullValue is DateTime ) ? ( DateTime ) nullValue : DateTime.MinValue;
      }

      return
        ( DateTime ) XceedConvert.ChangeType( value, SystemTypes.DateTimeType, formatInfo.FormatProvider );
    }
  }
}
