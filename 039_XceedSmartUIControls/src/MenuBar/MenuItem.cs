/*
 * Defines the items that make up a menu bar and the accessibility objects that describe them.
 * MainMenuItem is a top-level item that opens a drop-down. ChevronMenuItem expands a shortened
 * menu, EmptyMenuItem is a disabled placeholder, and MdiClientSubClass is a native window hook
 * that drops two MDI menu messages. MainMenuItem records its measured width in CalculateSize, and
 * PaintForeground reuses that width to place the label, so painting relies on size having been
 * calculated first. Arrow keys move across top-level siblings with wrap-around and open the next
 * item's drop-down, and clicking the chevron removes it and switches its parent into extend mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
   internal class MenuItemAccessibleObject : SmartItemAccessibleObject
   {
      public MenuItemAccessibleObject( MenuItem owner )
         : base( owner )
      {
      }

      /// <summary>
      /// Reports every plain menu item to accessibility clients as a menu item, whatever state it
      /// is in.
      /// </summary>
      protected override AccessibleRole GetRoleCore()
      {
         return AccessibleRole.MenuItem;
      }
   }

   internal class CheckMenuItemAccessibleObject : MenuItemAccessibleObject
   {
      public CheckMenuItemAccessibleObject( CheckMenuItem owner )
         : base( owner )
      {
      }

      /// <summary>
      /// Starts from the base states and adds Checked only when the owner really is a checked
      /// CheckMenuItem; the 'as' cast leaves any other owner's states unchanged.
      /// </summary>
      protected override AccessibleStates GetStateCore()
      {
         AccessibleStates states = base.GetStateCore();

         CheckMenuItem cmi = Owner as CheckMenuItem;
         if( ( cmi != null ) && cmi.Checked )
            states |= AccessibleStates.Checked;

         return states;
      }
   }

   /// <summary>
   /// Menu entry that, when activated, removes itself from its collection and puts the parent menu
   /// into extend mode so the full menu can be shown.
   /// </summary>
   internal class ChevronMenuItem : MenuItem
   {
      public ChevronMenuItem()
         : base()
      {
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      protected override SmartItemAccessibleObject CreateAccessibilityInstance()
      {
         return new ChevronMenuItemAccessibleObject( this );
      }

      protected override string DefaultAccessibleDefaultActionDescription
      {
         get
         {
            return null;
         }
      }

      /// <summary>
      /// Resting the mouse on the chevron acts as a click, so the menu expands without a button
      /// press.
      /// </summary>
      protected override void OnMouseHover( EventArgs e )
      {
         DoClick( ClickSource.Mouse );
         base.OnMouseHover( e );
      }

      protected override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
      {
         // Only takes the selection while no drop-down is open in the parent control, so moving
         // over the chevron does not pull the selection away from an open menu.
         if( ( ParentSmartControl != null ) && !ParentSmartControl.HasOpenDropDown )
            this.Selected = true;

         base.OnMouseMove( e );
      }

      protected override void OnClick( SmartItemClickEventArgs e )
      {
         // The collection is held in a local so that the same instance is cleared, changed and
         // refreshed below.
         SmartItemCollection parentCollection = ContainingCollection ;

         parentCollection.DroppedDownItem = null;

         // Only MainMenuItem and PopupMenuItem parents are switched to extend mode; for a
         // MainMenuItem the setter also turns on extend mode on the root SmartMenuBar.
         if (this.ParentItem is MainMenuItem)
         {
            (this.ParentItem as MainMenuItem).InExtendMode = true;
         }
         else if (this.ParentItem is PopupMenuItem)
         {
            (this.ParentItem as PopupMenuItem).InExtendMode = true;
         }

         parentCollection.Remove( this );

         parentCollection.Refresh( true );

         // Turned off before the base click runs, so clicking the chevron keeps the menus open
         // instead of closing them like an ordinary item.
         this.CloseMenusOnClick = false;

         base.OnClick( e );
      }

      protected override void PaintForeground( SmartItemPaintEventArgs e )
      {
         base.PaintForeground( e );

         e.SmartPaint.DrawThemePart( ThemePart.ScrollMenuDownArrow, e.Bounds );
      }

      protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
      {
         SmartControl parentControl = this.ParentSmartControl;

         // Under MSOffice2007 the chevron gets a fixed 0 by 18 size. Otherwise it keeps the base
         // width and gets a height of font height plus 6, e.g. a 13.3-pixel font gives 14 + 6 =
         // 20.
         if( ( parentControl != null ) && ( parentControl.UIStyle == UIStyle.UIStyle.MSOffice2007 ) )
            return new Size( 0, 18 );

         Size size = base.CalculateSize( graphics, font, format );
         size.Height = (int)Math.Ceiling( (double)font.GetHeight( graphics ) ) + 6;
         return size;
      }
   }

   internal class ChevronMenuItemAccessibleObject : SmartItemAccessibleObject
   {
      public ChevronMenuItemAccessibleObject( ChevronMenuItem owner )
         : base( owner )
      {
      }

      protected override AccessibleRole GetRoleCore()
      {
         return AccessibleRole.None;
      }

      protected override AccessibleStates GetStateCore()
      {
         return AccessibleStates.None;
      }
   }

   internal class EmptyMenuItem : MenuItem
   {
      internal EmptyMenuItem()
         : base()
      {
         // Fixed text, disabled so it can never be selected or invoked.
         this.Text = "(empty)";
         this.Enabled = false;
      }
   }

   [Xceed.SmartUI.Attributes.DropDown( typeof( TopMenuForm ) )]
   [Description( "Represents a SmartItem designed to be used as a first level menu item for the SmartMenuBar SmartControl." )]
   public class MainMenuItem : SmartItem
   {
      public MainMenuItem()
         : base()
      {
         this.Initialize();
      }

      public MainMenuItem( string text )
         : base( text )
      {
         this.Initialize();
      }

      public MainMenuItem( int imageIndex )
         : base( imageIndex )
      {
         this.Initialize();
      }

      public MainMenuItem( string text, int imageIndex )
         : base( text, imageIndex )
      {
         this.Initialize();
      }

      protected override bool DefaultFitHeightToLayout
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// The action named to accessibility clients follows the drop-down state: "Close" while it is
      /// open, otherwise "Open".
      /// </summary>
      protected override string DefaultAccessibleDefaultActionDescription
      {
         get
         {
            if( this.IsDropDownOpen )
               return "Close";

            return "Open";
         }
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      protected override SmartItemAccessibleObject CreateAccessibilityInstance()
      {
         return new MainMenuItemAccessibleObject( this );
      }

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

      protected override SmartLayout CreateDefaultLayout()
      {
         return new PopupMenuLayout();
      }

      /// <summary>
      /// The drop-down is opened before the base makes the item visible, so bringing this item into
      /// view also shows its menu.
      /// </summary>
      protected override void MakeVisible()
      {
         this.OpenDropDown();
         base.MakeVisible();
      }

      /// <summary>
      /// The mnemonic toggles the menu: if it is open, clearing DroppedDownItem closes it; if not,
      /// this item becomes the dropped-down item and its first child is selected.
      /// </summary>
      protected override void ProcessMnemonic()
      {
         if( this.IsDropDownOpen )
            this.ContainingCollection.DroppedDownItem = null;
         else
         {
            this.ContainingCollection.DroppedDownItem = this;
            this.Items.SelectFirstItem();
         }
      }

      /// <summary>
      /// Each mouse transition repaints the item, because PaintForeground draws differently
      /// depending on HasMouseOver and HasMouseDown.
      /// </summary>
      protected override void OnMouseEnter( EventArgs e )
      {
         this.Invalidate();
         base.OnMouseEnter( e );
      }

      protected override void OnMouseLeave( EventArgs e )
      {
         this.Invalidate();
         base.OnMouseLeave( e );
      }

      protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
      {
         this.Invalidate();
         base.OnMouseDown( e );
      }

      protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
      {
         this.Invalidate();
         base.OnMouseUp( e );
      }

      protected override void OnKeyDown( KeyEventArgs e )
      {
         // The base handler runs first, and the arrow keys are only used for navigation if it left
         // the key unhandled.
         base.OnKeyDown( e );
         if (!e.Handled)
         {
            switch( e.KeyCode )
            {
               case Keys.Left:
                  this.SelectPreviousItem();
                  e.Handled = true ;
                  break ;

               case Keys.Right:
                  this.SelectNextItem();
                  e.Handled = true ;
                  break ;

               case Keys.Up:
                  this.Items.SelectLastItem();
                  e.Handled = true;
                  break ;

               case Keys.Down:
                  this.Items.SelectFirstItem();
                  e.Handled = true;
                  break ;
            }
         }
      }

      /// <summary>
      /// Moves to the next selectable sibling, wrapping to the first when there is none after this
      /// one; with three items, Right on the third goes to the first.
      /// </summary>
      internal void SelectNextItem()
      {
         SmartItem item = this.ContainingCollection.GetNextItem( this, SmartItemState.CanBeSelected );

         if( item == null )
            item = this.ContainingCollection.GetFirstItem( SmartItemState.CanBeSelected );

         SelectItem( item );
      }

      private void SelectPreviousItem()
      {
         SmartItem item = this.ContainingCollection.GetPreviousItem( this, SmartItemState.CanBeSelected );

         if( item == null )
            item = this.ContainingCollection.GetLastItem( SmartItemState.CanBeSelected );

         SelectItem( item );
      }

      /// <summary>
      /// A null target is ignored. A MainMenuItem target has its drop-down opened and its first
      /// child selected, and any other item is only selected if CanBeSelected allows it.
      /// </summary>
      private void SelectItem( SmartItem item )
      {
         if( item != null )
         {
            if( item is MainMenuItem )   
            {
               item.OpenDropDown();
               item.Items.SelectFirstItem();
            }
            else
            {
               if( item.CanBeSelected )
                  item.Selected = true;
            }
         }
      }

      protected override void PaintForeground( SmartItemPaintEventArgs e )
      {
         // Uses the width stored by CalculateSize; until that has run the field is 0 and the label
         // rectangle has no width.
         Rectangle textRect = new Rectangle( 0, 0, m_imageTextWidth, e.Bounds.Height );

         bool hasImageMouseOver = false;
         bool hasImageFocus = false;

         if( ( e.SmartPaint.UIStyle == UIStyle.UIStyle.Classic ) || ( e.SmartPaint.UIStyle == UIStyle.UIStyle.MSOffice2007 ) )
         {
            Color backColor = Color.Empty ;
            Color borderColor = Color.Empty ;

            // Hovered, not pressed, and no menu open in the collection: the image gets the raised,
            // shadowed look.
            if( this.HasMouseOver && !this.HasMouseDown && ( ContainingCollection.DroppedDownItem == null ) )
               hasImageMouseOver = true;

            // Not hovered, or some menu is open, while this item's own drop-down is closed: the
            // image is drawn faded.
            if( !this.HasMouseOver || ( this.ContainingCollection.DroppedDownItem != null ) )
            {
               if( !this.IsDropDownOpen )
                  hasImageFocus = true;
            }

            if( this.IsDropDownOpen )
            {
               borderColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDropDown );

               if( e.SmartPaint.UIStyle == UIStyle.UIStyle.MSOffice2007 )
                  e.SmartPaint.DrawThemePart( ThemePart.MenuTopSelected, e.Bounds );
               else
                  backColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDropDownBack );
            }
            else if( this.HasMouseOver && (this.ContainingCollection.DroppedDownItem == null ) )
            {
               if( e.SmartPaint.UIStyle == UIStyle.UIStyle.MSOffice2007 )
                  e.SmartPaint.DrawThemePart( ThemePart.GroupTopSelected, new Rectangle( 0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1 ) );
               else
                  backColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSel );

               borderColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDropDownSel );
               e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuText );
            }
            
            // Color.Empty marks "nothing to draw", so the border and fill are only painted in the
            // open or hovered cases that set them.
            if( borderColor != Color.Empty )
               e.SmartPaint.DrawRectangle( borderColor, e.Bounds );

            if( backColor != Color.Empty )
               e.SmartPaint.FillRectangle( backColor, new Rectangle( 1, 1, e.Bounds.Width - 2, e.Bounds.Height - 2 ) );
         }
         else if( e.SmartPaint.UIStyle == UIStyle.UIStyle.WindowsXP )
         {
            if( this.IsDropDownOpen )
            {
               // The two colors are swapped between the open and hovered states, and the open
               // state uses a rectangle one pixel shorter.
               e.SmartPaint.DrawBorder( Xceed.Utils.Drawing.XceedColor.Dark( SystemColors.Control, 0.31f ),
                                        ControlPaint.LightLight( SystemColors.Control ),
                                        new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height - 1 ) );
            }
            else if( this.HasMouseOver && ( this.ContainingCollection.DroppedDownItem == null ) )
            {
               e.SmartPaint.DrawBorder( ControlPaint.LightLight( SystemColors.Control ),
                                        Xceed.Utils.Drawing.XceedColor.Dark( SystemColors.Control, 0.31f ),
                                        new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height ) );
            }
         }
         else
         {
            // Other styles draw a flat system highlight with highlight text, both while open and
            // while hovered with no menu open.
            if( this.IsDropDownOpen || ( this.HasMouseOver && ( this.ContainingCollection.DroppedDownItem == null ) ) )
            {
               e.SmartPaint.FillRectangle( SystemColors.Highlight, new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height ) );
               e.SmartPaint.ForeColor = SystemColors.HighlightText;
            }
         }

         if( this.HasImage )
         {
            // The image sits 3 pixels from the left and is centered vertically; a 22-pixel item
            // with a 16-pixel image gives y = 3.
            Rectangle imgRect = new Rectangle( 3, ( e.Bounds.Height - this.ImageSize.Height ) / 2, this.ImageSize.Width, this.ImageSize.Height );

            if( hasImageFocus )
            {
               // Opacity is scaled by 0.7 for the faded image and then divided back, so later
               // drawing uses the original opacity.
               e.SmartPaint.Opacity = e.SmartPaint.Opacity * .7;

               e.SmartPaint.DrawImage( imgRect );

               e.SmartPaint.Opacity = e.SmartPaint.Opacity / .7;
            }
            else if( hasImageMouseOver )
            {
               int imageIndex = e.SmartPaint.ImageIndex;

               // The shadow mask is only built when the image index is valid for the list; the
               // mask is drawn one pixel down-right and the image one pixel up-left, which offsets
               // the two.
               if( this.ImageList != null )
               {
                  if( ( imageIndex >= 0 ) && ( imageIndex < this.ImageList.Images.Count ) )
                  {
                     using( Bitmap imageShadow = e.SmartPaint.CreateBitmapMask( e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDisableImage ), imageIndex ) )
                        e.SmartPaint.DrawBitmap( imageShadow, imgRect.Left + 1, imgRect.Top + 1 );
                  }
               }

               imgRect.Offset( -1, -1 );
               e.SmartPaint.DrawImage( imgRect );
            }
            else
            {
               e.SmartPaint.DrawImage( imgRect );
            }

            // The label starts 4 pixels past the image and loses that much width; a stored width
            // of 60 with a 16-pixel image gives x = 20 and width 40.
            textRect = new Rectangle( this.ImageSize.Width + 4, 0, textRect.Width - this.ImageSize.Width - 4, e.Bounds.Height );
         }

         e.SmartPaint.DrawString( Text, textRect, ContentAlignment.MiddleCenter );
   }

      protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
   {
         Size contentSize;

         contentSize = new Size();
         // There are three cases. Text with an image uses image width + text width + 6, and a
         // height of the larger of image + 6 and font + 2. Text alone uses text + 7 by font + 6.
         // With no text the size comes from the image only; e.g. a 16-pixel image and text
         // measuring 40.2 give 16 + 41 + 6 = 63.
         if (this.Text.Length > 0)
         {
            if( this.HasImage )
            {
               // image
               contentSize.Width = this.ImageSize.Width;
               // label width + 2 * 3 border spaces
               contentSize.Width += (int)Math.Ceiling(graphics.MeasureString(this.Text, font, 0, format).Width) + 6;

               // at least the size of the image + 2*3 border
               contentSize.Height = this.ImageSize.Height + 6;
               // or the size of the label height + 2 * 1 border
               contentSize.Height = Math.Max(contentSize.Height, (int)Math.Ceiling(font.GetHeight(graphics)) + 2);
            }
            else
            {
               // label width + 2 * 3 border spaces + 1 inter space
               contentSize.Width = (int)Math.Ceiling(graphics.MeasureString(this.Text, font, 0, format).Width) + 7;
               // label height + 2 * 3 border
               contentSize.Height = (int)Math.Ceiling(font.GetHeight(graphics)) + 6;
            }
         }
         else
         {
            // image + 2 * 3 border + 1 inter space
            contentSize.Width = this.ImageSize.Width + 7;
            contentSize.Height = this.ImageSize.Height + 6;
         }

         // Kept for PaintForeground, which sizes its label rectangle from this width.
         m_imageTextWidth = contentSize.Width;

         return contentSize;
   }

      protected override Type[] PreferredSmartItemTypes
      {
         get
         {
            // Child item types offered for this item's drop-down; no types are excluded.
            return new Type[] { typeof( MenuItem ),
                                typeof( SeparatorMenuItem ),
                                typeof( CheckMenuItem ),
                                typeof( PopupMenuItem )
                              };
         }
      }

      protected override Type[] ExcludedSmartItemTypes
      {
         get
         {
            return null;
         }
      }

      protected override void OnOpeningDropDown( EventArgs e )
      {
         SmartMenuBar parentMenuBar = this.RootSmartControl as SmartMenuBar;

         // On opening, extend mode is copied from the root SmartMenuBar, and is false when the
         // root is not a menu bar.
         m_inExtendMode = ( parentMenuBar != null ) && parentMenuBar.InExtendMode;

         base.OnOpeningDropDown( e );
      }

      internal bool InExtendMode
      {
         get
         {
            return m_inExtendMode;
         }
         set
         {
            // Only real changes are applied. Setting it to true also turns on extend mode on the
            // root menu bar, while setting it to false leaves the bar as it is.
            if( m_inExtendMode != value )
            {
               m_inExtendMode = value;

               if (value)
               {
                  SmartMenuBar menuBar = this.RootSmartControl as SmartMenuBar;
                  if (menuBar != null)
                  {
                        menuBar.InExtendMode = true;
            }
         }
      }
         }
   }

      private void Initialize()
      {
         // Mnemonics are turned off for this item's child collection.
         this.Items.MnemonicUsage = MnemonicUsage.Disabled;
   }

      /// <summary>
      /// Stored through MinStripWidth.
      /// </summary>
      private int m_minStripWidth;
      /// <summary>
      /// Width measured in CalculateSize and read by PaintForeground.
      /// </summary>
      private int m_imageTextWidth;
      /// <summary>
      /// Whether this item's menu shows in extended form; set on opening and through InExtendMode.
      /// </summary>
      private bool m_inExtendMode;
   }

   internal class MainMenuItemAccessibleObject : SmartItemAccessibleObject
   {
      public MainMenuItemAccessibleObject( MainMenuItem owner )
         : base( owner )
      {
      }

      protected override AccessibleRole GetRoleCore()
      {
         // Top-level items are reported to accessibility clients as menu items, the same as plain
         // items.
         return AccessibleRole.MenuItem;
   }
   }

   /// <summary>
   /// Native window hook that intercepts messages sent to the window it is attached to.
   /// </summary>
   internal class MdiClientSubClass : NativeWindow
   {
      public MdiClientSubClass()
         : base()
   {
   }

      protected override void WndProc( ref System.Windows.Forms.Message msg )
      {
         // These two messages return without calling the base, so they never reach default
         // handling and the MDI client's menu is not set or refreshed through them.
         switch( msg.Msg )
      {
            case 0x0230:// WM_MDISETMENU
               return;
            case 0x0234:// WM_MDIREFRESHMENU
               return;
         }

         // All other messages pass through unchanged.
         base.WndProc( ref msg );
      }
   }
}
