// Stand-in (stubs/Xceed): Xceed.Editors.WinTextBox and TextBoxArea (see WinTextBox.cs). A WinTextBox is a
// UserControl holding a TextBoxArea (the text), a drop-down button and side buttons, and a drop-down control shown in
// a borderless form below it. Subclasses (WinComboBox in 020, WinDatePicker, WinNumericTextBox) replace the text area,
// the drop-down control and the padding. Called members only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Editors
{
  public class WinTextBox : UserControl, ISupportInitialize, ICloneable
  {
    public WinTextBox()
      : this( typeof( WinTextBox ), EnhancedBorderStyle.FixedSingle )
    {
    }

    public WinTextBox( Type callerType )
      : this( callerType, EnhancedBorderStyle.FixedSingle )
    {
    }

    public WinTextBox( Type callerType, EnhancedBorderStyle borderStyle )
    {
      m_borderStyle = borderStyle;
      // An editor has its own back colour, not the parent's ambient one.
      this.BackColor = SystemColors.Window;

      m_textBoxArea = this.CreateTextBoxArea();
      m_textBoxArea.SetParentWinTextBox( this );
      m_textBoxArea.Dock = DockStyle.Fill;
      m_textBoxArea.TextChanged += new EventHandler( this.TextBoxArea_TextChanged );
      this.Controls.Add( m_textBoxArea );

      m_dropDownButton = new WinButton( callerType );
      m_dropDownButton.Dock = DockStyle.Right;
      m_dropDownButton.Width = 17;
      m_dropDownButton.Visible = false;
      m_dropDownButton.TabStop = false;
      m_dropDownButton.Click += new EventHandler( this.DropDownButton_Click );
      this.SetDropDownButtonDefaults( m_dropDownButton );
      this.Controls.Add( m_dropDownButton );

      this.Size = new Size( 100, 20 );
      this.ApplyPadding();
    }

    /// <summary>A copy for the grid's template-based editors: same type, border, padding and text.</summary>
    protected WinTextBox( WinTextBox template )
      : this( template.GetType(), template.m_borderStyle )
    {
      m_textPadding = template.m_textPadding;
      this.Text = template.Text;
    }

    #region Text area

    public TextBoxArea TextBoxArea
    {
      get { return m_textBoxArea; }
    }

    protected virtual TextBoxArea CreateTextBoxArea()
    {
      return new TextBoxArea();
    }

    [Browsable( true )]
    public override string Text
    {
      get { return m_textBoxArea.Text; }
      set { m_textBoxArea.Text = value; }
    }

    /// <summary>The text as typed (the text area's raw text).</summary>
    public string RawText
    {
      get { return m_textBoxArea.RawText; }
      set { m_textBoxArea.RawText = value; }
    }

    private void TextBoxArea_TextChanged( object sender, EventArgs e )
    {
      this.OnTextChanged( e );
    }

    public bool ReadOnly
    {
      get { return m_textBoxArea.ReadOnly; }
      set { m_textBoxArea.ReadOnly = value; }
    }

    public Margins TextPadding
    {
      get { return m_textPadding; }
      set
      {
        m_textPadding = value;
        this.ApplyPadding();
      }
    }

    /// <summary>The padding around the text area; subclasses add room (for an image...).</summary>
    protected virtual Margins CalculatePadding()
    {
      return new Margins( m_textPadding.Left, m_textPadding.Top, m_textPadding.Right, m_textPadding.Bottom );
    }

    protected void ApplyPadding()
    {
      Margins padding = this.CalculatePadding();
      int border = ( m_borderStyle == EnhancedBorderStyle.None ) ? 0 : 1;
      this.Padding = new Padding( padding.Left + border, padding.Top + border, padding.Right + border, padding.Bottom + border );
    }

    #endregion

    #region Border and style

    public new EnhancedBorderStyle BorderStyle
    {
      get { return m_borderStyle; }
      set
      {
        m_borderStyle = value;
        this.ApplyPadding();
        this.Invalidate();
      }
    }

    public Xceed.UI.UIStyle UIStyle
    {
      get { return m_uiStyle; }
      set { m_uiStyle = value; this.Invalidate(); }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      Rectangle r = this.ClientRectangle;
      if( r.Width <= 0 || r.Height <= 0 || m_borderStyle == EnhancedBorderStyle.None )
        return;

      if( ( m_borderStyle & ( EnhancedBorderStyle.LeftTopDark | EnhancedBorderStyle.RightBottomLight ) ) != 0 )
      {
        ControlPaint.DrawBorder3D( e.Graphics, r, Border3DStyle.SunkenOuter );
      }
      else if( ( m_borderStyle & EnhancedBorderStyle.Etched ) != 0 )
      {
        ControlPaint.DrawBorder3D( e.Graphics, r, Border3DStyle.Etched );
      }
      else
      {
        using( Pen pen = new Pen( SystemColors.ControlDark ) )
          e.Graphics.DrawRectangle( pen, r.Left, r.Top, r.Width - 1, r.Height - 1 );
      }
    }

    #endregion

    #region Buttons and drop-down

    public WinButton DropDownButton
    {
      get { return m_dropDownButton; }
      set
      {
        if( value == null )
        {
          // No drop-down button: the current one is hidden.
          m_dropDownButton.Visible = false;
          return;
        }
        if( value == m_dropDownButton )
          return;

        bool visible = m_dropDownButton.Visible;
        m_dropDownButton.Click -= new EventHandler( this.DropDownButton_Click );
        this.Controls.Remove( m_dropDownButton );

        m_dropDownButton = value;
        m_dropDownButton.Dock = DockStyle.Right;
        m_dropDownButton.Visible = visible;
        m_dropDownButton.TabStop = false;
        m_dropDownButton.Click += new EventHandler( this.DropDownButton_Click );
        this.Controls.Add( m_dropDownButton );
        this.UpdateDockedComponentsPosition();
      }
    }

    /// <summary>Where the drop-down window shows its resizing grip.</summary>
    public Xceed.UI.GripLocation DropDownGripLocation
    {
      get { return m_dropDownGripLocation; }
      set { m_dropDownGripLocation = value; }
    }

    /// <summary>Puts the text area and the buttons back in place (the buttons docked at the side, the text in the rest).</summary>
    protected void UpdateDockedComponentsPosition()
    {
      m_dropDownButton.SendToBack();
      m_textBoxArea.BringToFront();
      this.ApplyPadding();
      this.PerformLayout();
    }

    /// <summary>The width of the borders on each side, for the border style.</summary>
    public Margins GetBorders()
    {
      return WinTextBox.GetDefaultBorders( m_borderStyle, null );
    }

    public static Margins GetDefaultBorders( EnhancedBorderStyle borderStyle, Xceed.UI.Theme theme )
    {
      if( borderStyle == EnhancedBorderStyle.None )
        return new Margins( 0, 0, 0, 0 );
      if( ( borderStyle & ( EnhancedBorderStyle.Etched | EnhancedBorderStyle.LeftTopDark | EnhancedBorderStyle.RightBottomLight ) ) != 0 )
        return new Margins( 2, 2, 2, 2 );
      return new Margins( 1, 1, 1, 1 );
    }

    /// <summary>The space between the borders and the text, for the border style: one pixel beside a border.</summary>
    public static Margins GetDefaultTextPadding( EnhancedBorderStyle borderStyle, Xceed.UI.Theme theme )
    {
      return ( borderStyle == EnhancedBorderStyle.None ) ? new Margins( 0, 0, 0, 0 ) : new Margins( 1, 1, 1, 1 );
    }

    /// <summary>The extra buttons beside the text (left or right side).</summary>
    public ArrayList SideButtons
    {
      get { return m_sideButtons; }
    }

    /// <summary>Gives a drop-down button its default look: a drop-down arrow.</summary>
    public virtual void SetDropDownButtonDefaults( WinButton button )
    {
      button.ButtonType = new ButtonType( ButtonBackgroundImageType.Combo, ButtonImageType.ScrollDown );
    }

    /// <summary>The control shown below the text when the drop-down opens; created on first use.</summary>
    public Control DropDownControl
    {
      get
      {
        if( m_dropDownControl == null )
        {
          // The default control is stored as it is: a derived control may refuse the public assignment (SetDropDownControlCore).
          Control control = this.CreateDefaultDropDownControl();
          if( control != null )
            this.StoreDropDownControl( control );
        }
        return m_dropDownControl;
      }
      set { this.SetDropDownControlCore( value ); }
    }

    protected virtual void SetDropDownControlCore( Control control )
    {
      this.StoreDropDownControl( control );
    }

    private void StoreDropDownControl( Control control )
    {
      m_dropDownControl = control;
      m_dropDownButton.Visible = ( control != null );
      // Hosted in its container at once: a list bound before it first opens finds its text box through the container.
      if( control != null )
        this.HostDropDownControl( control );
    }

    private void HostDropDownControl( Control control )
    {
      if( m_dropDownForm == null || m_dropDownForm.IsDisposed )
      {
        m_dropDownForm = new DropDownContainer( this );
        m_dropDownForm.Deactivate += new EventHandler( this.DropDownForm_Deactivate );
      }

      if( control.Parent != m_dropDownForm )
      {
        control.Dock = DockStyle.Fill;
        m_dropDownForm.Controls.Add( control );
      }
    }

    protected virtual Control CreateDefaultDropDownControl()
    {
      return null;
    }

    public event EventHandler DroppedDownChanged;

    public bool DroppedDown
    {
      get { return ( m_dropDownForm != null ) && m_dropDownForm.Visible; }
      set
      {
        if( value == this.DroppedDown )
          return;

        if( value )
        {
          Control control = this.DropDownControl;
          if( control == null )
            return;

          this.HostDropDownControl( control );
          Point location = this.IsHandleCreated ? this.PointToScreen( new Point( 0, this.Height ) ) : Point.Empty;
          m_dropDownForm.Bounds = new Rectangle( location, new Size( Math.Max( this.Width, control.Width ), Math.Max( 100, control.Height ) ) );
          m_dropDownForm.Show();
        }
        else
        {
          m_dropDownForm.Hide();
          // The drop-down window took the focus when shown (WinForms focuses a form it shows): the box takes it back.
          this.Focus();
        }

        this.OnDroppedDownChanged( EventArgs.Empty );
      }
    }

    private void DropDownForm_Deactivate( object sender, EventArgs e )
    {
      this.DroppedDown = false;
    }

    private void DropDownButton_Click( object sender, EventArgs e )
    {
      this.DroppedDown = !this.DroppedDown;
    }

    protected virtual void OnDroppedDownChanged( EventArgs e )
    {
      if( this.DroppedDownChanged != null )
        this.DroppedDownChanged( this, e );
    }

    #endregion

    #region Property and event bags

    /// <summary>The sparse properties of the control, by key.</summary>
    protected Hashtable Properties
    {
      get { return m_properties; }
    }

    protected object GetPropertyValue( object key )
    {
      return m_properties[ key ];
    }

    protected void RemovePropertyValue( object key )
    {
      m_properties.Remove( key );
    }

    protected bool IsPropertyDefined( object key )
    {
      return m_properties.ContainsKey( key );
    }

    protected void RaiseEvent( object key, EventArgs e )
    {
      EventHandler handler = this.Events[ key ] as EventHandler;
      if( handler != null )
        handler( this, e );
    }

    #endregion

    #region ISupportInitialize, ICloneable

    public virtual void BeginInit()
    {
      m_initializing++;
    }

    public virtual void EndInit()
    {
      if( m_initializing > 0 )
        m_initializing--;
      if( m_initializing == 0 )
        this.ApplyPadding();
    }

    /// <summary>True between BeginInit and EndInit (the designer sets the properties in any order).</summary>
    public bool InBatchInitialization
    {
      get { return m_initializing > 0; }
    }

    public virtual object Clone()
    {
      return new WinTextBox( this );
    }

    #endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing && m_dropDownForm != null )
      {
        m_dropDownForm.Controls.Clear();
        m_dropDownForm.Dispose();
        m_dropDownForm = null;
      }
      base.Dispose( disposing );
    }

    private TextBoxArea m_textBoxArea;
    private WinButton m_dropDownButton;
    private ArrayList m_sideButtons = new ArrayList();
    private Control m_dropDownControl;
    private DropDownContainer m_dropDownForm;
    private Xceed.UI.GripLocation m_dropDownGripLocation;
    private EnhancedBorderStyle m_borderStyle;
    private Margins m_textPadding = new Margins( 0, 0, 0, 0 );
    private Xceed.UI.UIStyle m_uiStyle = Xceed.UI.UIStyle.System;
    private Hashtable m_properties = new Hashtable();
    private int m_initializing;
  }

  /// <summary>The text part of a WinTextBox: a border-less TextBox with an optional mask.</summary>
  public class TextBoxArea : TextBox, ICloneable
  {
    public TextBoxArea()
    {
      this.BorderStyle = System.Windows.Forms.BorderStyle.None;
    }

    protected TextBoxArea( TextBoxArea template )
      : this()
    {
      m_mask = template.m_mask;
      m_supportsMasking = template.m_supportsMasking;
      m_maskPromptChar = template.m_maskPromptChar;
      m_provider = template.m_provider == null ? null : (MaskedTextProvider)template.m_provider.Clone();
      m_selectOnFocus = template.m_selectOnFocus;
      this.Text = template.Text;
    }

    public virtual object Clone()
    {
      return new TextBoxArea( this );
    }

    /// <summary>With a mask, the text reads as the mask with its literals in place and the prompt in its empty positions; with no position filled it is kept empty, as a new box's is, so a click puts the caret at its start.</summary>
    public override string Text
    {
      get { string text = base.Text; return string.IsNullOrEmpty( m_mask ) || text.Length > 0 ? text : this.FormatToEditText( text ); }
      set
      {
        if( m_provider != null && !m_provider.Set( value ?? string.Empty ) )
          m_provider.Clear();
        base.Text = m_provider == null ? value : m_provider.AssignedEditPositionCount > 0 ? m_provider.ToString( true, true ) : string.Empty;
      }
    }

    /// <summary>Alt+Up, Alt+Down and F4 open or close the parent's drop-down; with a mask, typed characters, Backspace and Delete go through the mask (as a MaskedTextBox's do).</summary>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );
      if( !e.Handled && m_parent != null && this.IsDropDownCommandKey( e.KeyData ) )
      {
        m_parent.DroppedDown = !m_parent.DroppedDown;
        e.Handled = true;
      }
      if( m_provider == null || e.Handled || ( e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete ) || this.ReadOnly )
        return;
      int start = this.SelectionStart;
      int end = start + this.SelectionLength - 1;
      if( this.SelectionLength == 0 )
        start = end = ( e.KeyCode == Keys.Back ? m_provider.FindEditPositionFrom( start - 1, false ) : start );
      if( start >= 0 && start < m_provider.Length )
        m_provider.RemoveAt( start, Math.Min( end, m_provider.Length - 1 ) );
      this.SetMaskedText( Math.Max( start, 0 ) );
      e.SuppressKeyPress = true;
    }

    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      base.OnKeyPress( e );
      if( m_provider == null || e.Handled )
        return;
      e.Handled = true;
      if( char.IsControl( e.KeyChar ) || this.ReadOnly )
        return;
      int position;
      MaskedTextResultHint hint;
      if( this.SelectionLength > 0
        ? m_provider.Replace( e.KeyChar, this.SelectionStart, this.SelectionStart + this.SelectionLength - 1, out position, out hint )
        : m_provider.InsertAt( e.KeyChar, this.SelectionStart, out position, out hint ) )
        this.SetMaskedText( position + 1 );
    }

    private void SetMaskedText( int caret )
    {
      base.Text = m_provider.ToString( true, true );
      this.Select( caret, 0 );
    }

    internal void SetParentWinTextBox( WinTextBox parent )
    {
      m_parent = parent;
    }

    public WinTextBox ParentWinTextBox
    {
      get { return m_parent; }
    }

    #region Mask

    /// <summary>A mask: '0' a digit, '9' a digit or space, 'L' a letter, '?' a letter or space, 'A' a letter or digit, '&amp;' any character; other characters are literals.</summary>
    public string Mask
    {
      get { return m_mask; }
      set { this.SetMaskCore( value ); }
    }

    protected virtual void SetMaskCore( string mask )
    {
      if( !m_supportsMasking && !string.IsNullOrEmpty( mask ) )
        throw new InvalidOperationException( "This text area does not support masking." );
      mask = mask ?? string.Empty;
      if( mask == m_mask )
        return;
      m_mask = mask;
      string text = base.Text;
      m_provider = mask.Length == 0 ? null : new MaskedTextProvider( mask ) { PromptChar = m_maskPromptChar };
      this.Text = text;
      if( this.MaskChanged != null )
        this.MaskChanged( this, EventArgs.Empty );
    }

    protected void SetSupportsMasking( bool supportsMasking )
    {
      m_supportsMasking = supportsMasking;
    }

    public bool SupportsMasking
    {
      get { return m_supportsMasking; }
    }

    public event EventHandler MaskChanged;
    public event EventHandler MaskPromptCharChanged;

    /// <summary>The character shown in the mask's empty positions.</summary>
    public char MaskPromptChar
    {
      get { return m_maskPromptChar; }
      set
      {
        if( m_maskPromptChar == value )
          return;
        m_maskPromptChar = value;
        if( m_provider != null )
        {
          m_provider.PromptChar = value;
          base.Text = m_provider.ToString( true, true );
        }
        if( this.MaskPromptCharChanged != null )
          this.MaskPromptCharChanged( this, EventArgs.Empty );
      }
    }

    /// <summary>The raw text as edited: the mask's literals in place, with the prompt in the empty positions.</summary>
    protected string FormatToEditText( string rawText )
    {
      if( string.IsNullOrEmpty( m_mask ) || rawText == null )
        return rawText ?? string.Empty;

      System.Text.StringBuilder text = new System.Text.StringBuilder( m_mask.Length );
      int r = 0;
      for( int i = 0; i < m_mask.Length; i++ )
      {
        char m = m_mask[ i ];
        if( m == '0' || m == '9' || m == 'L' || m == '?' || m == 'A' || m == '&' )
          text.Append( r < rawText.Length ? rawText[ r++ ] : m_maskPromptChar );
        else
          text.Append( m );
      }
      return text.ToString();
    }

    /// <summary>The raw text as displayed: like the edit text, with the empty positions left blank.</summary>
    protected string FormatToDisplayText( string rawText )
    {
      return this.FormatToEditText( rawText ).Replace( m_maskPromptChar, ' ' ).TrimEnd();
    }

    /// <summary>While true, text changes made by code do not mark the text as modified.</summary>
    public bool PreventModifiedAffectation
    {
      get { return m_preventModifiedAffectation; }
      set { m_preventModifiedAffectation = value; }
    }

    /// <summary>Alt+Up, Alt+Down and F4 open or close the drop-down.</summary>
    protected bool IsDropDownCommandKey( Keys keyData )
    {
      Keys key = keyData & Keys.KeyCode;
      if( key == Keys.F4 && ( keyData & Keys.Modifiers ) == Keys.None )
        return true;
      return ( ( key == Keys.Up || key == Keys.Down ) && ( keyData & Keys.Alt ) == Keys.Alt );
    }

    /// <summary>Sets the text from code (a list selection), without marking it modified.</summary>
    internal void SetRawTextCore( string rawText )
    {
      bool prevent = m_preventModifiedAffectation;
      m_preventModifiedAffectation = true;
      try
      {
        this.Text = rawText ?? string.Empty;
        this.Modified = false;
      }
      finally
      {
        m_preventModifiedAffectation = prevent;
      }
    }

    /// <summary>Sets the back colour from the parent (a read-only combo box shows the highlight colour).</summary>
    internal void SetBackColorCore( Color backColor )
    {
      base.BackColor = backColor;
    }

    public bool CursorIsAtLeftMostPosition()
    {
      return this.SelectionStart == 0 && this.SelectionLength == 0;
    }

    public bool CursorIsAtRightMostPosition()
    {
      return this.SelectionStart >= this.TextLength && this.SelectionLength == 0;
    }

    #endregion

    public bool SelectOnFocus
    {
      get { return m_selectOnFocus; }
      set { m_selectOnFocus = value; }
    }

    public bool HideCaret
    {
      get { return m_hideCaret; }
      set { m_hideCaret = value; }
    }

    /// <summary>The text as typed.</summary>
    public string RawText
    {
      get { return this.Text; }
      set { this.Text = value; }
    }

    public event EventHandler RawTextChanged;

    protected override void OnTextChanged( EventArgs e )
    {
      base.OnTextChanged( e );
      this.OnRawTextChanged( e );
    }

    protected virtual void OnRawTextChanged( EventArgs e )
    {
      if( this.RawTextChanged != null )
        this.RawTextChanged( this, e );
    }

    /// <summary>Checks the text against the mask; a full validation also requires every required position filled.</summary>
    protected virtual void ValidateTextCore( string editText, bool fullValidation )
    {
      if( string.IsNullOrEmpty( m_mask ) || editText == null )
        return;

      for( int i = 0; i < editText.Length && i < m_mask.Length; i++ )
      {
        char c = editText[ i ];
        bool ok;
        switch( m_mask[ i ] )
        {
          case '0': ok = char.IsDigit( c ); break;
          case '9': ok = char.IsDigit( c ) || c == ' '; break;
          case 'L': ok = char.IsLetter( c ); break;
          case '?': ok = char.IsLetter( c ) || c == ' '; break;
          case 'A': ok = char.IsLetterOrDigit( c ); break;
          default: ok = true; break;
        }
        if( !ok )
          throw new FormatException( "The text does not match the mask '" + m_mask + "'." );
      }

      if( fullValidation && editText.Length < m_mask.Length )
      {
        for( int i = editText.Length; i < m_mask.Length; i++ )
          if( m_mask[ i ] == '0' || m_mask[ i ] == 'L' || m_mask[ i ] == 'A' )
            throw new FormatException( "The text does not fill the mask '" + m_mask + "'." );
      }
    }

    public void ValidateText()
    {
      this.ValidateTextCore( this.Text, true );
    }

    protected void ValidateText( string editText, bool fullValidation )
    {
      this.ValidateTextCore( editText, fullValidation );
    }

    protected override void OnGotFocus( EventArgs e )
    {
      base.OnGotFocus( e );
      if( m_selectOnFocus )
        this.SelectAll();
    }

    /// <summary>Paints the text area's borders; subclasses paint more (an image).</summary>
    protected virtual void PaintBordersCore( Graphics graphics, Rectangle windowRectangle )
    {
    }

    private WinTextBox m_parent;
    private string m_mask = string.Empty;
    private MaskedTextProvider m_provider;
    private bool m_supportsMasking = true;
    private bool m_selectOnFocus;
    private bool m_hideCaret;
    private char m_maskPromptChar = '_';
    private bool m_preventModifiedAffectation;
  }
}
