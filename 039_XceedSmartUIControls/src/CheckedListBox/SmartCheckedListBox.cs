/*
 * Builds a checked list box on SmartControl. All three constructors run one shared initialization
 * that sets item margins, automatic scroll bars and sunken borders. The control supplies its own
 * layout, accessibility object, preferred item type, back color, default size and supported UI
 * styles. It claims the arrow, paging, Home and End keys as input keys so they reach the control.
 * OnKeyDown acts only on Home and End, after the base handler, selecting the first or last visible
 * item that can be selected.
 */
namespace Xceed.SmartUI.Controls.CheckedListBox
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Security.Permissions;
  using System.Windows.Forms;
  using Xceed.SmartUI.UIStyle;

  [ToolboxItem(true)]
  [Description("Represents a SmartControl designed to be used as a CheckedListBox.")]
  public class SmartCheckedListBox : SmartControl
  {
    #region Constructors

    /// <summary>
    /// Inheritance and link demands limit subclassing and calling this constructor to code signed
    /// with the strong name whose public key is given here.
    /// </summary>
    [StrongNameIdentityPermission(SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
    [StrongNameIdentityPermission(SecurityAction.LinkDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public SmartCheckedListBox( Type callerType ) : base( callerType )
    {
      this.Initialize();
    }

    public SmartCheckedListBox()
    {
      this.Initialize();
    }

    public SmartCheckedListBox( IContainer components )
      : base(components)
    {
      this.Initialize();
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new SmartCheckedListBoxAccessibleObject(this);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Every constructor calls this, so each instance starts with the same margins, scroll bar
    /// visibility and border style.
    /// </summary>
    private void Initialize()
    {
      // Assign defaults
      this.Items.InnerMargins = new Xceed.SmartUI.UIStyle.Margins( 0, 0, 1, 0 );
      this.Items.HorizontalScrollBarVisibility = Xceed.SmartUI.ScrollBarVisibility.Auto;
      this.Items.VerticalScrollBarVisibility = Xceed.SmartUI.ScrollBarVisibility.Auto;
      this.Items.Borders = new Xceed.SmartUI.SunkenBorders();
    }

    #endregion

    #region SmartControl Overrides

    protected override SmartLayout CreateDefaultLayout()
    {
      return new CheckedListBoxLayout();
    }

    /// <summary>
    /// Names CheckedListBoxItem as the preferred kind of item for this control.
    /// </summary>
    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( CheckedListBoxItem ) };
      }
    }

    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        // Null means no item types are excluded.
        return null;
      }
    }

    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.Window;
      }
    }

    protected override bool IsUIStyleSupported( UIStyle style )
    {
      // Only these four styles report as supported; any other UIStyle value gives false.
      return( ( style == UIStyle.Classic60 ) ||
              ( style == UIStyle.Classic70 ) ||
              ( style == UIStyle.Office2003 ) ||
              ( style == UIStyle.WindowsXP ) );
    }

    protected override Size DefaultSize
    {
      get
      {
        // A new control is 144 by 94 pixels when no size is given.
        return new Size( 144, 94 );
      }
    }

    protected override bool IsInputKey( Keys keyData )
    {
      // We must return true here to declare we need these keys
      switch( keyData )
      {
        // Without true here, WinForms would treat these keys as dialog navigation keys and they
        // would not reach OnKeyDown.
        case Keys.Up: return true;
        case Keys.Down: return true;
        case Keys.PageUp: return true;
        case Keys.PageDown: return true;
        case Keys.Home: return true;
        case Keys.End: return true;
      }

      return base.IsInputKey( keyData );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown(e);

      // When base handling marks the key as handled, Home and End are not processed here.
      if (e.Handled)
        return;

      switch( e.KeyData )
      {
        case Keys.Home:
        {
          // Select the first enabled item
          SmartItem firstItem = this.Items.GetFirstItem( SmartItemState.Visible );
          // Moves forward past items that cannot be selected; if none can be selected, firstItem
          // becomes null and the selection is left as it was.
          while( ( firstItem != null ) && !firstItem.CanBeSelected )
          {
            firstItem = this.GetNextItem( firstItem );
          }
          if( ( firstItem != null ) && firstItem.CanBeSelected )
          {
            this.SelectedItem = firstItem;
          }
          break;
        }

        case Keys.End:
        {
          // Find the last item
          SmartItem lastItem = this.Items.GetLastItem( SmartItemState.Visible );
          // Walks down through the last child at each level, so a last item whose last child has
          // no children yields that child.
          while( lastItem != null )
          {
            if( lastItem.Items.Count == 0 )
            {
              // No more children
              break;
            }

            // Go down last child
            lastItem = lastItem.Items[ lastItem.Items.Count - 1 ];
          }

          // Find last enabled item
          while( ( lastItem != null ) && !lastItem.CanBeSelected )
          {
            // Moves backward until an item that can be selected is found, or null if there is
            // none.
            lastItem = this.GetPreviousItem( lastItem );
          }

          // Select last item
          if( ( lastItem != null ) && lastItem.CanBeSelected )
          {
            this.SelectedItem = lastItem;
          }
          break;
        }

      }
    }

    #endregion // SmartControl Overrides
  }
}
