/*
 * Turns a WinComboBox into a grid cell editor whose data, image and display settings are all read
 * from and written to one template combo box, not stored on the editor. SetControlValueCore pushes
 * a cell's value into an editing combo box, either as free text or as a selected value matched
 * through ValueMember. GetControlValueCore reads it back, converts it to the cell's data type and
 * maps an empty combo to the cell's NullValue. Up and Down always reach the combo, while Left and
 * Right do only when free text is allowed. Mask, prompt and password members are hidden from
 * designers but still forward to the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Win32;
using Xceed.Editors;
using Xceed.Validation;

namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Constructors that build their own template leave it borderless and closed to free text. A
  /// template passed in directly keeps its own settings, apart from the image padding applied to
  /// borderless ones.
  /// </summary>
  public class ComboBoxEditor : TextEditor
  {
    /// <summary>
    /// Cached Type object handed to each WinComboBox the constructors create, so typeof runs once
    /// instead of on every constructor call.
    /// </summary>
    internal static readonly Type ComboBoxEditorType = typeof( ComboBoxEditor );

    #region Static Members

    /// <summary>
    /// Reached from SetControlAppearanceCore. It adds nothing beyond the text editor's appearance
    /// rules, so a WinComboBox is styled by the same rules as a text editor control.
    /// </summary>
    internal static void CommonSetControlAppearance( WinComboBox control, Cell cell )
    {
      // Apply to the base class
      TextEditor.CommonSetControlAppearance( control, cell );
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Chains through the template constructor, so the borderless combo first gets its 1-pixel
    /// image padding and only then receives the focus-selection and free-text settings.
    /// </summary>
    public ComboBoxEditor()
      : this( new WinComboBox( ComboBoxEditor.ComboBoxEditorType, EnhancedBorderStyle.None ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// Passes "SelectedValue" to the base constructor along with the template. Unlike the other
    /// constructors it skips InitializeTemplateControl, so a supplied template keeps whatever
    /// AllowFreeText and SelectOnFocus it already has. Only a template with
    /// EnhancedBorderStyle.None has its ImagePadding overwritten.
    /// </summary>
    public ComboBoxEditor( WinComboBox template )
      : base( template, "SelectedValue", true )
    {
      if( this.TemplateControl.BorderStyle == EnhancedBorderStyle.None )
      {
        // The WinComboBox doesn't draw any border, but it still takes 1 pixel from its bounds. 
        // If we don't do anything, this will cause the image to be cut-off by one pixel.

        // Manually pad the image by 1 pixel to account for that.
        this.TemplateControl.ImagePadding = new Xceed.Editors.Margins( 0, 1, 0, 0 );
      }
    }

    /// <summary>
    /// Builds a borderless template already bound to dataSource, dataMember and valueMember, then
    /// applies the same initialization as the parameterless constructor.
    /// </summary>
    public ComboBoxEditor( object dataSource, string dataMember, string valueMember )
      : this( new WinComboBox( ComboBoxEditor.ComboBoxEditorType, EnhancedBorderStyle.None, dataSource, dataMember, valueMember ) )
    {
      this.InitializeTemplateControl();
    }

    public ComboBoxEditor( object dataSource, string dataMember, string valueMember, string displayFormat )
      : this( new WinComboBox( ComboBoxEditor.ComboBoxEditorType, EnhancedBorderStyle.None, dataSource, dataMember, valueMember, displayFormat ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// Forwards image member, position and size to the bound template as well; the initialization
    /// afterwards is the same as in the other building constructors.
    /// </summary>
    public ComboBoxEditor( object dataSource, string dataMember, string valueMember, string imageMember, ImagePosition imagePosition, Size imageSize, string displayFormat )
      : this( new WinComboBox( ComboBoxEditor.ComboBoxEditorType, EnhancedBorderStyle.None, dataSource, dataMember, valueMember, imageMember, imagePosition, imageSize, displayFormat ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// With AllowFreeText off and a ValueMember set, GetControlValueCore and SetControlValueCore
    /// work through SelectedValue rather than the raw text. IsInputKeyCore also refuses Left and
    /// Right in that state.
    /// </summary>
    private void InitializeTemplateControl()
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
      this.TemplateControl.AllowFreeText = false;
    }

    #endregion

    #region Mask Property

    /// <summary>
    /// Mask is hidden from the designer, the property grid and code completion and is never
    /// serialized, but it still reads and writes the base text editor's mask.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never ) ]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    /// <summary>
    /// Event fired when the value of the Mask property has changed.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    new public event EventHandler MaskChanged
    {
      // The hidden MaskChanged event only relays subscriptions, so handlers end up attached to the
      // base class's event.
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

    #region MaskPromptChar Property

    /// <summary>
    /// Hidden the same way as Mask and forwarded to the base unchanged.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    /// <summary>
    /// Event fired when the MaskPromptChar has changed.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    new public event EventHandler MaskPromptCharChanged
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

    #region PasswordChar Property

    /// <summary>
    /// PasswordChar is likewise hidden from designers and forwarded to the base.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    #region TemplateControl Property

    /// <summary>
    /// Reinterprets the base template as a WinComboBox with an as cast, which yields null for any
    /// other control type; every forwarding member below dereferences it. Content serialization
    /// makes the designer persist the template's own properties.
    /// </summary>
    [Category( "Data" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "The Control that will be used as a template to create the controls that will edit the content of cells." )]
    public new WinComboBox TemplateControl
    {
      get
      {
        return base.TemplateControl as WinComboBox;
      }
    }
    #endregion

    #region DataSource Property 

    /// <summary>
    /// The data settings are marked Hidden here, so the designer persists them through
    /// TemplateControl's content instead of on the editor. Setting this value changes the template
    /// only.
    /// </summary>
    [Category( "Data" )]
    [DefaultValue( null )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The data source used to populate the ComboBoxEditor." )]
    [TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
    public object DataSource
    {
      get
      {
        return this.TemplateControl.DataSource;
      }
      set
      {
        this.TemplateControl.DataSource = value;
      }
    }

    #endregion

    #region DataMember Property 

    [Category( "Data" )]
    [DefaultValue( "" )]
    [Description( "The table to bind to within the object returned by the DataSource property." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( UITypeEditor ) )]
    public string DataMember
    {
      get
      {
        return this.TemplateControl.DataMember;
      }
      set
      {
        this.TemplateControl.DataMember = value;
      }
    }

    /// <summary>
    /// Sets source and member together on the template in a single call instead of through two
    /// separate property assignments.
    /// </summary>
    public void SetDataBinding( object dataSource, string dataMember )
    {
      this.TemplateControl.SetDataBinding( dataSource, dataMember );
    }
    #endregion

    #region ValueMember Property 

    /// <summary>
    /// ValueMember decides the value path in GetControlValueCore and SetControlValueCore: an empty
    /// string makes both work with the raw text instead of SelectedValue.
    /// </summary>
    [Category( "Data" )]
    [Description( "Specifies the field of the data source from which to draw the value." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [TypeConverter( "Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    public string ValueMember
    {
      get
      {
        return this.TemplateControl.ValueMember;
      }
      set
      {
        this.TemplateControl.ValueMember = value;
      }
    }

    /// <summary>
    /// Each Reset and ShouldSerialize pair follows the component-model naming convention, which
    /// design tools find by reflection even when the method is private. Each one defers to the
    /// template's own notion of the default.
    /// </summary>
    public void ResetValueMember()
    {
      this.TemplateControl.ResetValueMember();
    }

    private bool ShouldSerializeValueMember()
    {
      return this.TemplateControl.ShouldSerializeValueMember();
    }

    #endregion

    #region DisplayFormat Property 

    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The format with which the selected item is displayed in the ComboBoxEditor." )]
    public string DisplayFormat
    {
      get
      {
        return this.TemplateControl.DisplayFormat;
      }
      set
      {
        this.TemplateControl.DisplayFormat = value;
      }
    }

    public void ResetDisplayFormat()
    {
      this.TemplateControl.ResetDisplayFormat();
    }

    private bool ShouldSerializeDisplayFormat()
    {
      return this.TemplateControl.ShouldSerializeDisplayFormat();
    }

    #endregion

    #region ImageMember Property 

    [Category( "Data" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Specifies the field of the data source from which to draw the image." )]
    [TypeConverter( "Xceed.Editors.Design.ImageMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [MergableProperty( false )]
    public string ImageMember
    {
      get
      {
        return this.TemplateControl.ImageMember;
      }
      set
      {
        this.TemplateControl.ImageMember = value;
      }
    }

    public void ResetImageMember()
    {
      this.TemplateControl.ResetImageMember();
    }

    private bool ShouldSerializeImageMember()
    {
      return this.TemplateControl.ShouldSerializeImageMember();
    }

    #endregion

    #region ImageAlignment Property 

    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The alignment of the image." )]
    [Localizable( true )]
    public ContentAlignment ImageAlignment
    {
      get
      {
        return this.TemplateControl.ImageAlignment;
      }
      set
      {
        this.TemplateControl.ImageAlignment = value;
      }
    }

    public void ResetImageAlignment()
    {
      this.TemplateControl.ResetImageAlignment();
    }

    private bool ShouldSerializeImageAlignment()
    {
      return this.TemplateControl.ShouldSerializeImageAlignment();
    }

    #endregion

    #region ImageStyle Property 

    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The style with which the image is displayed." )]
    [Localizable( true )]
    public ImageStyle ImageStyle
    {
      get
      {
        // Casts between the two ImageStyle enums by numeric value, so the conversion holds only
        // while their values line up.
        return ( ImageStyle )this.TemplateControl.ImageStyle;
      }
      set
      {
        this.TemplateControl.ImageStyle = ( Xceed.UI.ImageStyle )value;
      }
    }

    public void ResetImageStyle()
    {
      this.TemplateControl.ResetImageStyle();
    }

    private bool ShouldSerializeImageStyle()
    {
      return this.TemplateControl.ShouldSerializeImageStyle();
    }

    #endregion

    #region ImagePadding Property 

    /// <summary>
    /// Writing this replaces the 1-pixel padding the template constructor gives borderless combos,
    /// which can bring back the one-pixel image cut-off.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Xceed.Editors.Margins ImagePadding
    {
      get
      {
        return this.TemplateControl.ImagePadding;
      }

      set
      {
        this.TemplateControl.ImagePadding = value;
      }
    }

    public void ResetImagePadding()
    {
      this.TemplateControl.ResetImagePadding();
    }

    private bool ShouldSerializeImagePadding()
    {
      return this.TemplateControl.ShouldSerializeImagePadding();
    }

    #endregion

    #region ImagePosition Property 

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Xceed.Editors.ImagePosition ImagePosition
    {
      get
      {
        return this.TemplateControl.ImagePosition;
      }

      set
      {
        this.TemplateControl.ImagePosition = value;
      }
    }

    public void ResetImagePosition()
    {
      this.TemplateControl.ResetImagePosition();
    }

    private bool ShouldSerializeImagePosition()
    {
      return this.TemplateControl.ShouldSerializeImagePosition();
    }

    #endregion

    #region ImageSize Property 

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Size ImageSize
    {
      get
      {
        return this.TemplateControl.ImageSize;
      }

      set
      {
        this.TemplateControl.ImageSize = value;
      }
    }

    public void ResetImageSize()
    {
      this.TemplateControl.ResetImageSize();
    }

    private bool ShouldSerializeImageSize()
    {
      return this.TemplateControl.ShouldSerializeImageSize();
    }

    #endregion

    #region PreserveImageAspectRatio Property 

    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "Indicates if the image should preserve its aspect ratio." )]
    public bool PreserveImageAspectRatio
    {
      get
      {
        return this.TemplateControl.PreserveImageAspectRatio;
      }

      set
      {
        this.TemplateControl.PreserveImageAspectRatio = value;
      }
    }

    public void ResetPreserveImageAspectRatio()
    {
      this.TemplateControl.ResetPreserveImageAspectRatio();
    }

    private bool ShouldSerializePreserveImageAspectRatio()
    {
      return this.TemplateControl.ShouldSerializePreserveImageAspectRatio();
    }

    #endregion

    #region Items Property 

    /// <summary>
    /// Read-only here: callers change the contents of the list the template returns rather than
    /// replacing it.
    /// </summary>
    [Category( "Data" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The collection of the items contained in the ComboBoxEditor." )]
    [Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
    public ComboBoxItemList Items
    {
      get
      {
        return this.TemplateControl.Items;
      }
    }

    #endregion

    #region Columns Property 

    /// <summary>
    /// Same pattern as Items, applied to the template's column list.
    /// </summary>
    [Category( "Data" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Description( "The collection of the columns contained in the ComboBoxEditor." )]
    [Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
    public ColumnInfoList Columns
    {
      get
      {
        return this.TemplateControl.Columns;
      }
    }

    #endregion

    #region Base Class Overrides 

    /// <summary>
    /// Keys are compared exactly, so a combination such as Shift+Left carries modifier bits, fails
    /// both tests and goes to the base.
    /// </summary>
    protected override bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      WinComboBox combobox = control as WinComboBox;

      // The default value for these two keystrokes is true, but we don't want to handle these keys
      // when the WinComboBox doesn't allow free text.
      if( ( keyData == Keys.Right ) || ( keyData == Keys.Left ) )
      {
        // Example: Keys.Left with AllowFreeText false returns false; with free text allowed it
        // falls through to the base.
        if( combobox.AllowFreeText == false )
          return false;
      }

      // Up and Down are claimed before the base is consulted, whatever the base would answer for
      // them.
      if( ( keyData == Keys.Up ) || ( keyData == Keys.Down ) )
        return true;

      return base.IsInputKeyCore( control, cell, keyData );
    }

    /// <summary>
    /// When overridden in a derived class, returns the value of the associated control.
    /// </summary>
    /// <param name="control">The WinComboBox used for editing.</param>
    /// <param name="cell">The cell being edited.</param>
    /// <param name="returnDataType">The System.Type of the value associated with the cell.</param>
    /// <returns>The data associated with the cell.</returns>
    protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      WinComboBox combobox = control as WinComboBox;

      // An unselected combo with empty text is treated as no value, so the cell's NullValue is
      // returned before any conversion.
      if( combobox.SelectedItem == null && combobox.TextBoxArea.RawText == string.Empty )
        return cell.NullValue;

      // Unwraps nullable targets so conversion aims at the plain type; for example, int? becomes
      // int.
      Type undertype = Nullable.GetUnderlyingType( returnDataType );
      if( undertype != null )
        returnDataType = undertype;

      // With no ValueMember or with free text allowed, the typed text is the value. For example,
      // "12" for an int cell converts to 12 using the cell's format provider.
      if( ( combobox.ValueMember == string.Empty ) || ( combobox.AllowFreeText == true ) )
      {
        return XceedConvert.ChangeType( combobox.TextBoxArea.RawText, returnDataType, cell.FormatProvider );
      }
      else if( combobox.SelectedValue == null )
      {
        return cell.NullValue;
      }

      // Example: with ValueMember "Id", SelectedValue 5L and an int cell, the value converts to 5.
      // An object-typed cell gets SelectedValue unchanged.
      if( returnDataType != SystemTypes.ObjectType )
      {
        return XceedConvert.ChangeType( combobox.SelectedValue, returnDataType, cell.FormatProvider );
      }

      return combobox.SelectedValue;
    }

    /// <summary>
    /// Called at least once for each control associated with the CurrentCell when it is initially created. 
    /// Sets the value displayed in the WinComboBox when creating a new editor.
    /// </summary>
    /// <param name="control">The WinComboBox used for the editing.</param>
    /// <param name="cell">The Cell being edited.</param>
    protected override void SetControlValueCore( Control control, Cell cell )
    {
      WinComboBox combobox = control as WinComboBox;

      object cellValue = cell.Value;

      // null, DBNull and the cell's own NullValue all clear both the selection and the text,
      // mirroring the empty check in GetControlValueCore.
      if( cellValue == null || cellValue == DBNull.Value || cellValue.Equals( cell.NullValue ) )
      {
        combobox.SelectedItem = null;
        combobox.TextBoxArea.RawText = string.Empty;
        return;
      }

      // In free-text mode, or with no ValueMember, the selection is cleared and the text area
      // carries the value's string form.
      if( ( combobox.ValueMember == string.Empty ) || ( combobox.AllowFreeText == true ) )
      {
        combobox.SelectedItem = null;
        combobox.TextBoxArea.RawText = (string)XceedConvert.ChangeType( cellValue, SystemTypes.StringType, cell.FormatProvider );
      }
      else
      {
        // Looks up the drop-down column named by ValueMember so the value handed to SelectedValue
        // has that column's type. For example, a cell value "3" against an int column becomes 3
        // before assignment.
        Column valueColumn = combobox.DropDownControl.Columns[ combobox.ValueMember ];
        if( ( valueColumn != null ) && ( valueColumn.DataType != SystemTypes.ObjectType ) )
        {
          Type enumerateType = valueColumn.DataType;

          // A nullable column type is unwrapped, so a value such as 7 converts to int rather than
          // int?.
          Type undertype = Nullable.GetUnderlyingType( enumerateType );
          if( undertype != null )
            enumerateType = undertype;

          combobox.SelectedValue = XceedConvert.ChangeType( cellValue, enumerateType, cell.FormatProvider );
        }
        else
        {
          // A missing column or an object-typed column takes the cell value as is.
          combobox.SelectedValue = cellValue;
        }

        if( combobox.SelectedValue == null && combobox.AllowFreeText )
          combobox.TextBoxArea.RawText = (string)XceedConvert.ChangeType( cellValue, SystemTypes.StringType, cell.FormatProvider );
      }
    }

    /// <summary>
    /// Sets the appearance of this combo box control.
    /// This method is called for each combo box control associated with the CurrentCell
    /// whenever a control is initially attached or refreshed.
    /// </summary>
    /// <param name="control">The WinComboBox used for editing the value.</param>
    /// <param name="cell">The cell whose information is to be retrieved.</param>
    protected override void SetControlAppearanceCore( Control control, Cell cell )
    {
      // Routes through the shared static helper, with the control cast to WinComboBox.
      ComboBoxEditor.CommonSetControlAppearance( control as WinComboBox, cell );
    }

    #endregion
  }
}
