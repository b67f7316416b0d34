/*
 * Implements a calculator editor for grid cells. Keystrokes and panel buttons all go through
 * SendKey, which collects digits in a text buffer. On each operator, parenthesis or evaluation
 * key, SendKey turns that buffer into a number and pushes it into an ExpressionBuilder. The flag
 * m_numberInProgress decides whether Text, Value and Expression report the typed buffer or the
 * builder's last number. The nested CalculatorBoxCellEditor handles the grid contract: the grid
 * loads a value, the user types, then GetControlValue completes the pending number and evaluates,
 * returning null or DBNull when an empty source was never edited.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;

using Xceed.Utils;
using Xceed.Utils.Exceptions;
using Xceed.UI;
using Xceed.Editors;
using Xceed.Validation;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Editors.Expressions;

namespace Xceed.Grid.Editors
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  [ToolboxItem( false )]
  [DefaultEvent( "MaxLengthChanged" )]
  [DefaultProperty( "MaxLength" )]
  public class GridCalculatorBox : ThemedControl, ICellEditor
  {
    #region Private Fields

    /// <summary>
    /// Holds the expression being built; SendKey pushes numbers, operators and parentheses into it,
    /// and its LastNumber is what the control shows whenever no number is being typed.
    /// </summary>
    private ExpressionBuilder m_builder = new ExpressionBuilder();
    /// <summary>
    /// Digits typed so far as invariant-culture text, e.g. "12.5"; it is only meaningful while
    /// m_numberInProgress is true, and CompleteNumber parses and empties it.
    /// </summary>
    private string m_number = String.Empty;

    /// <summary>
    /// Keys the control claims as its own: Alt+Down and Alt+Up toggle the panel in OnKeyDown, and
    /// Back reaches SendKey as a backspace character.
    /// </summary>
    private static readonly Keys[] InputKeys = new Keys[] { Keys.Alt | Keys.Down, Keys.Alt | Keys.Up, Keys.Back };
    /// <summary>
    /// Characters reported by IsInputChar, and therefore by the cell editor's activation and input
    /// checks; the memory letters and '±' that SendKey handles are not in this set.
    /// </summary>
    private static readonly string InputChars = "0123456789.+-*xX/÷!()=";
    private const int ButtonWidthConst = 6;
    #endregion Private Fields

    #region Constructors

    /// <summary>
    /// UserPaint with AllPaintingInWmPaint and DoubleBuffer hands all drawing to OnPaint without
    /// flicker, and Selectable lets the control take focus so typed characters reach OnKeyPress.
    /// </summary>
    public GridCalculatorBox()
    {
      //  Set the control styles.
      this.SetStyle( ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw | ControlStyles.StandardClick |
        ControlStyles.Selectable | ControlStyles.StandardDoubleClick |
        ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText |
        ControlStyles.DoubleBuffer, true );

      // Cell edition
      m_cellEditor = new CalculatorBoxCellEditor( this );
    }

    #endregion Constructors

    #region Overrides

    // The following causes the control to have a fixed height.
    // If we didn't do this, its height might be different from
    // the control it is in, which would give us weird display in the
    // Grid
    protected override Size DefaultSize
    {
      get
      {
        // The width of 121 is only the initial default; the height always comes from FixedHeight,
        // the same value SetBoundsCore enforces.
        return new Size( 121, this.FixedHeight );
      }
    }

    protected override bool IsInputKey( Keys keyData )
    {
      // Escape is claimed only when there is something to clear, either a number being typed or a
      // builder that can reset; otherwise it is left to the grid.
      if( ( keyData == Keys.Escape )
        && ( m_numberInProgress || m_builder.CanReset ) )
        return true;

      // Throw the key back to the grid if it's not handled by this control.
      return ( Array.IndexOf( GridCalculatorBox.InputKeys, keyData ) == -1 ) ? false : true;
    }
    protected override bool IsInputChar( char charCode )
    {
      // Plain membership test against InputChars, e.g. '7' and '÷' return true and 'a' returns
      // false.
      return ( GridCalculatorBox.InputChars.IndexOf( charCode ) == -1 ) ? false : true;
    }
    /// <summary>
    /// Position and width pass through unchanged, e.g. a request for 100x40 yields 100 wide by
    /// FixedHeight high.
    /// </summary>
    protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified boundsSpecified )
    {
      // For the calculator, ignore the height.
      base.SetBoundsCore( x, y, width, this.FixedHeight, boundsSpecified );
    }

    protected override void OnFontChanged( EventArgs e )
    {
      base.OnFontChanged( e );
    }
    protected override void OnPaint( PaintEventArgs e )
    {
      //Enlarge the border rectangle to center the lines of the theme art
      Size borderSize = SystemInformation.BorderSize;
      borderSize.Width += 1;
      borderSize.Height += 1;

      //Define client region size
      Rectangle clientRectangle = this.ClientRectangle;

      // Theme button state: Disabled for a disabled control, Down while the cursor is over the
      // button with the left mouse button held and the control focused, Hot when hovering with no
      // button pressed, otherwise 0.
      int hotTrackButtonState = 0;
      // Reads the live cursor position because painting can be triggered by any of the Invalidate
      // calls in the focus and mouse handlers, none of which pass coordinates here.
      Point cursorInClient = this.PointToClient( Cursor.Position );

      if( this.Enabled == false )
      {
        hotTrackButtonState = ButtonUIState.Disabled;
      }
      else if( m_buttonRect.Contains( cursorInClient ) )
      {
        if( this.Focused && ( MouseButtons & MouseButtons.Left ) != 0 )
          hotTrackButtonState = ButtonUIState.Down;
        else if( MouseButtons == 0 )
          hotTrackButtonState = ButtonUIState.Hot;
      }

      bool lineHasFocus = false;
      Rectangle innerWidgetRectangle;

      // m_buttonRect is recomputed on every paint; the hover test above and OnMouseDown read it,
      // so they use the rectangle from the previous paint.
      Theme.CalculateComboBoxRectangles( clientRectangle, lineHasFocus, out innerWidgetRectangle, out m_buttonRect );

      Theme.PaintComboBox( e.Graphics, clientRectangle, new ButtonUIState( hotTrackButtonState ), 1, innerWidgetRectangle, m_buttonRect );

      // The text area's width is set from the button's X plus 2, then Inflate(-3, -3) moves each
      // edge 3 pixels inward, e.g. a button at X=100 leaves a filled area 96 pixels wide.
      innerWidgetRectangle.Width = m_buttonRect.X + 2;
      innerWidgetRectangle.Inflate( -3, -3 );

      // When focused, the area is filled with the system highlight colour so the value looks
      // selected; when unfocused, plain BackColor is used.
      using( Brush foreground = new SolidBrush( this.Focused ? SystemColors.Highlight : this.BackColor ) )
      {
        e.Graphics.FillRectangle( foreground, innerWidgetRectangle ); ;
      }
      using( StringFormat strFormat = new StringFormat( StringFormatFlags.NoWrap ) )
      {
        // Far alignment right-justifies the number the way a calculator display does, and NoWrap
        // keeps long values on a single line.
        strFormat.Alignment = StringAlignment.Far;
        strFormat.LineAlignment = StringAlignment.Center;

        using( Brush textBrush = new SolidBrush( this.Focused ? SystemColors.HighlightText : this.ForeColor ) )
        {
          e.Graphics.DrawString( this.Text, this.Font, textBrush, innerWidgetRectangle, strFormat );

          // Draws the builder's parenthesis count as a tiny tag in the top-left corner, e.g. "(2)"
          // when ParenthesisCount is 2; nothing is drawn at 0.
          if( m_builder.ParenthesisCount > 0 )
            e.Graphics.DrawString( "(" + ( m_builder.ParenthesisCount ).ToString( CultureInfo.InvariantCulture ) + ")",
              new Font( "Tahoma", 6f ), textBrush, clientRectangle.Left + 2, clientRectangle.Top + 2 );
        }
      }

      base.OnPaint( e );
    }

    protected override void OnGotFocus( EventArgs e )
    {
      base.OnGotFocus( e );
      // Repaint so the fill and text switch between the focused and unfocused colours.
      this.Invalidate();
    }
    protected override void OnLostFocus( EventArgs e )
    {
      base.OnLostFocus( e );
      this.Invalidate();
    }
    protected override void OnMouseEnter( EventArgs e )
    {
      base.OnMouseEnter( e );
      // Repaint so the button's hot-track state follows the cursor.
      this.Invalidate();
    }
    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      this.Invalidate();
    }

    protected override void OnLeave( EventArgs e )
    {
      base.OnLeave( e );
      // The panel stays open when focus has moved into the panel itself; leaving for anywhere else
      // closes it.
      if( ( m_panel != null ) && ( m_panel.Visible == true ) && ( this.FindForm().ActiveControl != m_panel ) )
        this.HidePanel();

      this.Invalidate();
    }
    protected override void OnMouseDown( MouseEventArgs e )
    {
      // A press anywhere while the panel is open only closes it; the panel opens only when it is
      // closed and the press falls inside the button rectangle.
      if( ( m_panel != null ) && ( m_panel.Visible == true ) )
      {
        this.HidePanel();
      }
      else if( this.Capture && m_buttonRect.Contains( new Point( e.X, e.Y ) ) )
      {
        // Focus follows opening so keystrokes keep reaching SendKey while the panel is shown.
        this.ShowPanel();
        this.Focus();
      }
      this.Invalidate();
      base.OnMouseDown( e );
    }
    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );
      this.Invalidate();
    }
    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );
      this.Invalidate();
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      // Alt+Down or Alt+Up with no Control or Shift toggles the panel like a combo-box drop-down;
      // IsInputKey claims both so they arrive here.
      if( ( e.Alt == true ) && ( e.Control == false ) && ( e.Shift == false ) )
        if( ( e.KeyCode == Keys.Down ) || ( e.KeyCode == Keys.Up ) )
          this.TogglePanel();

      base.OnKeyDown( e );
    }
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      base.OnKeyPress( e );
      // Every character goes to SendKey, which ignores characters it has no case for but still
      // repaints.
      this.SendKey( e.KeyChar );
    }

    #endregion OVerrides

    #region Internal Members

    /// <summary>
    /// These wrappers expose the protected IsInputKey and IsInputChar to the nested cell editor.
    /// </summary>
    internal bool InternalIsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }
    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }
    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    #endregion Internal Members

    #region Public Properties

    /// <summary>
    /// Caps the digit buffer: SendKey stops appending digits once m_number reaches this length,
    /// which counts every character including '.' and a leading '-'. Values outside 1 to 20 throw,
    /// and setting the current value raises no event.
    /// </summary>
    [DefaultValue( 12 )]
    [Category( "Behavior" )]
    [Description( "Gets of sets the maximum number of characters that can be entered in the GridCalculatorBox editor." )]
    public int MaxLength
    {
      get
      {
        return m_maxLength;
      }
      set
      {
        if( ( value < 1 ) || ( value > 20 ) )
        {
          throw new ArgumentOutOfRangeException( "MaxLength", value,
            "MaxLength must be greater than or equal to 1 and less than or equal to 20." );
        }

        if( m_maxLength == value )
          return;

        m_maxLength = value;

        this.OnMaxLengthChanged( EventArgs.Empty );
      }
    }

    #region Value Property

    public override string Text
    {
      get
      {
        // While typing, the raw buffer is returned, so "3." keeps its trailing point; otherwise
        // the builder's last number is formatted with the invariant culture.
        return m_numberInProgress ? m_number : m_builder.LastNumber.ToString( CultureInfo.InvariantCulture );
      }
      set
      {
        // Goes through Value, so setting Text discards any pending expression; the string must
        // parse as an invariant-culture double or Double.Parse throws.
        Value = Double.Parse( value, CultureInfo.InvariantCulture );
      }
    }

    [DefaultValue( 0 )]
    [Category( "Appearance" )]
    [Description( "The value calculated by the GridCalculatorBox editor." )]
    public double Value
    {
      get
      {
        // Parses the typed text with the invariant culture; '.' input appends the invariant
        // separator too, so the two match under any culture.
        return m_numberInProgress ? Double.Parse( m_number, CultureInfo.InvariantCulture ) : m_builder.LastNumber;
      }
      set
      {
        // Clears the buffer and resets the builder before storing the number, so Text and Value
        // afterwards report exactly this number.
        m_number = String.Empty;
        m_numberInProgress = false;
        m_builder.Reset();
        m_builder.LastNumber = value;
      }
    }

    #endregion Value Property

    [Browsable( false )]
    public string Expression
    {
      get
      {
        // Builds the text the panel displays: the builder's pending expression plus the number
        // being typed, e.g. an Expression of "3+" with buffer "4" gives "3+4"; with neither, the
        // last number alone.
        string originalExpr = m_builder.Expression;

        if( m_numberInProgress == true )
          return originalExpr + m_number;

        if( originalExpr.Length > 0 )
          return originalExpr;

        return m_builder.LastNumber.ToString( CultureInfo.InvariantCulture );
      }
    }

    #endregion Public Properties

    #region Public Events

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the MaxLength property is changed." )]
    public event EventHandler MaxLengthChanged;

    // The virtual methods for the events defined above.
    protected virtual void OnMaxLengthChanged( EventArgs e )
    {
      if( this.MaxLengthChanged != null )
        this.MaxLengthChanged( this, e );
    }

    #endregion Public Events

    #region Public Methods

    /// <summary>
    /// Central input handler for the keyboard and the panel: each case flashes the matching panel
    /// button and updates the buffer or the builder, then the tail repaints and refreshes the panel
    /// text. Operators, ')' and evaluation call CompleteNumber first so the typed number enters the
    /// builder ahead of the operator.
    /// </summary>
    public void SendKey( char key )
    {
      switch( key )
      {
        case '=':
        case '\r':
          ///evaluate
          CompleteNumber();
          FlashButton( "=" );
          m_builder.Evaluate();
          m_editorTouched = true;
          break;
        case '+':
          CompleteNumber();
          FlashButton( "+" );
          m_builder.PushOperator( new Xceed.Grid.Editors.Expressions.Addition() );
          m_editorTouched = true;
          break;
        case '-':
          CompleteNumber();
          FlashButton( "-" );
          m_builder.PushOperator( new Xceed.Grid.Editors.Expressions.Substraction() );
          m_editorTouched = true;
          break;
        case '*':
        case 'x':
        case 'X':
          CompleteNumber();
          FlashButton( "X" );
          m_builder.PushOperator( new Xceed.Grid.Editors.Expressions.Multiplication() );
          m_editorTouched = true;
          break;
        case '/':
        case '÷':
          CompleteNumber();
          FlashButton( "÷" );
          m_builder.PushOperator( new Xceed.Grid.Editors.Expressions.Division() );
          m_editorTouched = true;
          break;
        case '(':
          // '(' is ignored while a number is being typed, so it cannot directly follow digits; in
          // the accepted case CompleteNumber has nothing to push.
          if( m_numberInProgress == false )
          {
            CompleteNumber();
            FlashButton( "(" );
            m_builder.PushDecoration( new BeginParenthesis() );
            m_editorTouched = true;
          }
          break;
        case ')':
          CompleteNumber();
          FlashButton( ")" );
          m_builder.PushDecoration( new EndParenthesis() );
          m_editorTouched = true;
          break;
        case '.':
          FlashButton( "." );
          // A second '.' in the same number is ignored, and a leading '.' starts the buffer as
          // "0." so that it always parses.
          if( m_number.IndexOf( '.' ) == -1 )
          {
            if( m_numberInProgress == false )
              m_number = "0";

            m_number += ".";
            m_numberInProgress = true;
          }
          m_editorTouched = true;
          break;
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        case '9':
          FlashButton( key.ToString() );
          // A lone "0" is replaced rather than extended, so typing 0 then 5 gives "5", not "05".
          if( m_number == "0" )
            m_number = String.Empty;
          // Digits beyond MaxLength are dropped silently but still mark the number as in progress.
          if( m_number.Length < m_maxLength )
            m_number += key.ToString();
          m_numberInProgress = true;
          m_editorTouched = true;
          break;
        case (char)Keys.Escape:  //Escape
          FlashButton( "C" );
          // Escape clears in two stages: the number being typed first, then the whole expression
          // on a second press. It also resets m_editorTouched, so an unchanged null source can
          // report empty again.
          if( m_numberInProgress == true )
          {
            m_number = String.Empty;
            m_numberInProgress = false;
          }
          else
          {
            m_builder.Reset();
          }
          m_editorTouched = false;
          break;
        case (char)Keys.Back://Back
          FlashButton( "<-" );
          if( m_numberInProgress )
          {
            // Backspace drops the last character; if that leaves nothing or a lone minus, a "0" is
            // appended, e.g. "7" becomes "0" and "-7" becomes "-0".
            m_number = m_number.Substring( 0, m_number.Length - 1 );
            if( ( m_number.Length == 0 ) || ( m_number == "-" ) )
              m_number += "0";
          }
          m_editorTouched = true;
          break;
        case '±':
          FlashButton( "+/-" );
          // ± only affects a number being typed, toggling a leading '-', e.g. "12" becomes "-12"
          // and back again.
          if( m_numberInProgress == true )
          {
            if( m_number[0] == '-' )
              m_number = m_number.Substring( 1, m_number.Length - 1 );
            else
              m_number = "-" + m_number;
          }
          m_editorTouched = true;
          break;
        case 's':
        case 'S':
          // Memory store completes the pending number, evaluates the whole expression, then
          // replaces the memory value with the result.
          CompleteNumber();
          FlashButton( "M=" );
          m_builder.Evaluate();
          m_inMemoryNumber = m_builder.LastNumber;
          m_editorTouched = true;
          break;
        case 'r':
        case 'R':
          FlashButton( "MC" );
          // Memory clear sets the stored value to 0 and leaves the current expression alone.
          m_inMemoryNumber = 0D;
          m_editorTouched = true;
          break;
        case 'g':
        case 'G':
          FlashButton( "M?" );
          // Memory recall puts the stored value into the buffer as invariant text, e.g. 2.5
          // becomes "2.5"; it then acts like a freshly typed number, without the MaxLength check.
          m_numberInProgress = true;
          m_number = m_inMemoryNumber.ToString( CultureInfo.InvariantCulture );
          m_editorTouched = true;
          break;
        case 'a':
        case 'A':
          // Memory add evaluates like store but adds the result to memory, e.g. memory 10 plus a
          // result of 4 gives 14.
          CompleteNumber();
          FlashButton( "M+" );
          m_builder.Evaluate();
          m_inMemoryNumber += m_builder.LastNumber;
          m_editorTouched = true;
          break;
      }

      this.Invalidate();

      // Keeps an open panel's expression display in sync after every key, including keys that
      // changed nothing.
      if( m_panel != null )
        m_panel.SetExpression( this.Expression );
    }

    public void ShowPanel()
    {
      // The panel is created on first show and reused afterwards.
      if( m_panel == null )
        m_panel = new CalculatorPanel( this );

      m_panel.SetExpression( this.Expression );

      m_panel.Show();
    }
    public void HidePanel()
    {
      m_panel.Hide();
    }

    public void TogglePanel()
    {
      if( ( m_panel == null ) || ( m_panel.Visible == false ) )
        this.ShowPanel();
      else
        HidePanel();
    }

    #endregion Public Methods

    #region Private Methods

    private int FixedHeight
    {
      // Use a fixed height, because the height specified by the grid
      // will otherwise not be right (there will a slight height difference
      // at the top of the grid, or the textbox might not appear in the correct
      // place).
      get
      {
        // Font height plus four border heights plus 4 pixels, e.g. a 13-pixel font with 1-pixel
        // borders gives 13 + 4 + 4 = 21.
        return this.FontHeight + ( SystemInformation.BorderSize.Height * 4 ) + 4;
      }
    }

    private char DecimalSeparator
    {
      get
      {
        try
        {
          return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        }
        catch
        {
          return '.';
        }
      }
    }

    private void CompleteNumber()
    {
      // Acts only when a number is being typed: it parses the buffer, empties it, clears the flag
      // and pushes the value, so a second call pushes nothing.
      if( m_numberInProgress )
      {
        Number value = new Xceed.Grid.Editors.Expressions.Number( Double.Parse( m_number, CultureInfo.InvariantCulture ) );
        m_number = String.Empty;
        m_numberInProgress = false;

        m_builder.PushValue( value );
      }
    }

    /// <summary>
    /// Visual feedback only; it does nothing when the panel was never created or is hidden.
    /// </summary>
    private void FlashButton( string caption )
    {
      if( this.m_panel != null && this.m_panel.Visible )
        this.m_panel.FlashButton( caption );
    }

    #endregion Private Methods

    #region ICellEditor Members

    /// <summary>
    /// Each ICellEditor member forwards to m_cellEditor, which holds the grid-facing logic.
    /// </summary>
    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      m_cellEditor.SetControlValue( value, customFormatProvider );
    }
    object ICellEditor.GetControlValue()
    {
      return m_cellEditor.GetControlValue();
    }
    void ICellEditor.ActivateControl( Cell cell )
    {
      // Clearing the flag on every activation lets GetControlValue tell whether this edit session
      // changed anything.
      m_editorTouched = false;

      m_cellEditor.ActivateControl( cell );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return m_cellEditor.IsActivationKey( keyData );
    }
    bool ICellEditor.IsActivationChar( char charCode )
    {
      return m_cellEditor.IsActivationChar( charCode );
    }
    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return m_cellEditor.IsInputKey( keyData );
    }
    bool ICellEditor.IsInputChar( char charCode )
    {
      return m_cellEditor.IsInputChar( charCode );
    }

    Control ICellEditor.Control
    {
      get
      {
        return m_cellEditor.Control;
      }
    }
    bool ICellEditor.InPlace
    {
      get
      {
        return m_cellEditor.InPlace;
      }
    }
    bool ICellEditor.HandleActivationClick
    {
      get
      {
        return m_cellEditor.HandleActivationClick;
      }
    }

    int ICellEditor.GetFittedWidth()
    {
      return m_cellEditor.GetFittedWidth();
    }
    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return m_cellEditor.GetFittedHeight( mode );
    }

    #endregion ICellEditor Members

    #region CalculatorBoxCellEditor Class

    /// <summary>
    /// Remembers whether the incoming value was null or DBNull so that an untouched edit returns
    /// the same kind of empty value.
    /// </summary>
    private class CalculatorBoxCellEditor : ICellEditor
    {
      public CalculatorBoxCellEditor( GridCalculatorBox gridCalculatorBox )
      {
        m_gridCalculatorBox = gridCalculatorBox;
      }

      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        // Both flags are reset first so an earlier null source does not carry over to this value.
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_valueWasNull = true;
          m_gridCalculatorBox.Value = 0D;
          return;
        }

        if( value == DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_gridCalculatorBox.Value = 0D;
          return;
        }

        // Other values are converted to double with the cell's format provider; exceptions from
        // the conversion or the cast are not caught here.
        m_gridCalculatorBox.Value = (double)XceedConvert.ChangeType( value,
          SystemTypes.DoubleType, customFormatProvider );
      }
      public object GetControlValue()
      {
        //complete an ongoing number first.
        m_gridCalculatorBox.CompleteNumber();
        // The pending number must be completed first, or a number still being typed would be left
        // out; Evaluate both computes and returns the result.
        double result = m_gridCalculatorBox.m_builder.Evaluate();

        // Empty is returned only when three conditions all hold: the result is 0, the source was
        // null or DBNull, and no key marked the editor touched since activation or the last
        // Escape. E.g. a DBNull cell opened and left gives DBNull, while typing 0 then = gives 0.
        if( ( result == 0D ) &&
          ( ( m_valueWasDBNull == true ) || ( m_valueWasNull == true ) )
          && ( m_gridCalculatorBox.m_editorTouched == false ) )
        {
          if( m_valueWasNull == true )
            return null;
          else
            return DBNull.Value;
        }
        else
        {
          return result;
        }
      }
      /// <summary>
      /// Nothing to prepare here; the outer ActivateControl has already cleared m_editorTouched.
      /// </summary>
      public void ActivateControl( Cell cell )
      {
      }
      /// <summary>
      /// Activation and input checks both use the control's own key and character lists, so any
      /// calculator character typed on the cell starts editing.
      /// </summary>
      public bool IsActivationKey( Keys keyData )
      {
        return m_gridCalculatorBox.InternalIsInputKey( keyData );
      }
      public bool IsActivationChar( char charCode )
      {
        return m_gridCalculatorBox.InternalIsInputChar( charCode );
      }
      public bool IsInputKey( Keys keyData )
      {
        return m_gridCalculatorBox.InternalIsInputKey( keyData );
      }
      public bool IsInputChar( char charCode )
      {
        return m_gridCalculatorBox.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get
        {
          return m_gridCalculatorBox;
        }
      }
      public bool InPlace
      {
        get
        {
          return true;
        }
      }
      public bool HandleActivationClick
      {
        get
        {
          return true;
        }
      }

      /// <summary>
      /// Reports -1 for width and FixedHeight for height, the same height SetBoundsCore imposes.
      /// </summary>
      public int GetFittedWidth()
      {
        return -1;
      }
      public int GetFittedHeight( AutoHeightMode mode )
      {
        return m_gridCalculatorBox.FixedHeight;
      }

      //Non ICell members
      private GridCalculatorBox m_gridCalculatorBox;
      //Create a way to know if the initial value was null/DbNull
      private bool m_valueWasNull;
      private bool m_valueWasDBNull;
    }
    #endregion CalculatorBoxCellEditor Class

    #region private fields

    /// <summary>
    /// True while m_number holds a number being typed; it switches Text, Value and Expression
    /// between the buffer and the builder's last number.
    /// </summary>
    bool m_numberInProgress = false;
    /// <summary>
    /// Set by every handled key except Escape, and cleared on activation and by Escape;
    /// GetControlValue reads it to decide whether an empty source may come back empty.
    /// </summary>
    bool m_editorTouched = false;
    /// <summary>
    /// Memory register used by the s, r, g and a keys; it starts at 0.
    /// </summary>
    double m_inMemoryNumber = 0;
    /// <summary>
    /// Button area from the last paint, used for the hover and click tests.
    /// </summary>
    Rectangle m_buttonRect;
    private CalculatorPanel m_panel;
    int m_maxLength = 12;
    GridCalculatorBox.CalculatorBoxCellEditor m_cellEditor;
    #endregion private fields
  }
}
