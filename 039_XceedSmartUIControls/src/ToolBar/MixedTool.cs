using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
	[ Description( "Represents a SmartItem designed to be used as a mixed tool for the SmartToolBar SmartControl." )]
	public class MixedTool : MenuTool
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MixedTool"/> class, which is used on <see cref="SmartToolBar"/> SmartControl derived objects.
		/// </summary>
		public MixedTool() : base()
		{
		}

		public MixedTool( string text ) : base( text )
		{
		}
		
		public MixedTool( int imageIndex ) : base( imageIndex )
		{
		}
		
		public MixedTool( string text, int imageIndex ) : base( text, imageIndex )
		{
		}

		#endregion

		#region Protected Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override SmartItemAccessibleObject CreateAccessibilityInstance()
		{
			return new MixedToolAccessibleObject( this );
		}

		#endregion

		#region Protected Properties
		
		protected override bool IsMixed
		{
			get { return true; }
		}
		
		#endregion

		#region Protected Methods

		protected override void OnMouseEnter( EventArgs e )
		{
			// We will never set the IsHot property, but we need this assignement to properly paint the component.
			this.Invalidate();

			base.OnMouseEnter( e );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			// We will never set the IsHot property, but we need this assignement to properly paint the component.
			this.Invalidate();

			base.OnMouseLeave( e );
		}

		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			// We will never set the IsPressed property, but we need this assignement to properly paint the component.
			this.Invalidate();

			base.OnMouseDown( e );
		}

		protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			// We will never set the IsPressed property, but we need this assignement to properly paint the component.
			this.Invalidate();

			base.OnMouseUp( e );
		}

		/// <summary>
		/// Closes the open drop-down, if any, and fires the Click event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnClick( SmartItemClickEventArgs e )
		{
            // In design mode the open drop-down is left as it is, and the base click still runs in
            // both cases.
            if( this.IsDropDownOpen && !this.SmartDesignMode )
            {
                //We close the open dropdown because we clicked outside of it.
                this.ContainingCollection.DroppedDownItem = null;
            }

			base.OnClick( e );
		}

		public override SmartItemSection HitTest( Point point )
		{
			// Expects the point relative to the item's left edge, since it is compared with the
			// width rather than the right edge. The boundary pixel counts as text: with a width of
			// 40 and a zone of 12, X up to 28 hits the text area and 29 or more hits the arrow.
			if( point.X <= this.Bounds.Width - DropDownZoneWidth )
			{
				return SmartItemSection.Text;
			}

			return SmartItemSection.DownArrow;
		}

		protected override System.Drawing.Size CalculateSize( Graphics graphics, Font font, StringFormat format )
		{
			Size size = base.CalculateSize( graphics, font, format );

			// Only the width grows, by a fixed 2 pixels, so a base size of 50x22 becomes 52x22.
			size.Width += 2;

			return size;
		}

		#endregion
	}
}
