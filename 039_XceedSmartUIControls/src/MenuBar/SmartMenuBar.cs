/*
 * Turns a SmartControl into a menu bar that docks to the top of its form, lays out its items with
 * MenuBarLayout and paints only in the styles it accepts. Letter and digit keys are routed through
 * ProcessMnemonicKey, which either clicks a matching menu item or highlights one. When
 * HandleMdiControlButtons is set, UpdateMdiContainer finds the parent MDI container form, attaches
 * an MdiClientSubClass to its MdiClient and listens to the form's child-activation and activation
 * events. From then on, UpdateMdiButtons adds minimize, restore and close items while the active
 * child is maximized with a control box, and removes them otherwise. During BeginInit and EndInit
 * this MDI hookup waits until EndInit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Security.Permissions;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using Xceed.SmartUI.Controls.OfficeTaskPane;
using Xceed.SmartUI.Controls.OutlookShortcutBar;
using Xceed.SmartUI.Controls.OptionList;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.UIStyle;
using System.ComponentModel.Design;
using System.Globalization;

namespace Xceed.SmartUI.Controls.MenuBar
{
  [Description( "Represents a SmartControl designed to be used as a menubar." )]
  [ToolboxItem( true )]
  public class SmartMenuBar : SmartControl, ISupportInitialize
  {
    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public SmartMenuBar( Type callerType )
      : base( callerType )
    {
      Initialize();
    }

    public SmartMenuBar()
    {
      Initialize();
    }

    public SmartMenuBar( IContainer components )
      : base( components )
    {
      Initialize();
    }

    /// <summary>
    /// All three constructors run this. The TabStop and Dock values set here match the DefaultValue
    /// attributes on those properties, so the designer treats them as unchanged.
    /// </summary>
    private void Initialize()
    {
      this.Items.InnerMargins = new Margins( 2, 2, 2, 2 );

      this.TabStop = false;
      this.Dock = DockStyle.Top;
    }

    /// <summary>
    /// While m_foreColorSetToDefault is true (at start, or after Color.Empty is assigned), the
    /// getter ignores the stored value and follows the current UIStyle. Office2003Blue and
    /// Office2003Silver get ControlText; every other style gets MenuText.
    /// </summary>
    public override Color ForeColor
    {
      get
      {
        if( m_foreColorSetToDefault )
        {
          UIStyle.UIStyle style = this.UIStyle;

          if( ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2003Blue ) || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver ) )
            return SystemColors.ControlText;
          else
            return SystemColors.MenuText;
        }
        else
          return base.ForeColor;
      }

      set
      {
        // Assigning Color.Empty, as ResetForeColor does, returns the property to the style-driven
        // default. Any other color is stored in base and returned as is.
        m_foreColorSetToDefault = ( value == Color.Empty );

        base.ForeColor = value;
      }
    }

    public override void ResetForeColor()
    {
      this.ForeColor = Color.Empty;
    }

    /// <summary>
    /// Designer serialization hook: ForeColor is written out only after a non-empty color has been
    /// assigned.
    /// </summary>
    private bool ShouldSerializeForeColor()
    {
      return ( m_foreColorSetToDefault == false );
    }

    /// <summary>
    /// Redeclared only to attach DefaultValue(false); it still reads and writes the base property.
    /// </summary>
    [Category( "Behavior" )]
    [DefaultValue( false )]
    [Description( "Indicates if the user can give the focus to this control using the TAB key." )]
    public new bool TabStop
    {
      get
      {
        return base.TabStop;
      }

      set
      {
        base.TabStop = value;
      }
    }

    /// <summary>
    /// Overridden only to attach DefaultValue(DockStyle.Top), which matches Initialize.
    /// </summary>
    [DefaultValue( DockStyle.Top )]
    public override DockStyle Dock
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


    protected override SmartLayout CreateDefaultLayout()
    {
      return new MenuBarLayout();
    }

    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( MainMenuItem ) };
      }
    }

    /// <summary>
    /// Blocks the nodes and groups of the other SmartUI controls, as well as SeparatorMenuItem,
    /// from being added directly to the bar.
    /// </summary>
    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        return new Type[]
          {
            typeof(OptionList.Node),
            typeof(OptionList.CheckBoxNode),
            typeof(OptionList.RadioButtonNode),
            typeof(TreeView.Node),
            typeof(ExplorerTaskPane.Group),
            typeof(OfficeTaskPane.Group),
            typeof(OutlookShortcutBar.Group),
            typeof(SeparatorMenuItem)
          };

      }
    }

    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.Control;
      }
    }

    protected override Font DefaultFont
    {
      get
      {
        return SystemInformation.MenuFont;
      }
    }

    /// <summary>
    /// By default a mouse-down on the bar does not move focus to it.
    /// </summary>
    protected override bool DefaultGainFocusOnMouseDown
    {
      get
      {
        return false;
      }
    }

    protected override UIStyle.UIStyle DefaultUIStyle
    {
      get
      {
        return Xceed.SmartUI.UIStyle.UIStyle.Office2003Blue;
      }
    }

    /// <summary>
    /// Returns true only for these nine styles.
    /// </summary>
    protected override bool IsUIStyleSupported( UIStyle.UIStyle style )
    {
      return ( ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2003Blue )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2007Black )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2007Blue )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Native )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2007Silver )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.MSOffice2007 )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.Office2010 )
          || ( style == Xceed.SmartUI.UIStyle.UIStyle.IDE ) );
    }

    protected override Size DefaultSize
    {
      get
      {
        return new Size( 168, 23 );
      }
    }

    /// <summary>
    /// Marking the four arrow keys as input keys lets them reach OnKeyDown instead of being used by
    /// WinForms dialog navigation.
    /// </summary>
    protected override bool IsInputKey( Keys keyData )
    {
      switch( keyData )
      {
        case Keys.Left:
        case Keys.Up:
        case Keys.Right:
        case Keys.Down:
          return true;
      }

      return base.IsInputKey( keyData );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      // The base handler runs first. Mnemonic lookup happens only when nothing else has handled
      // the key.
      base.OnKeyDown( e );

      if( !e.Handled )
      {
        // Key Processing of shortcut keys (ALT-released)
        e.Handled = ProcessMnemonicKey( this, e.KeyData );
      }
    }

    /// <summary>
    /// Each new drop-down starts with extend mode off, so menu items stop painting hover state
    /// directly until something sets InExtendMode again.
    /// </summary>
    protected override void OnDropDownBegun( EventArgs e )
    {
      // Reset the hovering mode of the menus.
      m_inExtendMode = false;

      base.OnDropDownBegun( e );
    }

    /// <summary>
    /// The themed BlueMenuBorder part is drawn only for Office2007Black, Office2007Blue and
    /// Office2003Silver. Even then it is skipped when BackColor has been set explicitly or a
    /// BackgroundImage exists. The base painting always runs afterward, on top.
    /// </summary>
    protected override void PaintItemsBackground( SmartPaintEventArgs e )
    {
      // Paint the background layer using the proper style.
      bool drawBackground =
          ( ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2007Black )
        || ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2007Blue )
        || ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver ) );

      if( drawBackground == true )
      {
        // Paint the background if the user did not set a background image or a background color.
        drawBackground = ( base.ShouldSerializeBackColor() == false );

        if( drawBackground == true )
          drawBackground = ( this.BackgroundImage == null );

        if( drawBackground == true )
          e.SmartPaint.DrawThemePart( ThemePart.BlueMenuBorder, e.Bounds );
      }

      base.PaintItemsBackground( e );
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new SmartMenuBarAccessibleObject( this );
    }

    [DefaultValue( false )]
    [Description( "Indicates if the SmartMenuBar will take charge of the caption control buttons in a MDI container form." )]
    [Category( "Behavior" )]
    public bool HandleMdiControlButtons
    {
      get
      {
        return m_handleMdiControlButtons;
      }

      set
      {
        if( m_handleMdiControlButtons != value )
        {
          m_handleMdiControlButtons = value;

          // Between BeginInit and EndInit the reconnection is skipped because EndInit performs it.
          // The change event is raised in either case.
          if( m_inBeginInit == false )
            this.UpdateMdiContainer();

          this.OnHandleMdiControlButtonsChanged( EventArgs.Empty );
        }
      }
    }

    [Category( "Property Changed" )]
    [Browsable( true )]
    [Description( "Raised when the value of the HandleMdiControlButtons property is changed." )]
    public event EventHandler HandleMdiControlButtonsChanged;
    protected virtual void OnHandleMdiControlButtonsChanged( EventArgs e )
    {
      if( this.HandleMdiControlButtonsChanged != null )
        this.HandleMdiControlButtonsChanged( this, e );
    }

    /// <summary>
    /// Must be paired with EndInit, which clears the flag, connects to the MDI container and
    /// resumes the updates suspended here.
    /// </summary>
    void ISupportInitialize.BeginInit()
    {
      m_inBeginInit = true;

      this.SuspendUpdate();
    }

    void ISupportInitialize.EndInit()
    {
      m_inBeginInit = false;

      this.UpdateMdiContainer();

      this.ResumeUpdate();
    }

    protected override void OnParentChanged( EventArgs e )
    {
      base.OnParentChanged( e );

      // A new parent can mean a different form, so the MDI container is looked up again.
      this.UpdateMdiContainer();
    }

    /// <summary>
    /// First detaches everything tied to the previous container: it releases the subclass and
    /// unhooks the three events. It then reattaches only if the feature is on and FindForm returns
    /// a form with IsMdiContainer set. Only the first MdiClient found among that form's controls is
    /// subclassed.
    /// </summary>
    private void UpdateMdiContainer()
    {
      if( m_mdiContainer != null )
      {
        if( m_mdiSubClass != null )
        {
          m_mdiSubClass.ReleaseHandle();
          m_mdiSubClass = null;
        }

        // A new delegate with the same target and method compares equal to the subscribed one, so
        // these removals unsubscribe the earlier handlers.
        m_mdiContainer.MdiChildActivate -= new EventHandler( m_mdiContainer_MdiChildActivate );
        m_mdiContainer.Activated -= new EventHandler( m_mdiContainer_Activated );
        m_mdiContainer.Deactivate -= new EventHandler( m_mdiContainer_Deactivate );
      }

      if( m_handleMdiControlButtons == true )
      {
        // FindForm returns null while the bar is not yet on a form. In that case no container is
        // kept.
        Form parentForm = this.FindForm();

        if( ( parentForm != null ) && ( parentForm.IsMdiContainer == true ) )
          m_mdiContainer = parentForm;
        else
          m_mdiContainer = null;

        if( m_mdiContainer != null )
        {
          foreach( Control childControl in m_mdiContainer.Controls )
          {
            MdiClient mdiClient = childControl as MdiClient;

            if( mdiClient != null )
            {
              m_mdiSubClass = new MdiClientSubClass();
              m_mdiSubClass.AssignHandle( mdiClient.Handle );
              break;
            }
          }

          m_mdiContainer.MdiChildActivate += new EventHandler( m_mdiContainer_MdiChildActivate );
          m_mdiContainer.Activated += new EventHandler( m_mdiContainer_Activated );
          m_mdiContainer.Deactivate += new EventHandler( m_mdiContainer_Deactivate );
        }
      }
    }

    // PROPERTY: ParentMDIContainerActivated
    internal bool ParentMDIContainerActivated
    {
      // Starts true and changes only in the Activated and Deactivate handlers, and only while the
      // MDI buttons are shown.
      get
      {
        return m_parentFormActivated;
      }
    }

    // METHOD: m_mdiContainer_MdiChildActivate
    private void m_mdiContainer_MdiChildActivate( object sender, EventArgs e )
    {
      // Remove the event sink on previous child.
      if( m_mdiActiveChild != null )
        m_mdiActiveChild.SizeChanged -= new EventHandler( m_mdiActiveChild_SizeChanged );

      // Standard windows operation when the MDI container/form is closing.
      if( m_mdiContainer == null )
        return;

      // Get the new active MDI.
      m_mdiActiveChild = m_mdiContainer.ActiveMdiChild;

      // Watching the new child's SizeChanged means maximizing or restoring it later re-evaluates
      // the buttons.
      if( m_mdiActiveChild != null )
        m_mdiActiveChild.SizeChanged += new EventHandler( m_mdiActiveChild_SizeChanged );

      this.UpdateMdiButtons();
    }

    // METHOD: m_mdiContainer_Activated
    private void m_mdiContainer_Activated( object sender, EventArgs e )
    {
      // The repaint covers only MDIControlButtonItem items, so they can draw against the updated
      // activation flag. Nothing happens while the buttons are hidden.
      if( this.ShowButtons )
      {
        m_parentFormActivated = true;

        foreach( SmartItem item in this.Items )
        {
          if( item is MDIControlButtonItem )
            item.Invalidate();
        }
      }
    }

    // METHOD: m_mdiContainer_Deactivate
    private void m_mdiContainer_Deactivate( object sender, EventArgs e )
    {
      if( this.ShowButtons )
      {
        m_parentFormActivated = false;

        foreach( SmartItem item in this.Items )
        {
          if( item is MDIControlButtonItem )
            item.Invalidate();
        }
      }
    }

    /// <summary>
    /// This handler is only subscribed to the current active child. The null check covers the final
    /// SizeChanged sent while a child closes.
    /// </summary>
    private void m_mdiActiveChild_SizeChanged( object sender, EventArgs e )
    {
      // Standard windows operation when a MDI child is closing.
      // At the end of the sequence, the size changed event is sent a last time.
      if( m_mdiActiveChild == null )
        return;

      this.UpdateMdiButtons();
    }

    private bool ShowButtons
    {
      get
      {
        // All three conditions must hold. For example, a maximized child with ControlBox false
        // shows no buttons.
        return ( ( m_mdiActiveChild != null ) && ( m_mdiActiveChild.WindowState == FormWindowState.Maximized ) && ( m_mdiActiveChild.ControlBox == true ) );
      }
    }

    /// <summary>
    /// Adds the missing MDI button items when ShowButtons is true, and removes every
    /// MDIControlButtonItem otherwise. The flag stops re-entry, so the add or remove sequence
    /// finishes before the next size change is looked at.
    /// </summary>
    private void UpdateMdiButtons()
    {
      // Avoid recursion inside this method.
      // The calls to this.Items.Add() and this.Items.Remove() can send the SizeChanged event to the active child in reponse to the change in the caption.
      // (because the menubar is anchored) This will cause this method to be entered recursively.
      if( m_inUpdateMdiButtons == true )
        return;

      m_inUpdateMdiButtons = true;

      try
      {
        if( this.ShowButtons == true )
        {
          bool addMinimize = true;
          bool addRestore = true;
          bool addClose = true;

          // Scanning the existing items makes each button type appear at most once, no matter how
          // often this runs.
          foreach( SmartItem item in this.InternalItems )
          {
            if( item is MDIMinimizeButtonItem )
              addMinimize = false;

            if( item is MDIRestoreButtonItem )
              addRestore = false;

            if( item is MDICloseButtonItem )
              addClose = false;
          }

          // This MenuBar SmartControl will be the one to manage the MDI buttons.
          if( ( m_mdiActiveChild.MaximizeBox == true ) || ( m_mdiActiveChild.MinimizeBox == true ) )
          {
            // Minimize and restore are added together when the child has either box. Each is built
            // with its own box flag. For example, MaximizeBox true and MinimizeBox false adds
            // both, with minimize constructed with false.
            if( addMinimize == true )
              this.Items.Add( new MDIMinimizeButtonItem( m_mdiActiveChild.MinimizeBox ) );

            if( addRestore == true )
              this.Items.Add( new MDIRestoreButtonItem( m_mdiActiveChild.MaximizeBox ) );
          }

          // Close is added whenever it is missing, whatever the child's minimize and maximize
          // boxes are.
          if( addClose == true )
            this.Items.Add( new MDICloseButtonItem() );
        }
        else
        {
          // Walking backward keeps the indexes still to be visited valid as items are removed.
          for( int i = this.InternalItems.Count - 1; i >= 0; i-- )
          {
            SmartItem item = this.InternalItems[ i ] as SmartItem;

            if( item is MDIControlButtonItem )
              this.Items.Remove( item );
          }
        }
      }
      finally
      {
        // Clearing the flag in finally means an exception does not leave the method blocked for
        // good.
        m_inUpdateMdiButtons = false;
      }
    }

    // Helper methods for the MenuItems
    internal bool InExtendMode
    {
      get
      {
        return m_inExtendMode;
      }

      set
      {
        m_inExtendMode = value;
      }
    }

    // Helper
    internal static bool ProcessMnemonicKey( SmartControl smartControl, Keys keyData )
    {
      bool processChar = false;

      // Masking with KeyCode removes the Alt, Ctrl and Shift bits, so only the base key is
      // compared. Only A to Z and D0 to D9 are considered; any other key returns false.
      Keys keyCode = keyData & Keys.KeyCode;

      if( ( ( keyCode >= Keys.A ) && ( keyCode <= Keys.Z ) )
        || ( ( keyCode >= Keys.D0 ) && ( keyCode <= Keys.D9 ) ) )
      {
        SmartItemCollection items = smartControl.Items;

        SmartItem foundSmartItem = null;

        // If a & matches one of the root of the SmartMenuBar, we select it
        // and return
        foreach( SmartItem item in items )
        {
          // First pass: the first selectable item whose mnemonic matches is clicked with
          // ClickSource.Keyboard, but only if it is a MenuItem. The method then returns true
          // immediately.
          if( ( item.CanBeSelected == true ) && ( item.IsMnemonic( keyCode ) == true ) )
          {
            // We only click on MainMenuItem because SeparatorMenuItem are not selectable and
            // can contain & but not valid as ShortKeys.
            if( item is MenuItem )
            {
              ( item as MenuItem ).DoClick( ClickSource.Keyboard );
              processChar = true;
              return processChar;
            }
          }
        }

        // When we find a match:
        // 1) If is only item with the first character we select it.
        // 2) otherwise, we store them in a list.

        // We need to keep in memory what has been found to be able to use a circular search
        Hashtable foundItems = new Hashtable();

        foreach( SmartItem item in items )
        {
          // Second pass matches on the text prefix instead of the mnemonic. For example, Keys.F
          // gives "F", which matches "File" after upper-casing with the invariant culture.
          if( ( item.CanBeSelected == true ) && ( item.Text.ToUpper( CultureInfo.InvariantCulture ).StartsWith( keyCode.ToString() ) == true ) )
          {
            // The Hashtable is used as a set of matching items, so later lookups by item are
            // direct.
            foundItems.Add( item, item );
          }
        }

        // With exactly one match, the item is clicked with ClickSource.ShortKey if it is a
        // MenuItem. foundSmartItem stays null, so the highlight step below is skipped. A single
        // match that is not a MenuItem returns false.
        if( foundItems.Count == 1 )
        {
          // The only item matching: we select it: mono-selection
          MenuItem foundMenuItem = null;

          foreach( SmartItem item in foundItems.Keys )
          {
            foundMenuItem = item as MenuItem;
            break;
          }

          if( foundMenuItem != null )
          {
            foundMenuItem.DoClick( ClickSource.ShortKey );
            processChar = true;
          }
        }
        else if( foundItems.Count > 0 )
        {
          // With several matches the search is circular. It starts just after the selected item
          // when that item belongs to this collection; otherwise fromIndex is -1 and the scan
          // starts at 0.
          int fromIndex = 0;

          SmartItem selectedSmartItem = smartControl.SelectedItem;

          if( ( selectedSmartItem != null ) && ( selectedSmartItem.ContainingCollection == items ) )
            fromIndex = selectedSmartItem.Index;
          else
            fromIndex = -1;

          int count = items.Count;

          for( int i = fromIndex + 1; i < count; i++ )
          {
            SmartItem item = items[ i ];

            if( foundItems.Contains( item ) )
            {
              foundSmartItem = item;
              break;
            }
          }

          // Wraps to the front. Example: matches at indexes 1 and 4 with item 4 selected. The
          // first loop scans from 5 and finds nothing, then this loop scans 0 to 3 and picks 1.
          if( ( foundSmartItem == null ) && ( fromIndex > 0 ) )
          {
            // not found -> go back to index 0
            for( int i = 0; i < fromIndex; i++ )
            {
              SmartItem item = items[ i ];

              if( foundItems.Contains( item ) )
              {
                foundSmartItem = item;
                break;
              }
            }
          }
        }

        // High-light
        if( foundSmartItem != null )
        {
          // A MainMenuItem opens its drop-down and selects its first child instead of being
          // clicked. Any other selectable item is only marked selected.
          if( foundSmartItem is MainMenuItem )
          {
            // We use a sepcial method which will select the first item so that
            // Arrow Left/ Arrow Down do the right thing.
            foundSmartItem.OpenDropDown();
            foundSmartItem.Items.SelectFirstItem();
          }
          else if( foundSmartItem.CanBeSelected == true )
          {
            foundSmartItem.Selected = true;
          }

          processChar = true;
        }
      }

      return processChar;
    }

    // DATA MEMBERS: Mdi buttons
    private Form m_mdiContainer = null;
    /// <summary>
    /// The child whose SizeChanged is currently subscribed. It is replaced on every
    /// MdiChildActivate.
    /// </summary>
    private Form m_mdiActiveChild = null;
    private MdiClientSubClass m_mdiSubClass = null;

    // DATA MEMBERS: Mdi buttons
    private bool m_handleMdiControlButtons = false;
    /// <summary>
    /// True between BeginInit and EndInit. While it is set, HandleMdiControlButtons does not
    /// reconnect.
    /// </summary>
    private bool m_inBeginInit = false;

    // DATA MEMBERS: MenuitemHandling
    private bool m_inExtendMode = false; // Used when a menu if actived to do hovering paint directly.

    /// <summary>
    /// Re-entry guard for UpdateMdiButtons, cleared in its finally block.
    /// </summary>
    private bool m_inUpdateMdiButtons = false;

    // DATA MEMBERS:
    private bool m_foreColorSetToDefault = true;

    // DATA MEMBERS: Window state info
    private bool m_parentFormActivated = true;
  }

  /// <summary>
  /// Reports the MenuBar accessibility role. Left or Previous moves to the child at the reference
  /// index minus one, Right or Next to the index plus one, and any other direction returns null.
  /// </summary>
  internal class SmartMenuBarAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
  {
    public SmartMenuBarAccessibleObject( SmartMenuBar smartMenuBar )
      : base( smartMenuBar )
    {
    }

    public override AccessibleRole Role
    {
      get
      {
        return AccessibleRole.MenuBar;
      }
    }

    AccessibleObject IAccessibleChildNavigationSupport.NavigateTo( AccessibleObject referenceChild, AccessibleNavigation direction )
    {
      switch( direction )
      {
        case AccessibleNavigation.Left:
        case AccessibleNavigation.Previous:

          return GetChild( this.GetChildIndex( referenceChild ) - 1 );

        case AccessibleNavigation.Right:
        case AccessibleNavigation.Next:

          return GetChild( this.GetChildIndex( referenceChild ) + 1 );
      }

      return null;
    }
  }
}
