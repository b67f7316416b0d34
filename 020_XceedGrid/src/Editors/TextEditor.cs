/*
 * A text-box cell editor for a grid: cell values are shown as raw text in a cloned WinTextBox and
 * parsed back into the cell's data type. Mask, prompt-character and password settings pass
 * straight through to the template's TextBoxArea, so every later clone inherits them.
 * SetControlValueCore records in m_valueWasNull whether the cell was null, and GetControlValueCore
 * uses that flag so that untouched empty text returns as the cell's NullValue. The keyboard
 * overrides let Up and Down keys, and Left or Right at the text boundaries, fall outside the
 * control's input handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  public class TextEditor : CellEditorManager
  {
    internal static readonly Type TextEditorType = typeof( TextEditor );

    /// <summary>
    /// Written by SetControlValueCore and read by GetControlValueCore, so it only has meaning when
    /// the set call comes first. It is one flag on the editor, not one per cloned control.
    /// </summary>
    private bool m_valueWasNull;

    /// <summary>
    /// Copies font and colors from the merged cell style, then word wrap and horizontal text
    /// alignment when a TextBoxArea exists. A failed color assignment is retried with alpha forced
    /// to 255.
    /// </summary>
    internal static void CommonSetControlAppearance( WinTextBox control, Cell cell )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );


      StatelessVisualGridElementStyle cellStyle = cell.GetMergedDisplayVisualStyle();

      control.Font = cellStyle.Font;

      Color backColor = cellStyle.BackColor;
      try
      {
        control.BackColor = backColor;
      }
      catch
      {
        control.BackColor = Color.FromArgb( 255, backColor );
      }

      Color foreColor = cellStyle.ForeColor;
      try
      {
        control.ForeColor = foreColor;
      }
      catch
      {
        control.ForeColor = Color.FromArgb( 255, foreColor );
      }


      TextBoxArea textBoxArea= control.TextBoxArea;
      if( textBoxArea != null )
      {
        textBoxArea.WordWrap = cellStyle.WordWrap;

        // Default maps to left alignment. Any value not listed leaves TextAlign unchanged.
        switch( cellStyle.HorizontalAlignment )
        {
          case HorizontalAlignment.Left:
          case HorizontalAlignment.Default:
            textBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            break;
          case HorizontalAlignment.Center:
            textBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            break;
          case HorizontalAlignment.Right:
            textBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            break;
        }
      }
    }




    #region Constructors

    public TextEditor()
      : this( new WinTextBox( TextEditor.TextEditorType, EnhancedBorderStyle.None ) )
    {
      // Runs after the whole constructor chain, so only editors built with the parameterless
      // constructor get SelectOnFocus. HandleActivationClick depends on this flag.
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
    }

    /// <summary>
    /// Creates the default template first, then stores the mask on its TextBoxArea.
    /// </summary>
    public TextEditor( string mask )
      : this()
    {
      this.Mask = mask;
    }

    public TextEditor( WinTextBox template )
      : this( template, "Text", true )
    {
    }

    protected TextEditor( WinTextBox templateControl, string propertyName, bool handleActivationClick )
      : base( templateControl, propertyName, true, handleActivationClick )
    {
      // A borderless template gets fixed text padding so text does not touch the cell edge. A
      // template that has a border keeps its own padding.
      if( this.TemplateControl.BorderStyle == Xceed.Editors.EnhancedBorderStyle.None )
      {
        this.TemplateControl.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
      }
    }

    #endregion Constructors

    #region TemplateControl Property & Related Members

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Category( "Data" )]
    [Description( "The WinTextBox control that will be used as a template to create the controls that will edit the content of cells which have a string datatype." )]
    public new WinTextBox TemplateControl
    {
      get
      {
        return base.TemplateControl as WinTextBox;
      }
    }

    #endregion TemplateControl Property & Related Members

    #region TextBoxArea related Members

    /// <summary>
    /// Returns −1 when there is no Graphics or when auto-height is off. Otherwise the height is the
    /// font height rounded up, plus top and bottom padding and borders. For example, 13.6 rounds to
    /// 14, and with padding of 1 + 1 and borders of 2 + 2 the result is 20.
    /// </summary>
    protected override int GetFittedHeightCore( Control control, Cell cell, AutoHeightMode mode,
      int cellDisplayWidth, Graphics graphics, bool printing )
    {
      if( ( graphics == null ) || ( mode == AutoHeightMode.None ) )
        return -1;

      WinTextBox textEdit = control as WinTextBox;
      if( textEdit != null )
      {
        Xceed.Editors.Margins textPadding = textEdit.TextPadding;
        Xceed.Editors.Margins borders = textEdit.GetBorders();

        return ( int )Math.Ceiling( textEdit.TextBoxArea.Font.GetHeight( graphics ) ) + textPadding.Top + textPadding.Bottom + borders.Top + borders.Bottom;
      }
      else
      {
        // With no WinTextBox control at hand, the cell's font and theme are used, together with
        // the default padding and borders for the template's border style.
        Xceed.UI.Theme theme = cell.Theme;
        textEdit = this.TemplateControl;

        EnhancedBorderStyle borderStyle = textEdit.BorderStyle;
        Xceed.Editors.Margins textPadding = WinTextBox.GetDefaultTextPadding( borderStyle, theme );
        Xceed.Editors.Margins borders = WinTextBox.GetDefaultBorders( borderStyle, theme );

        return ( int )Math.Ceiling( cell.Font.GetHeight( graphics ) ) + textPadding.Top + textPadding.Bottom + borders.Top + borders.Bottom;
      }
    }

    #endregion TextBoxArea related Members

    #region Mask Property

    [Description( "The mask applied to the editor's text." )]
    [Localizable( true )]
    [Category( "Appearance" )]
    [Editor( "Xceed.Editors.Design.MaskUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )]
    [RefreshProperties( RefreshProperties.Repaint )]
    public string Mask
    {
      // Reads and writes the template, so a new mask affects only controls cloned after the
      // change.
      get
      {
        return this.TemplateControl.TextBoxArea.Mask;
      }
      set
      {
        this.TemplateControl.TextBoxArea.Mask = value;
      }
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Mask property is changed." )]
    public event EventHandler MaskChanged
    {
      // Handlers are attached to the template's TextBoxArea, not to this editor's event list.
      add
      {
        this.TemplateControl.TextBoxArea.MaskChanged += value;
      }
      remove
      {
        this.TemplateControl.TextBoxArea.MaskChanged -= value;
      }
    }

    /// <summary>
    /// Returning false keeps the designer from writing Mask separately. The template itself is
    /// serialized with Content visibility.
    /// </summary>
    private bool ShouldSerializeMask()
    {
      return false;
    }

    #endregion Mask Property

    #region MaskPromptChar Property

    [Description( "The character used to prompt a user for input." )]
    [Category( "Appearance" )]
    [RefreshProperties( RefreshProperties.Repaint )]
    [TypeConverter( "Xceed.Editors.Design.PaddingCharTypeConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    public char MaskPromptChar
    {
      get
      {
        return this.TemplateControl.TextBoxArea.MaskPromptChar;
      }
      set
      {
        this.TemplateControl.TextBoxArea.MaskPromptChar = value;
      }
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the MaskPromptChar property is changed." )]
    public event EventHandler MaskPromptCharChanged
    {
      add
      {
        this.TemplateControl.TextBoxArea.MaskPromptCharChanged += value;
      }
      remove
      {
        this.TemplateControl.TextBoxArea.MaskPromptCharChanged -= value;
      }
    }

    private bool ShouldSerializeMaskPromptChar()
    {
      return false;
    }

    #endregion MaskPromptChar Property

    #region PasswordChar Property

    [Description( "The character used to mask characters of a password." )]
    [Category( "Appearance" )]
    public char PasswordChar
    {
      get
      {
        return ( this.TemplateControl.TextBoxArea ).PasswordChar;
      }
      set
      {
        ( this.TemplateControl.TextBoxArea ).PasswordChar = value;
      }
    }

    private bool ShouldSerializePasswordChar()
    {
      return false;
    }

    #endregion PasswordChar Property

    #region Control-Template Management Methods and Properties

    protected internal override CreateControlMode CreateControlMode
    {
      get
      {
        return CreateControlMode.ClonedInstance;
      }
    }

    protected internal override Control CreateControl()
    {
      // A fresh clone per call, so rows never share one text box.
      return this.TemplateControl.Clone() as Control;
    }

    #endregion Control-Template Management Methods and Properties

    #region KeyboardNavigation Methods and Properties

    protected override bool IsActivationCharCore( Cell cell, char charCode )
    {
      // Only non-control characters accepted by the template's IKeyboardHandling activate the
      // editor.
      if( !char.IsControl( charCode ) )
      {
        IKeyboardHandling keyboardHandler = this.TemplateControl as IKeyboardHandling;
        if( keyboardHandler != null )
          return keyboardHandler.IsInputChar( charCode );
      }

      return false;
    }

    protected override bool IsActivationKeyCore( Cell cell, Keys keyData )
    {
      WinTextBox templateControl = this.TemplateControl;
      if( templateControl != null )
      {
        // Alt+Up and Alt+Down activate the editor only when the template has a drop-down button.
        // No other key activates it.
        if( keyData == ( Keys.Up | Keys.Alt ) || keyData == ( Keys.Down | Keys.Alt ) )
        {
          if( templateControl.DropDownButton != null )            
          {
            return true;
          }
        }
      }

      return false;
    }

    protected override bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      WinTextBox textControl = control as WinTextBox;
      if( textControl != null )
      {
        Xceed.Editors.TextBoxArea textBoxArea = textControl.TextBoxArea;
        if( ( textBoxArea != null ) )
        {
          // Those default keys are "Visual Only" action. We don't want to let them handled by the
          // generic Editor keyboard handling
          if( ( keyData == Keys.Up ) || ( keyData == Keys.Down ) )
            return false;

          // Only applies when no text is selected and the drop-down is closed. Left at the first
          // position, or Right at the last, is then reported as not an input key for the control.
          if( ( !( textControl.DroppedDown ) ) && ( textBoxArea.SelectionLength == 0 ) )
          {
            if( ( keyData == Keys.Left ) && textBoxArea.CursorIsAtLeftMostPosition() )
              return false;

            if( ( keyData == Keys.Right ) && textBoxArea.CursorIsAtRightMostPosition() )
              return false;
          }
        }
      }

      return base.IsInputKeyCore( control, cell, keyData );
    }

    #endregion KeyboardNavigation Methods and Properties

    #region Value and Appearance conversion Methods and Properties

    /// <summary>
    /// With SelectOnFocus off, or for a control that is not a WinTextBox, the base behaviour
    /// decides.
    /// </summary>
    protected internal override bool HandleActivationClick( Control control, Cell cell, Point mousePosition )
    {
      WinTextBox textControl = control as WinTextBox;
      if( ( textControl == null ) || !( textControl.TextBoxArea.SelectOnFocus ) )
        return base.HandleActivationClick( control, cell, mousePosition );

      // The text area's bounds are converted to screen coordinates and tested against the mouse
      // position. The click is handled only when it falls outside the text area.
      return ( !textControl.RectangleToScreen( textControl.TextBoxArea.Bounds ).Contains( mousePosition ) );
    }

    protected override void SetControlAppearanceCore( Control control, Cell cell )
    {
      CommonSetControlAppearance( control as WinTextBox, cell );
    }

    protected override void SetControlValueCore( Control control, Cell cell )
    {
      object cellValue = cell.Value;
      // Null, DBNull, and the cell's NullValue all count as null and show as empty text.
      m_valueWasNull = ( cellValue == null ) || ( cellValue == DBNull.Value ) || ( cellValue.Equals( cell.NullValue ) );

      if( m_valueWasNull )
      {
        ( control as WinTextBox ).TextBoxArea.RawText = string.Empty;
        return;
      }

      // Strings are used as they are. Any other value is converted to a string with the cell's
      // format provider.
      string stringValue = cellValue as string;
      if( stringValue != null )
      {
        ( control as WinTextBox ).TextBoxArea.RawText = stringValue;
        return;
      }

      ( control as WinTextBox ).TextBoxArea.RawText = XceedConvert.ChangeType( cellValue, SystemTypes.StringType, cell.FormatProvider ) as string;
    }

    protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      object value = ( control as WinTextBox ).TextBoxArea.RawText;

      // If the cell started as null and the text is still empty, the null value is returned rather
      // than an empty string.
      if( ( m_valueWasNull ) && ( string.Empty.Equals( value ) ) )
        return cell.NullValue;

      if( value == null )
        return cell.NullValue;

      // For a nullable target, empty text means null. Otherwise the underlying type is used for
      // conversion. For example, an int? column with empty text yields NullValue, while "5" is
      // converted as int.
      Type nullableType = Nullable.GetUnderlyingType( returnDataType );
      if( nullableType != null )
      {
        if( string.Empty.Equals( value ) )
          return cell.NullValue;

        returnDataType = nullableType;
      }

      // When the target type accepts a string, such as string or object, the raw text is returned
      // without conversion.
      if( returnDataType.IsAssignableFrom( SystemTypes.StringType ) )
        return value;

      return XceedConvert.ChangeType( value, returnDataType, cell.FormatProvider );
    }

    #endregion Value and Appearance conversion Methods and Properties

    #region Bounds Calculation Methods and Properties

    protected override void CalculateEditorBoundsCore( Control control, Cell cell, ref Rectangle bounds )
    {
      // Only borderless templates are shrunk by one pixel on each side. Bordered ones keep the
      // full cell bounds.
      if( ( this.TemplateControl != null ) && ( this.TemplateControl.BorderStyle == Xceed.Editors.EnhancedBorderStyle.None ) )
      {
        // This inflation is required to have the cell border keep its "raised appearance" when the Editor is activated
        bounds.Inflate( -1, -1 );
      }
    }

    #endregion Bounds Calculation Methods and Properties

    /// <summary>
    /// Closes any open drop-down before the base deactivation runs.
    /// </summary>
    protected override void DeactivateControlCore( Control control, Cell cell )
    {
      WinTextBox textControl = control as WinTextBox;
      if( textControl != null )
        textControl.DroppedDown = false;

      base.DeactivateControlCore( control, cell );
    }
  }
}
