/*
 * Edits DateTime cells with a WinDatePicker template, bound to the picker's Value property through
 * the TextEditor base. SetControlValueCore turns null, DBNull, the cell's NullValue and empty
 * strings into the picker's NullDate, and converts anything else to DateTime. GetControlValueCore
 * reverses this: it returns the cell's NullValue for NullDate and otherwise converts the date to
 * the requested type. Appearance setup copies the cell's format provider, format specifier and
 * null settings into the picker, which keeps NullDate in step with the cell's NullValue. Mask,
 * MaskPromptChar and PasswordChar are hidden from designers but still forward to the base.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  public class DateEditor : TextEditor
  {
    /// <summary>
    /// Passed to every WinDatePicker created by the parameterless and bool constructors.
    /// </summary>
    internal static readonly Type DateEditorType = typeof( DateEditor );

    /// <summary>
    /// The default template allows the drop-down and has no border. SelectOnFocus is turned on here
    /// and in the bool constructor, but not when a caller supplies a template.
    /// </summary>
    public DateEditor() : this( new WinDatePicker( DateEditorType, EnhancedBorderStyle.None, true ) )
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
    }

    public DateEditor( bool allowDropDown )
      : this( new WinDatePicker( DateEditorType, EnhancedBorderStyle.None, allowDropDown ) )
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
    }

    /// <summary>
    /// A supplied template is used as given; none of the settings the other constructors apply are
    /// added.
    /// </summary>
    public DateEditor( WinDatePicker template )
      : base( (WinTextBox) template, "Value", true )
    {
    }

    #region TemplateControl Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Category( "Data" )]
    [Description( "The WinDatePicker control that will be used as a template to create the controls that will edit the content of cells which have a DateTime datatype." )]
    public new WinDatePicker TemplateControl
    {
      get
      {
        return base.TemplateControl as WinDatePicker;
      }
    }

    #endregion

    #region Mask Property

    /// <summary>
    /// Hidden from designers and IntelliSense while still forwarding to the base; MaskPromptChar
    /// and PasswordChar below follow the same pattern.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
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

    #region MaskChanged Event

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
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

    #endregion

    #region MaskPromptChar Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new char MaskPromptChar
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

    #region MaskPromptCharChanged Event

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler MaskPromptCharChanged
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

    #endregion

    #endregion

    #region PasswordChar Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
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

    #endregion

    #region private Members

    /// <summary>
    /// Example: with returnDataType typeof(DateTime?), the Nullable wrapper is removed and the
    /// boxed DateTime is returned. With string, the date is formatted with the cell's
    /// FormatSpecifier and FormatProvider. Any other type goes through XceedConvert.ChangeType. A
    /// picker showing NullDate returns cell.NullValue before any of this.
    /// </summary>
    protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      // The control is expected to be the WinDatePicker built from the template.
      WinDatePicker picker = control as WinDatePicker;
      DateTime date = picker.Value;

      // NullDate comes from the cell's NullValue when that is a DateTime; see
      // CommonSetControlAppearance.
      if( date == picker.NullDate )
        return cell.NullValue;

      Type nullabletype = Nullable.GetUnderlyingType( returnDataType );
      if( nullabletype != null )
        returnDataType = nullabletype;

      if( returnDataType == SystemTypes.DateTimeType )
        return date;

      if( returnDataType == SystemTypes.StringType )
        return date.ToString( cell.FormatSpecifier, cell.FormatProvider );

      return Xceed.Utils.XceedConvert.ChangeType( date, returnDataType, cell.FormatProvider );
    }

    protected override void SetControlValueCore( Control control, Cell cell )
    {
      WinDatePicker picker = control as WinDatePicker;
      object val = cell.Value;

      // All these empty forms show as NullDate. Equals is called on the value itself, so a
      // NullValue of null is matched only by the first test.
      if( val == null || val == DBNull.Value || val.Equals( cell.NullValue ) )
      {
        picker.Value = picker.NullDate;
        return;
      }

      string strValue = val as string;

      // Strings get their own branch only so an empty string can mean no date. Non-empty strings
      // are converted with the cell's format provider like any other value.
      if( strValue != null )
      {
        if( strValue.Length == 0 )
        {
          picker.Value = picker.NullDate;
          return;
        }

        picker.Value = (DateTime) Xceed.Utils.XceedConvert.ChangeType( val, SystemTypes.DateTimeType, cell.FormatProvider );
        return;
      }

      picker.Value = ( DateTime) Xceed.Utils.XceedConvert.ChangeType( val, SystemTypes.DateTimeType, cell.FormatProvider );
    }

    protected override void SetControlAppearanceCore( Control control, Cell cell )
    {
      CommonSetControlAppearance( control as WinDatePicker, cell );
    }

    protected override bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      WinDatePicker picker = control as WinDatePicker;

      // Up and Down belong to the picker only while its list is dropped down; otherwise the base
      // TextEditor decides.
      if( keyData == Keys.Up || keyData == Keys.Down )
        return picker.DroppedDown;

      return base.IsInputKeyCore( control, cell, keyData );
    }

    /// <summary>
    /// Internal and static, so it can be applied without a DateEditor instance. It applies the base
    /// text appearance first, then gives edit and display the same format provider and specifier.
    /// </summary>
    internal static void CommonSetControlAppearance( WinDatePicker control, Cell cell )
    {
      TextEditor.CommonSetControlAppearance( control, cell );

      // GetInstance falls back to the current culture's format when the provider is null or
      // supplies none.
      DateTimeFormatInfo format = DateTimeFormatInfo.GetInstance( cell.FormatProvider );
      string formatSpecifier = cell.FormatSpecifier;

      control.EditFormatProvider = format;
      control.EditFormatSpecifier = formatSpecifier;

      control.DisplayFormatProvider = format;
      control.DisplayFormatSpecifier = formatSpecifier;

      // Only a DateTime NullValue can act as the picker's empty date; any other kind resets
      // NullDate. NullText is what the picker shows for that date.
      if( cell.NullValue is DateTime )
        control.NullDate = (DateTime) cell.NullValue;
      else
        control.ResetNullDate();

      control.NullDateString = cell.NullText;
    }

    #endregion
  }
}
