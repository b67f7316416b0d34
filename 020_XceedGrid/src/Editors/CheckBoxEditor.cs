/*
 * A check-box cell editor for a grid: it maps a cell's value to a check box's three states and
 * back, styles the check box from the cell's merged visual style, and places it within the cell.
 * Each edit control is cloned from a template WinCheckBox, so per-row painting never shares one
 * instance. Reading and writing go through SetControlValueCore and GetControlValueCore, with the
 * Indeterminate state standing for the cell's null value in both directions. The FitSizeToCell
 * setting decides whether the editor fills the cell or is placed as a fixed 13×13 box by the
 * cell's alignment.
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
  public class CheckBoxEditor : CellEditorManager
  {
    internal static readonly Type CheckBoxEditorType = typeof( CheckBoxEditor );

    /// <summary>
    /// Private keys for the inherited property store and the event list; each key is a distinct
    /// object instance, so it can collide with no other key.
    /// </summary>
    private static readonly object FitSizeToCellPropertyKey = new object();
    private static readonly object FitSizeToCellChangedEventKey = new object();

    #region Constructors

    /// <summary>
    /// Builds its own WinCheckBox template and turns on activation-click handling through the
    /// constructor chain.
    /// </summary>
    public CheckBoxEditor()
      : this( new WinCheckBox( CheckBoxEditorType ) )
    {
    }

    public CheckBoxEditor( WinCheckBox template )
      : this( template, true )
    {
    }

    protected CheckBoxEditor( WinCheckBox templateControl, bool handleActivationClick )
      : base( templateControl, string.Empty, true, handleActivationClick )
    {
    }

    #endregion Constructors

    #region TemplateControl Property & Related Members

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Category( "Data" )]
    [Description( "The Control that will be used as a template to create the controls that will edit the content of boolean cells." )]
    public new WinCheckBox TemplateControl
    {
      get
      {
        // The 'as' cast yields null if the base template is not a WinCheckBox.
        return base.TemplateControl as WinCheckBox;
      }
    }

    #endregion TemplateControl Property & Related Members

    #region FitSizeToCell Property

    [Category( "Appearance" )]
    [Description( "Indicates if the control should completely occupy the cell." )]
    public bool FitSizeToCell
    {
      get
      {
        // A null result means the property was never set here, so the getter falls back to the
        // overridable default.
        object value = this.GetPropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey );
        if( value != null )
          return ( bool )value;

        return this.DefaultFitSizeToCell;
      }
      set
      {
        // An unset property reads back as null, so the first assignment is always stored and
        // raises the event, even when it equals the default. For example, setting false on a fresh
        // editor stores false and fires FitSizeToCellChanged.
        if( value.Equals( this.GetPropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey ) ) )
          return;

        this.Properties[ CheckBoxEditor.FitSizeToCellPropertyKey ] = value;
        this.OnFitSizeToCellChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultFitSizeToCell
    {
      get
      {
        return false;
      }
    }

    public void ResetFitSizeToCell()
    {
      // The event is raised only if a stored value was actually removed, so resetting an unset
      // property is silent.
      if( this.IsPropertyDefined( CheckBoxEditor.FitSizeToCellPropertyKey ) )
      {
        this.RemovePropertyValue( CheckBoxEditor.FitSizeToCellPropertyKey );
        this.OnFitSizeToCellChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// The designer writes the property only when it was explicitly set, including when it was set
    /// to the default value.
    /// </summary>
    private bool ShouldSerializeFitSizeToCell()
    {
      return this.IsPropertyDefined( CheckBoxEditor.FitSizeToCellPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the FitSizeToCell property is changed." )]
    public event EventHandler FitSizeToCellChanged
    {
      add
      {
        this.Events.AddHandler( CheckBoxEditor.FitSizeToCellChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( CheckBoxEditor.FitSizeToCellChangedEventKey, value );
      }
    }

    protected virtual void OnFitSizeToCellChanged( EventArgs e )
    {
      this.RaiseEvent( CheckBoxEditor.FitSizeToCellChangedEventKey, e );
    }

    #endregion FitSizeToCell Property

    #region Control-Template Management Methods and Properties

    protected internal override CreateControlMode CreateControlMode
    {
      get
      {
        // Since the same checkbox can be in several rows, during painting, two checkboxes with different
        // check states could be shown as the same state by having only one shared checkbox control instance.
        return CreateControlMode.ClonedInstance;
      }
    }

    protected internal override Control CreateControl()
    {
      // Each call returns a new copy of the template, so changes made to one row's control do not
      // reach the template or other rows.
      return this.TemplateControl.Clone() as Control;
    }

    #endregion Control-Template Management Methods and Properties
    #region KeyboardNavigation Methods and Properties

    protected override bool IsActivationCharCore( Cell cell, char charCode )
    {
      // Control characters never activate the editor. Other characters activate it only if the
      // template implements IKeyboardHandling and accepts the character.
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
      // Activate the Editor with Space key only since it is the same action.
      if( keyData == Keys.Space )
        return true;

      return false;
    }

    #endregion KeyboardNavigation Methods and Properties

    #region Value and Appearance conversion Methods and Properties

    protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
    {
      // Indeterminate is the round-trip partner of the null branch in SetControlValueCore, so a
      // null cell stays null after editing.
      CheckState checkState = ( ( WinCheckBox )control ).CheckState;
      if( checkState == CheckState.Indeterminate )
        return cell.NullValue;

      // A nullable target such as bool? or int? is unwrapped to its underlying type before
      // converting the boolean.
      Type nullableType = Nullable.GetUnderlyingType( returnDataType );
      if( nullableType != null )
        returnDataType = nullableType;

      // The checked state is converted as a bool into the requested type using the cell's format
      // provider.
      return XceedConvert.ChangeType( checkState == CheckState.Checked, returnDataType, cell.FormatProvider );
    }

    protected override void SetControlValueCore( Control control, Cell cell )
    {
      object cellValue = cell.Value;

      WinCheckBox checkBox = control as WinCheckBox;

      // A null reference, DBNull, an empty string, or the cell's own NullValue all show as
      // Indeterminate. Any other value must convert to bool, and that conversion decides between
      // Checked and Unchecked.
      if( ( cellValue == null ) || ( cellValue == DBNull.Value ) || ( string.Empty.Equals( cellValue ) ) || ( cellValue.Equals( cell.NullValue ) ) )
      {
        checkBox.CheckState = CheckState.Indeterminate;
      }
      else if( ( bool )XceedConvert.ChangeType( cellValue, SystemTypes.BooleanType, cell.FormatProvider ) )
      {
        checkBox.CheckState = CheckState.Checked;
      }
      else
      {
        checkBox.CheckState = CheckState.Unchecked;
      }
    }

    protected override void SetControlAppearanceCore( Control control, Cell cell )
    {
      CheckBoxEditor.CommonSetControlAppearance( control as WinCheckBox, cell );
    }

    #endregion Value and Appearance conversion Methods and Properties

    #region Bounds Calculation Methods and Properties

    protected override void CalculateEditorBoundsCore( Control control, Cell cell, ref Rectangle bounds )
    {
      // This inflation is required to have the cell border keep its "raised appearance" when the Editor is activated
      bounds.Inflate( -1, -1 );

      // When FitSizeToCell is true, the deflated cell bounds are used as they are.
      if( !this.FitSizeToCell )
      {
        // The box starts at the deflated top-left corner. The two switches below shift it
        // horizontally and then vertically using cell.Alignment; any alignment not listed leaves
        // that axis at the left or top.
        Rectangle newBounds = new Rectangle( bounds.X, bounds.Y, 13, 13 );

        switch( cell.Alignment )
        {
          case ContentAlignment.TopLeft:
          case ContentAlignment.MiddleLeft:
          case ContentAlignment.BottomLeft:
            break;

          case ContentAlignment.TopCenter:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.BottomCenter:
            // Centres within the deflated width. For a cell of (0,0,40,20), deflated to
            // (1,1,38,18), the offset is (38−13)/2 = 12, so X becomes 13.
            newBounds.Offset( ( bounds.Width - newBounds.Width ) / 2, 0 );
            break;

          case ContentAlignment.TopRight:
          case ContentAlignment.MiddleRight:
          case ContentAlignment.BottomRight:
            // Right-aligns by offsetting width − 13. With the same example, 39 − 13 − 1 = 25, so X
            // becomes 26 and the right edge lands on 39.
            newBounds.Offset( ( bounds.Right - newBounds.Width ) - bounds.Left, 0 );
            break;
        }

        switch( cell.Alignment )
        {
          case ContentAlignment.TopLeft:
          case ContentAlignment.TopCenter:
          case ContentAlignment.TopRight:
            break;

          case ContentAlignment.MiddleLeft:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.MiddleRight:
            // Vertical centring. With a deflated height of 18, the offset is (18−13)/2 = 2, so Y
            // becomes 3.
            newBounds.Offset( 0, ( bounds.Height - newBounds.Height ) / 2 );
            break;

          case ContentAlignment.BottomLeft:
          case ContentAlignment.BottomCenter:
          case ContentAlignment.BottomRight:
            newBounds.Offset( 0, ( bounds.Bottom - newBounds.Height ) - bounds.Top );
            break;
        }

        // The caller receives the resized box through the ref parameter.
        bounds = newBounds;
      }
    }

    #endregion Bounds Calculation Methods and Properties

    /// <summary>
    /// Applies the cell's merged display style to a check box. Horizontal placement of the check
    /// mark comes from the style's alignments here, whereas CalculateEditorBoundsCore positions the
    /// control from cell.Alignment.
    /// </summary>
    internal static void CommonSetControlAppearance( WinCheckBox control, Cell cell )
    {
      if( control == null )
        throw new ArgumentNullException( "control" );

      StatelessVisualGridElementStyle cellStyle = cell.GetMergedDisplayVisualStyle();

      control.Font = cellStyle.Font;

      Color backColor = cellStyle.BackColor;
      // If the control rejects the color, it is assigned again with alpha forced to 255 and the
      // same RGB channels.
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

      // MiddleCenter is the fallback for any alignment combination that the switches below do not
      // match.
      ContentAlignment checkAlign = ContentAlignment.MiddleCenter;

      // Default counts as Center for horizontal alignment. For vertical alignment, Default also
      // counts as Center in every branch.
      switch( cellStyle.HorizontalAlignment )
      {
        case HorizontalAlignment.Center:
        case HorizontalAlignment.Default:
          switch( cellStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              checkAlign = ContentAlignment.MiddleCenter;
              break;
            case VerticalAlignment.Bottom:
              checkAlign = ContentAlignment.BottomCenter;
              break;
            case VerticalAlignment.Top:
              checkAlign = ContentAlignment.TopCenter;
              break;
          }
          break;

        case HorizontalAlignment.Left:
          switch( cellStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              checkAlign = ContentAlignment.MiddleLeft;
              break;
            case VerticalAlignment.Bottom:
              checkAlign = ContentAlignment.BottomLeft;
              break;
            case VerticalAlignment.Top:
              checkAlign = ContentAlignment.TopLeft;
              break;
          }
          break;

        case HorizontalAlignment.Right:
          switch( cellStyle.VerticalAlignment )
          {
            case VerticalAlignment.Center:
            case VerticalAlignment.Default:
              checkAlign = ContentAlignment.MiddleRight;
              break;
            case VerticalAlignment.Bottom:
              checkAlign = ContentAlignment.BottomRight;
              break;
            case VerticalAlignment.Top:
              checkAlign = ContentAlignment.TopRight;
              break;
          }
          break;
      }

      control.CheckAlign = checkAlign;
    }
  }
}
