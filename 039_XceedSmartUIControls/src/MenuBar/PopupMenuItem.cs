/*
 * A menu item that owns a submenu, shown in a PopupMenuForm as named by its DropDown attribute.
 * The submenu opens on click, on Right or Enter, or after a 500 ms hover. The hover delay uses one
 * timer shared by every instance: OnMouseEnter records the hovered item in a static field and
 * restarts the timer. Timer_Tick then opens that item only if it is still selected and not already
 * dropped down. The item widens itself by the system check-mark width, paints a right-pointing
 * arrow, and tracks the root SmartMenuBar's extend mode.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Attributes;

namespace Xceed.SmartUI.Controls.MenuBar
{
  /// <summary>
  /// Represents a SmartItem designed to be used as a popup menu item for the SmartMenuBar SmartControl.
  /// </summary>
  [System.ComponentModel.Description( "Represents a SmartItem designed to be used as a popup menu item for the SmartMenuBar SmartControl." )]
  [Xceed.SmartUI.Attributes.DropDown( typeof( PopupMenuForm ), false )]
  public class PopupMenuItem : MenuItem
  {
    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="PopupMenuItem"/> class.
    /// </summary>
    public PopupMenuItem()
      : base()
    {
      this.Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PopupMenuItem"/> class with the specified text.
    /// </summary>
    /// <param name="text">The text displayed in the <see cref="PopupMenuItem"/>.</param>
    public PopupMenuItem( string text )
      : base( text )
    {
      this.Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PopupMenuItem"/> class with the specified index of the image of the List associated with the SmartItem to display.
    /// </summary>
    /// <param name="imageIndex">The index of the image to display.</param>
    public PopupMenuItem( int imageIndex )
      : base( imageIndex )
    {
      this.Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PopupMenuItem"/> class with the specified text and the specified index of the image of the List associated with the SmartItem to display.
    /// </summary>
    /// <param name="text">The text displayed in the <see cref="PopupMenuItem"/>.</param>
    /// <param name="imageIndex">The index of the image to display.</param>
    public PopupMenuItem( string text, int imageIndex )
      : base( text, imageIndex )
    {
      this.Initialize();
    }

    #endregion

    #region Static Constructor
    /// <summary>
    /// One timer serves all instances. It stays stopped until an enabled, selectable item is
    /// entered at run time, and its tick stops it again, so each hover fires at most once.
    /// </summary>
    static PopupMenuItem()
    {
      _timer = new Timer();
      _timer.Interval = 500;
      _timer.Stop();

      _timer.Tick += new EventHandler( Timer_Tick );
    }
    #endregion

    #region Protected Properties
    /// <summary>
    /// The accessibility action text follows the drop-down state: "Close" while the submenu is
    /// open, "Open" otherwise.
    /// </summary>
    protected override string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        if( this.IsDropDownOpen )
          return "Close";
        else
          return "Open";
      }
    }
    #endregion

    #region Internal Properties
    internal int MinStripWidth
    {
      get
      {
        return m_minStripWidth;
      }
      set
      {
        m_minStripWidth = value;
      }
    }
    #endregion

    #region Protected Methods
    protected override SmartLayout CreateDefaultLayout()
    {
      return new PopupMenuLayout();
    }

    protected override void MakeVisible()
    {
      base.MakeVisible();
    }

    /// <summary>
    /// Each qualifying entry overwrites _menuToPopup, so only the most recently entered item can
    /// pop. Stop then Start restarts the 500 ms countdown from this entry. Design mode, disabled
    /// items and unselectable items never arm the timer.
    /// </summary>
    protected override void OnMouseEnter( EventArgs e )
    {
      if( ( !this.SmartDesignMode ) && ( this.Enabled ) && this.CanBeSelected )
      {
        _menuToPopup = this;
        _timer.Stop();
        _timer.Start();
      }

      base.OnMouseEnter( e );
    }

    #endregion Protected Methods

    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( Xceed.SmartUI.Controls.MenuBar.MenuItem ), typeof( Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem ), typeof( Xceed.SmartUI.Controls.MenuBar.CheckMenuItem ), typeof( Xceed.SmartUI.Controls.MenuBar.PopupMenuItem ) };
      }
    }
    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        return null;
      }
    }
    #region Protected Methods
    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      Size correctedSize = base.CalculateSize( graphics, font, format );

      // Example: a base width of 120 with a 13-pixel check-mark width gives 133; the height is
      // unchanged.
      correctedSize.Width += System.Windows.Forms.SystemInformation.MenuCheckSize.Width;

      return correctedSize;
    }
    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      base.PaintForeground( e );
      Color forecolor = e.SmartPaint.ForeColor;

      using( Brush brush = new SolidBrush( forecolor ) )
      {
        // Example: a 16-pixel font gives arrowHeight 13 and arrowWidth (int)(13 × 4/7) − 1 = 6.
        // The triangle's left side sits 8 + 6 pixels from the right edge, centred vertically, with
        // its tip 6 pixels further right at mid-height. Both sizes are floored at 0.
        int arrowHeight = Math.Max( 0, (int)this.Font.GetHeight( e.Graphics ) - 2 - 1 );
        int arrowWidth = Math.Max( 0, (int)( arrowHeight * ( 4.0 / 7.0 ) ) - 1 );
        Point[] points = new Point[ 3 ];
        points[ 0 ] = new Point( e.Bounds.Right - arrowWidth - 8, e.Bounds.Y + ( ( e.Bounds.Height - arrowHeight ) / 2 ) );
        points[ 1 ] = new Point( points[ 0 ].X + arrowWidth, points[ 0 ].Y + ( arrowHeight / 2 ) );
        points[ 2 ] = new Point( points[ 0 ].X, points[ 0 ].Y + ( arrowHeight ) );

        // Smoothing is turned off while filling the triangle and the caller's mode is restored
        // afterwards, so later painting on the same Graphics is unaffected.
        SmoothingMode oldMode = e.Graphics.SmoothingMode;
        e.Graphics.SmoothingMode = SmoothingMode.None;

        e.Graphics.FillPolygon( brush, points, FillMode.Winding );

        e.Graphics.SmoothingMode = oldMode;
      }
    }

    protected override void OnOpeningDropDown( EventArgs e )
    {
      base.OnOpeningDropDown( e );

      SmartMenuBar menuBar = this.RootSmartControl as SmartMenuBar;
      // Extend mode is captured when the drop-down opens. It is false whenever the root control is
      // not a SmartMenuBar.
      m_inExtendMode = ( menuBar != null ) && ( menuBar.InExtendMode );
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
      // Clicking does not close the open menu chain. A closed submenu is opened and its first
      // child selected; an open one is left as is before the base click runs.
      this.CloseMenusOnClick = false;
      if( !this.IsDropDownOpen )
      {
        this.OpenDropDown();
        this.Items.SelectFirstItem();
      }

      base.OnClick( e );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      if( !e.Handled )
      {
        // Right or Enter on an enabled item opens the submenu, selects its first child and marks
        // the key handled. The base handler still runs but sees Handled set. Disabled items fall
        // through untouched.
        if( e.KeyCode == Keys.Right || e.KeyCode == Keys.Return )
        {
          if( this.Enabled )
          {
            this.OpenDropDown();
            this.Items.SelectFirstItem();
            e.Handled = true;
          }
        }
      }

      base.OnKeyDown( e );
    }
    internal bool InExtendMode
    {
      get
      {
        return m_inExtendMode;
      }
      set
      {
        // The setter acts only on a real change. Switching on also turns on extend mode in the
        // root SmartMenuBar; switching off leaves the bar alone.
        if( m_inExtendMode != value )
        {
          m_inExtendMode = value;
          if( value )
          {
            SmartMenuBar smenuBar = this.RootSmartControl as SmartMenuBar;
            if( smenuBar != null )
              smenuBar.InExtendMode = true;
          }
        }
      }
    }
    #endregion Protected Methods
    #region Private Methods
    private void Initialize()
    {
      // Mnemonic keys are disabled for this item's child collection.
      this.Items.MnemonicUsage = MnemonicUsage.None;
    }
    #endregion

    #region Static Methods
    /// <summary>
    /// Stopping first makes the timer one-shot. The item must not already be the dropped-down item
    /// of its collection and must still be the root control's selected item. A top-level item opens
    /// directly. A nested one opens only when its parent item lives in a different SmartControl
    /// than the item itself.
    /// </summary>
    private static void Timer_Tick( object sender, EventArgs e )
    {
      _timer.Stop();
      if( _menuToPopup != null && _menuToPopup.ContainingCollection.DroppedDownItem != _menuToPopup && _menuToPopup.RootSmartControl.SelectedItem == _menuToPopup )
      {
        if( _menuToPopup.ParentItem == null )
        {
          _menuToPopup.OpenDropDown();
          return;
        }

        if( _menuToPopup.ParentItem.ParentSmartControl != _menuToPopup.ParentSmartControl )
          _menuToPopup.OpenDropDown();
      }
    }
    #endregion Static Methods

    #region Private Members
    private int m_minStripWidth = 0;
    private bool m_inExtendMode = false;
    private static Timer _timer;
    /// <summary>
    /// Last hovered item waiting for the shared timer; static, so it is shared by every instance.
    /// </summary>
    private static PopupMenuItem _menuToPopup;
    #endregion
  }
}
