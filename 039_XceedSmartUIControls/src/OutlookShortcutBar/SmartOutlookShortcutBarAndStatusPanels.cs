/*
 * Defines a shortcut bar control and its accessibility object, along with status-bar panels.
 * Key-state panels poll a key every 300 ms and gray their text while it is off. A date/time panel
 * rebuilds its text from the current time on the same interval. Each panel creates its timer in
 * every constructor through Initialize and releases it in Dispose. ActivatedChanged and
 * FormatChanged keep their handlers in lock-free fields, and each panel's accessibility object
 * reports a Pane role, adding Checked while a key-state panel is activated.
 */
namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
 [System.ComponentModel.ToolboxItem(true)]
 [System.ComponentModel.Description("Represents a SmartControl designed to be used as an Outlook shortcut bar.")]
 public class SmartOutlookShortcutBar : Xceed.SmartUI.SmartControl
 {
  /// <summary>
  /// The strong-name identity demands require direct callers (LinkDemand) and derived classes
  /// (InheritanceDemand) to be signed with the given public key; the caller type is passed to the
  /// base and the usual defaults are applied.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Security.Permissions.StrongNameIdentityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2"), System.Security.Permissions.StrongNameIdentityPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
  public SmartOutlookShortcutBar(System.Type callerType)
  : base(callerType)
  {
   this.Initialize();
  }


  public SmartOutlookShortcutBar()
  {
   this.Initialize();
  }


  public SmartOutlookShortcutBar(
   System.ComponentModel.IContainer components
   )
   : base(components)
  {
   this.Initialize();
  }


  /// <summary>
  /// Shared by every constructor, so all instances start with soft sunken item borders, no tab stop
  /// and left docking; these values match the DefaultValue attributes on TabStop and Dock, so the
  /// designer sees them as unchanged and does not serialize them.
  /// </summary>
  private void Initialize()
  {
   this.Items.Borders = new Xceed.SmartUI.SoftSunkenBorders();
   this.TabStop = false;
   this.Dock = System.Windows.Forms.DockStyle.Left;
  }


  /// <summary>
  /// Redeclared to attach a false default and a description; both accessors forward to the base
  /// property.
  /// </summary>
  [System.ComponentModel.DefaultValue( false )]
  [System.ComponentModel.Category( "Behavior" )]
  [System.ComponentModel.Description( "Indicates if the user can give the focus to this control using the TAB key." )]
  public bool TabStop
  {
   get { return base.TabStop; }
   set { base.TabStop = value; }
  }

  protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
  {
   return new Xceed.SmartUI.Controls.OutlookShortcutBar.SmartOutlookShortcutBarAccessibleObject( this );
  }


  /// <summary>
  /// Items are arranged by the shortcut-bar layout class rather than the base default layout.
  /// </summary>
  protected override Xceed.SmartUI.Controls.SmartLayout CreateDefaultLayout()
  {
   return new Xceed.SmartUI.Controls.OutlookShortcutBar.OutlookShortcutBarLayout();
  }


  /// <summary>
  /// Group is the only preferred item type; the excluded-type list below is null.
  /// </summary>
  protected override System.Type[] PreferredSmartItemTypes
  {
   get
   {
    return new System.Type[] { typeof( Group ) };
   }
  }


  protected override System.Type[] ExcludedSmartItemTypes
  {
   get
   {
    return null;
   }
  }


  [System.ComponentModel.DefaultValue( System.Windows.Forms.DockStyle.Left )]
  public override System.Windows.Forms.DockStyle Dock
  {
   get
   {
    return base.Dock;
   }

   set
   {
    base.Dock = value;
   }
  }


  /// <summary>
  /// The native style uses the system ControlDark color; every other style reads the
  /// selected-shortcut background color from the theme for this control.
  /// </summary>
  protected override System.Drawing.Color DefaultBackColor
  {
   get
   {
    if( this.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Native )
     return System.Drawing.SystemColors.ControlDark;
    else
     return Xceed.SmartUI.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.SelectedShortcutBackground, this );
   }
  }


  /// <summary>
  /// A mouse click on the bar does not take focus, in line with TabStop being off.
  /// </summary>
  protected override bool DefaultGainFocusOnMouseDown
  {
   get
   {
    return false;
   }
  }


  /// <summary>
  /// Accepts the native style and the three listed themed styles; any other style returns false.
  /// </summary>
  protected override bool IsUIStyleSupported( Xceed.SmartUI.UIStyle.UIStyle style )
  {
   return ( style == Xceed.SmartUI.UIStyle.UIStyle.Native )
    || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
    || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2007 )
    || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2010 );
  }


  /// <summary>
  /// 96 pixels wide by 136 high when no size is set.
  /// </summary>
  protected override System.Drawing.Size DefaultSize
  {
   get
   {
    return new System.Drawing.Size( 96, 136 );
   }
  }
 }


 /// <summary>
 /// Exposes the bar to accessibility clients as a list and lets them step between its children by
 /// index.
 /// </summary>
 internal class SmartOutlookShortcutBarAccessibleObject : Xceed.SmartUI.SmartControlAccessibleObject, Xceed.SmartUI.IAccessibleChildNavigationSupport
 {
  public SmartOutlookShortcutBarAccessibleObject( SmartOutlookShortcutBar smartOutlookShortcutBar )
  : base( smartOutlookShortcutBar )
  {
  }


  public override System.Windows.Forms.AccessibleRole Role
  {
   get
   {
    return System.Windows.Forms.AccessibleRole.List;
   }
  }


  /// <summary>
  /// Up and Previous both go to the child one index before referenceChild, and Down and Next to the
  /// one after; a reference at index 2 yields child 1 or child 3. Any other direction, such as Left
  /// or FirstChild, returns null.
  /// </summary>
  System.Windows.Forms.AccessibleObject Xceed.SmartUI.IAccessibleChildNavigationSupport.NavigateTo( System.Windows.Forms.AccessibleObject referenceChild, System.Windows.Forms.AccessibleNavigation direction )
  {
   switch( direction )
   {
    case System.Windows.Forms.AccessibleNavigation.Up:
    case System.Windows.Forms.AccessibleNavigation.Previous:
     return this.GetChild( this.GetChildIndex( referenceChild ) - 1 );

    case System.Windows.Forms.AccessibleNavigation.Down:
    case System.Windows.Forms.AccessibleNavigation.Next:
     return this.GetChild( this.GetChildIndex( referenceChild ) + 1 );
   }

   return null;
  }
 }
}
namespace Xceed.SmartUI.Controls.StatusBar
{
 /// <summary>
 /// A subclass supplies VirtualKey, and the panel tracks that key's toggle state through a polling
 /// timer.
 /// </summary>
 [System.ComponentModel.Description("Represents a SmartItem designed to be used as a panel that displays the state of the various keys for the SmartStatusBar SmartControl.")]
 public abstract class KeyStatePanel : Panel
 {
  private System.EventHandler m_activatedChanged;
  private System.Windows.Forms.Timer m_timer;
  /// <summary>
  /// Last state seen by the timer; it starts false, so the text paints gray until a tick finds the
  /// key on.
  /// </summary>
  private bool m_activated;

