/*
 * Displays numeric cell values: the edit control receives the value converted to the control's
 * DataType, while display text comes from VisualGridElement.FormatValue. Null, DBNull, empty
 * strings and the format's NullValue are all replaced by that NullValue before any conversion.
 * GetTextCore skips the base TextViewer's password and mask handling, and the Mask and
 * PasswordChar members are hidden from the designer and editor browsing.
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
  public class NumericViewer : TextViewer
  {
    internal static readonly System.Type NumericViewerType = typeof( NumericViewer );

    public NumericViewer()
    {
    }

    public NumericViewer( WinNumericTextBox control )
      : base( control )
    {
    }

    [BrowsableAttribute( false )]
    public new WinNumericTextBox Control
    {
      get
      {
        return base.Control as WinNumericTextBox;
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
      WinNumericTextBox editor = this.Control;

      // The target type is the control's DataType, not the cell's: with a decimal DataType an int
      // value 5 arrives as 5m.
      editor.Value = this.GetNumber(
        editor.DataType,
        cell.Value,
        CellTextFormatInfo.CreateFromCell( cell ),
        cell );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      NumericEditor.CommonSetControlAppearance( this.Control, cell );
    }

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      // Overrides TextViewer's version, so neither PasswordChar nor Mask affects the displayed
      // number even if set through the hidden members.
      return VisualGridElement.FormatValue( value, formatInfo );
    }

    protected virtual object GetNumber( Type dataType, object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      object nullValue = formatInfo.NullValue;

        if( ( value == null ) || ( value == System.DBNull.Value )
          || ( string.Empty.Equals( value ) ) || ( value.Equals( nullValue ) ) )
        return nullValue;

      return XceedConvert.ChangeType( value, dataType, formatInfo.FormatProvider );
    }
  }
}
