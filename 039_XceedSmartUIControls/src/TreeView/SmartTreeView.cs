/*
 * Provides a tree-view control built on SmartControl whose preferred items are OptionList nodes,
 * laid out by TreeViewLayout. Three display options live in the base property store under private
 * static keys, while Sorted is passed straight through to the item collection; each setter raises
 * its Changed event only when the value really differs. Each constructor runs Initialize to set
 * the item collection's margins, scrollbars and borders. Keyboard handling adds Home and End
 * selection after the base handler, and a mouse click just left of a node's display rectangle
 * toggles that node's expansion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls.OptionList;

namespace Xceed.SmartUI.Controls.TreeView
{
  [ToolboxItem(true)]
  [Description("Represents a SmartControl designed to be used as a treeview.")]
  public  class SmartTreeView : SmartControl
  {
    #region Private fields.
        /// <summary>
        /// Identity-only keys into the base property store; reads pass a default, so an option that
        /// was never set reports the same value as its DefaultValue attribute.
        /// </summary>
        private static readonly object ShowPlusMinusPropertyKey     = new object();
        private static readonly object ShowLinesPropertyKey         = new object();
        private static readonly object HotTrackingPropertyKey       = new object();
    #endregion

    #region constructors

    [EditorBrowsable(EditorBrowsableState.Never)]
    [StrongNameIdentityPermission(SecurityAction.InheritanceDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
    [StrongNameIdentityPermission(SecurityAction.LinkDemand, PublicKey="002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2")]
    public SmartTreeView( Type callerType ) : base( callerType )
    {
      this.Initialize();
    }

    public SmartTreeView()
    {
      this.Initialize();
    }

    public SmartTreeView( System.ComponentModel.IContainer components ) : base( components )
    {
      this.Initialize();
    }

    /// <summary>
    /// Shared setup run by all three constructors, applied to the item collection: inner margins,
    /// scrollbars shown only when needed, and sunken borders.
    /// </summary>
    private void Initialize()
    {
      this.Items.InnerMargins = new Xceed.SmartUI.UIStyle.Margins( 0, 0, 1, 0 );
      this.Items.HorizontalScrollBarVisibility = ScrollBarVisibility.HiddenAsNeeded;
      this.Items.VerticalScrollBarVisibility = ScrollBarVisibility.HiddenAsNeeded;
      this.Items.Borders = new SmartUI.SunkenBorders();
    }
    #endregion

    #region properties

    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ShowPlusMinus property is changed." )]
    public event EventHandler ShowPlusMinusChanged;

    [Category( "Appearance" )]
    [MergableProperty( false )]
    [Description( "Indicates if plus-sign (+) and minus-sign (-) buttons are displayed next to nodes that contain child nodes." )]
    [DefaultValue( true )]
    [Browsable( true )]
    [Localizable( false )]
    public bool ShowPlusMinus
    {
      get
      {
        return (bool)this.GetPropertyValue( ShowPlusMinusPropertyKey, true );
      }
      set
      {
        // Comparing with the current value first means that assigning the same value raises no
        // event and causes no repaint.
        if( this.ShowPlusMinus != value )
        {
          this.SetPropertyValue( ShowPlusMinusPropertyKey, value );
          this.OnShowPlusMinusChanged( EventArgs.Empty );
          // Repaints only this control; ShowLines below also invalidates child controls, and
          // HotTracking does not repaint at all.
          this.Invalidate();
        }
      }
    }

    protected virtual void OnShowPlusMinusChanged( EventArgs e )
    {
      if( this.ShowPlusMinusChanged != null )
      {
        this.ShowPlusMinusChanged( this, e );
      }
    }

    [Browsable( true )]
    [Description( "Raised when the value of the ShowLines property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ShowLinesChanged;

    [Description( "Indicates if lines are drawn between nodes in the SmartControl" )]
    [Localizable( false )]
    [DefaultValue( true )]
    [Category( "Appearance" )]
    [MergableProperty( false )]
    [Browsable( true )]
    public bool ShowLines
    {
      get
      {
        return (bool)this.GetPropertyValue( ShowLinesPropertyKey, true );
      }
      set
      {
        if( this.ShowLines != value )
        {
          this.SetPropertyValue( ShowLinesPropertyKey, value );
          this.OnShowLinesChanged( EventArgs.Empty );
          this.Invalidate( true );
        }
      }
    }

    protected virtual void OnShowLinesChanged( EventArgs e )
    {
      if( this.ShowLinesChanged != null )
      {
        this.ShowLinesChanged( this, e );
      }
    }

    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the HotTracking property is changed." )]
    public event EventHandler HotTrackingChanged;

    [Browsable( true )]
    [Localizable( false )]
    [Description( "Indicates if the node labels take on the appearance of a hyperlink as the mouse pointer passes over them." )]
    [Category( "Behavior" )]
    [DefaultValue( false )]
    [MergableProperty( false )]
    public bool HotTracking
    {
      get
      {
        return (bool)this.GetPropertyValue( HotTrackingPropertyKey, false );
      }
      set
      {
        if( this.HotTracking != value )
        {
          this.SetPropertyValue( HotTrackingPropertyKey, value );
          this.OnHotTrackingChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual void OnHotTrackingChanged( EventArgs e )
    {
      if( this.HotTrackingChanged != null )
      {
        this.HotTrackingChanged( this, e );
      }
    }

    [Description("Raised when the value of the Sorted property is changed.")]
    [Browsable(true)]
    [Category("Property Changed")]
    public event EventHandler SortedChanged;

    [Description("Indicates if the first-level nodes are sorted.")]
    [Localizable(false)]
    [Category("Data")]
    [DefaultValue(false)]
    [Browsable(true)]
    [MergableProperty(false)]
    public bool Sorted
    {
      get
      {
        // Sorted has no entry in the property store; it reads and writes the item collection's own
        // flag, so the two cannot disagree.
        return base.Items.Sorted;
      }
      set
      {
        if( value != base.Items.Sorted )
        {
          base.Items.Sorted = value;

          // Raised only after the collection flag has been updated, so handlers already see the
          // new value.
          OnSortedChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual void OnSortedChanged( EventArgs e )
    {
      if( SortedChanged != null )
        SortedChanged( this, e );
    }
    #endregion

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new SmartTreeViewAccessibleObject( this );
    }

    protected override SmartLayout CreateDefaultLayout()
    {
      return new TreeViewLayout();
    }

    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        // A new array is built on each read, so callers get their own copy.
        return new Type[]{ typeof( OptionList.Node ) };
      }
    }

    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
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

    protected override bool IsUIStyleSupported( Xceed.SmartUI.UIStyle.UIStyle style )
    {
      switch( style )
      {
        case Xceed.SmartUI.UIStyle.UIStyle.Standard:
        case Xceed.SmartUI.UIStyle.UIStyle.VS2003:
          return true;
        default:
          // Standard, VS2003 and VS2005 are the styles accepted; any other style returns false.
          return ( style == Xceed.SmartUI.UIStyle.UIStyle.VS2005 );
      }
    }

    protected override Size DefaultSize
    {
      get
      {
        return new Size( 144, 94 );
      }
    }

    protected override bool IsInputKey( Keys keyData )
    {
      // Marking these navigation keys as input keys makes them reach OnKeyDown instead of being
      // used by the form for focus navigation; all other keys keep the base decision.
      switch ( keyData ) 
      {
        case Keys.Up:
        case Keys.Down:
        case Keys.Left:
        case Keys.Right:
        case Keys.Prior:
        case Keys.Next:
        case Keys.Home:
        case Keys.End:
          return true;
        default:
          return base.IsInputKey ( keyData );
      }
    }
  
    protected override void OnKeyDown(KeyEventArgs e)
    {
      // The base handler runs first, and Home and End are handled here only if it left e.Handled
      // false.
      base.OnKeyDown(e);

      if ( !e.Handled )
      {
        switch ( e.KeyData )
        {
          case Keys.Home:
          {
            // Starts at the first visible top-level item and walks forward with GetNextItem until
            // one can be selected; if none can, the selection is left unchanged.
            SmartItem item = base.Items.GetFirstItem( SmartItemState.Visible );

            while ( item != null && !item.CanBeSelected )
            {
              item = base.GetNextItem( item );
            }

            if ( item != null && item.CanBeSelected )
            {
              base.SelectedItem = item;
            }
            break;
          }

          case Keys.End:
          {
            SmartItem item = base.Items.GetLastItem( SmartItemState.Visible );

            // Descends through the last child at each level to reach the deepest last item: a last
            // root R whose last child C has last child G gives G. From there it walks back with
            // GetPreviousItem to the first item that can be selected.
            while ( item != null && item.Items.Count > 0 )
            {
              item = item.Items[ item.Items.Count - 1 ];
            }

            while ( item != null && !item.CanBeSelected )
            {
              item = base.GetPreviousItem( item );
            }

            if ( item != null && item.CanBeSelected )
            {
              base.SelectedItem = item;
            }
            break;
          }
        }
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      // True when at least one top-level item is visible; with none visible, no click toggles
      // expansion.
      bool  _expandable = false;
      foreach( SmartItem item in this.Items )
      {
        if( item.Visible == true )
        {
          _expandable = true;
          break;
        }
      }
      Node _currentItem;
      int _imageWidth;
      // Hit-tests each item returned by GetItemsFromType against a strip just left of its display
      // rectangle; the first hit ends the loop.
      foreach( SmartItem item in GetItemsFromType( typeof( SmartItem ), true ) )
      {
        _currentItem = item as Node;
        _imageWidth = item.ImageSize.Width;
        // Items reporting a zero image width are treated as 16 pixels wide for the hit strip.
        if( _imageWidth == 0 )
          _imageWidth = 16;

        // Matches when Y lies within the item's top and bottom and X lies strictly between Left
        // minus the width minus 3 and Left: with Left 40 and width 16, X runs from 22 to 39. Only
        // items that are Nodes get toggled.
        if( item.DisplayRectangle.Top <= e.Y && item.DisplayRectangle.Bottom >= e.Y && e.X < item.DisplayRectangle.Left && e.X > item.DisplayRectangle.Left - _imageWidth - 3 && _expandable && item is Node )
        {
          _currentItem.Expanded = !_currentItem.Expanded;
          break;
        }
      }
    }
  }
}
