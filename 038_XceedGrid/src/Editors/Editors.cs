/*
 * Provides two grid cell editors. CheckBoxEditor shows a cell as a three-state check box, and
 * ComboBoxEditor shows it as a selected list item or typed text. Each one works from a template
 * control. SetControlValueCore pushes the cell value into the editing control, GetControlValueCore
 * reads it back converted to the requested data type, and SetControlAppearanceCore copies the
 * cell's merged display style onto the control. CheckBoxEditor clones its template for each edit,
 * keeps FitSizeToCell in a keyed property bag with a matching change event, and places a 13x13 box
 * by cell alignment. ComboBoxEditor forwards most of its properties to its template combo box and
 * hides mask and password members it inherits from TextEditor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Edits a cell through a WinCheckBox. Checked and Unchecked become true and false, and
  /// Indeterminate stands for the cell's null value in both directions.
  /// </summary>
  public class CheckBoxEditor : CellEditorManager
  {
    /// <summary>
    /// Builds a fresh template check box from CheckBoxEditorType, then chains through the template
    /// constructor, so the default editor also handles the activation click.
    /// </summary>
    public CheckBoxEditor()
      : this( new Xceed.Editors.WinCheckBox( CheckBoxEditorType ) )
    {
    }

    /// <summary>
    /// Passes true for handleActivationClick; the protected constructor hands it to the base
    /// manager unchanged.
    /// </summary>
    public CheckBoxEditor( Xceed.Editors.WinCheckBox template )
      : this( template, true )
    {
    }

    /// <summary>
    /// Protected so that a derived editor can pick its own handleActivationClick value. The empty
    /// string and the true flag go to CellEditorManager as given.
    /// </summary>
    protected CheckBoxEditor( Xceed.Editors.WinCheckBox templateControl, bool handleActivationClick )
      : base( templateControl, "", true, handleActivationClick )
    {
    }

    /// <summary>
    /// Passed to the template WinCheckBox that the default constructor creates.
    /// </summary>
    internal static readonly System.Type CheckBoxEditorType = typeof( CheckBoxEditor );

    #region PUBLIC PROPERTIES
    /// <summary>
    /// The Control that will be used as a template to create the controls that will edit the content of boolean cells.
    /// </summary>
    [
      System.ComponentModel.Description( "The Control that will be used as a template to create the controls that will edit the content of boolean cells." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )
    ]
    public Xceed.Editors.WinCheckBox TemplateControl
    {
      get
      {
        // Uses "as", so this is null when the base template is not a WinCheckBox. CreateControl
        // and the activation checks read the template through this property.
        return base.TemplateControl as Xceed.Editors.WinCheckBox;
      }
    }

    /// <summary>
    /// Indicates if the control should completely occupy the cell.
    /// </summary>
    [
      System.ComponentModel.Description( "Indicates if the control should completely occupy the cell." ),
      System.ComponentModel.Category( "Appearance" )
    ]
    public bool FitSizeToCell
    {
      get
      {
        // A null entry means FitSizeToCell was never set or was reset. In that case the getter
        // falls back to DefaultFitSizeToCell rather than storing anything.
        object fitSizeToCell = this.GetPropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey );
        if( fitSizeToCell != null )
          return (bool)fitSizeToCell;

        return this.DefaultFitSizeToCell;
      }
      set
      {
        // Setting the value already stored writes nothing and raises no event. When nothing is
        // stored (which the getter reads as null), the comparison fails, so even a value equal to
        // the default is stored explicitly and then counts as defined for serialization.
        if( value.Equals( this.GetPropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey ) ) )
          return;

        // Stores the value before raising the event, so handlers that read FitSizeToCell see the
        // new value.
        this.Properties[ CheckBoxEditor.FitSizeToCellPropertyKey ] = value;

        this.OnFitSizeToCellChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Raised when the value of the <see cref="FitSizeToCell"/> property is changed.
    /// </summary>
    [
      System.ComponentModel.Description( "Raised when the value of the FitSizeToCell property is changed." ),
      System.ComponentModel.Category( "Property Changed" )
    ]
    public event System.EventHandler FitSizeToCellChanged
    {
      add
      {
        // Handlers live in the component's shared Events list under a private key, not in a
        // delegate field on this class.
        this.Events.AddHandler( CheckBoxEditor.FitSizeToCellChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CheckBoxEditor.FitSizeToCellChangedEventKey, value );
      }
    }
    #endregion PUBLIC PROPERTIES

    #region Protected properties
    /// <summary>
    /// The value FitSizeToCell reports when none is stored. A derived editor can override it to
    /// change the default without putting a value in the property bag.
    /// </summary>
    protected virtual bool DefaultFitSizeToCell
    {
      get
      {
        return false;
      }
    }
    #endregion

    #region PUBLIC METHODS
    public void ResetFitSizeToCell()
    {
      // The event is raised only when a value was actually defined. Calling Reset twice therefore
      // raises FitSizeToCellChanged once, and resetting an editor that was never set raises
      // nothing.
      if( this.IsPropertyDefined( CheckBoxEditor.FitSizeToCellPropertyKey ) )
      {
        this.RemovePropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey );
        this.OnFitSizeToCellChanged( EventArgs.Empty );
      }
    }
    #endregion PUBLIC METHODS

    #region PROTECTED METHODS
    /// <summary>
    /// Override point for the change notification. An override that skips the base call stops
    /// registered handlers from being notified.
    /// </summary>
    protected virtual void OnFitSizeToCellChanged( EventArgs e )
    {
      this.RaiseEvent( CheckBoxEditor.FitSizeToCellChangedEventKey, e );
    }
    #endregion PROTECTED METHODS

    #region PRIVATE METHODS
    private bool ShouldSerializeFitSizeToCell()
    {
      // Designer serialization hook matched by name. FitSizeToCell is written only when a value
      // was stored explicitly, even if that value equals DefaultFitSizeToCell.
      return this.IsPropertyDefined( CheckBoxEditor.FitSizeToCellPropertyKey );
    }
    #endregion PRIVATE METHODS

    #region Internal Properties

    protected internal override CreateControlMode CreateControlMode
    {
      get
      {
        // Tells the base manager to obtain editing controls by cloning, which pairs with the
        // CreateControl override below.
        return Xceed.Grid.CreateControlMode.ClonedInstance;
      }
    }
    #endregion

    #region Internal Methods

    protected internal override System.Windows.Forms.Control CreateControl()
    {
      // Each editing control is a clone of the template, so it starts with the template's settings
      // and the template itself is never placed in a cell.
      return this.TemplateControl.Clone() as System.Windows.Forms.Control;
    }

    protected override bool IsActivationCharCore( Cell cell, char charCode )
    {
      // Control characters such as Enter or Backspace never start editing. Any other character
      // starts editing only if the template's IsInputChar accepts it.
      if( !char.IsControl( charCode ) )
      {
        IKeyboardHandling keyboardHandling = this.TemplateControl;
        // Guards the case where TemplateControl is null because the base template is not a
        // WinCheckBox; that case returns false.
        if( keyboardHandling != null )
          return keyboardHandling.IsInputChar( charCode );
      }

      return false;
    }

    protected override bool IsActivationKeyCore( Cell cell, Keys keyData )
    {
      // Space is the only key that activates this editor; Enter, arrow keys and all others return
      // false.
      if( keyData == Keys.Space )
        return true;

      return false;
    }

    protected override object GetControlValueCore( System.Windows.Forms.Control control, Cell cell, System.Type returnDataType )
    {
      // A direct cast, so a control of any other type throws InvalidCastException here instead of
      // yielding null.
      Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)control;
      System.Windows.Forms.CheckState checkState = checkBox.CheckState;

      // Indeterminate returns cell.NullValue whatever returnDataType is, which mirrors how
      // SetControlValueCore maps null-like values to Indeterminate.
      if( checkState == CheckState.Indeterminate )
        return cell.NullValue;

      // convert type because XceedConvert cannot change a boolean into a nullable type.
      System.Type underlyingType = System.Nullable.GetUnderlyingType( returnDataType );

      // GetUnderlyingType returns null for non-nullable types, so only Nullable<T> targets change.
      // For example, bool? becomes bool and a checked box converts to boxed true.
      if( underlyingType != null )
        returnDataType = underlyingType;

      return XceedConvert.ChangeType( ( checkState == CheckState.Checked ), returnDataType, cell.FormatProvider );
    }

    protected override void SetControlValueCore( System.Windows.Forms.Control control, Cell cell )
    {
      object cellvalue = cell.Value;

      Xceed.Editors.WinCheckBox checkBox = control as Xceed.Editors.WinCheckBox;

      // The null test comes first so that cellvalue.Equals is never called on null. An empty
      // string counts as null here, so "" shows as Indeterminate without reaching the conversion
      // below.
      if( ( cellvalue == null ) || ( cellvalue == DBNull.Value ) || ( string.Empty.Equals( cellvalue ) ) || cellvalue.Equals( cell.NullValue ) )
      {
        checkBox.CheckState = CheckState.Indeterminate;
        return;
      }
      //we do not use Convert.ToBoolean( string ) to avoid a Format exception if the string is empty
      if( (bool)XceedConvert.ChangeType( cellvalue, Xceed.Utils.SystemTypes.BooleanType, cell.FormatProvider ) )
      {
        checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
      }
      else
      {
        checkBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
      }
    }

    protected override void SetControlAppearanceCore( System.Windows.Forms.Control control, Cell cell )
    {
      // Shares its appearance logic with other callers through the internal static helper. That
      // helper throws if the control is not a WinCheckBox, because the "as" cast yields null.
      CheckBoxEditor.CommonSetControlAppearance( control as Xceed.Editors.WinCheckBox, cell );
    }

    protected override void CalculateEditorBoundsCore( System.Windows.Forms.Control control, Cell cell, ref System.Drawing.Rectangle bounds )
    {
      // Shrinks the cell rectangle by one pixel on every side, so width and height each lose two
      // pixels before any placement.
      bounds.Inflate( -1, -1 );

      // When FitSizeToCell is true, the inset rectangle is the final bounds and the control fills
      // the cell.
      if( !this.FitSizeToCell )
      {
        //new calculated position
        Rectangle checkBoxRect = new Rectangle( bounds.X, bounds.Y, 13, 13 );
        // Placement uses integer division. For example, inset bounds (1,1,98,18) with MiddleCenter
        // give X = 1 + (98-13)/2 = 43 and Y = 1 + (18-13)/2 = 3. If the inset is narrower than 13,
        // the centred X falls left of bounds.X.
        switch( cell.Alignment )
        {
          case ContentAlignment.MiddleCenter:
            checkBoxRect.X = bounds.X + ( ( bounds.Width - checkBoxRect.Width ) / 2 );
            checkBoxRect.Y = bounds.Y + ( ( bounds.Height - checkBoxRect.Height ) / 2 );
            break;

          case ContentAlignment.MiddleLeft:
            checkBoxRect.Y = bounds.Y + ( ( bounds.Height - checkBoxRect.Height ) / 2 );
            break;

          case ContentAlignment.TopCenter:
            checkBoxRect.X = bounds.X + ( ( bounds.Width - checkBoxRect.Width ) / 2 );
            break;

          case ContentAlignment.TopRight:
            // Rectangle.Right is X + Width, so the box's right edge meets the inset's right edge.
            checkBoxRect.X = bounds.Right - checkBoxRect.Width;
            break;

          case ContentAlignment.BottomCenter:
            checkBoxRect.X = bounds.X + ( ( bounds.Width - checkBoxRect.Width ) / 2 );
            // Rectangle.Bottom is Y + Height, so the box rests on the inset's bottom edge.
            checkBoxRect.Y = bounds.Bottom - checkBoxRect.Height;
            break;

          case ContentAlignment.BottomLeft:
            checkBoxRect.Y = bounds.Bottom - checkBoxRect.Height;
            break;

          case ContentAlignment.BottomRight:
            checkBoxRect.X = bounds.Right - checkBoxRect.Width;
            checkBoxRect.Y = bounds.Bottom - checkBoxRect.Height;
            break;

          case ContentAlignment.MiddleRight:
            checkBoxRect.X = bounds.Right - checkBoxRect.Width;
            checkBoxRect.Y = bounds.Y + ( ( bounds.Height - checkBoxRect.Height ) / 2 );
            break;
        }

        // Overwrites the caller's rectangle through the ref parameter, so the caller gets the
        // 13x13 box instead of the cell area.
        bounds = checkBoxRect;
      }
    }
    #endregion

    #region INTERNAL METHODS
    internal static void CommonSetControlAppearance( Xceed.Editors.WinCheckBox control, Cell cell )
    {
      // This null check also catches callers that passed a control of the wrong type through an
      // "as" cast.
      if( control == null )
        throw new ArgumentNullException( "control" );

      // Font, colours and alignment all come from the cell's merged display style.
      StatelessVisualGridElementStyle displayStyle = cell.GetMergedDisplayVisualStyle();

      control.Font = displayStyle.Font;

      System.Drawing.Color c = displayStyle.BackColor;
      // If the control rejects the style colour, for example one with alpha below 255, the catch
      // retries with the same RGB at alpha 255, making it fully opaque.
      try
      {
        control.BackColor = c;
      }
      catch
      {
        control.BackColor = System.Drawing.Color.FromArgb( 255, c );
      }

      // The fore colour gets the same opaque fallback as the back colour.
      c = displayStyle.ForeColor;
      try
      {
        control.ForeColor = c;
      }
      catch
      {
        control.ForeColor = System.Drawing.Color.FromArgb( 255, c );
      }

      // MiddleCenter stays in effect for any horizontal or vertical alignment value the switches
      // do not list.
      ContentAlignment textAlign = ContentAlignment.MiddleCenter;
      switch( displayStyle.HorizontalAlignment )
      {
        // Center and Default horizontal alignments are treated alike. In each branch, a Center or
        // Default vertical alignment maps to the Middle row.
        case Xceed.Grid.HorizontalAlignment.Center:
        case Xceed.Grid.HorizontalAlignment.Default:
          switch( displayStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              textAlign = ContentAlignment.MiddleCenter;
              break;

            case VerticalAlignment.Top:
              textAlign = ContentAlignment.TopCenter;
              break;

            case VerticalAlignment.Bottom:
              textAlign = ContentAlignment.BottomCenter;
              break;
          }

          break;
        // Left horizontal alignment maps to TopLeft, MiddleLeft or BottomLeft according to the
        // vertical alignment.
        case Xceed.Grid.HorizontalAlignment.Left:

          // Set the control's text alignment based on the current cell's alignment.
          switch( displayStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              textAlign = ContentAlignment.MiddleLeft;
              break;

            case VerticalAlignment.Top:
              textAlign = ContentAlignment.TopLeft;
              break;

            case VerticalAlignment.Bottom:
              textAlign = ContentAlignment.BottomLeft;
              break;
          }

          break;
        // Right horizontal alignment maps to the Right column in the same way.
        case Xceed.Grid.HorizontalAlignment.Right:
          switch( displayStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              textAlign = ContentAlignment.MiddleRight;
              break;

            case VerticalAlignment.Top:
              textAlign = ContentAlignment.TopRight;
              break;

            case VerticalAlignment.Bottom:
              textAlign = ContentAlignment.BottomRight;
              break;
          }

          break;
      }

      // Only CheckAlign is set, which is where the box sits inside the control. The control's own
      // position in the cell comes from CalculateEditorBoundsCore, which uses cell.Alignment.
      control.CheckAlign = textAlign;
    }
    #endregion INTERNAL METHODS

    #region Private Fields
    /// <summary>
    /// These keys are compared by identity only. Each is one object shared by every CheckBoxEditor,
    /// and it indexes both the property bag and the Events list.
    /// </summary>
    private static readonly object FitSizeToCellPropertyKey = new object();
    private static readonly object FitSizeToCellChangedEventKey = new object();
    #endregion
  }

  /// <summary>
  /// Edits a cell through a WinComboBox. It builds on TextEditor but hides that class's mask and
  /// password members from designers and IntelliSense.
  /// </summary>
  public class ComboBoxEditor : TextEditor
  {
    internal static void CommonSetControlAppearance( Xceed.Editors.WinComboBox control, Cell cell )
    {
      // Passes the combo box to TextEditor's helper, so a combo cell is styled exactly as a text
      // cell is.
      TextEditor.CommonSetControlAppearance( control, cell );
    }

    #region CONSTRUCTORS

    /// <summary>
    /// Builds a borderless template. Chaining runs the template constructor first, which may set
    /// image padding, and then InitializeTemplateControl turns on select-on-focus and turns off
    /// free text.
    /// </summary>
    public ComboBoxEditor()
      : this( new Xceed.Editors.WinComboBox( ComboBoxEditor.ComboBoxEditorType, Xceed.Editors.EnhancedBorderStyle.None ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// Passes "SelectedValue" and true to TextEditor. Unlike the other constructors, it does not
    /// call InitializeTemplateControl, so a template supplied by the caller keeps its own
    /// AllowFreeText and SelectOnFocus.
    /// </summary>
    public ComboBoxEditor( Xceed.Editors.WinComboBox template )
      : base( template, "SelectedValue", true )
    {
      // Only a borderless template gets this one-pixel image padding; any other border style keeps
      // the template's padding.
      if( this.TemplateControl.BorderStyle == EnhancedBorderStyle.None )
        this.TemplateControl.ImagePadding = new Margins( 0, 1, 0, 0 );
    }

    /// <summary>
    /// Builds a borderless template bound to dataSource and dataMember, with valueMember as the
    /// value field. It then applies the same initialization as the default constructor.
    /// </summary>
    public ComboBoxEditor( object dataSource, string dataMember, string valueMember )
      : this( new Xceed.Editors.WinComboBox( ComboBoxEditor.ComboBoxEditorType, Xceed.Editors.EnhancedBorderStyle.None, dataSource, dataMember, valueMember ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// Same as the binding constructor above, but also gives the template a display format.
    /// </summary>
    public ComboBoxEditor( object dataSource, string dataMember, string valueMember, string displayFormat )
      : this( new Xceed.Editors.WinComboBox( ComboBoxEditor.ComboBoxEditorType, Xceed.Editors.EnhancedBorderStyle.None, dataSource, dataMember, valueMember, displayFormat ) )
    {
      this.InitializeTemplateControl();
    }

    /// <summary>
    /// Same as the binding constructors above, but also passes image member, position and size to
    /// the template.
    /// </summary>
    public ComboBoxEditor( object dataSource, string dataMember, string valueMember, string imageMember, Xceed.Editors.ImagePosition imagePosition, System.Drawing.Size imageSize, string displayFormat )
      : this( new Xceed.Editors.WinComboBox( ComboBoxEditor.ComboBoxEditorType, Xceed.Editors.EnhancedBorderStyle.None, dataSource, dataMember, valueMember, imageMember, imagePosition, imageSize, displayFormat ) )
    {
      this.InitializeTemplateControl();
    }
    #endregion CONSTRUCTORS

    #region PRIVATE METHODS
    /// <summary>
    /// With AllowFreeText off and a non-empty ValueMember, the value methods below read and write
    /// SelectedValue rather than raw text. Left and Right are also not claimed as input keys.
    /// </summary>
    private void InitializeTemplateControl()
    {
      this.TemplateControl.TextBoxArea.SelectOnFocus = true;
      this.TemplateControl.AllowFreeText = false;
    }
    #endregion PRIVATE METHODS

    #region TEXTEDITOR OVERRIDES
    /// <summary>
    /// Hidden from the property grid, IntelliSense and designer serialization, but still forwards
    /// to TextEditor, so code can set it.
    /// </summary>
    [
      System.ComponentModel.Browsable( false ),
      System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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
    /// Hidden the same way, but still forwards subscriptions to TextEditor's MaskChanged.
    /// </summary>
    [
      System.ComponentModel.Browsable( false ),
      System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )
    ]
    public new event System.EventHandler MaskChanged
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

    /// <summary>
    /// Gets or sets the character used to represent the absence of user input for a mask position.
    /// </summary>
    [
      System.ComponentModel.Browsable( false ),
      System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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
    /// Hidden the same way, but still forwards subscriptions to TextEditor's MaskPromptCharChanged.
    /// </summary>
    [
      System.ComponentModel.Browsable( false ),
      System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )
    ]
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

    /// <summary>
    /// Hidden the same way, but still reads and writes TextEditor's PasswordChar.
    /// </summary>
    [
      System.ComponentModel.Browsable( false ),
      System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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

    #endregion //TEXTEDITOR OVERRIDES

    /// <summary>
    /// The Control that will be used as a template to create the controls that will edit the content of cells.
    /// </summary>
    [
      System.ComponentModel.Description( "The Control that will be used as a template to create the controls that will edit the content of cells." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )
    ]
    public Xceed.Editors.WinComboBox TemplateControl
    {
      get
      {
        // Uses "as", so this is null for a template of another type. Every forwarding property
        // below dereferences it directly.
        return base.TemplateControl as Xceed.Editors.WinComboBox;
      }
    }

    /// <summary>
    /// The data source used to populate the ComboBoxEditor.
    /// </summary>
    [
      System.ComponentModel.Description( "The data source used to populate the ComboBoxEditor." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.DefaultValue( null ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
      System.ComponentModel.TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )
    ]
    public object DataSource
    {
      // Reads and writes the template's own DataSource. It is hidden from designer serialization
      // here, while TemplateControl is the member marked for content serialization.
      get
      {
        return this.TemplateControl.DataSource;
      }
      set
      {
        this.TemplateControl.DataSource = value;
      }
    }

    /// <summary>
    /// The table to bind to within the object returned by the DataSource property.
    /// </summary>
    [
      System.ComponentModel.Description( "The table to bind to within the object returned by the DataSource property." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.DefaultValue( "" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
      System.ComponentModel.Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof( System.Drawing.Design.UITypeEditor ) )
    ]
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
    /// Establishes the source for the items in the list.
    /// </summary>
    /// <param name="dataSource">The data source for the items in the list.</param>
    /// <param name="dataMember">The property or column with the value to populate the items with.</param>
    public void SetDataBinding( object dataSource, string dataMember )
    {
      // Sets the source and member on the template in one call rather than through two separate
      // property assignments.
      this.TemplateControl.SetDataBinding( dataSource, dataMember );
    }

    /// <summary>
    /// Specifies the field of the data source from which to draw the value.
    /// </summary>
    [
      System.ComponentModel.Description( "Specifies the field of the data source from which to draw the value." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.TypeConverter( "Xceed.Grid.Design.ValueMemberConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
      System.ComponentModel.MergableProperty( false )
    ]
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
    /// This Reset method and the paired ShouldSerialize methods below call the template's own
    /// methods. The default value and the persistence decision for each forwarded property
    /// therefore belong to the template.
    /// </summary>
    public void ResetValueMember()
    {
      this.TemplateControl.ResetValueMember();
    }
    private bool ShouldSerializeValueMember()
    {
      return this.TemplateControl.ShouldSerializeValueMember();
    }

    /// <summary>
    /// The format with which the selected item is displayed in the ComboBoxEditor.
    /// </summary>
    [
      System.ComponentModel.Description( "The format with which the selected item is displayed in the ComboBoxEditor." ),
      System.ComponentModel.Category( "Appearance" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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
    /// <summary>
    /// Reset and ShouldSerialize for DisplayFormat also defer to the template.
    /// </summary>
    public void ResetDisplayFormat()
    {
      this.TemplateControl.ResetDisplayFormat();
    }
    private bool ShouldSerializeDisplayFormat()
    {
      return this.TemplateControl.ShouldSerializeDisplayFormat();
    }

    /// <summary>
    /// Specifies the field of the data source from which to draw the image.
    /// </summary>
    [
      System.ComponentModel.Description( "Specifies the field of the data source from which to draw the image." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.TypeConverter( "Xceed.Editors.Design.ImageMemberConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
      System.ComponentModel.MergableProperty( false )
    ]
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

    /// <summary>
    /// The alignment of the image.
    /// </summary>
    [
      System.ComponentModel.Description( "The alignment of the image." ),
      System.ComponentModel.Category( "Appearance" ),
      System.ComponentModel.Localizable( true ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
    public System.Drawing.ContentAlignment ImageAlignment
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

    /// <summary>
    /// The style with which the image is displayed.
    /// </summary>
    [
      System.ComponentModel.Description( "The style with which the image is displayed." ),
      System.ComponentModel.Category( "Appearance" ),
      System.ComponentModel.Localizable( true ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
    public Xceed.UI.ImageStyle ImageStyle
    {
      get
      {
        return this.TemplateControl.ImageStyle;
      }
      set
      {
        this.TemplateControl.ImageStyle = value;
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

    /// <summary>
    /// Unlike its neighbours, it carries no description or category, only hidden designer
    /// serialization. Reads and writes still go straight to the template.
    /// </summary>
    [
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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

    [
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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

    [
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
    public System.Drawing.Size ImageSize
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

    /// <summary>
    /// Indicates if the image should preserve its aspect ratio.
    /// </summary>
    [
      System.ComponentModel.Description( "Indicates if the image should preserve its aspect ratio." ),
      System.ComponentModel.Category( "Appearance" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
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

    /// <summary>
    /// The collection of the items contained in the ComboBoxEditor.
    /// </summary>
    [
      System.ComponentModel.Description( "The collection of the items contained in the ComboBoxEditor." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
    ]
    public Xceed.Editors.ComboBoxItemList Items
    {
      get
      {
        // Returns the template's live list, so adding or removing items here changes the template
        // directly.
        return this.TemplateControl.Items;
      }
    }

    /// <summary>
    /// The collection of the columns contained in the ComboBoxEditor.
    /// </summary>
    [
      System.ComponentModel.Description( "The collection of the columns contained in the ComboBoxEditor." ),
      System.ComponentModel.Category( "Data" ),
      System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
      System.ComponentModel.Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( System.Drawing.Design.UITypeEditor ) )
    ]
    public Xceed.Editors.ColumnInfoList Columns
    {
      get
      {
        // Returns the template's live column list, so changes made through it apply to the
        // template.
        return this.TemplateControl.Columns;
      }
    }

    #region Keyboard
    protected override bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
    {
      // Uses "as", so the AllowFreeText check below assumes a WinComboBox.
      Xceed.Editors.WinComboBox comboBox = control as Xceed.Editors.WinComboBox;

      // When free text is off, Left and Right are not claimed as input keys. When it is on, they
      // fall through to TextEditor's rule.
      if( ( keyData == System.Windows.Forms.Keys.Right ) || (keyData == System.Windows.Forms.Keys.Left) )
      {
        if( !comboBox.AllowFreeText )
          return false;
      }

      // Up and Down are always claimed, whatever the free-text setting.
      if( keyData == System.Windows.Forms.Keys.Up || keyData == System.Windows.Forms.Keys.Down )
        return true;

      //delegate to base
      return base.IsInputKeyCore( control, cell, keyData );
    }
    #endregion //Keyboard

    #region Internal Methods

    protected override object GetControlValueCore( System.Windows.Forms.Control control, Cell cell, System.Type returnDataType )
    {
      Xceed.Editors.WinComboBox comboBox = control as Xceed.Editors.WinComboBox;

      // Returns cell.NullValue only when there is no selected item and the raw text is empty. Text
      // without a selection continues on to the checks below.
      if( ( comboBox.SelectedItem == null ) && ( comboBox.TextBoxArea.RawText == string.Empty ) )
        return cell.NullValue;

      // look for nullable types and pick the underlying type for conversion.
      System.Type underlyingType = System.Nullable.GetUnderlyingType( returnDataType );

      if( underlyingType != null )
        returnDataType = underlyingType;

      // With no ValueMember, or with free text allowed, the raw text is converted even when an
      // item is selected. For example, the text "12" converts to 12 for an int target.
      if( ( comboBox.ValueMember == string.Empty ) || ( comboBox.AllowFreeText ) )
        return XceedConvert.ChangeType( comboBox.TextBoxArea.RawText, returnDataType, cell.FormatProvider );

      // With a value member and no free text, text that matches no item leaves SelectedValue null,
      // and the cell receives its null value.
      if( comboBox.SelectedValue == null )
        return cell.NullValue;

      // For an object target the selected value is returned as is. Otherwise it is converted, so
      // with ValueMember "Id" and target int?, a SelectedValue of 5 converts to an int 5.
      if( returnDataType != Xceed.Utils.SystemTypes.ObjectType )
        return XceedConvert.ChangeType( comboBox.SelectedValue, returnDataType, cell.FormatProvider );

      return comboBox.SelectedValue;
    }

    protected override void SetControlValueCore( System.Windows.Forms.Control control, Cell cell )
    {
      Xceed.Editors.WinComboBox comboBox = control as Xceed.Editors.WinComboBox;
      object cellvalue = cell.Value;

      // Null, DBNull and the cell's null value clear both the selection and the text. Unlike the
      // check-box editor, an empty string is not treated as null here and falls through to the
      // branches below.
      if( ( cellvalue == null ) || ( cellvalue == DBNull.Value ) || ( cellvalue.Equals( cell.NullValue ) ) )
      {
        comboBox.SelectedItem = null;
        comboBox.TextBoxArea.RawText = string.Empty;
        return;
      }

      //this is a free text entry
      if( ( comboBox.ValueMember == string.Empty ) || ( comboBox.AllowFreeText ) )
      {
        comboBox.SelectedItem = null;
        comboBox.TextBoxArea.RawText = (string)XceedConvert.ChangeType( cellvalue, Xceed.Utils.SystemTypes.StringType, cell.FormatProvider );
        return;
      }

      //we have an explicit column mapping, its column's type should be used
      //to determine the best value conversion
      Column columnWithMatchingName = comboBox.DropDownControl.Columns[comboBox.ValueMember];
      // The conversion happens only when the drop-down has a column with the ValueMember name and
      // that column's type is not object.
      if( ( columnWithMatchingName != null ) && ( columnWithMatchingName.DataType != Xceed.Utils.SystemTypes.ObjectType ) )
      {
        System.Type returnType = columnWithMatchingName.DataType;

        // if type is a nullable type, pick the underlying type for conversion.
        System.Type underlyingType = System.Nullable.GetUnderlyingType( returnType );

        if( underlyingType != null )
          returnType = underlyingType;

        comboBox.SelectedValue = XceedConvert.ChangeType( cellvalue, returnType, cell.FormatProvider );
      }
      else
      {
        // When no matching column exists or it is typed as object, the cell value is assigned
        // unconverted and matched as it is.
        comboBox.SelectedValue = cellvalue;
      }

      //if the selected value didn't get set properly (e.g. couldn't find a match in the
      //items with the given value) we still put in the text (in case operator entered
      //a free text entry)
      if( ( comboBox.SelectedValue == null ) && ( comboBox.AllowFreeText ) )
      {
        comboBox.TextBoxArea.RawText = (string)XceedConvert.ChangeType( cellvalue, Xceed.Utils.SystemTypes.StringType, cell.FormatProvider );
      }
    }

    protected override void SetControlAppearanceCore( System.Windows.Forms.Control control, Cell cell )
    {
      // Uses the shared helper, which passes the control on to TextEditor's appearance logic.
      ComboBoxEditor.CommonSetControlAppearance( control as Xceed.Editors.WinComboBox, cell );
    }

    #endregion

    /// <summary>
    /// Passed to every template WinComboBox that the constructors create.
    /// </summary>
    internal static readonly System.Type ComboBoxEditorType = typeof( ComboBoxEditor );
  }
}
