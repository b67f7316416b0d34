/*
 * Edits numeric cells through a WinNumericTextBox template, building on TextEditor. Loading a cell
 * resets the control, picks a data type and stores either the control's null value or the cell
 * value. Reading back maps the control's null value to the cell's NullValue and otherwise converts
 * to the requested type. Appearance setup adds number formatting and null display taken from the
 * cell. Mask, prompt character and password settings stay reachable but are hidden from the
 * designer and IntelliSense.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Xceed.Editors;
using Xceed.Utils.Collections;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  public class NumericEditor : TextEditor
  {
    // For Code Compactness
    readonly static internal Type NumericEditorType = typeof( NumericEditor );

    /// <summary>
    /// The parameterless and drop-down constructors build a borderless template and turn on
    /// select-on-focus for its text area; the template constructor leaves that setting as the
    /// template has it.
    /// </summary>
    public NumericEditor() : this( new WinNumericTextBox( NumericEditorType, EnhancedBorderStyle.None, false ) )
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
    }

    public NumericEditor( bool allowDropDown )
      : this( new WinNumericTextBox( NumericEditorType, EnhancedBorderStyle.None, allowDropDown ) )
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
    }

    public NumericEditor( WinNumericTextBox template )
      : base( template, "Value", true )
    {
    }


    [System.ComponentModel.Category( "Data" )]
    [System.ComponentModel.Description( "The WinNumericTextBox control that will be used as a template to create the controls that will edit the content of cells which have a numeric datatype." )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )]
    public new WinNumericTextBox TemplateControl
    {
      get
      {
        return base.TemplateControl as WinNumericTextBox;
      }
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [ System.ComponentModel.Browsable( false ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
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

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [ System.ComponentModel.Browsable( false ) ]
    new public event System.EventHandler MaskChanged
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

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [ System.ComponentModel.Browsable( false ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
    new public char MaskPromptChar
    {
      get
      {
        return base.MaskPromptChar;
      }
      set
      {
        base.MaskPromptChar = value;
      }
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [ System.ComponentModel.Browsable( false ) ]
    new public event System.EventHandler MaskPromptCharChanged
    {
      add
      {
        base.MaskPromptCharChanged += value;
      }
      remove
      {
        base.MaskPromptCharChanged -= value;
      }
    }

    [ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
    [ System.ComponentModel.Browsable( false ) ]
    [ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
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

    protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      // The null check compares by reference with the control's NullValue. Nullable targets are
      // unwrapped first, so int? against an Int32 control returns the value unchanged, and object
      // also returns it as is. A string target formats the value with the cell's text format. Any
      // other type, e.g. decimal from a Double control, goes through XceedConvert with the cell's
      // provider.
      WinNumericTextBox winNumericTextBox = control as WinNumericTextBox;
      object value = winNumericTextBox.Value;

      if( value == winNumericTextBox.NullValue )
        return cell.NullValue;

      Type underlyingType = Nullable.GetUnderlyingType( returnDataType );
      if( underlyingType != null )
        returnDataType = underlyingType;

      if( ( returnDataType == winNumericTextBox.DataType ) || ( returnDataType == SystemTypes.ObjectType ) )
        return value;

      else if( returnDataType == SystemTypes.StringType )
        return VisualGridElement.FormatValue( value, CellTextFormatInfo.CreateFromCell( cell ) );

      else
        return XceedConvert.ChangeType( value, returnDataType, cell.FormatProvider );
    }

    protected override void SetControlValueCore( Control control, Cell cell )
    {
      // ResetValue runs first so no earlier value survives, and DataType is always assigned before
      // Value. Null, DBNull, a value equal to NullValue and an empty string all load the control's
      // NullValue under the type from GetDataType.
      WinNumericTextBox winNumericTextBox = control as WinNumericTextBox;

      object val = cell.Value;
      winNumericTextBox.ResetValue();

      Type dataType = this.GetDataType( cell, val, cell.NullValue );
      Type underlyingType = Nullable.GetUnderlyingType( dataType );
      if( underlyingType != null )
        dataType = underlyingType;

      if( ( val == null ) || ( val == System.DBNull.Value ) || ( val.Equals( cell.NullValue ) ) )
      {
        winNumericTextBox.DataType = dataType;
        winNumericTextBox.Value = winNumericTextBox.NullValue;
        return;
      }

      // A non-empty string is parsed into the chosen type with the cell's provider, e.g. "3.5" in
      // an enforced decimal column becomes 3.5m; any other value keeps its own runtime type, so an
      // int in a double column sets the control to Int32.
      string stringValue = val as string;
      if( stringValue != null )
      {
        if( stringValue.Length == 0 )
        {
          winNumericTextBox.DataType = dataType;
          winNumericTextBox.Value = winNumericTextBox.NullValue;
          return;
        }

        winNumericTextBox.DataType = dataType;
        winNumericTextBox.Value = XceedConvert.ChangeType( stringValue, dataType, cell.FormatProvider );
      }
      else
      {
        Type cliType = val.GetType();
        Type cliUnderlyingType = Nullable.GetUnderlyingType( cliType );
        if( cliUnderlyingType != null )
          cliType = cliUnderlyingType;

        winNumericTextBox.DataType = cliType;
        winNumericTextBox.Value = val;
      }
    }

    protected override void SetControlAppearanceCore( Control control, Cell cell )
    {
      CommonSetControlAppearance( control as WinNumericTextBox, cell );
    }

    private Type GetDataType( Cell cell, object value, object nullValue )
    {
      // try the column's datatype first since this has been set by
      // the user and reflects the preferred/intended datatype for the column
      Type type = null;
      // Preference order: the column's type when the row enforces cell data types, then the
      // value's type, then the NullValue's type; a string, object or missing type falls back to
      // Double, so an unenforced "12" yields Double.
      if( cell == null )
        throw new ArgumentNullException( "cell" );

      CellRow row = cell.ParentRow;

      if( ( row != null ) && ( row.EnforceCellDataTypes ) )
      {
        // column's datatype
        Column column = cell.ParentColumn;
        if( column != null )
          type = column.DataType;
      }

      //use the value's type first or the nullvalue type
      if( ( type == null ) || ( type == SystemTypes.ObjectType ) )
      {
        // value's datatype
        if( value != null )
          type = value.GetType();

        // NullValue's datatype
        else if( nullValue != null )
          type = nullValue.GetType();
      }

      // finally try the default
      if( type == SystemTypes.StringType || type == SystemTypes.ObjectType || type == null )
        type = SystemTypes.DoubleType;

      return type;
    }

    internal static void CommonSetControlAppearance( WinNumericTextBox control, Cell cell )
    {
      // After the TextEditor part, the cell's provider resolves to one NumberFormatInfo (the
      // current culture's when the provider is null), used for both editing and display, along
      // with the cell's format specifier, null value and null text.
      TextEditor.CommonSetControlAppearance( control, cell );

      NumberFormatInfo numberFormatInfo = NumberFormatInfo.GetInstance( cell.FormatProvider );
      string formatSpecifier = cell.FormatSpecifier;

      control.EditFormatProvider = numberFormatInfo;
      control.DisplayFormatProvider = numberFormatInfo;
      control.DisplayFormatSpecifier = formatSpecifier;

      control.NullValue = cell.NullValue;
      control.DisplayNullText = cell.NullText;
    }
  }
}
