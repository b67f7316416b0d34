/*
 * A calculator-style numeric editor for grid cells. Each typed character goes to SendKey, which
 * builds the digit string of the number being entered. Operators, parentheses and "=" first commit
 * that string through CompleteNumber, which parses it with the invariant culture and pushes it
 * into an expression builder; the builder keeps the result in LastNumber. Text, Value and
 * Expression report either the number being typed or the builder's state, depending on
 * m_numberInProgress. A popup CalculatorPanel, created by the first ShowPanel, gets the expression
 * after every key, and the ICellEditor members forward to a nested editor that turns null and
 * DBNull cell values into zero and back.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using Xceed.Utils;
using Xceed.UI;


namespace Xceed.Grid.Editors
{
  /// <summary>
  /// These attributes keep the control out of the toolbox and out of editor browsing, and point the
  /// designer's defaults at MaxLength and its change event.
  /// </summary>
  [DefaultEvent( "MaxLengthChanged" )]
  [DefaultProperty( "MaxLength" )]
  [ToolboxItem( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridCalculatorBox : ThemedControl, ICellEditor
  {
    /// <summary>
    /// Holds the number being typed, built only from digits, '.', a leading '-', or the memory
    /// value written with the invariant culture. It only matters while m_numberInProgress is true.
    /// </summary>
    private string m_number = string.Empty;
    /// <summary>
    /// Set during each paint from the theme's combo-box layout and used for mouse hit tests, so
    /// before the first paint it is an empty rectangle.
    /// </summary>
    private Rectangle m_buttonRect;
    /// <summary>
    /// When true, the typed text is what Text, Value and Expression report. When false, they report
    /// the builder's state.
    /// </summary>
    private bool m_numberInProgress;
    /// <summary>
    /// Most keys set this; Escape and ActivateControl clear it. GetControlValue reads it to decide
    /// whether an untouched null or DBNull cell should come back unchanged.
    /// </summary>
    private bool m_editorTouched;
    /// <summary>
    /// Caps the length of m_number when digits are added, counting sign and separator: with 12,
    /// "-12345678901" already has 12 characters, so the next digit is dropped.
    /// </summary>
    private int m_maxLength = 12;
    /// <summary>
    /// The calculator memory register, changed by the S, A and R keys and read back by G.
    /// </summary>
    private double m_inMemoryNumber;
    private CalculatorPanel m_panel;
    private CalculatorBoxCellEditor m_cellEditor;

    /// <summary>
    /// Keys the control reports as input through IsInputKey. Alt+Down and Alt+Up reach OnKeyDown to
    /// toggle the panel, and Back reaches OnKeyPress as '\b'.
    /// </summary>
    private static readonly Keys[] InputKeys = new Keys[] { Keys.Alt | Keys.Down, Keys.Alt | Keys.Up, Keys.Back };
    private const int ButtonWidthConst = 6;
    /// <summary>
    /// IsInputChar accepts only these characters; SendKey also handles others, such as the memory
    /// letters, '±', Escape and backspace.
    /// </summary>
    private static readonly string InputChars = "0123456789.+-*xX/÷!()=";

    /// <summary>
    /// One text line plus four border heights plus 4 pixels: with FontHeight 13 and border height 1
    /// this gives 13 + 4 + 4 = 21. SetBoundsCore enforces it and GetFittedHeight reports it.
    /// </summary>
    private int FixedHeight
    {
      get
      {
        return this.FontHeight + SystemInformation.BorderSize.Height * 4 + 4;
      }
    }

    /// <summary>
    /// The first character of the current culture's decimal separator, or '.' if that lookup
    /// throws.
    /// </summary>
    private char DecimalSeparator
    {
      get
      {
        try
        {
          return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[ 0 ];
        }
        catch
        {
          return '.';
        }
      }
    }

    protected override Size DefaultSize
    {
      get
      {
        return new Size( 121, this.FixedHeight );
      }
    }

    /// <summary>
    /// Operator keys commit any pending number before they push their operator, so the builder
    /// always gets operands and operators in typed order. For "12+3=", the digits build "12"; '+'
    /// pushes 12 and then Addition; "3" is built; '=' pushes 3 and calls Evaluate.
    /// </summary>
    public void SendKey( char key )
    {
      switch( key )
      {
        case '\r':
        case '=':
          this.CompleteNumber();
          this.FlashButton( "=" );
          m_builder.Evaluate();
          m_editorTouched = true;
          break;

        case '+':
          this.CompleteNumber();
          this.FlashButton( "+" );
          m_builder.PushOperator( new Expressions.Addition() );
          m_editorTouched = true;
          break;

        case '-':
          this.CompleteNumber();
          this.FlashButton( "-" );
          m_builder.PushOperator( new Expressions.Substraction() );
          m_editorTouched = true;
          break;

        case '*':
        case 'x':
        case 'X':
          this.CompleteNumber();
          this.FlashButton( "X" );
          m_builder.PushOperator( new Expressions.Multiplication() );
          m_editorTouched = true;
          break;

        case '/':
        case '÷':
          this.CompleteNumber();
          this.FlashButton( "÷" );
          m_builder.PushOperator( new Expressions.Division() );
          m_editorTouched = true;
          break;

        case '(':
          // While a number is being typed, '(' is ignored, so "2(" starts no parenthesis. The
          // CompleteNumber call in this branch therefore never has a number to commit.
          if( !m_numberInProgress )
          {
            this.CompleteNumber();
            this.FlashButton( "(" );
            m_builder.PushDecoration( new Expressions.BeginParenthesis() );
            m_editorTouched = true;
          }
          break;

        case ')':
          this.CompleteNumber();
          this.FlashButton( ")" );
          m_builder.PushDecoration( new Expressions.EndParenthesis() );
          m_editorTouched = true;
          break;

        case '.':
          this.FlashButton( "." );

          // A second decimal key is ignored once the number holds a separator. The invariant
          // separator is used because the text is later parsed with the invariant culture, so both
          // must agree for CompleteNumber to succeed.
          if( m_number.IndexOf( '.' ) == -1 )
          {
            // A separator typed with no number in progress starts from "0", so "." shows as "0.".
            if( !m_numberInProgress )
              m_number = "0";

            m_number = m_number + '.';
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
          this.FlashButton( key.ToString() );

          // A lone "0" is replaced, so typing "0" then "5" gives "5" rather than "05". "0." is not
          // affected and becomes "0.5".
          if( m_number == "0" )
            m_number = string.Empty;

          // A dropped digit still marks the number as in progress.
          if( m_number.Length < m_maxLength )
            m_number += key.ToString();
          m_numberInProgress = true;
          m_editorTouched = true;
          break;

        // The first Escape clears only the entry being typed; a second Escape, with no entry,
        // resets the whole expression. It also clears the touched flag, so the value can again
        // return as null or DBNull.
        case '\u001B':
          this.FlashButton( "C" );

          if( m_numberInProgress )
          {
            m_number = string.Empty;
            m_numberInProgress = false;
          }
          else
          {
            m_builder.Reset();
          }

          m_editorTouched = false;
          break;

        // This deletes the last character of the typed number. An empty result becomes "0" and a
        // lone "-" becomes "-0", so the string always stays parseable.
        case '\b':
          this.FlashButton( "<-" );

          if( m_numberInProgress )
          {
            m_number = m_number.Substring( 0, m_number.Length - 1 );

            if( ( m_number.Length == 0 ) || ( m_number == "-" ) )
              m_number += "0";
          }

          m_editorTouched = true;
          break;

        // Stores the evaluated result in memory after committing the typed number; 'A' below adds
        // it to memory instead.
        case 'S':
        case 's':
          this.CompleteNumber();
          this.FlashButton( "M=" );
          m_builder.Evaluate();
          m_inMemoryNumber = m_builder.LastNumber;
          m_editorTouched = true;
          break;

        case 'R':
        case 'r':
          this.FlashButton( "MC" );
          m_inMemoryNumber = 0d;
          m_editorTouched = true;
          break;

        // Recalls memory as a new typed number, replacing any digits in progress.
        case 'G':
        case 'g':
          this.FlashButton( "M?" );
          m_numberInProgress = true;
          m_number = m_inMemoryNumber.ToString( CultureInfo.InvariantCulture );
          m_editorTouched = true;
          break;

        case 'A':
        case 'a':
          this.CompleteNumber();
          this.FlashButton( "M+" );
          m_builder.Evaluate();
          m_inMemoryNumber += m_builder.LastNumber;
          m_editorTouched = true;
          break;

        // Flips the sign only of a number being typed, so "12" becomes "-12" and back again; an
        // evaluated result is left as it is.
        case '±':
          this.FlashButton( "+/-" );

          if( m_numberInProgress )
          {
            if( m_number[ 0 ] == '-' )
            {
              m_number = m_number.Substring( 1, m_number.Length - 1 );
            }
            else
            {
              m_number = "-" + m_number;
            }
          }

          m_editorTouched = true;
          break;
      }

      // This runs for every character, including ones the switch ignores, so the display and any
      // open panel always show the current expression.
      this.Invalidate();

      if( m_panel != null )
        m_panel.SetExpression( this.Expression );
    }

    /// <summary>
    /// Escape counts as input only when there is an entry or expression to clear. Otherwise it
    /// follows normal dialog key processing.
    /// </summary>
    protected override bool IsInputKey( Keys keyData )
    {
      if( keyData == Keys.Escape )
        return ( m_numberInProgress || m_builder.CanReset );

      return ( Array.IndexOf( InputKeys, keyData ) != -1 );
    }

    protected override bool IsInputChar( char charCode )
    {
      return ( InputChars.IndexOf( charCode ) != -1 );
    }

    /// <summary>
    /// Only the height is overridden: any requested height is replaced by FixedHeight.
    /// </summary>
    protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified boundsSpecified )
    {
      base.SetBoundsCore( x, y, width, this.FixedHeight, boundsSpecified );
    }

    protected override void OnFontChanged( EventArgs e )
    {
      base.OnFontChanged( e );
    }

    /// <summary>
    /// The button state is chosen from the previous paint's m_buttonRect, before the rectangle is
    /// calculated again below. It is pressed when focused with the left button down over the
    /// button, and hot when hovered with no button down.
    /// </summary>
    protected override void OnPaint( PaintEventArgs e )
    {
      Size borderSize = SystemInformation.BorderSize;
      borderSize.Width += 1;
      borderSize.Height += 1;

      Rectangle clientRect = this.ClientRectangle;
      int state = 0;
      Point mousePosition = this.PointToClient( Cursor.Position );

      if( !this.Enabled )
      {
        state = ButtonUIState.Disabled;
      }
      else if( m_buttonRect.Contains( mousePosition ) )
      {
        if( this.Focused && ( ( Control.MouseButtons & MouseButtons.Left ) != 0 ) )
        {
          state = ButtonUIState.Down;
        }
        else if( Control.MouseButtons == MouseButtons.None )
        {
          state = ButtonUIState.Hot;
        }
      }

      Rectangle textRect;
      bool rightToLeft = false;

      this.Theme.CalculateComboBoxRectangles( clientRect, rightToLeft, out textRect, out m_buttonRect );
      this.Theme.PaintComboBox( e.Graphics, clientRect, new ButtonUIState( state ), 1d, textRect, m_buttonRect );

      // Uses the button's X coordinate as the text width and then insets it by 3 pixels: with the
      // button at X 100, the width goes to 102 and then to 96.
      textRect.Width = m_buttonRect.X + 2;
      textRect.Inflate( -3, -3 );

      using( Brush backBrush = new SolidBrush( this.Focused ? SystemColors.Highlight : this.BackColor ) )
      {
        e.Graphics.FillRectangle( backBrush, textRect );
      }

      using( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) )
      {
        format.Alignment = StringAlignment.Far;
        format.LineAlignment = StringAlignment.Center;

        using( Brush textBrush = new SolidBrush( this.Focused ? SystemColors.HighlightText : this.ForeColor ) )
        {
          e.Graphics.DrawString( this.Text, this.Font, textBrush, textRect, format );

          // Shows the open parenthesis count, such as "(2)", in small type at the top-left corner.
          if( m_builder.ParenthesisCount > 0 )
          {
            e.Graphics.DrawString(
              "(" + m_builder.ParenthesisCount.ToString( CultureInfo.InvariantCulture ) + ")",
              new Font( "Tahoma", 6f ),
              textBrush,
              ( float )( clientRect.Left + 2 ),
              ( float )( clientRect.Top + 2 ) );
          }
        }
      }

      base.OnPaint( e );
    }

    protected override void OnGotFocus( EventArgs e )
    {
      base.OnGotFocus( e );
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
      this.Invalidate();
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      this.Invalidate();
    }

    /// <summary>
    /// Hides the panel when focus leaves, unless the form's active control is the panel itself.
    /// </summary>
    protected override void OnLeave( EventArgs e )
    {
      base.OnLeave( e );

      if( ( m_panel != null ) && m_panel.Visible && ( this.FindForm().ActiveControl != m_panel ) )
        this.HidePanel();

      this.Invalidate();
    }

    /// <summary>
    /// While the panel is visible, any click closes it. Otherwise a click on the button opens it
    /// and focuses the control, but only while the control has mouse capture.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      if( ( m_panel != null ) && m_panel.Visible )
      {
        this.HidePanel();
      }
      else if( this.Capture && m_buttonRect.Contains( new Point( e.X, e.Y ) ) )
      {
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

    /// <summary>
    /// Alt+Down and Alt+Up toggle the panel only with no Ctrl or Shift held.
    /// </summary>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      if( e.Alt && !e.Control && !e.Shift )
      {
        if( ( e.KeyCode == Keys.Down ) || ( e.KeyCode == Keys.Up ) )
          this.TogglePanel();
      }

      base.OnKeyDown( e );
    }

    /// <summary>
    /// Every character goes to SendKey after the base handlers have run.
    /// </summary>
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      base.OnKeyPress( e );
      this.SendKey( e.KeyChar );
    }

    /// <summary>
    /// These internal wrappers let the nested cell editor reach the protected input overrides.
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

    /// <summary>
    /// Each explicit ICellEditor member forwards to m_cellEditor, so the control and the object
    /// from CellEditor share the same logic.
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
      // Cleared before each activation, so a cell that is only opened and left can return its
      // original null or DBNull.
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

    /// <summary>
    /// The setter throws outside 1..20 and raises MaxLengthChanged only on a real change. An
    /// m_number that is already longer is not shortened.
    /// </summary>
    [Description( "Gets of sets the maximum number of characters that can be entered in the GridCalculatorBox editor." )]
    [Category( "Behavior" )]
    [DefaultValue( 12 )]
    public int MaxLength
    {
      get
      {
        return m_maxLength;
      }
      set
      {
        if( ( value < 1 ) || ( value > 20 ) )
          throw new ArgumentOutOfRangeException( "MaxLength", value, "MaxLength must be greater than or equal to 1 and less than or equal to 20." );

        if( m_maxLength == value )
          return;

        m_maxLength = value;
        this.OnMaxLengthChanged( EventArgs.Empty );
      }
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the MaxLength property is changed." )]
    public event EventHandler MaxLengthChanged;

    protected virtual void OnMaxLengthChanged( EventArgs e )
    {
      EventHandler handler = this.MaxLengthChanged;

      if( handler != null )
        handler( this, e );
    }

    /// <summary>
    /// The getter returns the raw typed string or the invariant form of LastNumber. The setter
    /// parses with the invariant culture through Value and throws for text double.Parse rejects.
    /// </summary>
    public override string Text
    {
      get
      {
        if( m_numberInProgress )
          return m_number;

        return m_builder.LastNumber.ToString( CultureInfo.InvariantCulture );
      }
      set
      {
        this.Value = double.Parse( value, CultureInfo.InvariantCulture );
      }
    }

    /// <summary>
    /// The getter parses the typed text ("0." gives 0). The setter discards typed text and any
    /// pending expression, then stores the value as LastNumber so it is what the control shows.
    /// </summary>
    [Category("Appearance")]
    [Description( "The value calculated by the GridCalculatorBox editor." )]
    [DefaultValue( 0 )]
    public double Value
    {
      get
      {
        if( m_numberInProgress )
          return double.Parse( m_number, CultureInfo.InvariantCulture );

        return m_builder.LastNumber;
      }
      set
      {
        m_number = string.Empty;
        m_numberInProgress = false;
        m_builder.Reset();
        m_builder.LastNumber = value;
      }
    }

    /// <summary>
    /// Adds the typed number to the builder's pending expression. With nothing pending and nothing
    /// typed, it falls back to LastNumber.
    /// </summary>
    [Browsable(false)]
    public string Expression
    {
      get
      {
        string expression = m_builder.Expression;

        if( m_numberInProgress )
          return expression + m_number;

        if( expression.Length > 0 )
          return expression;

        return m_builder.LastNumber.ToString( CultureInfo.InvariantCulture );
      }
    }

    /// <summary>
    /// The panel is created on first use and reused afterwards, and gets the current expression
    /// before it is shown.
    /// </summary>
    public void ShowPanel()
    {
      if( m_panel == null )
        m_panel = new CalculatorPanel( this );

      m_panel.SetExpression( this.Expression );
      m_panel.Show();
    }

    public void HidePanel()
    {
      if( m_panel != null )
        m_panel.Hide();
    }

    public void TogglePanel()
    {
      if( ( m_panel == null ) || !m_panel.Visible )
      {
        this.ShowPanel();
        return;
      }

      this.HidePanel();
    }

    /// <summary>
    /// Does nothing when no number is in progress. The typed state is cleared before the push, so
    /// Text and Value then read from the builder.
    /// </summary>
    private void CompleteNumber()
    {
      if( m_numberInProgress )
      {
        Expressions.Number number = new Expressions.Number( double.Parse( m_number, CultureInfo.InvariantCulture ) );
        m_number = string.Empty;
        m_numberInProgress = false;
        m_builder.PushValue( number );
      }
    }

    /// <summary>
    /// Captions must match the panel's button captions; nothing happens while the panel is hidden.
    /// </summary>
    private void FlashButton( string caption )
    {
      if( ( m_panel != null ) && m_panel.Visible )
        m_panel.FlashButton( caption );
    }

    /// <summary>
    /// Holds pending operands and operators, the open parenthesis count and LastNumber, which
    /// SendKey, painting and the value properties all share.
    /// </summary>
    private Expressions.ExpressionBuilder m_builder = new Expressions.ExpressionBuilder();

    /// <summary>
    /// User painting with double buffering avoids flicker, and Selectable lets the control take
    /// focus and key input.
    /// </summary>
    public GridCalculatorBox()
    {
      this.SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.StandardClick |
        ControlStyles.Selectable |
        ControlStyles.StandardDoubleClick |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.CacheText |
        ControlStyles.DoubleBuffer,
        true );

      m_cellEditor = new CalculatorBoxCellEditor( this );
    }

    /// <summary>
    /// Remembers whether the last value set was null or DBNull, so that an untouched zero can be
    /// returned in the same form.
    /// </summary>
    private class CalculatorBoxCellEditor : ICellEditor
    {
      private GridCalculatorBox m_gridCalculatorBox;
      private bool m_valueWasNull;
      private bool m_valueWasDBNull;

      public CalculatorBoxCellEditor( GridCalculatorBox gridCalculatorBox )
      {
        m_gridCalculatorBox = gridCalculatorBox;
      }

      /// <summary>
      /// Both flags reset on each call. Null and DBNull show as 0; any other value is converted to
      /// double with the supplied format provider.
      /// </summary>
      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_valueWasNull = true;
          m_gridCalculatorBox.Value = 0d;
          return;
        }

        if( value == DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_gridCalculatorBox.Value = 0d;
          return;
        }

        m_gridCalculatorBox.Value = ( double )XceedConvert.ChangeType( value, SystemTypes.DoubleType, customFormatProvider );
      }

      /// <summary>
      /// Commits any typed number and evaluates the expression. It returns null or DBNull only when
      /// the result is 0, the original value was that kind, and the user never touched the editor.
      /// Typing "0" into a DBNull cell therefore returns 0d.
      /// </summary>
      public object GetControlValue()
      {
        m_gridCalculatorBox.CompleteNumber();
        double result = m_gridCalculatorBox.m_builder.Evaluate();

        if( ( result == 0d ) && ( m_valueWasDBNull || m_valueWasNull ) && !m_gridCalculatorBox.m_editorTouched )
        {
          if( m_valueWasNull )
            return null;

          return DBNull.Value;
        }

        return result;
      }

      /// <summary>
      /// No work is done here; the outer ActivateControl clears m_editorTouched before it calls
      /// this.
      /// </summary>
      public void ActivateControl( Cell cell )
      {
      }

      /// <summary>
      /// Activation keys and characters are the same sets the control accepts as input, so typing a
      /// digit or an operator on an inactive cell starts editing.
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

      public int GetFittedWidth()
      {
        return -1;
      }

      /// <summary>
      /// The mode is ignored; the height is always FixedHeight.
      /// </summary>
      public int GetFittedHeight( AutoHeightMode mode )
      {
        return m_gridCalculatorBox.FixedHeight;
      }
    }
  }
}
