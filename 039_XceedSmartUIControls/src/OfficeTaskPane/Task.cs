/*
 * A task entry for an Office-style task pane, drawn as an image at the left with its text to the
 * right, underlined while the mouse hovers and shown with a hand cursor. Each mouse enter, leave,
 * down and up invalidates the item, so PaintForeground redraws with the current hover state.
 * CalculateSize uses the same layout as PaintForeground: the image width, or 16 when it is zero,
 * plus a 6-pixel gap plus the measured text.
 */
namespace Xceed.SmartUI.Controls.OfficeTaskPane
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Xceed.SmartUI.UIStyle;

    [DescriptionAttribute( "Represents a SmartItem designed to be used as a task for the SmartOfficeTaskPane SmartControl." )]
    public class Task : SmartItem
    {
        #region Constructors

        public Task()
        {
        }

        public Task( string text )
            : base( text )
        {
        }

        public Task( int imageIndex )
            : base( imageIndex )
        {
        }

        public Task( string text, int imageIndex ) 
            : base( text, imageIndex )
        {
        }

		#endregion

        #region Public Properties

        public override bool CanBeSelected
        {
          // Tasks can be selected only in design mode; at run time they cannot be selected.
          get { return this.SmartDesignMode; }
        }

        #endregion

        #region Protected Methods

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override SmartItemAccessibleObject CreateAccessibilityInstance()
        {
            return new TaskAccessibleObject( this );
        }

		protected override Color DefaultForeColor
		{
			get
			{
                SmartControl ownerSmartControl = this.ParentSmartControl;
                // With no parent control there is no theme to read, so Color.Empty is returned.
                if( ownerSmartControl == null )
					return Color.Empty;

				return SmartPaint.GetColorFromTheme( ThemeColor.SmartControl_DigitText, ownerSmartControl );
			}
		}

        public override SmartItemSection HitTest( Point point )
        {
            // Outside design mode, points left of the image width plus 2 count as the image; with
            // a 16-pixel image, X=17 gives Image and X=18 gives Item.
            if( ! this.DesignMode && this.HasImage && ( point.X < this.ImageSize.Width + 2 ) )
                return SmartItemSection.Image;
			
			return SmartItemSection.Item;
        }

        protected override void OnMouseEnter( EventArgs e )
        {
            // Invalidating before the base call makes the next paint add or remove the hover
            // underline.
            this.Invalidate();
            base.OnMouseEnter( e );
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            this.Invalidate();
            base.OnMouseLeave( e );
        }

        protected override void OnMouseDown( MouseEventArgs e )
        {
            this.Invalidate();
            base.OnMouseDown( e );
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            this.Invalidate();
            base.OnMouseUp( e );
        }

		protected override Cursor DefaultCursor
		{
			get { return Cursors.Hand; }
		}

        protected override void PaintForeground( SmartItemPaintEventArgs e )
        {
            Font modifiedFont = null;
            Font oldFont = e.SmartPaint.Font;

            try
            {
                if( this.HasMouseOver )
                {
                    // The underlined font is created only on hover; the finally block restores the
                    // original font and disposes only this temporary one.
                    modifiedFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Underline );
                    e.SmartPaint.Font = modifiedFont;
                }

                e.SmartPaint.DrawImage( new Rectangle( 3, 2, this.ImageSize.Width, this.ImageSize.Height ) );
                int widthImageWithMargin = this.ImageSize.Width;

                // Without an image, 16 pixels are still reserved so text lines up with tasks that
                // have one; a zero width puts the text at X=22.
                if( 0 == widthImageWithMargin )
                    widthImageWithMargin = 16;

                e.SmartPaint.DrawString( this.Text, new Rectangle( widthImageWithMargin + 6 , 1, e.Bounds.Width - widthImageWithMargin - 6, e.Bounds.Height - 2 ) );
            }
            finally
            {
                if( null != modifiedFont )
                {
                    e.SmartPaint.Font = oldFont;
                    modifiedFont.Dispose();
                }
            }
        }

        protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
        {
            Size sizeToReturn = new Size();

            int widthImage = this.ImageSize.Width;
            if( 0 == widthImage )
                widthImage = 16;

            sizeToReturn.Width = ( int )System.Math.Ceiling( graphics.MeasureString( this.Text, font, 0, format ).Width ) + widthImage + 6;
            // The height is the font height plus 3, raised to the image height plus 4 when an
            // image is present.
            sizeToReturn.Height = ( int )System.Math.Ceiling( font.GetHeight( graphics ) ) + 3;

            if( this.HasImage )
                sizeToReturn.Height = System.Math.Max( this.ImageSize.Height + 4, sizeToReturn.Height );

            return sizeToReturn;
        }
		#endregion
	}
}
