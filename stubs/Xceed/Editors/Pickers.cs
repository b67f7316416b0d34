// Stand-in (stubs/Xceed): Xceed.Editors.WinDatePicker (a WinTextBox editing a date, with a calendar drop-down),
// WinCalendar (the calendar), WinNumericTextBox (a WinTextBox editing a number of a given type), DropDownContainer /
// ResizableFloatingWindow (the window a WinTextBox's drop-down control is shown in) and the editors' Licenser check.
// Written from the grid's DateEditor/NumericEditor/viewers and the client forms; called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Editors
{
  public class WinDatePicker : WinTextBox
  {
    public WinDatePicker()
      : this( typeof( WinDatePicker ), EnhancedBorderStyle.FixedSingle, true )
    {
    }

    public WinDatePicker( Type callerType, EnhancedBorderStyle borderStyle, bool allowDropDown )
      : base( callerType, borderStyle )
    {
      m_allowDropDown = allowDropDown;
      this.TextBoxArea.Leave += new EventHandler( this.TextBoxArea_Leave );
      this.DropDownButton.Visible = allowDropDown;
      this.UpdateText();
    }

    public event EventHandler ValueChanged;

    /// <summary>The date; NullDate stands for no date.</summary>
    public DateTime Value
    {
      get { return m_value; }
      set
      {
        if( m_value == value )
          return;
        m_value = value;
        this.UpdateText();
        if( this.ValueChanged != null )
          this.ValueChanged( this, EventArgs.Empty );
      }
    }

    public DateTime NullDate
    {
      get { return m_nullDate; }
      set
      {
        bool wasNull = ( m_value == m_nullDate );
        m_nullDate = value;
        if( wasNull )
          m_value = value;
        this.UpdateText();
      }
    }

    public void ResetNullDate()
    {
      this.NullDate = DateTime.MinValue;
    }

    /// <summary>The text shown for the null date.</summary>
    public string NullDateString
    {
      get { return m_nullDateString; }
      set { m_nullDateString = value ?? string.Empty; this.UpdateText(); }
    }

    public IFormatProvider EditFormatProvider { get { return m_editFormatProvider; } set { m_editFormatProvider = value; } }
    public string EditFormatSpecifier { get { return m_editFormatSpecifier; } set { m_editFormatSpecifier = value; } }
    public IFormatProvider DisplayFormatProvider { get { return m_displayFormatProvider; } set { m_displayFormatProvider = value; this.UpdateText(); } }
    public string DisplayFormatSpecifier { get { return m_displayFormatSpecifier; } set { m_displayFormatSpecifier = value; this.UpdateText(); } }

    /// <summary>The calendar shown in the drop-down.</summary>
    public new WinCalendar DropDownControl
    {
      get { return (WinCalendar)base.DropDownControl; }
    }

    protected override Control CreateDefaultDropDownControl()
    {
      if( !m_allowDropDown )
        return null;

      WinCalendar calendar = new WinCalendar();
      calendar.DateSelected += new EventHandler( this.Calendar_DateSelected );
      return calendar;
    }

    protected override void OnDroppedDownChanged( EventArgs e )
    {
      if( this.DroppedDown && m_value != m_nullDate )
        this.DropDownControl.SelectedDate = m_value;
      base.OnDroppedDownChanged( e );
    }

    private void Calendar_DateSelected( object sender, EventArgs e )
    {
      this.Value = this.DropDownControl.SelectedDate;
      this.DroppedDown = false;
    }

    /// <summary>Reads a typed date back when the text area is left; text that is not a date keeps the previous value.</summary>
    private void TextBoxArea_Leave( object sender, EventArgs e )
    {
      string text = this.TextBoxArea.Text.Trim();
      if( text.Length == 0 || text == m_nullDateString )
      {
        this.Value = m_nullDate;
        return;
      }

      DateTime date;
      IFormatProvider provider = m_editFormatProvider ?? CultureInfo.CurrentCulture;
      bool parsed = string.IsNullOrEmpty( m_editFormatSpecifier )
        ? DateTime.TryParse( text, provider, DateTimeStyles.None, out date )
        : ( DateTime.TryParseExact( text, m_editFormatSpecifier, provider, DateTimeStyles.None, out date ) || DateTime.TryParse( text, provider, DateTimeStyles.None, out date ) );

      if( parsed )
        this.Value = date;
      else
        this.UpdateText();
    }

    private void UpdateText()
    {
      if( m_value == m_nullDate )
        this.TextBoxArea.Text = m_nullDateString;
      else
        this.TextBoxArea.Text = m_value.ToString( string.IsNullOrEmpty( m_displayFormatSpecifier ) ? "d" : m_displayFormatSpecifier, m_displayFormatProvider ?? CultureInfo.CurrentCulture );
    }

    public override object Clone()
    {
      WinDatePicker clone = new WinDatePicker( this.GetType(), this.BorderStyle, m_allowDropDown );
      clone.m_nullDate = m_nullDate;
      clone.m_nullDateString = m_nullDateString;
      clone.m_displayFormatSpecifier = m_displayFormatSpecifier;
      clone.m_displayFormatProvider = m_displayFormatProvider;
      clone.m_editFormatSpecifier = m_editFormatSpecifier;
      clone.m_editFormatProvider = m_editFormatProvider;
      clone.Value = m_value;
      return clone;
    }

    private bool m_allowDropDown;
    private DateTime m_value = DateTime.MinValue;
    private DateTime m_nullDate = DateTime.MinValue;
    private string m_nullDateString = string.Empty;
    private IFormatProvider m_editFormatProvider;
    private string m_editFormatSpecifier;
    private IFormatProvider m_displayFormatProvider;
    private string m_displayFormatSpecifier;
  }

  /// <summary>The calendar of a WinDatePicker: a month calendar under a header with previous/next month buttons.</summary>
  public class WinCalendar : UserControl
  {
    public WinCalendar()
    {
      m_calendar = new MonthCalendar();
      m_calendar.MaxSelectionCount = 1;
      m_calendar.Dock = DockStyle.Fill;
      m_calendar.DateSelected += new DateRangeEventHandler( this.Calendar_DateSelected );

      m_monthHeader = new MonthHeader( this );
      this.Controls.Add( m_calendar );
      this.Size = m_calendar.Size;
    }

    public event EventHandler DateSelected;

    public DateTime SelectedDate
    {
      get { return m_calendar.SelectionStart; }
      set { m_calendar.SetDate( value ); }
    }

    public MonthHeader MonthHeader
    {
      get { return m_monthHeader; }
    }

    /// <summary>The month shown: the calendar shows the month of this date.</summary>
    public DateTime CurrentDate
    {
      get { return m_calendar.SelectionStart; }
      set { m_calendar.SetDate( value ); }
    }

    /// <summary>Space between the border and the calendar.</summary>
    public Margins Margins
    {
      get { return m_margins; }
      set
      {
        m_margins = value;
        this.Padding = new Padding( m_margins.Left, m_margins.Top, m_margins.Right, m_margins.Bottom );
      }
    }

    /// <summary>The row of week-day names: its font is the calendar's.</summary>
    public WeekDaysHeader WeekDaysHeader
    {
      get { return m_weekDaysHeader ?? ( m_weekDaysHeader = new WeekDaysHeader( m_calendar ) ); }
    }

    internal void ShowMonth( int delta )
    {
      m_calendar.SetDate( m_calendar.SelectionStart.AddMonths( delta ) );
    }

    private void Calendar_DateSelected( object sender, DateRangeEventArgs e )
    {
      if( this.DateSelected != null )
        this.DateSelected( this, EventArgs.Empty );
    }

    private MonthCalendar m_calendar;
    private MonthHeader m_monthHeader;
    private Margins m_margins;
    private WeekDaysHeader m_weekDaysHeader;
  }

  /// <summary>The week-day names row of a WinCalendar.</summary>
  public class WeekDaysHeader
  {
    internal WeekDaysHeader( MonthCalendar calendar )
    {
      m_calendar = calendar;
    }

    public Font Font
    {
      get { return m_calendar.Font; }
      set { m_calendar.Font = value; }
    }

    private MonthCalendar m_calendar;
  }

  /// <summary>The header of a WinCalendar: its buttons show the previous and next month.</summary>
  public class MonthHeader
  {
    internal MonthHeader( WinCalendar calendar )
    {
      m_previousButton = new WinButton();
      m_previousButton.Text = "<";
      m_previousButton.Size = new Size( 20, 20 );
      m_previousButton.Click += delegate { calendar.ShowMonth( -1 ); };

      m_nextButton = new WinButton();
      m_nextButton.Text = ">";
      m_nextButton.Size = new Size( 20, 20 );
      m_nextButton.Click += delegate { calendar.ShowMonth( 1 ); };

      m_titleButton = new WinButton();
      m_titleButton.Text = calendar.SelectedDate.ToString( "MMMM yyyy" );
      m_titleButton.FlatStyle = FlatStyle.Flat;
      calendar.DateSelected += delegate { m_titleButton.Text = calendar.SelectedDate.ToString( "MMMM yyyy" ); };
    }

    /// <summary>The button between the previous and next buttons that names the month shown.</summary>
    public WinButton TitleButton { get { return m_titleButton; } }

    /// <summary>Height of the header's buttons.</summary>
    public int Height
    {
      get { return m_previousButton.Height; }
      set
      {
        m_previousButton.Height = value;
        m_nextButton.Height = value;
        m_titleButton.Height = value;
      }
    }

    public WinButton PreviousButton { get { return m_previousButton; } }
    public WinButton NextButton { get { return m_nextButton; } }

    private WinButton m_previousButton;
    private WinButton m_nextButton;
    private WinButton m_titleButton;
  }

  public class WinNumericTextBox : WinTextBox
  {
    public WinNumericTextBox()
      : this( typeof( WinNumericTextBox ), EnhancedBorderStyle.FixedSingle, false )
    {
    }

    public WinNumericTextBox( Type callerType, EnhancedBorderStyle borderStyle, bool showSpinButtons )
      : base( callerType, borderStyle )
    {
      this.TextBoxArea.TextAlign = HorizontalAlignment.Right;
      this.TextBoxArea.Leave += new EventHandler( this.TextBoxArea_Leave );
      this.UpdateText();
    }

    public event EventHandler ValueChanged;

    /// <summary>The CLR type of the value (Int32, Decimal, Double...).</summary>
    public Type DataType
    {
      get { return m_dataType; }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "DataType" );
        m_dataType = value;
      }
    }

    /// <summary>The value, of DataType; NullValue stands for no value.</summary>
    public object Value
    {
      get { return m_value; }
      set
      {
        if( object.Equals( m_value, value ) )
          return;
        m_value = value;
        this.UpdateText();
        if( this.ValueChanged != null )
          this.ValueChanged( this, EventArgs.Empty );
      }
    }

    public void ResetValue()
    {
      this.Value = m_nullValue;
    }

    public object NullValue
    {
      get { return m_nullValue; }
      set
      {
        bool wasNull = object.Equals( m_value, m_nullValue );
        m_nullValue = value;
        if( wasNull )
          m_value = value;
        this.UpdateText();
      }
    }

    public string DisplayNullText
    {
      get { return m_displayNullText; }
      set { m_displayNullText = value ?? string.Empty; this.UpdateText(); }
    }

    public IFormatProvider EditFormatProvider { get { return m_editFormatProvider; } set { m_editFormatProvider = value; } }
    public IFormatProvider DisplayFormatProvider { get { return m_displayFormatProvider; } set { m_displayFormatProvider = value; this.UpdateText(); } }
    public string DisplayFormatSpecifier { get { return m_displayFormatSpecifier; } set { m_displayFormatSpecifier = value; this.UpdateText(); } }

    /// <summary>Reads the typed number back when the text area is left; text that is not a number keeps the previous value.</summary>
    private void TextBoxArea_Leave( object sender, EventArgs e )
    {
      string text = this.TextBoxArea.Text.Trim();
      if( text.Length == 0 || text == m_displayNullText )
      {
        this.Value = m_nullValue;
        return;
      }

      try
      {
        this.Value = Convert.ChangeType( decimal.Parse( text, NumberStyles.Any, m_editFormatProvider ?? CultureInfo.CurrentCulture ), m_dataType, CultureInfo.InvariantCulture );
      }
      catch( FormatException )
      {
        this.UpdateText();
      }
      catch( OverflowException )
      {
        this.UpdateText();
      }
    }

    private void UpdateText()
    {
      if( m_value == null || object.Equals( m_value, m_nullValue ) )
      {
        this.TextBoxArea.Text = m_displayNullText;
        return;
      }

      IFormattable formattable = m_value as IFormattable;
      this.TextBoxArea.Text = ( formattable != null )
        ? formattable.ToString( m_displayFormatSpecifier, m_displayFormatProvider ?? CultureInfo.CurrentCulture )
        : m_value.ToString();
    }

    public override object Clone()
    {
      WinNumericTextBox clone = new WinNumericTextBox( this.GetType(), this.BorderStyle, false );
      clone.m_dataType = m_dataType;
      clone.m_nullValue = m_nullValue;
      clone.m_displayNullText = m_displayNullText;
      clone.m_displayFormatSpecifier = m_displayFormatSpecifier;
      clone.m_displayFormatProvider = m_displayFormatProvider;
      clone.m_editFormatProvider = m_editFormatProvider;
      clone.Value = m_value;
      return clone;
    }

    private Type m_dataType = typeof( decimal );
    private object m_value;
    private object m_nullValue;
    private string m_displayNullText = string.Empty;
    private IFormatProvider m_editFormatProvider;
    private IFormatProvider m_displayFormatProvider;
    private string m_displayFormatSpecifier;
  }

  /// <summary>A borderless, top-most window that can be resized by a grip (see GripLocation) and follows the control it is bound to.</summary>
  public class ResizableFloatingWindow : Form
  {
    public ResizableFloatingWindow( Control boundControl )
    {
      m_boundControl = boundControl;
      this.FormBorderStyle = FormBorderStyle.None;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.TopMost = true;
    }

    /// <summary>The control the window belongs to (the WinTextBox whose drop-down it shows).</summary>
    public Control BoundControl
    {
      get { return m_boundControl; }
    }

    protected override bool ShowWithoutActivation
    {
      get { return true; }
    }

    private Control m_boundControl;
  }

  /// <summary>The window a WinTextBox shows its drop-down control in.</summary>
  public class DropDownContainer : ResizableFloatingWindow
  {
    public DropDownContainer( Control boundControl )
      : base( boundControl )
    {
    }

    /// <summary>Escape closes the drop-down, wherever in it the focus is (an empty list leaves it on the window).</summary>
    protected override bool ProcessDialogKey( Keys keyData )
    {
      WinTextBox box = this.BoundControl as WinTextBox;
      if( keyData != Keys.Escape || box == null )
        return base.ProcessDialogKey( keyData );
      box.DroppedDown = false;
      return true;
    }
  }
}