  protected KeyStatePanel()
  {
   this.Initialize();
  }


  protected KeyStatePanel( string text )
  : base( text )
  {
   this.Initialize();
  }


  protected KeyStatePanel( int imageIndex )
  : base( imageIndex )
  {
   this.Initialize();
  }


  protected KeyStatePanel( string text, int imageIndex )
  : base( text, imageIndex )
  {
   this.Initialize();
  }


  protected abstract System.Windows.Forms.Keys VirtualKey
  {
   get;
  }


  /// <summary>
  /// Disposes the polling timer and nulls it, so a second Dispose(true) skips it.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing && ( m_timer != null ) )
   {
    m_timer.Dispose();
    m_timer = null;
   }

   base.Dispose( disposing );
  }


  [System.ComponentModel.Description( "Raised when the value of the Activated property is changed." )]
  [System.ComponentModel.Category( "Property Changed" )]
  public event System.EventHandler ActivatedChanged
  {
   // Lock-free add: reads the current chain, builds a combined delegate and swaps it in only if
   // the field still holds the chain that was read. If another thread changed the field in
   // between, CompareExchange returns the newer chain and the loop retries with it.
   add
   {
    System.EventHandler currentHandler = m_activatedChanged;
    System.EventHandler assumedHandler;

    do
    {
     assumedHandler = currentHandler;
     System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine( assumedHandler, value );
     currentHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>( ref m_activatedChanged,
      newHandler, assumedHandler );
    }
    while( currentHandler != assumedHandler );
   }

   // Same retry loop as add, using Delegate.Remove; removing a handler that is not in the chain
   // leaves the chain as it was.
   remove
   {
    System.EventHandler currentHandler = m_activatedChanged;
    System.EventHandler assumedHandler;

    do
    {
     assumedHandler = currentHandler;
     System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove( assumedHandler, value );
     currentHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>( ref m_activatedChanged,
      newHandler, assumedHandler );
    }
    while( currentHandler != assumedHandler );
   }
  }


