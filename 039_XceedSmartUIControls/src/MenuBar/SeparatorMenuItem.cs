/*
 * Defines a menu item that paints a horizontal separator line instead of text or images, plus an
 * accessible object that reports it with the separator role. The text, font, color, image and
 * mnemonic members inherited from MenuItem are re-declared only to hide them from the property
 * grid, the code editor and designer serialization; each one forwards straight to the base. The
 * item can be selected only in design mode, and it clears CloseMenusOnClick before click handling.
 * Its size is a fixed 10-pixel-wide strip whose height depends on the root control's UI style,
 * while painting follows the UI style of the paint context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using Xceed.Utils.Drawing;

namespace Xceed.SmartUI.Controls.MenuBar
{
   using UIStyle = Xceed.SmartUI.UIStyle.UIStyle;

   /// <summary>
   /// A separator menu item. Its measured size ignores the graphics, font and format passed to
   /// CalculateSize, so the hidden text and font values never change it.
   /// </summary>
   [Description( "Represents a SmartItem designed to be used as a separator menu item for the SmartMenuBar SmartControl." )]
   public class SeparatorMenuItem : MenuItem
   {
      public SeparatorMenuItem()
         : base()
      {
      }

      /// <summary>
      /// Returns true only while SmartDesignMode is true, so at run time the separator reports that
      /// it cannot be selected.
      /// </summary>
      public override bool CanBeSelected
      {
         get
         {
            return this.SmartDesignMode;
         }
      }

      #region Hidding Properties and Events

      // DisabledImageIndex
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new event EventHandler DisabledImageIndexChanged
      {
         add
         {
            base.DisabledImageIndexChanged += value;
         }
         remove
         {
            base.DisabledImageIndexChanged -= value;
         }
      }

      /// <summary>
      /// Each re-declared member in this region uses new and forwards to the base member, so
      /// behavior is unchanged and only tool visibility differs. Code that holds the item through a
      /// MenuItem reference still reaches the base member directly, because new hides rather than
      /// overrides.
      /// </summary>
      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new int DisabledImageIndex
      {
         get
         {
            return base.DisabledImageIndex;
         }
         set
         {
            base.DisabledImageIndex = value;
         }
      }

      /// <summary>
      /// These overrides only call the base, so any base handling and event raising still happen.
      /// The attribute just keeps them out of editor completion lists.
      /// </summary>
      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnDisabledImageIndexChanged( EventArgs e )
      {
         base.OnDisabledImageIndexChanged( e );
      }

      // DownImageIndex
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler DownImageIndexChanged
      {
         add
         {
            base.DownImageIndexChanged += value;
         }
         remove
         {
            base.DownImageIndexChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new int DownImageIndex
      {
         get
         {
            return base.DownImageIndex;
         }
         set
         {
            base.DownImageIndex = value;
         }
      }

           [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnDownImageIndexChanged( EventArgs e )
      {
         base.OnDownImageIndexChanged( e );
      }



      // Font
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler FontChanged
      {
         add
         {
            base.FontChanged += value;
         }
         remove
         {
            base.FontChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new Font Font
      {
         get
         {
            return base.Font;
         }
         set
         {
            base.Font = value;
         }
      }

      /// <summary>
      /// The Reset methods hidden here still perform the base reset, so calling one through this
      /// type restores the base default.
      /// </summary>
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      new public void ResetFont()
      {
         base.ResetFont();
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override void OnFontChanged( EventArgs e )
      {
         base.OnFontChanged( e );
      }
      
      
      // ForeColor
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler ForeColorChanged
      {
         add
         {
            base.ForeColorChanged += value;
         }
         remove
         {
            base.ForeColorChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new Color ForeColor
      {
         get
         {
            return base.ForeColor;
         }
         set
         {
            base.ForeColor = value;
         }
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      new public void ResetForeColor()
      {
         base.ResetForeColor();
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override void OnForeColorChanged( EventArgs e )
      {
         base.OnForeColorChanged( e );
      }
      
      /// <summary>
      /// The default color is passed through unchanged; overriding it only lets the attributes hide
      /// it from the editor.
      /// </summary>
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override Color DefaultForeColor
      {
         get
         {
            return base.DefaultForeColor;
         }
      }

      /// <summary>
      /// The base result is returned unchanged; the protected new declaration exists only to carry
      /// the hiding attributes.
      /// </summary>
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected new bool ShouldSerializeForeColor()
      {
         return base.ShouldSerializeForeColor();
      }
      
      
      // Image
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler ImageChanged
      {
         add
         {
            base.ImageChanged += value;
         }
         remove
         {
            base.ImageChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new Image Image
      {
         get
         {
            return base.Image;
         }
         set
         {
            base.Image = value;
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnImageChanged( EventArgs e )
      {
         base.OnImageChanged( e );
      }
      
      
      // ImageIndex
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler ImageIndexChanged
      {
         add
         {
            base.ImageIndexChanged += value;
         }
         remove
         {
            base.ImageIndexChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new int ImageIndex
      {
         get
         {
            return base.ImageIndex;
         }
         set
         {
            base.ImageIndex = value;
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnImageIndexChanged( EventArgs e )
      {
         base.OnImageIndexChanged( e );
      }
      

      // OverFont
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler OverFontChanged
      {
         add
         {
            base.OverFontChanged += value;
         }
         remove
         {
            base.OverFontChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new Font OverFont
      {
         get
         {
            return base.OverFont;
         }
         set
         {
            base.OverFont = value;
         }
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      new public void ResetOverFont()
      {
         base.ResetOverFont();
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override void OnOverFontChanged( EventArgs e )
      {
         base.OnOverFontChanged( e );
      }

      // OverForeColor
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler OverForeColorChanged
      {
         add
         {
            base.OverForeColorChanged += value;
         }
         remove
         {
            base.OverForeColorChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new Color OverForeColor
      {
         get
         {
            return base.OverForeColor;
         }
         set
         {
            base.OverForeColor = value;
         }
      }

      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override void OnOverForeColorChanged( EventArgs e )
      {
         base.OnOverForeColorChanged( e );
      }

      // OverImageIndex
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler OverImageIndexChanged
      {
         add
         {
            base.OverImageIndexChanged += value;
         }
         remove
         {
            base.OverImageIndexChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new int OverImageIndex
      {
         get
         {
            return base.OverImageIndex;
         }
         set
         {
            base.OverImageIndex = value;
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnOverImageIndexChanged( EventArgs e )
      {
         base.OnOverImageIndexChanged( e );
      }

      
      // Text
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler TextChanged
      {
         add
         {
            base.TextChanged += value;
         }
         remove
         {
            base.TextChanged -= value;
         }
      }

      /// <summary>
      /// Text stays stored in the base even though it is never drawn by PaintForeground below.
      /// Setting it still raises TextChanged through the base.
      /// </summary>
      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new string Text
      {
         get
         {
            return base.Text;
         }
         set
         {
            base.Text = value;
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      new public void ResetText()
      {
         base.ResetText();
      }
      
      [
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      protected override void OnTextChanged( EventArgs e )
      {
         base.OnTextChanged( e );
      }

      // UseMnemonic
      [
      Browsable( false ),
      EditorBrowsable( EditorBrowsableState.Never ),
      ]
      public new event EventHandler UseMnemonicChanged
      {
         add
         {
            base.UseMnemonicChanged += value;
         }
         remove
         {
            base.UseMnemonicChanged -= value;
         }
      }

      [
      Browsable( false ),
      DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      public new bool UseMnemonic
      {
         get
         {
            return base.UseMnemonic;
         }
         set
         {
            base.UseMnemonic = value;
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override void OnUseMnemonicChanged( EventArgs e )
      {
         base.OnUseMnemonicChanged( e );
      }

      #endregion

      /// <summary>
      /// A null default-action description gives accessibility clients no action text for a
      /// separator.
      /// </summary>
      protected override string DefaultAccessibleDefaultActionDescription
      {
         get
         {
            return (null);
         }
      }

      [
      EditorBrowsable( EditorBrowsableState.Never )
      ]
      protected override SmartItemAccessibleObject CreateAccessibilityInstance()
      {
         // Accessibility queries on this item use the separator-role object defined at the end of
         // this file.
         return new SeparatorMenuItemAccessibleObject( this );
      }

      protected override void OnClick( SmartItemClickEventArgs e )
      {
         // The flag is cleared before the base click handling runs, so anything reading it during
         // that handling already sees false.
         this.CloseMenusOnClick = false;

         base.OnClick( e );
      }

      protected override void PaintForeground( SmartItemPaintEventArgs e )
      {
         // This is the width of the image strip: the image width plus a margin on each side, but
         // never less than the minimum strip width. For example, a 16-pixel image with ImageMargin
         // 2 gives 20, unless GetMinStripWidth returns more.
         int imageMargin = Math.Max( this.ImageSize.Width + 2 * this.ImageMargin, SeparatorMenuItem.GetMinStripWidth() );
         // In the default case the line starts 8 pixels past the strip, e.g. at x 28 for a
         // 20-pixel strip. This value is not offset by e.Bounds.Left.
         int separatorMargin = imageMargin + 2 + 6;

         // By default the line runs to the right edge of the bounds, one pixel below their top.
         int rightMargin = 0;
         int deltaY = 1;

         // Draw the background.
         this.PaintBackground( e );

         // Office2003 starts the line at x 1, stops 2 pixels short of the right edge and drops it
         // to 3 pixels below the top. OfficeXP and MSDotNet start one pixel inside the bounds and
         // keep the 1-pixel drop. Any other style keeps the strip-based start.
         switch( e.SmartPaint.UIStyle )
         {
            case UIStyle.Office2003:
               separatorMargin = 1;
               rightMargin = 2;
               deltaY = 3;
               break;

            case UIStyle.OfficeXP:
            case UIStyle.MSDotNet:
               separatorMargin = e.Bounds.Left + 1;
               rightMargin = 2;
               break;

            default:
               break;
         }

         // Draw the lines.
         e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.SmartMenuSeparatorColor ),
                                  new Point( separatorMargin, e.Bounds.Top + deltaY ), new Point( e.Bounds.Right - rightMargin, e.Bounds.Top + deltaY ) );

         // Office2003 draws a second line one pixel lower, in the separator color passed through
         // XceedColor.Light with a factor of 0.72. Together the two lines sit at offsets 3 and 4.
         if( e.SmartPaint.UIStyle == UIStyle.Office2003 )
         {
            e.SmartPaint.DrawLine( XceedColor.Light( e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.SmartMenuSeparatorColor ), 0.72f ),
                               new Point( separatorMargin, e.Bounds.Top + deltaY + 1 ), new Point( e.Bounds.Right - rightMargin, e.Bounds.Top + deltaY + 1 ) );
         }

         // DESIGN MODE
         if( ( this.SmartDesignMode ) && ( OnlyInExtendMode ) )
         {
            // The opacity is scaled down to 7 percent for the shading fill and then divided back.
            // For example, 1.0 becomes 0.07 for the fill and returns to 1.0 afterward, so later
            // painting is unaffected.
            e.SmartPaint.Opacity = e.SmartPaint.Opacity * 0.07;
            e.SmartPaint.FillRectangle(Color.Black, e.Bounds);
            e.SmartPaint.Opacity = e.SmartPaint.Opacity / 0.07;
         }
      }

      protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
      {
         // The default size is 10 by 3. Office2003 needs height 8 so that both lines, at offsets 3
         // and 4, fall inside the bounds. With no root control the default height is kept.
         Size separatorSize = new Size( 10, 3 );
         SmartControl root = this.RootSmartControl;

         if( ( root != null ) && ( root.UIStyle == UIStyle.Office2003 ) )
            separatorSize.Height = 8;

         return separatorSize;
      }
   }

   /// <summary>
   /// Gives the separator the Separator accessible role; all other accessibility behavior comes
   /// from SmartItemAccessibleObject.
   /// </summary>
   internal class SeparatorMenuItemAccessibleObject : SmartItemAccessibleObject
   {
      public SeparatorMenuItemAccessibleObject( MenuItem owner )
         : base( owner )
      {
      }

      protected override AccessibleRole GetRoleCore()
      {
         return AccessibleRole.Separator;
      }
   }
}
