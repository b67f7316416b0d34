/*
 * A small popup keypad of themed buttons that sends each click to the owning GridCalculatorBox as
 * one character through SendKey. Digits, operators, parentheses, the decimal point and equals send
 * their own caption, while the clear, back, sign and memory buttons send fixed characters. Show
 * places the panel on the editor's form, under the editor or above it when there is more room
 * there. The calculator box can call SetExpression to fill the bottom strip and FlashButton to
 * animate the button matching a caption.
 */
namespace Xceed.Grid.Editors 
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class CalculatorPanel : UserControl 
{
    /// <summary>
    /// Each button turns off the Selectable style, so clicking it does not take focus away from the
    /// control that holds it.
    /// </summary>
    internal class NotSelectableButton : Xceed.Grid.Controls.ThemedButton
    {
        private CalculatorPanel m_calculatorPanel;

        public NotSelectableButton( CalculatorPanel panel )
        {
            this.SetStyle( ControlStyles.Selectable, false );
            m_calculatorPanel = panel;
        }

        /// <summary>
        /// With no panel given, DefaultTheme always falls back to the system theme.
        /// </summary>
        public NotSelectableButton()
        {
            this.SetStyle( ControlStyles.Selectable, false );
        }

        /// <summary>
        /// Buttons built with a panel follow that panel's resolved Theme, so a theme set on the
        /// panel reaches every key.
        /// </summary>
        protected internal override Xceed.UI.Theme DefaultTheme
        {
            get
            {
                if( m_calculatorPanel != null )
                    return m_calculatorPanel.Theme;

                return Xceed.UI.ThemeCache.System;
            }
        }
    }

  // Panel contents
  private CalculatorPanel.NotSelectableButton MemoryClearButton;
  private CalculatorPanel.NotSelectableButton Button2;
  private CalculatorPanel.NotSelectableButton Button3;
  private CalculatorPanel.NotSelectableButton Button4;
  private CalculatorPanel.NotSelectableButton ClearButton;
  private CalculatorPanel.NotSelectableButton BackButton;
  private CalculatorPanel.NotSelectableButton OpenParButton;
  private CalculatorPanel.NotSelectableButton CloseParButton;
  private CalculatorPanel.NotSelectableButton DivideButton;
  private CalculatorPanel.NotSelectableButton MultiplyButton;
  private CalculatorPanel.NotSelectableButton SevenButton;
  private CalculatorPanel.NotSelectableButton EightButton;
  private CalculatorPanel.NotSelectableButton NineButton;
  private CalculatorPanel.NotSelectableButton FourButton;
  private CalculatorPanel.NotSelectableButton FiveButton;
  private CalculatorPanel.NotSelectableButton SixButton;
  private CalculatorPanel.NotSelectableButton SubstractButton;
  private CalculatorPanel.NotSelectableButton TwoButton;
  private CalculatorPanel.NotSelectableButton ThreeButton;
  private CalculatorPanel.NotSelectableButton AddButton;
  private CalculatorPanel.NotSelectableButton ZeroButton;
  private CalculatorPanel.NotSelectableButton ChangeSignButton;
  private CalculatorPanel.NotSelectableButton DecimalButton;
  private CalculatorPanel.NotSelectableButton EqualsButton;
  private ToolTip ButtonToolTips;
  private CalculatorPanel.NotSelectableButton ExpressionButton;
  private CalculatorPanel.NotSelectableButton OneButton;

  // Required designer variable.
  private System.ComponentModel.Container components = null;

  //
  // Member Variables
  //
  private GridCalculatorBox m_calculator;

  // Themes
  private Xceed.UI.Theme m_theme;


  // *** Properties ***

  // Theme
  internal Xceed.UI.Theme Theme
  {
    // The theme is resolved in order: the panel's own value, then the calculator's theme, then the
    // system theme.
    get
    {
      if( m_theme == null )
      {
        if( m_calculator.Theme != null)
          return m_calculator.Theme;
        else
          return this.DefaultTheme;
      }

      return m_theme;
    }
    set
    {
      // Assigning null clears the panel's own theme so the getter falls back again.
      if( value == null )
      {
        m_theme = null;
        return;
      }

      if( value.Equals( m_theme ) )
        return;

      m_theme = value;
    }
  }

	protected internal Xceed.UI.Theme DefaultTheme
	{
		get
		{
      return Xceed.UI.ThemeCache.System;
		}
	}




  public CalculatorPanel( GridCalculatorBox calculator )
    : base()
  {
    // This call is required by the Windows.Forms Designer.
    InitializeComponent();

    // The panel keeps its designed size under auto-scaling, and because it is not selectable and
    // does not cause validation, showing or clicking it does not pull focus or validation away
    // from the editor.
    SetStyle( ControlStyles.FixedWidth |
              ControlStyles.FixedHeight |
              ControlStyles.SupportsTransparentBackColor,
              true );
    SetStyle( ControlStyles.Selectable, false );
    this.CausesValidation = false;

    m_calculator = calculator;
  }

  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      if( components != null )
      {
        components.Dispose();
      }
    }
    base.Dispose( disposing );
  }

  #region Component Designer generated code
  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
      this.components = new System.ComponentModel.Container();
      this.MemoryClearButton = new CalculatorPanel.NotSelectableButton( this );
      this.Button2 = new CalculatorPanel.NotSelectableButton( this );
      this.Button3 = new CalculatorPanel.NotSelectableButton( this );
      this.Button4 = new CalculatorPanel.NotSelectableButton( this );
      this.ClearButton = new CalculatorPanel.NotSelectableButton( this );
      this.BackButton = new CalculatorPanel.NotSelectableButton( this );
      this.OpenParButton = new CalculatorPanel.NotSelectableButton( this );
      this.CloseParButton = new CalculatorPanel.NotSelectableButton( this );
      this.DivideButton = new CalculatorPanel.NotSelectableButton( this );
      this.MultiplyButton = new CalculatorPanel.NotSelectableButton( this );
      this.SevenButton = new CalculatorPanel.NotSelectableButton( this );
      this.EightButton = new CalculatorPanel.NotSelectableButton( this );
      this.NineButton = new CalculatorPanel.NotSelectableButton( this );
      this.FourButton = new CalculatorPanel.NotSelectableButton( this );
      this.FiveButton = new CalculatorPanel.NotSelectableButton( this );
      this.SixButton = new CalculatorPanel.NotSelectableButton( this );
      this.SubstractButton = new CalculatorPanel.NotSelectableButton( this );
      this.TwoButton = new CalculatorPanel.NotSelectableButton( this );
      this.ThreeButton = new CalculatorPanel.NotSelectableButton( this );
      this.AddButton = new CalculatorPanel.NotSelectableButton( this );
      this.ZeroButton = new CalculatorPanel.NotSelectableButton( this );
      this.ChangeSignButton = new CalculatorPanel.NotSelectableButton( this );
      this.DecimalButton = new CalculatorPanel.NotSelectableButton( this );
      this.EqualsButton = new CalculatorPanel.NotSelectableButton( this );
      this.ButtonToolTips = new System.Windows.Forms.ToolTip( this.components );
      this.ExpressionButton = new CalculatorPanel.NotSelectableButton( this );
      this.OneButton = new CalculatorPanel.NotSelectableButton( this );
      this.SuspendLayout();
      // 
      // MemoryClearButton
      // 
      this.MemoryClearButton.BackColor = System.Drawing.Color.Transparent;
      this.MemoryClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.MemoryClearButton.ForeColor = System.Drawing.Color.Red;
      this.MemoryClearButton.Location = new System.Drawing.Point( 0, 18 );
      this.MemoryClearButton.Name = "MemoryClearButton";
      this.MemoryClearButton.Size = new System.Drawing.Size( 27, 18 );
      this.MemoryClearButton.TabIndex = 26;
      this.MemoryClearButton.Text = "MC";
      this.ButtonToolTips.SetToolTip( this.MemoryClearButton, "Memory Clear ( R key )" );
      this.MemoryClearButton.Click += new System.EventHandler( this.MemoryClearButton_Click );
      this.MemoryClearButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.MemoryClearButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // Button2
      // 
      this.Button2.BackColor = System.Drawing.Color.Transparent;
      this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Button2.ForeColor = System.Drawing.Color.Red;
      this.Button2.Location = new System.Drawing.Point( 0, 36 );
      this.Button2.Name = "Button2";
      this.Button2.Size = new System.Drawing.Size( 27, 18 );
      this.Button2.TabIndex = 27;
      this.Button2.Text = "M=";
      this.ButtonToolTips.SetToolTip( this.Button2, "Memory Set ( S key )" );
      this.Button2.Click += new System.EventHandler( this.Button2_Click );
      this.Button2.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.Button2.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // Button3
      // 
      this.Button3.BackColor = System.Drawing.Color.Transparent;
      this.Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Button3.ForeColor = System.Drawing.Color.Red;
      this.Button3.Location = new System.Drawing.Point( 0, 54 );
      this.Button3.Name = "Button3";
      this.Button3.Size = new System.Drawing.Size( 27, 18 );
      this.Button3.TabIndex = 28;
      this.Button3.Text = "M+";
      this.ButtonToolTips.SetToolTip( this.Button3, "Memory Add ( A key )" );
      this.Button3.Click += new System.EventHandler( this.Button3_Click );
      this.Button3.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.Button3.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // Button4
      // 
      this.Button4.BackColor = System.Drawing.Color.Transparent;
      this.Button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Button4.ForeColor = System.Drawing.Color.Red;
      this.Button4.Location = new System.Drawing.Point( 0, 72 );
      this.Button4.Name = "Button4";
      this.Button4.Size = new System.Drawing.Size( 27, 18 );
      this.Button4.TabIndex = 29;
      this.Button4.Text = "M?";
      this.ButtonToolTips.SetToolTip( this.Button4, "Memory Recall ( G key )" );
      this.Button4.Click += new System.EventHandler( this.Button4_Click );
      this.Button4.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.Button4.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // ClearButton
      // 
      this.ClearButton.BackColor = System.Drawing.Color.Transparent;
      this.ClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ClearButton.ForeColor = System.Drawing.Color.Red;
      this.ClearButton.Location = new System.Drawing.Point( 0, 0 );
      this.ClearButton.Name = "ClearButton";
      this.ClearButton.Size = new System.Drawing.Size( 27, 18 );
      this.ClearButton.TabIndex = 30;
      this.ClearButton.Text = "C";
      this.ButtonToolTips.SetToolTip( this.ClearButton, "Clear" );
      this.ClearButton.Click += new System.EventHandler( this.ClearButton_Click );
      this.ClearButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.ClearButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // BackButton
      // 
      this.BackButton.BackColor = System.Drawing.Color.Transparent;
      this.BackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BackButton.ForeColor = System.Drawing.Color.Navy;
      this.BackButton.Location = new System.Drawing.Point( 28, 0 );
      this.BackButton.Name = "BackButton";
      this.BackButton.Size = new System.Drawing.Size( 27, 18 );
      this.BackButton.TabIndex = 31;
      this.BackButton.Text = "<-";
      this.ButtonToolTips.SetToolTip( this.BackButton, "Back" );
      this.BackButton.Click += new System.EventHandler( this.BackButton_Click );
      this.BackButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.BackButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // OpenParButton
      // 
      this.OpenParButton.BackColor = System.Drawing.Color.Transparent;
      this.OpenParButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.OpenParButton.Font = new System.Drawing.Font( "Tahoma", 6.5F );
      this.OpenParButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.OpenParButton.Location = new System.Drawing.Point( 54, 0 );
      this.OpenParButton.Name = "OpenParButton";
      this.OpenParButton.Size = new System.Drawing.Size( 27, 18 );
      this.OpenParButton.TabIndex = 32;
      this.OpenParButton.Text = "(";
      this.ButtonToolTips.SetToolTip( this.OpenParButton, "Open Parenthesis" );
      this.OpenParButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.OpenParButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.OpenParButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // CloseParButton
      // 
      this.CloseParButton.BackColor = System.Drawing.Color.Transparent;
      this.CloseParButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.CloseParButton.Font = new System.Drawing.Font( "Tahoma", 6.5F );
      this.CloseParButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.CloseParButton.Location = new System.Drawing.Point( 80, 0 );
      this.CloseParButton.Name = "CloseParButton";
      this.CloseParButton.Size = new System.Drawing.Size( 27, 18 );
      this.CloseParButton.TabIndex = 33;
      this.CloseParButton.Text = ")";
      this.ButtonToolTips.SetToolTip( this.CloseParButton, "Close Parenthesis" );
      this.CloseParButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.CloseParButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.CloseParButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // DivideButton
      // 
      this.DivideButton.BackColor = System.Drawing.Color.Transparent;
      this.DivideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.DivideButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.DivideButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.DivideButton.Location = new System.Drawing.Point( 106, 0 );
      this.DivideButton.Name = "DivideButton";
      this.DivideButton.Size = new System.Drawing.Size( 27, 18 );
      this.DivideButton.TabIndex = 34;
      this.DivideButton.Text = "÷";
      this.ButtonToolTips.SetToolTip( this.DivideButton, "Divide" );
      this.DivideButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.DivideButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.DivideButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // MultiplyButton
      // 
      this.MultiplyButton.BackColor = System.Drawing.Color.Transparent;
      this.MultiplyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.MultiplyButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.MultiplyButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.MultiplyButton.Location = new System.Drawing.Point( 106, 18 );
      this.MultiplyButton.Name = "MultiplyButton";
      this.MultiplyButton.Size = new System.Drawing.Size( 27, 18 );
      this.MultiplyButton.TabIndex = 35;
      this.MultiplyButton.Text = "x";
      this.ButtonToolTips.SetToolTip( this.MultiplyButton, "Multiply" );
      this.MultiplyButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.MultiplyButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.MultiplyButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // SevenButton
      // 
      this.SevenButton.BackColor = System.Drawing.Color.Transparent;
      this.SevenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SevenButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.SevenButton.Location = new System.Drawing.Point( 28, 18 );
      this.SevenButton.Name = "SevenButton";
      this.SevenButton.Size = new System.Drawing.Size( 27, 18 );
      this.SevenButton.TabIndex = 36;
      this.SevenButton.Text = "7";
      this.SevenButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.SevenButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.SevenButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // EightButton
      // 
      this.EightButton.BackColor = System.Drawing.Color.Transparent;
      this.EightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.EightButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.EightButton.Location = new System.Drawing.Point( 54, 18 );
      this.EightButton.Name = "EightButton";
      this.EightButton.Size = new System.Drawing.Size( 27, 18 );
      this.EightButton.TabIndex = 37;
      this.EightButton.Text = "8";
      this.EightButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.EightButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.EightButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // NineButton
      // 
      this.NineButton.BackColor = System.Drawing.Color.Transparent;
      this.NineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.NineButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.NineButton.Location = new System.Drawing.Point( 80, 18 );
      this.NineButton.Name = "NineButton";
      this.NineButton.Size = new System.Drawing.Size( 27, 18 );
      this.NineButton.TabIndex = 38;
      this.NineButton.Text = "9";
      this.NineButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.NineButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.NineButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // FourButton
      // 
      this.FourButton.BackColor = System.Drawing.Color.Transparent;
      this.FourButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.FourButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.FourButton.Location = new System.Drawing.Point( 28, 36 );
      this.FourButton.Name = "FourButton";
      this.FourButton.Size = new System.Drawing.Size( 27, 18 );
      this.FourButton.TabIndex = 39;
      this.FourButton.Text = "4";
      this.FourButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.FourButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.FourButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // FiveButton
      // 
      this.FiveButton.BackColor = System.Drawing.Color.Transparent;
      this.FiveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.FiveButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.FiveButton.Location = new System.Drawing.Point( 54, 36 );
      this.FiveButton.Name = "FiveButton";
      this.FiveButton.Size = new System.Drawing.Size( 27, 18 );
      this.FiveButton.TabIndex = 40;
      this.FiveButton.Text = "5";
      this.FiveButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.FiveButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.FiveButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // SixButton
      // 
      this.SixButton.BackColor = System.Drawing.Color.Transparent;
      this.SixButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SixButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.SixButton.Location = new System.Drawing.Point( 80, 36 );
      this.SixButton.Name = "SixButton";
      this.SixButton.Size = new System.Drawing.Size( 27, 18 );
      this.SixButton.TabIndex = 41;
      this.SixButton.Text = "6";
      this.SixButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.SixButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.SixButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // SubstractButton
      // 
      this.SubstractButton.BackColor = System.Drawing.Color.Transparent;
      this.SubstractButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SubstractButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.SubstractButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.SubstractButton.Location = new System.Drawing.Point( 106, 36 );
      this.SubstractButton.Name = "SubstractButton";
      this.SubstractButton.Size = new System.Drawing.Size( 27, 18 );
      this.SubstractButton.TabIndex = 42;
      this.SubstractButton.Text = "-";
      this.ButtonToolTips.SetToolTip( this.SubstractButton, "Substract" );
      this.SubstractButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.SubstractButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.SubstractButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // TwoButton
      // 
      this.TwoButton.BackColor = System.Drawing.Color.Transparent;
      this.TwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.TwoButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.TwoButton.Location = new System.Drawing.Point( 54, 54 );
      this.TwoButton.Name = "TwoButton";
      this.TwoButton.Size = new System.Drawing.Size( 27, 18 );
      this.TwoButton.TabIndex = 44;
      this.TwoButton.Text = "2";
      this.TwoButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.TwoButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.TwoButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // ThreeButton
      // 
      this.ThreeButton.BackColor = System.Drawing.Color.Transparent;
      this.ThreeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ThreeButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.ThreeButton.Location = new System.Drawing.Point( 80, 54 );
      this.ThreeButton.Name = "ThreeButton";
      this.ThreeButton.Size = new System.Drawing.Size( 27, 18 );
      this.ThreeButton.TabIndex = 45;
      this.ThreeButton.Text = "3";
      this.ThreeButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.ThreeButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.ThreeButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // AddButton
      // 
      this.AddButton.BackColor = System.Drawing.Color.Transparent;
      this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.AddButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.AddButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.AddButton.Location = new System.Drawing.Point( 106, 54 );
      this.AddButton.Name = "AddButton";
      this.AddButton.Size = new System.Drawing.Size( 27, 18 );
      this.AddButton.TabIndex = 46;
      this.AddButton.Text = "+";
      this.ButtonToolTips.SetToolTip( this.AddButton, "Add" );
      this.AddButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.AddButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.AddButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // ZeroButton
      // 
      this.ZeroButton.BackColor = System.Drawing.Color.Transparent;
      this.ZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ZeroButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.ZeroButton.Location = new System.Drawing.Point( 28, 72 );
      this.ZeroButton.Name = "ZeroButton";
      this.ZeroButton.Size = new System.Drawing.Size( 27, 18 );
      this.ZeroButton.TabIndex = 47;
      this.ZeroButton.Text = "0";
      this.ZeroButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.ZeroButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.ZeroButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // ChangeSignButton
      // 
      this.ChangeSignButton.BackColor = System.Drawing.Color.Transparent;
      this.ChangeSignButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ChangeSignButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.ChangeSignButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.ChangeSignButton.Location = new System.Drawing.Point( 54, 72 );
      this.ChangeSignButton.Name = "ChangeSignButton";
      this.ChangeSignButton.Size = new System.Drawing.Size( 27, 18 );
      this.ChangeSignButton.TabIndex = 48;
      this.ChangeSignButton.Text = "±";
      this.ButtonToolTips.SetToolTip( this.ChangeSignButton, "Change Sign" );
      this.ChangeSignButton.Click += new System.EventHandler( this.ChangeSignButton_Click );
      this.ChangeSignButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.ChangeSignButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // DecimalButton
      // 
      this.DecimalButton.BackColor = System.Drawing.Color.Transparent;
      this.DecimalButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.DecimalButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.DecimalButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.DecimalButton.Location = new System.Drawing.Point( 80, 72 );
      this.DecimalButton.Name = "DecimalButton";
      this.DecimalButton.Size = new System.Drawing.Size( 27, 18 );
      this.DecimalButton.TabIndex = 49;
      this.DecimalButton.Text = ".";
      this.ButtonToolTips.SetToolTip( this.DecimalButton, "Decimal Separator" );
      this.DecimalButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.DecimalButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.DecimalButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // EqualsButton
      // 
      this.EqualsButton.BackColor = System.Drawing.Color.Transparent;
      this.EqualsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.EqualsButton.Font = new System.Drawing.Font( "Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.EqualsButton.ForeColor = System.Drawing.Color.MidnightBlue;
      this.EqualsButton.Location = new System.Drawing.Point( 106, 72 );
      this.EqualsButton.Name = "EqualsButton";
      this.EqualsButton.Size = new System.Drawing.Size( 27, 18 );
      this.EqualsButton.TabIndex = 50;
      this.EqualsButton.Text = "=";
      this.ButtonToolTips.SetToolTip( this.EqualsButton, "Equals" );
      this.EqualsButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.EqualsButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.EqualsButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // ExpressionButton
      // 
      this.ExpressionButton.BackColor = System.Drawing.SystemColors.Info;
      this.ExpressionButton.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ExpressionButton.Enabled = false;
      this.ExpressionButton.ForeColor = System.Drawing.SystemColors.InfoText;
      this.ExpressionButton.Location = new System.Drawing.Point( 0, 92 );
      this.ExpressionButton.Name = "ExpressionButton";
      this.ExpressionButton.Size = new System.Drawing.Size( 133, 28 );
      this.ExpressionButton.TabIndex = 51;
      // 
      // OneButton
      // 
      this.OneButton.BackColor = System.Drawing.Color.Transparent;
      this.OneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.OneButton.Font = new System.Drawing.Font( "Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.OneButton.ForeColor = System.Drawing.Color.RoyalBlue;
      this.OneButton.Location = new System.Drawing.Point( 28, 54 );
      this.OneButton.Name = "OneButton";
      this.OneButton.Size = new System.Drawing.Size( 27, 18 );
      this.OneButton.TabIndex = 43;
      this.OneButton.Text = "1";
      this.OneButton.Click += new System.EventHandler( this.AnyButton_Click );
      this.OneButton.MouseLeave += new System.EventHandler( this.AnyButton_MouseLeave );
      this.OneButton.MouseEnter += new System.EventHandler( this.AnyButton_MouseEnter );
      // 
      // CalculatorPanel
      // 
      this.Controls.Add( ( System.Windows.Forms.Control )this.DivideButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.CloseParButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.EqualsButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.AddButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.SubstractButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.Button4 );
      this.Controls.Add( ( System.Windows.Forms.Control )this.Button3 );
      this.Controls.Add( ( System.Windows.Forms.Control )this.Button2 );
      this.Controls.Add( ( System.Windows.Forms.Control )this.MultiplyButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.ClearButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.OpenParButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.ExpressionButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.DecimalButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.ChangeSignButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.ZeroButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.ThreeButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.TwoButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.OneButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.SixButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.FiveButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.FourButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.NineButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.EightButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.SevenButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.BackButton );
      this.Controls.Add( ( System.Windows.Forms.Control )this.MemoryClearButton );
      this.Font = new System.Drawing.Font( "Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
      this.Name = "CalculatorPanel";
      this.Size = new System.Drawing.Size( 133, 120 );
      this.ResumeLayout( false );

  }
  #endregion



  /// <summary>
  /// Requires the calculator to sit on a form and have a parent: its location is turned into screen
  /// coordinates through the parent, then into the form's client coordinates.
  /// </summary>
  public new void Show()
  {
    Form form = this.m_calculator.FindForm();

    Point showpoint = form.PointToClient(
      m_calculator.Parent.PointToScreen( m_calculator.Location ) );
    
    // Make sure the popup window stays inside the form
    if( showpoint.X + this.Width > form.ClientSize.Width )
      showpoint.X = form.ClientSize.Width - this.Width;
    // When there is no room below the editor, the panel goes on whichever side has more space.
    // Example: form client height 300, editor at Y 250 and height 20, panel height 120: 250 > 300 - 20 -
    // 250 = 30, so the panel moves up to Y 130.
    if( showpoint.Y + m_calculator.Height + this.Height > form.ClientSize.Height)
    {
      if( showpoint.Y > form.ClientSize.Height - m_calculator.Height - showpoint.Y )
        showpoint.Y -= this.Height;
      else
        showpoint.Y += m_calculator.Height;
    }
    else
      showpoint.Y += m_calculator.Height;

    this.Location = showpoint;

    // Adding the panel to the form's own controls lets it overlap the editor's siblings, and
    // BringToFront keeps it on top of them.
    form.Controls.Add( this );
    this.BringToFront();

    base.Show();
  }


  public new void Hide()
  {
    base.Hide();
  }


  public void SetExpression( string expression )
  {
    this.ExpressionButton.Text = expression;
  }


  /// <summary>
  /// Only the first Button whose text equals the caption exactly is flashed; with no match nothing
  /// happens.
  /// </summary>
  public void FlashButton( string caption )
  {
    foreach( Control ctl in this.Controls )
    {
      if( ctl is System.Windows.Forms.Button && ctl.Text == caption )
      {
        this.FlashButton( ctl );
        break;
      }
    }
  }

  /// <summary>
  /// The cast holds for this panel's buttons, since they all derive from ThemedButton.
  /// </summary>
  protected void FlashButton( Control Button )
  {
    Xceed.Grid.Controls.ThemedButton focusButton =
      ( Xceed.Grid.Controls.ThemedButton )Button;
    focusButton.SimulatePush();
  }



	private void ClearButton_Click(object sender, EventArgs e)
	{
    // Character 27 is Escape, used here for clear.
    this.m_calculator.SendKey( (char)27 );
	}

	private void BackButton_Click(object sender, EventArgs e)
	{
    // Character 8 is Backspace.
    this.m_calculator.SendKey( (char)8 );
	}

	/// <summary>
	/// Sends the first character of the caption, so "7" sends '7', "÷" sends '÷' and "x" sends 'x'.
	/// </summary>
	private void AnyButton_Click(object sender, EventArgs e)
	{
    this.m_calculator.SendKey( ((System.Windows.Forms.Button)sender).Text[0] );
	}

	private void ChangeSignButton_Click(object sender, System.EventArgs e)
	{
		this.m_calculator.SendKey( '±' );
	}

	private void AnyButton_MouseEnter(object sender, EventArgs e)
	{
    System.Windows.Forms.Button button =
      (System.Windows.Forms.Button)sender;
    // Update repaints the button right away so the hover color shows at once.
    button.BackColor = SystemColors.ControlDark;
    button.Update();
	}

	private void AnyButton_MouseLeave(object sender, EventArgs e)
	{
    System.Windows.Forms.Button button =
      (System.Windows.Forms.Button)sender;
    // The button gets the system Control color, not the Transparent color it was given at design
    // time.
    button.BackColor = SystemColors.Control;
    button.Update();
	}

	/// <summary>
	/// The four memory keys send the letters named in their tooltips: r clear, s set, a add, g
	/// recall.
	/// </summary>
	private void MemoryClearButton_Click(object sender, EventArgs e)
	{
    this.m_calculator.SendKey( 'r' );
	}

	private void Button2_Click(object sender, EventArgs e)
	{
    this.m_calculator.SendKey( 's' );
	}

	private void Button3_Click(object sender, EventArgs e)
	{
    this.m_calculator.SendKey( 'a' );
	}

	private void Button4_Click(object sender, EventArgs e)
	{
    this.m_calculator.SendKey( 'g' );
	}
}
}