  [System.ComponentModel.Browsable( false )]
  public bool Activated
  {
   get
   {
    return m_activated;
   }
  }


  [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
  protected override Xceed.SmartUI.SmartItemAccessibleObject CreateAccessibilityInstance()
  {
   return new KeyStatePanelAccessibleObject( this );
  }


  protected virtual void OnActivatedChanged( System.EventArgs e )
  {
   if( m_activatedChanged != null )
    m_activatedChanged( this, e );
  }


  /// <summary>
  /// Only the inactive state changes the color; an activated panel keeps whatever fore color is
  /// already set.
  /// </summary>
  protected override void PaintForeground( SmartItemPaintEventArgs e )
  {
   if( !m_activated )
    e.SmartPaint.ForeColor = System.Drawing.SystemColors.GrayText;

   base.PaintForeground( e );
  }


  /// <summary>
  /// In the designer this always reports true, so a design-time panel becomes activated on its
  /// first tick and paints normally.
  /// </summary>
  private bool KeyPressed
  {
   get
   {
    if( this.DesignMode )
     return true;

    return Win32.KeyPressed( this.VirtualKey );
   }
  }


  /// <summary>
  /// Runs on the UI thread through the Windows Forms timer. Negating m_activated when it differs
  /// from the key state is the same as copying that state. Invalidate is called before the event,
  /// so the repaint with the new color is already requested when handlers run.
  /// </summary>
  private void timer_Tick( object sender, System.EventArgs e )
  {
   if( this.KeyPressed != m_activated )
   {
    m_activated = ( m_activated == false );

    this.Invalidate();
    this.OnActivatedChanged( System.EventArgs.Empty );
   }
  }


  /// <summary>
  /// The timer starts at once with a 300 ms interval, so Activated can lag the real key state by
  /// about that long.
  /// </summary>
  private void Initialize()
  {
   m_timer = new System.Windows.Forms.Timer();
   m_timer.Interval = 300;
   m_timer.Enabled = true;
   m_timer.Tick += new System.EventHandler( this.timer_Tick );
  }


  internal class Win32
  {
   [System.Runtime.InteropServices.DllImport( "user32.dll" )]
   private static extern int GetKeyState( int nVirtKey );


   /// <summary>
   /// Tests the low-order bit of GetKeyState, which Windows sets while a toggle key such as Caps
   /// Lock is toggled on; whether the key is physically held down is not checked.
   /// </summary>
   public static bool KeyPressed( System.Windows.Forms.Keys virtualKey )
   {
    return ( ( GetKeyState( (int)virtualKey ) & 1 ) == 1 );
   }
  }
 }


 /// <summary>
 /// Displays the current time formatted with Format and the current culture, refreshed by a 300 ms
 /// timer; only the panel itself changes the text.
 /// </summary>
 [System.ComponentModel.Description( "Represents a SmartItem designed to be used as a panel that displays the date and time for the SmrtStatusBar SmartControl." )]
 public class DateTimePanel : Panel
 {
  private System.EventHandler m_formatChanged;
  private System.Windows.Forms.Timer m_timer;
  /// <summary>
  /// Key for the Format value in the base property store.
  /// </summary>
  private static readonly object FormatPropertyKey = new object();

  public DateTimePanel()
  {
   this.Initialize();
  }


  public DateTimePanel( int imageIndex )
  : base( imageIndex )
  {
   this.Initialize();
  }


  /// <summary>
  /// Disposes the refresh timer and nulls it, so a second Dispose(true) skips it.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing && ( m_timer != null ) )
   {
    m_timer.Dispose();
    m_timer = null;
   }

   base.Dispose( disposing );
  }


