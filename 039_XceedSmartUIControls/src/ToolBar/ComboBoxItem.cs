/*
 * Represents one entry in a ComboBoxTool's drop-down list, drawn as a single line of text that is
 * highlighted while selected. Keyboard, click and mouse-enter input move the selection within the
 * containing collection and pass the chosen entry to the parent ComboBoxTool, which then closes
 * its drop-down and is reselected. The inherited image members are redeclared only to hide them
 * from designer serialization and the property grid, and they still forward to the base. The
 * item's size comes from its measured text plus a small side margin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
	[Description( "Represents a SmartItem designed to be used as an item for the ComboBoxTool SmartItem." )]
	public class ComboBoxItem : SmartItem
	{
		#region Variables

		/// <summary>
		/// Removed from each side of the bounds before drawing text, and added twice to the
		/// measured width in CalculateSize.
		/// </summary>
		private const int LeftRightTextMargin = 1;

		#endregion

		#region Consructors

		public ComboBoxItem()
		{

		}

		public ComboBoxItem( string text )
			: base( text )
		{

		}

		public ComboBoxItem( int imageIndex )
			: base( imageIndex )
		{

		}

		public ComboBoxItem( string text, int imageIndex )
			: base( text, imageIndex )
		{

		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Hidden from the designer and IntelliSense, but get and set still go straight to the base
		/// value.
		/// </summary>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
 		Browsable( false )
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

		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false )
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
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false )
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
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false )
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
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false )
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
		#endregion

		#region Protected Properties

		protected override String DefaultAccessibleDefaultActionDescription
		{
			get
			{
				return "Select";
			}
		}

		#endregion

		#region Protected Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override SmartItemAccessibleObject CreateAccessibilityInstance()
		{
			return new ComboBoxItemAccessibleObject( this );
		}

		#endregion

		#region Protected Virtual Methods

		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			if( !e.Handled )
			{
				ComboBoxTool item = this.ParentItem as ComboBoxTool;

				// Keys count as handled by default; only letter and digit keys are given back
				// unhandled.
				e.Handled = true;

				if( ( e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z )
					|| ( e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 ) )
				{
					e.Handled = false;
					return;
				}

				// Alt+Up or Alt+Down closes the list without changing the tool's selection, as
				// Escape does.
				if( ( e.KeyCode == Keys.Down && ( e.Modifiers & Keys.Alt ) == Keys.Alt )
					|| ( e.KeyCode == Keys.Up && ( e.Modifiers & Keys.Alt ) == Keys.Alt ) )
				{
					if( item != null )
					{
						item.CloseDropDown();
						item.Selected = true;
						e.Handled = true;
					}

					return;
				}


				switch( e.KeyData )
				{
					// Right, Shift+Right and any key not listed below are swallowed with no
					// effect, because Handled is already true.
					case Keys.Right:
					case Keys.Shift | Keys.Right:
						return;

					case Keys.Up:
					case Keys.Shift | Keys.Up:

						// The move happens in the containing collection first, and the root
						// control's resulting selection is then copied to the tool, so the tool's
						// SelectedItem follows the highlighted entry.
						this.ContainingCollection.SelectPreviousItem();

						if( item != null )
						{
							item.SelectedItem = this.RootSmartControl.SelectedItem;
						}

						return;

					case Keys.Down:
					case Keys.Shift | Keys.Down:
						this.ContainingCollection.SelectNextItem();

						if( item != null )
						{
							item.SelectedItem = this.RootSmartControl.SelectedItem;
						}

						return;

					// Return commits this entry as the tool's SelectedItem before the list closes.
					case Keys.Return:

						if( item != null )
						{
							item.SelectedItem = this;
							item.CloseDropDown();
							item.Selected = true;

						}
								return;

					case Keys.Escape:

						if( item != null )
						{
							item.CloseDropDown();
							item.Selected = true;
						}
						return;

					default:
						return;
				}
			}
		}

		/// <summary>
		/// Hovering selects the entry, so the highlight in PaintForeground follows the mouse.
		/// </summary>
		protected override void OnMouseEnter( EventArgs e )
		{
			this.Selected = true;
			base.OnMouseEnter( e );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			// Repaints the entry on press and release.
			base.Invalidate();
			base.OnMouseDown( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.Invalidate();
			base.OnMouseUp( e );
		}

		protected override void OnClick( SmartItemClickEventArgs e )
		{
			ComboBoxTool item = this.ParentItem as ComboBoxTool;

			// In design mode a click leaves the tool's selection alone, but base.OnClick still
			// runs in every case.
			if( !this.SmartDesignMode && item != null )
			{
				item.SelectedItem = this;
				item.CloseDropDown();
				item.Selected = true;
			}

			base.OnClick( e );
		}

		protected override void PaintForeground( SmartItemPaintEventArgs e )
		{
			if( this.Selected )
			{
				// A selected entry gets the system highlight background and highlight text color;
				// otherwise the painter's current fore color is used.
				e.SmartPaint.FillRectangle( SystemColors.Highlight, e.Bounds );
				e.SmartPaint.ForeColor = SystemColors.HighlightText;
			}

			Rectangle textRect = e.Bounds;
			textRect.Inflate( -ComboBoxItem.LeftRightTextMargin, 0 );

			// NoWrap without trimming keeps the text on one line, and text wider than textRect is
			// cut off rather than ended with an ellipsis.
			e.SmartPaint.StringFormat = new StringFormat( StringFormatFlags.NoWrap );
			e.SmartPaint.StringFormat.Trimming = StringTrimming.None;
			e.SmartPaint.DrawString( this.Text, textRect, ContentAlignment.MiddleLeft );
		}
		
		#endregion

		#region Protected Methods

		protected override System.Drawing.Size CalculateSize( System.Drawing.Graphics graphics, Font font, StringFormat format )
		{
			// The width is the measured text width rounded up plus both margins, so text 37.2 wide
			// gives 38 + 2 = 40; the height is the font's line height rounded up. checked makes
			// any overflow throw OverflowException.
			return 
				new Size( 
					checked( (int)Math.Ceiling( graphics.MeasureString( Text, font ).Width ) + ( 2 * ComboBoxItem.LeftRightTextMargin ) ),
					checked( (int)Math.Ceiling( font.GetHeight( graphics ) ) ) );
		}

		protected override bool DefaultFitWidthToLayout
		{
			get
			{
				return true;
			}
		}

		#endregion
		#region Protected Properties

		protected override Color DefaultForeColor
		{
			get
			{
				return SystemColors.WindowText;
			}
		}

		#endregion


		private static readonly object HighlightedPropertyKey = new object();
	}
}
