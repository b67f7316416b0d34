/*
 * A main menu item used as a drop-down tool on a toolbar; its DropDown attribute names
 * TopMenuToolForm. CalculateSize records the base image-and-text width in m_imageTextWidth and
 * reports 9 extra pixels, and PaintForeground later places the text in the recorded width and the
 * arrow in the extra pixels, so a size calculation has to happen before painting. PaintForeground
 * picks a background routine from the UIStyle. The Office-look routines report through ref flags
 * whether the image is drawn faded or with a shadow, and the themed routine reports whether the
 * image moves one pixel. It then draws the image, the text and the drop-down arrow. IsMixed, false
 * here, switches every routine to a split drawing with a separate arrow zone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Attributes;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls.MenuBar;
using System.Diagnostics.CodeAnalysis;

namespace Xceed.SmartUI.Controls.ToolBar
{
    #region MenuTool Class

    [ Description( "Represents a SmartItem designed to be used as a dropdown menu tool for the SmartToolBar SmartControl." ) ]
    [ DropDown( typeof( TopMenuToolForm ) ) ]
    public class MenuTool : MainMenuItem
    {
        #region Private Members

        /// <summary>
        /// The width measured by the base CalculateSize, without the 9 arrow pixels. It is 0 until
        /// the first size calculation, and PaintForeground would then draw the text into a
        /// zero-width rectangle.
        /// </summary>
        private int m_imageTextWidth = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Each constructor only forwards to the matching MainMenuItem constructor.
        /// </summary>
        public MenuTool( )
        {
        }

        public MenuTool( String text )
            : base( text )
        {
        }

        public MenuTool( int imageIndex  )
            : base( imageIndex )
        {
        }

        public MenuTool( String text, int imageIndex )
            : base( text, imageIndex )
        {
        }

        #endregion

        #region Protected Methods & Properties

        /// <summary>
        /// Follows the drop-down state: "Close" while this item's drop-down is open, "Open"
        /// otherwise.
        /// </summary>
        protected override string DefaultAccessibleDefaultActionDescription {
            get {
                return this.IsDropDownOpen ? "Close" : "Open";
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override SmartItemAccessibleObject CreateAccessibilityInstance( ) {
            return new MenuToolAccessibleObject( this );
        }

        /// <summary>
        /// A mnemonic toggles the drop-down. When it is open, the containing collection's
        /// DroppedDownItem is cleared. Otherwise this item becomes the DroppedDownItem and the
        /// first entry of its Items is selected.
        /// </summary>
        protected override void ProcessMnemonic( ) {
            if( this.IsDropDownOpen ) {
                base.ContainingCollection.DroppedDownItem = null;
            }
            else {
                base.ContainingCollection.DroppedDownItem = this;
                this.Items.SelectFirstItem( );
            }
        }

        protected override void PaintForeground( SmartItemPaintEventArgs e )
        {
            // Default text area, used when there is no image: from x=0 over the measured width,
            // which leaves the 9 pixels on the right for the arrow.
            Rectangle rect = new Rectangle( 0,0,m_imageTextWidth, e.Bounds.Height );

            // These flags are set only by the style routines below. The Office2003Look and
            // OfficeXPLook routines set DrawShadow and DrawSmoothImage, and the themed routine
            // sets DrawShadowDown. WindowsClassic and any unlisted style leave all three false, so
            // the image is drawn plainly.
            bool DrawShadow = false;
            bool DrawSmoothImage = false;
            bool DrawShadowDown = false;

            switch( e.SmartPaint.UIStyle )
            {
                case UIStyle.UIStyle.Office2003 :
                case UIStyle.UIStyle.OfficeXP2003 :
                    this.PaintWithTheme( e, ref DrawShadowDown );
                    break;

                case UIStyle.UIStyle.Office2003Look :
                    this.PaintWithOffice2003Look( e, ref DrawShadow, ref DrawSmoothImage );
                    break;

                case UIStyle.UIStyle.OfficeXPLook :
                    this.PaintWithOfficeXPLook( e, ref DrawShadow, ref DrawSmoothImage );
                    break;

                case UIStyle.UIStyle.WindowsClassic :
                    this.PaintWithWindowsClassicLook( e );
                    break;
            }

            if( this.HasImage )
            {
                // The image is 3 pixels from the left and centred vertically; a 16-pixel image in
                // 22-pixel bounds gets y=3.
                Rectangle r = new Rectangle( 3, ( e.Bounds.Height - this.ImageSize.Height ) / 2, 
                    this.ImageSize.Width, this.ImageSize.Height );

                if( DrawShadowDown )
                    r.Offset( 1, 1 );

                if( DrawSmoothImage )
                {
                    // Opacity is scaled to 70% for this one image draw and divided back
                    // afterwards, so the text and arrow drawn later use the earlier value (1.0
                    // becomes 0.7, then 1.0 again).
                    e.SmartPaint.Opacity *= 0.7;
                    e.SmartPaint.DrawImage( r );
                    e.SmartPaint.Opacity /= 0.7;
                }
                else if( DrawShadow )
                {
                    // The shadow is drawn only when the painter's ImageIndex is a valid index into
                    // ImageList; otherwise only the lifted image is drawn. With r at (3,3), the
                    // frame-colored mask goes to (4,4) and the image moves to (2,2), leaving the
                    // shadow 2 pixels right and down.
                    int index = e.SmartPaint.ImageIndex;

                    if( this.ImageList != null && index >= 0 && index < this.ImageList.Images.Count )
                    {
                        Bitmap bitmap = e.SmartPaint.CreateBitmapMask( e.SmartPaint.GetColorFromTheme( ThemeColor.FrameColor ), index );
						
                        // The finally block disposes the mask even if drawing it throws.
                        try
                        {
                            e.SmartPaint.DrawBitmap( bitmap, r.Left + 1, r.Top + 1 );
                        }
                        finally
                        {
                            if( bitmap != null )
                                bitmap.Dispose();
                        }
                    }

                    r.Offset( -1, -1 );
                    e.SmartPaint.DrawImage( r );
                }
                else
                {
                    e.SmartPaint.DrawImage( r );
                }

                // The text area moves right past the image plus a 4-pixel gap and shrinks by the
                // same amount; a measured width of 60 with a 16-pixel image gives x=20, width 40.
                rect = new Rectangle( this.ImageSize.Width + 4, 0, rect.Width - this.ImageSize.Width - 4, e.Bounds.Height );
            }

            e.SmartPaint.DrawString( this.Text, rect, ContentAlignment.MiddleCenter ); 

            // The arrow is skipped only when the style is Office2003 or OfficeXP2003 and IsMixed
            // is true; every other combination draws it.
            if( ( ( e.SmartPaint.UIStyle != UIStyle.UIStyle.Office2003 ) && 
                ( e.SmartPaint.UIStyle != UIStyle.UIStyle.OfficeXP2003 ) )
                || ( this.IsMixed == false ) )
            {
                // The arrow is loaded from the resource named "DropDownArrow.png" resolved against
                // MenuTool's type, and the using block disposes it after each paint.
                using( Bitmap arrow = new Bitmap( typeof( MenuTool ), "DropDownArrow.png" ) )
                {
                    // In the non-themed styles, the arrow is turned into a mask in the painter's
                    // current ForeColor, so it takes any text color the style routine set; in the
                    // themed styles the bitmap is drawn as is. Its top is (Height - 2) / 2, so
                    // 22-pixel bounds give y=10, 9 pixels in from the right edge.
                    if( ( e.SmartPaint.UIStyle != UIStyle.UIStyle.Office2003 ) && ( e.SmartPaint.UIStyle != UIStyle.UIStyle.OfficeXP2003 ) )
                    {
                        using( Bitmap mask = e.SmartPaint.CreateBitmapMask( e.SmartPaint.ForeColor, arrow ) )
                        {
                            e.SmartPaint.DrawBitmap( mask, e.Bounds.Right - 9, ( e.Bounds.Height - 2 ) / 2 );
                        }
                    }
                    else
                    {
                        e.SmartPaint.DrawBitmap( arrow, e.Bounds.Right - 9, ( e.Bounds.Height - 2 ) / 2 );
                    }
                }
            }
        }

        /// <summary>
        /// Chooses an outline color and theme parts from the hover, press and drop-down state, and
        /// reports through the ref flags how PaintForeground should draw the image.
        /// </summary>
        private void PaintWithOffice2003Look( SmartItemPaintEventArgs e, ref bool drawShadow, ref bool drawSmoothImage )
        {
            Color drawColor = Color.Empty;
            bool drawSeparator = false;

            // The shadow appears only on plain hover: the mouse is over the item, the button is
            // not pressed, and no item in the collection is dropped down.
            if( this.HasMouseOver && ( this.HasMouseDown == false ) && ( this.ContainingCollection.DroppedDownItem == null ) )
                drawShadow = true;

            // The image is faded when the item is not hovered, or when any item is dropped down,
            // unless this item's own drop-down is open.
            if( ( this.HasMouseOver == false ) || ( this.ContainingCollection.DroppedDownItem != null ) )
            {
                if( this.IsDropDownOpen == false)
                    drawSmoothImage = true;
            }

            if( this.IsDropDownOpen )
            {
                drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDropDownFrame );
                e.SmartPaint.DrawThemePart( ThemePart.MenuItemDropdownGlyphRaised, e.Bounds );
            }
            else if( this.HasMouseOver || this.HasMouseDown )
            {
                // Hover and press effects are skipped while any item in the collection is dropped
                // down, so the item keeps its idle look.
                if( this.ContainingCollection.DroppedDownItem == null )
                {
                    drawSeparator = this.IsMixed;    

                    if( this.HasMouseOver && this.HasMouseDown )
                    {
                        if( this.IsMixed )
                        {
                            // The split look draws the pressed part over the whole item and the
                            // sunken part over the arrow zone only, starting at Right - 12 + 1.
                            e.SmartPaint.DrawThemePart( ThemePart.ToolBarButtonPressedDropDown,
                                new Rectangle( 0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1 ) );

                            e.SmartPaint.DrawThemePart( ThemePart.ToolBarButtonSunkenDropDown, 
                                new Rectangle( e.Bounds.Right - this.DropDownZoneWidth + 1, 0,
                                    this.DropDownZoneWidth - 2, e.Bounds.Height - 1 ) );
                        }

                        drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuFrame );
                    }
                    else
                    {
                        drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSunkenColor );

                        e.SmartPaint.DrawThemePart( ThemePart.ToolBarButtonSunkenDropDown, 
                            new Rectangle( 0, 0, e.Bounds.Right - 1, e.Bounds.Height - 1 ) );

                        if( this.IsMixed && this.HasMouseDown )
                            drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuFrame );
                    }
                }
            }

            // Color.Empty means no branch picked a color, as in the idle state, so no outline is
            // drawn.
            if( drawColor != Color.Empty )
                e.SmartPaint.DrawRectangle( drawColor, e.Bounds );

            if( drawSeparator )
            {
                // drawSeparator is set only in branches that also assign drawColor, so the line at
                // Right - 12 always has a real color.
                e.SmartPaint.DrawLine( drawColor, new Point( e.Bounds.Right - this.DropDownZoneWidth, 1 ),
                               new Point( e.Bounds.Right - this.DropDownZoneWidth, e.Bounds.Height - 1 ) );
            }
        }

        /// <summary>
        /// Works like the Office2003 routine, but with a separate contour color and fill color, and
        /// without theme parts.
        /// </summary>
        private void PaintWithOfficeXPLook( SmartItemPaintEventArgs e, ref bool drawShadow, ref bool drawSmoothImage )
        {
            Color drawColor = Color.Empty;
            Color drawContourColor = Color.Empty;
            bool drawSeparator = false;

            if( this.HasMouseOver && this.HasMouseDown == false && this.ContainingCollection.DroppedDownItem == null )
                drawShadow = true;

            if( ( this.HasMouseOver == false ) || ( this.ContainingCollection.DroppedDownItem != null ) )
            {
                if( this.IsDropDownOpen == false )
                    drawSmoothImage = true;
            }

            if( this.IsDropDownOpen )
            {
                drawContourColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuDropDownFrame );
                drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSelectedColor );
            }
            else if( this.HasMouseOver || this.HasMouseDown )
            {
                if( this.ContainingCollection.DroppedDownItem == null )
                {
                    drawSeparator = this.IsMixed;

                    if( this.HasMouseOver && this.HasMouseDown )
                    {
                        drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSelectedSunkenColor ); 
                        drawContourColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuFrame );
                    }
                    else
                    {
                        drawContourColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSunkenColor );
                        // ForeColor is changed on the shared painter, so the text and the arrow
                        // mask that PaintForeground draws after this routine returns use the
                        // highlighted color.
                        e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuHighlightedText ); 

                        if( this.IsMixed && this.HasMouseDown )
                            drawContourColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuFrame );

                        drawColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSelectedSunkenColor ); 
                    }
                }
            }

            if( drawContourColor != Color.Empty )
                e.SmartPaint.DrawRectangle( drawContourColor, e.Bounds );

            if( drawColor != Color.Empty )
            {
                // For a split item with nothing dropped down, the main part and the arrow zone are
                // filled separately, and the main part is darker when the item is pressed under
                // the mouse. With width 60, the main fill starts at x=1 and is 48 wide, and the
                // arrow fill starts at x=48 and is 10 wide.
                if( this.IsMixed && this.ContainingCollection.DroppedDownItem == null )
                {
                    Color darkColor = drawColor;

                    if( this.HasMouseDown && this.HasMouseOver )
                        darkColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuSelectedSunkenColor2 ); 

                    e.SmartPaint.FillRectangle( darkColor, new Rectangle( 1, 1, e.Bounds.Width - this.DropDownZoneWidth, e.Bounds.Height - 2 ) );
                    e.SmartPaint.FillRectangle( drawColor, new Rectangle( e.Bounds.Width - this.DropDownZoneWidth, 1, 10, e.Bounds.Height - 2 ) );
                    drawSeparator = true;
                }
                else
                {
                    // The single fill is inset 1 pixel inside the contour drawn above.
                    e.SmartPaint.FillRectangle( drawColor, new Rectangle( 1, 1, e.Bounds.Width - 2, e.Bounds.Height - 2 ) );
                }
            }

            if( drawSeparator )
            {
                // The separator sits 12 pixels from the right, in the contour color.
                e.SmartPaint.DrawLine( drawContourColor, new Point( e.Bounds.Width - 12, 1 ),
                    new Point( e.Bounds.Width - 12, e.Bounds.Height - 1 ) );
            }
        }

        /// <summary>
        /// Draws two-color borders instead of theme parts; the order of the two colors differs
        /// between the main part and the arrow zone, and between states.
        /// </summary>
        private void PaintWithWindowsClassicLook( SmartItemPaintEventArgs e )
        {
            // The collection's BackColor is used, or the parent control's when the collection has
            // none; the border colors are derived from that color.
            Color backColor = this.ContainingCollection.BackColor;
            if( backColor.IsEmpty )
                backColor = this.ParentSmartControl.BackColor;

            Color borderDarkColor = Xceed.Utils.Drawing.XceedColor.Dark( backColor, 0.31f );
            Color borderLightColor = ControlPaint.LightLight( backColor );

            if( this.IsDropDownOpen )
            {
                if( this.IsMixed )
                {
                    e.SmartPaint.DrawBorder( borderLightColor, borderDarkColor,
                        new Rectangle( 0, 0, e.Bounds.Width - this.DropDownZoneWidth, e.Bounds.Height - 1 ) );

                    e.SmartPaint.DrawBorder( borderDarkColor, borderLightColor,
                        new Rectangle( e.Bounds.Right - this.DropDownZoneWidth, 0, this.DropDownZoneWidth, e.Bounds.Height - 1 ) );
                }
                else
                {
                    e.SmartPaint.DrawBorder( borderDarkColor, borderLightColor,
                        new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height - 1 ) );
                }
            }
            else if( this.HasMouseOver || this.HasMouseDown )
            {
                if( this.ContainingCollection.DroppedDownItem == null )
                {
                    // When the item is pressed under the mouse and not mixed, neither branch draws
                    // anything, so no border appears.
                    if( this.HasMouseDown && this.HasMouseOver )
                    {
                        if( this.IsMixed )
                        {
                            e.SmartPaint.DrawBorder( borderDarkColor, borderLightColor, 
                                new Rectangle( 0, 0, e.Bounds.Width - this.DropDownZoneWidth, e.Bounds.Height ) );

                            e.SmartPaint.DrawBorder( borderLightColor, borderDarkColor, 
                                new Rectangle( e.Bounds.Right - this.DropDownZoneWidth, 0, this.DropDownZoneWidth, e.Bounds.Height ) );
                        }
                    }
                    else
                    {
                        e.SmartPaint.DrawBorder( borderLightColor, borderDarkColor,
                            new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height ) );

                        if( this.IsMixed )
                        {
                            // The dark and light lines sit side by side at the left edge of the
                            // arrow zone; with width 60 they fall at x=47 and x=48.
                            e.SmartPaint.DrawLine( borderDarkColor, new Point( e.Bounds.Right - this.DropDownZoneWidth - 1, 1 ),
                                new Point( e.Bounds.Right - this.DropDownZoneWidth - 1, e.Bounds.Bottom - 2 ) );

                            e.SmartPaint.DrawLine( borderLightColor, new Point( e.Bounds.Right - this.DropDownZoneWidth, 1 ),
                                new Point( e.Bounds.Right - this.DropDownZoneWidth, e.Bounds.Bottom - 2 ) );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a split item, the state picks both the background and the separator part, checked in
        /// priority order: open drop-down, mouse down, then hover with nothing dropped down, else
        /// normal. The background covers Width - 13 and the separator is 12 wide at that point;
        /// width 60 gives 47 and x=47. mustOffsetImage is only ever set to true, so the caller's
        /// false stays when no pressed state applies.
        /// </summary>
        private void PaintWithTheme( SmartItemPaintEventArgs e, ref bool mustOffsetImage )
        {
            if( this.IsMixed )
            {
                ThemePart back = ThemePart.MenuItemNormal;
                ThemePart sep = ThemePart.MenuItemDropdownGlyphRaised;

                if( this.IsDropDownOpen )
                {
                    back = ThemePart.MenuItemPressed ;
                    sep = ThemePart.MenuItemDropdownGlyphRaisedPressed;
                }
                else if( this.HasMouseDown )
                {
                    back = ThemePart.MenuItemSelected;
                    sep = ThemePart.MenuItemDropdownGlyphRaisedPressed;
                    e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuItemHighlightedText );
                    mustOffsetImage = true;
                }
                else if( this.HasMouseOver && this.ContainingCollection.DroppedDownItem == null )
                {
                    back = ThemePart.MenuItemPressed;
                    sep = ThemePart.MenuItemDropdownGlyphRaisedSelected;
                }

                e.SmartPaint.DrawThemePart( back, 
                    new Rectangle( 0, 0, e.Bounds.Width - 13, e.Bounds.Height ) );

                e.SmartPaint.DrawThemePart( sep, 
                    new Rectangle( e.Bounds.Width - 13, 0, 12, e.Bounds.Height ) );
            }
            else
            {
                // Without the split, a single part covers the whole bounds. An open drop-down also
                // switches to the highlighted text color and moves the image by one pixel.
                ThemePart back = ThemePart.ToolBarButtonNormal;

                if( this.IsDropDownOpen )
                {
                    back = ThemePart.ToolBarButtonPressedDropDown;
                    e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.MenuItemHighlightedText );
                    mustOffsetImage = true;
                }
                else if( this.HasMouseOver && ( this.ContainingCollection.DroppedDownItem == null ) )
                {
                    back = ThemePart.ToolBarButtonSunkenDropDown;
                }

                e.SmartPaint.DrawThemePart( back, e.Bounds );
            }
        }

        /// <summary>
        /// The base width is stored before the 9 pixels are added: a base width of 50 gives
        /// m_imageTextWidth 50 and a reported width of 59. With bounds of that size, the arrow
        /// drawn at Right - 9 starts at x=50.
        /// </summary>
        protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
        {
            Size size = base.CalculateSize( graphics, font, format );

            m_imageTextWidth = size.Width;
            size.Width += 9;

            return size;
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Returns false here, so all split-drawing branches are skipped; a derived class can
        /// override it to return true.
        /// </summary>
        protected virtual bool IsMixed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Width of the arrow zone used by the Office2003Look, OfficeXPLook and WindowsClassic
        /// routines for split drawing.
        /// </summary>
        protected int DropDownZoneWidth
        {
            get
            {
                return 12;
            }
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// The item is repainted on enter and leave because hover decides the colors, theme parts
        /// and image flags chosen in PaintForeground.
        /// </summary>
        protected override void OnMouseEnter( EventArgs e )
        {
            this.Invalidate( );

            base.OnMouseEnter( e );
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            this.Invalidate( );

            base.OnMouseLeave( e );
        }

        #endregion
    }

    #endregion
}