  [System.ComponentModel.Category( "Property Changed" )]
  [System.ComponentModel.Description( "Raised when the value if the Format property is changed." )]
  [System.ComponentModel.Browsable( true )]
  public event System.EventHandler FormatChanged
  {
   add
   {
    System.EventHandler currentHandler = m_formatChanged;
    System.EventHandler assumedHandler;

    do
    {
     assumedHandler = currentHandler;
     System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine( assumedHandler, value );
     currentHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>( ref m_formatChanged,
      newHandler, assumedHandler );
    }
    while( currentHandler != assumedHandler );
   }

   remove
   {
    System.EventHandler currentHandler = m_formatChanged;
    System.EventHandler assumedHandler;

    do
    {
     assumedHandler = currentHandler;
     System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove( assumedHandler, value );
     currentHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>( ref m_formatChanged,
      newHandler, assumedHandler );
    }
    while( currentHandler != assumedHandler );
   }
  }


  [System.ComponentModel.Browsable( true )]
  [System.ComponentModel.TypeConverter( "Xceed.SmartUI.Design.DateTimeFormatConverter, Xceed.SmartUI.v3.6.Design, Version=3.6.19073.19390, Culture=neutral, PublicKeyToken=ba83ff368b7563c6" )]
  [System.ComponentModel.Category( "Appearance" )]
  [System.ComponentModel.MergableProperty( true )]
  [System.ComponentModel.Localizable( true )]
  [System.ComponentModel.DefaultValue( "m" )]
  [System.ComponentModel.Description( "A string that defines the culturally appropriate format of displaying dates and times." )]
  public string Format
  {
   get
   {
    // Falls back to "m", the standard month/day pattern, when no value is stored; this matches the
    // DefaultValue attribute.
    return (string)this.GetPropertyValue( DateTimePanel.FormatPropertyKey, "m" );
   }

   set
   {
    // Setting an equal value does nothing. Otherwise the value is stored, FormatChanged is raised,
    // and the text is rebuilt at once instead of on the next tick. A format that DateTime.ToString
    // rejects throws only at that last step, after the value has been stored and the event raised.
    if( this.Format != value )
    {
     this.SetPropertyValue( DateTimePanel.FormatPropertyKey, value );

     this.OnFormatChanged( System.EventArgs.Empty );

     base.Text = System.DateTime.Now.ToString( value, System.Globalization.CultureInfo.CurrentCulture );
    }
   }
  }


  protected virtual void OnFormatChanged( System.EventArgs e )
  {
   if( m_formatChanged != null )
    m_formatChanged( this, e );
  }


  [System.ComponentModel.Browsable( false )]
  [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
  public string Text
  {
   get
   {
    return base.Text;
   }

   // Always throws, so the displayed text comes only from Format, through the setter above and the
   // timer.
   set
   {
    throw new System.NotSupportedException( "It is not possible to set the text of the DateTimePanel." );
   }
  }


  /// <summary>
  /// Reformats with the current Format on each tick, so time-of-day formats stay current to within
  /// about 300 ms.
  /// </summary>
  private void timer_Tick( object sender, System.EventArgs e )
  {
   base.Text = System.DateTime.Now.ToString( this.Format, System.Globalization.CultureInfo.CurrentCulture );
  }


  private void Initialize()
  {
   m_timer = new System.Windows.Forms.Timer();
   m_timer.Interval = 300;
   m_timer.Enabled = true;
   m_timer.Tick += new System.EventHandler( this.timer_Tick );
  }
 }


 /// <summary>
 /// Reports a key-state panel as a pane and adds Checked to the base states while its key is
 /// activated.
 /// </summary>
 internal class KeyStatePanelAccessibleObject : Xceed.SmartUI.SmartItemAccessibleObject
 {
  public KeyStatePanelAccessibleObject( KeyStatePanel owner )
  : base( owner )
  {
  }


  protected override System.Windows.Forms.AccessibleRole GetRoleCore()
  {
   return System.Windows.Forms.AccessibleRole.Pane;
  }


  protected override System.Windows.Forms.AccessibleStates GetStateCore()
  {
   System.Windows.Forms.AccessibleStates states = base.GetStateCore();

   if( ( (KeyStatePanel)this.Owner ).Activated )
    states |= System.Windows.Forms.AccessibleStates.Checked;

   return states;
  }
 }


 /// <summary>
 /// Plain panels also report a Pane role, with the base states unchanged.
 /// </summary>
 internal class PanelAccessibleObject : Xceed.SmartUI.SmartItemAccessibleObject
 {
  public PanelAccessibleObject( Panel owner )
  : base( owner )
  {
  }


  protected override System.Windows.Forms.AccessibleRole GetRoleCore()
  {
   return System.Windows.Forms.AccessibleRole.Pane;
  }
 }
}
