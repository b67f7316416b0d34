/*
 * Displays and edits numeric cell values. SetControlValueCore converts the cell value to the
 * numeric text box's own DataType through GetNumber before assigning it. GetTextCore formats the
 * raw value through VisualGridElement.FormatValue without that conversion. Empty input, meaning
 * null, DBNull, an empty string or a value equal to the format's NullValue, yields NullValue
 * itself. Mask and PasswordChar are redeclared only to carry attributes that hide them from the
 * designer and IntelliSense, and they still pass through to TextViewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Utils;

namespace Xceed.Grid.Viewers
{
  public class NumericViewer : TextViewer
  {
    internal static readonly Type NumericViewerType = typeof( NumericViewer );

    public NumericViewer()
    {
    }

    public NumericViewer( Xceed.Editors.WinNumericTextBox control )
      : base( (Xceed.Editors.WinTextBox)control )
    {
    }

    [Browsable( false )]
    public new Xceed.Editors.WinNumericTextBox Control
    {
      get
      {
        return base.Control as Xceed.Editors.WinNumericTextBox;
      }
    }

    #region Mask Property (NEW)

    /// <summary>
    /// These attributes hide Mask from the property grid, IntelliSense and designer serialization;
    /// get and set simply forward to TextViewer.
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
      // The target type comes from the control, so the same cell value may become, for example, an
      // Int32 or a Decimal depending on the control's DataType.
      WinNumericTextBox numericTextBox = this.Control;
      numericTextBox.Value = GetNumber( numericTextBox.DataType, cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      Editors.NumericEditor.CommonSetControlAppearance( this.Control, cell );
    }

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      return VisualGridElement.FormatValue( value, formatInfo );
    }

    protected virtual object GetNumber( Type dataType, object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      object nullValue = formatInfo.NullValue;
      // The left-to-right || guarantees value is non-null before value.Equals is called.
      if( ( value == null ) || ( value == DBNull.Value ) || ( string.Empty.Equals( value ) ) || ( value.Equals( nullValue ) ) )
      {
        // Returned as is, so the control may receive null, DBNull or any other object the format
        // info holds.
        return nullValue;
      }

      return XceedConvert.ChangeType( value, dataType, formatInfo.FormatProvider );
    }
  }
}
