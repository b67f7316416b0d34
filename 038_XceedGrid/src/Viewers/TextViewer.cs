/*
 * Base viewer that displays cell values as text in a WinTextBox, and the class DateViewer and
 * NumericViewer derive from. Display text is produced by GetTextCore: the value is formatted,
 * null-like values become NullText, then every character is optionally replaced by PasswordChar
 * and the result passes through a TextMasking mask. Mask lives in that masking object and
 * PasswordChar in the inherited property bag, each with its own change event raised through the
 * inherited event list only when the value actually changes. The image-related members of the base
 * are re-declared only to hide them from the property grid and serialization.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Utils.Strings;
using Xceed.Utils;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;

namespace Xceed.Grid.Viewers
{
  public class TextViewer : CellViewerManager
  {
    internal static readonly System.Type TextViewerType = typeof( TextViewer );

    /// <summary>
    /// Created with int.MaxValue as its argument before any constructor body runs, so each
    /// constructor only has to set the mask text and prompt character.
    /// </summary>
    private TextMasking m_mask = new TextMasking( int.MaxValue );

    public TextViewer()
    {
      m_mask.Mask = this.DefaultMask;
      // The prompt character is set to a space; both non-chaining constructors set these two
      // values, so a new constructor that doesn't chain to one of them must set them too.
      m_mask.PromptChar = ' ';
    }

    public TextViewer( WinTextBox control ): base ( control, string.Empty )
    {
      m_mask.Mask = this.DefaultMask;
      m_mask.PromptChar = ' ';
    }

    public TextViewer( string mask )
      : this()
    {
      // Assigned after this() so the setter's null and default checks apply; a non-default mask
      // raises MaskChanged during construction, before any handler can be attached.
      this.Mask = mask;
    }

    #region Mask Property

    [Description( "The mask used to display the content of a cell." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    public string Mask
    {
      get
      {
        return m_mask.Mask;
      }
      set
      {
        // Null and the default both route to ResetMask, which restores DefaultMask and raises
        // MaskChanged only if the stored mask differed.
        if( value == null || value == this.DefaultMask )
        {
          this.ResetMask();
          return;
        }

        // Assigning the current mask again raises no event.
        if( value == m_mask.Mask )
          return;

        m_mask.Mask = value;
        this.OnMaskChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Subclasses can override this; the Mask setter, ResetMask and ShouldSerializeMask all compare
    /// against it, so they stay consistent.
    /// </summary>
    protected virtual string DefaultMask
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetMask()
    {
      string value = this.DefaultMask;

      if( m_mask.Mask != value )
      {
        m_mask.Mask = value;
        this.OnMaskChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by the designer through the ShouldSerialize naming convention; the mask is written out
    /// only when it differs from DefaultMask.
    /// </summary>
    private bool ShouldSerializeMask()
    {
      return ( m_mask.Mask != this.DefaultMask );
    }

    // PropertyKeys

    private static readonly object MaskPropertyKey = new object();

    // EventKeys

    private static readonly object MaskChangedEventKey = new object();

    [Description( "Raised when the value of the Mask property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler MaskChanged
    {
      add
      {
        // Handlers live in the inherited Events list under a static key, so no per-instance
        // delegate field is needed.
        this.Events.AddHandler( TextViewer.MaskChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( TextViewer.MaskChangedEventKey, value );
      }
    }

    // Events broadcasting methods

    protected virtual void OnMaskChanged( EventArgs e )
    {
      this.RaiseEvent( TextViewer.MaskChangedEventKey, e );
    }

    #endregion

    #region PasswordChar Property

    [Description( "The character used to mask characters of a password." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    public char PasswordChar
    {
      get
      {
        // A null result means no value is stored in the property bag, and DefaultPasswordChar is
        // used.
        object ret = this.GetPropertyValue( TextViewer.PasswordCharPropertyKey );

        if( ret != null )
          return (char) ret;

        return this.DefaultPasswordChar;
      }
      set
      {
        // Only an equal stored value short-circuits; when nothing is stored, the value is written
        // and the event raised even if it equals DefaultPasswordChar, after which
        // ShouldSerializePasswordChar returns true.
        if( value.Equals( this.GetPropertyValue( TextViewer.PasswordCharPropertyKey ) ) )
          return;

        this.Properties[ TextViewer.PasswordCharPropertyKey ] = value;
        this.OnPasswordCharChanged( EventArgs.Empty );
      }
    }

    protected virtual char DefaultPasswordChar
    {
      get
      {
        // The null character means no substitution: GetTextCore checks for it before replacing
        // characters.
        return (char) 0;
      }
    }

    public void ResetPasswordChar()
    {
      // Removing and notifying only when a value is stored keeps ResetPasswordChar from raising an
      // event when nothing changes.
      if( this.IsPropertyDefined( TextViewer.PasswordCharPropertyKey ) )
      {
        this.RemovePropertyValue( TextViewer.PasswordCharPropertyKey );
        this.OnPasswordCharChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializePasswordChar()
    {
      // Unlike Mask, serialization depends on whether a value is stored, not on whether it differs
      // from the default.
      return this.IsPropertyDefined( TextViewer.PasswordCharPropertyKey );
    }

    // PropertyKeys

    private static readonly object PasswordCharPropertyKey = new object();

    // EventKeys

    private static readonly object PasswordCharChangedEventKey = new object();

    [Description( "Raised when the value of the PasswordChar property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler PasswordCharChanged
    {
      add
      {
        this.Events.AddHandler( TextViewer.PasswordCharChangedEventKey, value );
      }
      remove
      {
        this.Events.RemoveHandler( TextViewer.PasswordCharChangedEventKey, value );
      }
    }

    // Events broadcasting methods

    protected virtual void OnPasswordCharChanged( EventArgs e )
    {
      this.RaiseEvent( TextViewer.PasswordCharChangedEventKey, e );
    }

    #endregion

    [BrowsableAttribute( false )]
    public new WinTextBox Control
    {
      get
      {
        return base.Control as WinTextBox;
      }
    }

    #region ImageAlignment Property

    /// <summary>
    /// Re-declared with new only to change attributes: Browsable(false) and hidden serialization
    /// keep it out of the designer, while get and set still forward to the base; the other image
    /// members below follow the same pattern.
    /// </summary>
    [Description( "The alignment of the image in the ImageArea." )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    // Events broadcasting methods

    [Description( "Raised when the value of the ImageAlignment property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    [Description( "The area where the viewer's image is displayed." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    // Events broadcasting methods

    [Description( "Raised when the value of the ImageArea property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    [Description( "The padding surrounding the viewer's image." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    // Events broadcasting methods

    [Description( "Raised when the value of the ImagePadding property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    [Description( "The size of the viewer's image." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new System.Drawing.Size ImageSize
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

    // Events broadcasting methods

    [Description( "Raised when the value of the ImageSize property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    [Description( "Indicates the style with which the image is displayed." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Localizable( true )]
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

    // Events broadcasting methods

    [Description( "Raised when the value of the ImageStyle property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    [Description( "Indicates if the image should preserve its aspect ratio." )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    [Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( false )]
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

    protected override string GetTextCore( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      // Formatting happens first, but its result is discarded for null, DBNull or NullValue, which
      // return NullText without password substitution or masking.
      string text = VisualGridElement.FormatValue( value, formatInfo );

      // Make sure the provided value is the nullValue
        if( ( value == null ) || ( value == System.DBNull.Value )
          || value.Equals( formatInfo.NullValue ) )
      {
        return formatInfo.NullText;
      }

      // Substitution keeps the length: formatted text "1234" with PasswordChar '*' becomes "****",
      // and that string, not the real text, is what the mask formats.
      if( this.PasswordChar != (char) 0 )
      {
        text = new string( this.PasswordChar, text.Length );
      }

      return m_mask.Format( text );
    }

    protected override void SetControlValueCore( Cell cell )
    {
      // The control gets the formatted value without mask or password substitution; its own
      // PasswordChar, set in SetControlAppearanceCore, governs how it shows the text.
      this.Control.Text = VisualGridElement.FormatValue( cell.Value, CellTextFormatInfo.CreateFromCell( cell ) );
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      TextEditor.CommonSetControlAppearance( this.Control, cell );

      WinTextBox textEditor = this.Control;

      // Copies the viewer's PasswordChar to the control, including the default (char)0.
      textEditor.TextBoxArea.PasswordChar = this.PasswordChar;

      // Without a border, Margins(2, 2, 0, 0) gives the text some padding; bordered editors keep
      // whatever CommonSetControlAppearance set.
      if( textEditor.BorderStyle == EnhancedBorderStyle.None )
      {
        textEditor.TextPadding = new Xceed.Editors.Margins( 2, 2, 0, 0 );
      }
    }

    protected override void CalculateControlBoundsCore( Cell cell, ref System.Drawing.Rectangle bounds )
    {
      // The default TextBox has no borders.
      if( this.Control.BorderStyle == EnhancedBorderStyle.None )
      {
        // Rectangle.Inflate with negative values shrinks each side by one pixel: bounds (0, 0,
        // 100, 20) become (1, 1, 98, 18).
        bounds.Inflate( -1, -1 );
      }
    }
  }
}
