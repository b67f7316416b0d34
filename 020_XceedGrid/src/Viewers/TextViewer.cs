/*
 * Shows a cell value as text. GetTextCore formats the value and returns the null text for empty
 * values. Otherwise it swaps every character for PasswordChar when one is set, then applies the
 * TextMasking mask held in m_mask. The mask lives in m_mask, while PasswordChar lives in the base
 * property store; both raise their Changed events through the base Events list, and only on a real
 * change. SetControlValueCore, SetControlAppearanceCore and CalculateControlBoundsCore prepare the
 * WinTextBox control, and the Image* members only forward to the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;
using Xceed.Utils.Strings;

namespace Xceed.Grid.Viewers
{
  public class TextViewer : CellViewerManager
  {
    #region Static Fields...
    internal static readonly Type TextViewerType = typeof( Xceed.Grid.Viewers.TextViewer );

    /// <summary>
    /// These objects serve only as unique identity keys into the base Properties store and Events
    /// list; their content is never read.
    /// </summary>
    private static readonly object MaskPropertyKey = new object();
    private static readonly object MaskChangedEventKey = new object();
    private static readonly object PasswordCharPropertyKey = new object();
    private static readonly object PasswordCharChangedEventKey = new object();
    #endregion

    #region Fields...
    /// <summary>
    /// Per-instance mask holder. The constructors set its Mask and PromptChar before the viewer
    /// formats any text.
    /// </summary>
    private TextMasking m_mask = new TextMasking( System.Int32.MaxValue );
    #endregion

    #region Constructors

    /// <summary>
    /// DefaultMask is virtual, so a subclass override runs here, before the subclass constructor
    /// body has run. The prompt character is set to a space.
    /// </summary>
    public TextViewer()
    {
      m_mask.Mask = this.DefaultMask;
      m_mask.PromptChar = ' ';
    }

    /// <summary>
    /// Repeats the parameterless constructor's mask setup, because this overload chains to the base
    /// class instead of to this().
    /// </summary>
    public TextViewer( WinTextBox control )
      : base( control, string.Empty )
    {
      m_mask.Mask = this.DefaultMask;
      m_mask.PromptChar = ' ';
    }

    /// <summary>
    /// Chains to this() first so m_mask is ready, then goes through the Mask setter. A null or
    /// default mask there only resets, and raises no event, since the mask is already the default.
    /// </summary>
    public TextViewer( string mask )
      : this()
    {
      this.Mask = mask;
    }
    #endregion
    #region Properties...

    #region Mask Property

    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The mask used to display the content of a cell." )]
    [AmbientValue( null )]
    public string Mask
    {
      get
      {
        return m_mask.Mask;
      }
      // A null value, or one equal to DefaultMask, goes to ResetMask, which raises MaskChanged
      // only if the mask differs from the default. A value equal to the current mask does nothing.
      // Any other value is stored and raises MaskChanged. For example, setting "" on a new viewer
      // raises no event.
      set
      {
        if( value == null || value == this.DefaultMask )
        {
          this.ResetMask();
          return;
        }

        if( value == m_mask.Mask )
          return;

        m_mask.Mask = value;

        this.OnMaskChanged( EventArgs.Empty );
      }
    }

    protected virtual string DefaultMask
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Restores DefaultMask and raises MaskChanged only when the stored mask was different.
    /// </summary>
    public void ResetMask()
    {
      string defaultMask = this.DefaultMask;

      if( m_mask.Mask != defaultMask )
      {
        m_mask.Mask = defaultMask;
        this.OnMaskChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by name by the designer serializer, which writes Mask only when it differs from
    /// DefaultMask.
    /// </summary>
    private bool ShouldSerializeMask()
    {
      return ( m_mask.Mask != this.DefaultMask );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Mask property is changed." )]
    public event EventHandler MaskChanged
    {
      // Handlers are kept in the base Events list under MaskChangedEventKey, and OnMaskChanged
      // raises them through RaiseEvent.
      add
      {
        this.Events.AddHandler( Xceed.Grid.Viewers.TextViewer.MaskChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( Xceed.Grid.Viewers.TextViewer.MaskChangedEventKey, value );
      }
    }

    protected virtual void OnMaskChanged( EventArgs e )
    {
      this.RaiseEvent( Xceed.Grid.Viewers.TextViewer.MaskChangedEventKey, e );
    }
    #endregion

    #region PasswordChar Property

    [Category( "Appearance" )]
    [Localizable( true )]
    [Description( "The character used to mask characters of a password." )]
    public char PasswordChar
    {
      // Returns the stored character, or DefaultPasswordChar when none is stored. The value '\0'
      // turns off password substitution in GetTextCore.
      get
      {
        object propValue = this.GetPropertyValue( Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey );

        if( propValue != null )
          return ( char )propValue;

        return this.DefaultPasswordChar;
      }
      set
      {
        // Returns early when the new value equals the stored one. Otherwise it stores the boxed
        // char in the property bag and raises PasswordCharChanged.
        if( value.Equals( this.GetPropertyValue( Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey ) ) )
          return;

        this.Properties[ Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey ] = value;
        this.OnPasswordCharChanged( EventArgs.Empty );
      }
    }

    protected virtual char DefaultPasswordChar
    {
      get
      {
        return '\0';
      }
    }

    /// <summary>
    /// Removes the stored value and raises PasswordCharChanged only when a value was stored.
    /// Afterwards the getter returns DefaultPasswordChar.
    /// </summary>
    public void ResetPasswordChar()
    {
      if( this.IsPropertyDefined( Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey ) )
      {
        this.RemovePropertyValue( Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey );
        this.OnPasswordCharChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Serialized whenever a value is stored, even if that value equals the default.
    /// </summary>
    private bool ShouldSerializePasswordChar()
    {
      return( this.IsPropertyDefined( Xceed.Grid.Viewers.TextViewer.PasswordCharPropertyKey ) );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the PasswordChar property is changed." )]
    public event EventHandler PasswordCharChanged
    {
      add
      {
        this.Events.AddHandler( Xceed.Grid.Viewers.TextViewer.PasswordCharChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( Xceed.Grid.Viewers.TextViewer.PasswordCharChangedEventKey, value );
      }
    }

    protected virtual void OnPasswordCharChanged( EventArgs e )
    {
      this.RaiseEvent( Xceed.Grid.Viewers.TextViewer.PasswordCharChangedEventKey, e );
    }
    #endregion

    #region Control Property

    [Browsable( false )]
    public WinTextBox Control
    {
      get
      {
        // The "as" cast yields null when the base control is not a WinTextBox.
        return base.Control as WinTextBox;
      }
    }
    #endregion

    #region ImageAlignment Property

    /// <summary>
    /// This property and each Image* member below only forward to the base class. The new
    /// declarations add attributes that hide them from the property browser and from designer
    /// serialization.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Browsable( false )]
    [Description( "The alignment of the image in the ImageArea." )]
    public new ViewerImageAlignment ImageAlignment
    {
      get
      {
        return base.ImageAlignment;
      }
      set
      {
        base.ImageAlignment = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageAlignment property is changed." )]
    public new event EventHandler ImageAlignmentChanged
    {
      add
      {
        base.ImageAlignmentChanged += value;
      }
      remove
      {
        base.ImageAlignmentChanged -= value;
      }
    }
    #endregion

    #region ImageArea Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The area where the viewer's image is displayed." )]
    public new ImageArea ImageArea
    {
      get
      {
        return base.ImageArea;
      }
      set
      {
        base.ImageArea = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageArea property is changed." )]
    public new event EventHandler ImageAreaChanged
    {
      add
      {
        base.ImageAreaChanged += value;
      }
      remove
      {
        base.ImageAreaChanged -= value;
      }
    }
    #endregion

    #region ImagePadding Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The padding surrounding the viewer's image." )]
    public new Xceed.UI.Margins ImagePadding
    {
      get
      {
        return base.ImagePadding;
      }
      set
      {
        base.ImagePadding = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImagePadding property is changed." )]
    public new event EventHandler ImagePaddingChanged
    {
      add
      {
        base.ImagePaddingChanged += value;
      }
      remove
      {
        base.ImagePaddingChanged -= value;
      }
    }
    #endregion

    #region ImageSize Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The size of the viewer's image." )]
    public new Size ImageSize
    {
      get
      {
        return base.ImageSize;
      }
      set
      {
        base.ImageSize = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageSize property is changed." )]
    public new event EventHandler ImageSizeChanged
    {
      add
      {
        base.ImageSizeChanged += value;
      }
      remove
      {
        base.ImageSizeChanged -= value;
      }
    }
    #endregion

    #region ImageStyle Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Browsable( false )]
    [Description( "Indicates the style with which the image is displayed." )]
    public new ImageStyle ImageStyle
    {
      get
      {
        return base.ImageStyle;
      }
      set
      {
        base.ImageStyle = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageStyle property is changed." )]
    public new event EventHandler ImageStyleChanged
    {
      add
      {
        base.ImageStyleChanged += value;
      }
      remove
      {
        base.ImageStyleChanged -= value;
      }
    }
    #endregion

    #region PreserveImageAspectRatio Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "Indicates if the image should preserve its aspect ratio." )]
    public new bool PreserveImageAspectRatio
    {
      get
      {
        return base.PreserveImageAspectRatio;
      }
      set
      {
        base.PreserveImageAspectRatio = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
    public new event EventHandler PreserveImageAspectRatioChanged
    {
      add
      {
        base.PreserveImageAspectRatioChanged += value;
      }
      remove
      {
        base.PreserveImageAspectRatioChanged -= value;
      }
    }
    #endregion

    #endregion Properties.
    #region Methods...

    #region protected overidable methods...

    /// <summary>
    /// Builds the displayed text. null, DBNull, or a value equal to formatInfo.NullValue give
    /// formatInfo.NullText. Any other value is formatted, optionally replaced by password
    /// characters, then passed through the mask. For example, "secret" with PasswordChar '*' and
    /// the default empty mask becomes "******".
    /// </summary>
    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      string result = VisualGridElement.FormatValue( value, formatInfo );

      // Unlike CheckBoxViewer.GetCheckState, the empty string is not treated as empty here. It
      // goes on through the password and mask steps.
      if( ( value == null ) || //empty cell
          ( value == System.DBNull.Value ) ||
          ( value.Equals( formatInfo.NullValue ) ) == true )
      {
        return formatInfo.NullText;
      }
      else
      {
        // The substitute string has the same length as the formatted text, so the mask still sees
        // the same number of characters.
        if( this.PasswordChar != '\0' )
          result = new string( this.PasswordChar, result.Length );

        // The mask is applied last, so it works on the password characters when PasswordChar is
        // set.
        return m_mask.Format( result );
      }
    }

    protected override void SetControlValueCore( Cell cell )
    {
      // The control gets the formatted value without the mask or password substitution. Password
      // display in the control comes from the inner TextBox's PasswordChar, set in
      // SetControlAppearanceCore.
      this.Control.Text = VisualGridElement.FormatValue( cell.Value, CellTextFormatInfo.CreateFromCell( cell ) );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      // Shared TextEditor appearance is applied first. The password char and padding below are
      // written after it, so they are the last values set.
      TextEditor.CommonSetControlAppearance( this.Control, cell );

      WinTextBox editor = this.Control;
      ( ( TextBox )editor.TextBoxArea ).PasswordChar = this.PasswordChar;

      // Text padding is set only for a borderless editor. With a border, the padding stays as
      // CommonSetControlAppearance left it.
      if( editor.BorderStyle == EnhancedBorderStyle.None )
      {
        editor.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
      }
    }

    /// <summary>
    /// For a borderless editor the bounds shrink by one pixel on each side. For example, bounds of
    /// (0, 0, 100, 20) become (1, 1, 98, 18). Bounds of an editor with a border are left unchanged.
    /// </summary>
    protected override void CalculateControlBoundsCore( Cell cell, ref Rectangle bounds )
    {
      WinTextBox editor = this.Control;

      if( editor.BorderStyle == EnhancedBorderStyle.None )
      {
        bounds.Inflate( -1, -1 );
      }
    }
    #endregion overidable protected methods.
    #endregion Methods.
  }
}
