/*
 * Displays and edits cell values as dates. GetDate turns a raw cell value into a DateTime, and
 * both SetControlValueCore, which loads the picker, and GetTextCore, which builds the display
 * text, go through it. Null, DBNull, an empty string and the format's NullValue all map to one
 * null date. For that date GetTextCore shows NullText; for any other date it applies the cell's
 * format specifier. Mask and PasswordChar are redeclared only to carry attributes that hide them
 * from the designer, and they still pass through to TextViewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Utils;

namespace Xceed.Grid.Viewers
{
  public class DateViewer : TextViewer
  {
    internal static readonly Type DateViewerType = typeof( DateViewer );

    public DateViewer()
    {
    }

    /// <summary>
    /// Hands the picker to the TextViewer constructor typed as a WinTextBox, so the base stores it
    /// as its control.
    /// </summary>
    public DateViewer( Xceed.Editors.WinDatePicker control )
      : base( (Xceed.Editors.WinTextBox)control )
    {
    }

    [Browsable( false )]
    public new Xceed.Editors.WinDatePicker Control
    {
      // Uses as, so this yields null when the base control is not a WinDatePicker;
      // SetControlValueCore needs it to be a picker.
      get
      {
        return base.Control as Xceed.Editors.WinDatePicker;
      }
    }

    #region Mask Property (NEW)

    /// <summary>
    /// These attributes hide Mask from IntelliSense and the property grid and keep it out of
    /// designer serialization; reads and writes go straight to TextViewer.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public string Mask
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

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    new public event EventHandler MaskChanged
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

    #region PasswordChar Property (NEW)

    [EditorBrowsable( EditorBrowsableState.Never )] 
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    new public char PasswordChar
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

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    new public event EventHandler PasswordCharChanged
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
      Control.Value = GetDate( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      Editors.DateEditor.CommonSetControlAppearance( this.Control, cell );
    }

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      DateTime date = this.GetDate( value, formatInfo, gridElement );
      object nullValue = formatInfo.NullValue;
      // Rebuilds the same null date GetDate returns for empty input, so a NullValue of DBNull or
      // null gives DateTime.MinValue.
      DateTime nullDate = ( nullValue is DateTime ) ? ( (DateTime)nullValue ) : DateTime.MinValue;

      // Example: value DBNull with NullValue null gives MinValue on both sides and returns
      // NullText; a real date equal to the null date also shows NullText.
      if( date == nullDate )
      {
        return formatInfo.NullText;
      }

      // try to return the date with the right format
      string formatSpecifier = formatInfo.FormatSpecifier;
      // An empty specifier falls back to "d", the standard short date pattern of the format
      // provider's culture.
      if( formatSpecifier == string.Empty )
        formatSpecifier = "d";

      return date.ToString( formatSpecifier, formatInfo.FormatProvider );
    }

    protected virtual DateTime GetDate( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      object nullValue = formatInfo.NullValue;

      // try to convert the value to DateTime
      if( ( value == null ) || ( value == DBNull.Value ) || ( string.Empty.Equals( value ) ) || ( value.Equals( nullValue ) ) )
      {
        if( nullValue is DateTime )
          return (DateTime)nullValue;

        return DateTime.MinValue;
      }

      // The result is unboxed, so ChangeType must produce a DateTime or the cast throws.
      return (DateTime)XceedConvert.ChangeType( value, SystemTypes.DateTimeType, formatInfo.FormatProvider );
    }
  }
}
