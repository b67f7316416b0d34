/*
 * Draws a toolbar item as a combo box face, with an optional caption on its left, and holds a list
 * of child items whose selected one is shown in the face. Width, MaxDropDownItems,
 * FitDropDownWidthToItems and SelectedItem are kept in the base property store under static keys.
 * Each setter compares first, then stores the value and raises its change event. PaintForeground
 * picks one of four paint routines by UI style, and each routine records the painted face
 * rectangle in m_comboBoxBounds. HitTest then uses that rectangle, so hit results outside design
 * mode depend on a paint having run. Alt+Up or Alt+Down opens or closes the drop-down, and the
 * arrow keys step through the visible items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.Attributes;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.ToolBar
{
	[Description("Represents a SmartItem designed to be used as a combobox tool " +
	 "for the SmartToolBar SmartControl.")]
	[DropDown( typeof( ComboBoxListForm ), true, true )]
	public class ComboBoxTool : Tool
	{
		#region Class Fields

		// Constants
		private const int ThemeComboBorders = 1;
		private const int ThemeComboTextMargin = 2;
		private const int OfficeXPComboBorders = 2;
		private const int OfficeXPComboTextMargin = 1;
		private const int Office2003ComboBorders = 1;
		private const int Office2003ComboTextMargin = 2;

		/// <summary>
		/// Also used as the DefaultValue attribute of MaxDropDownItems, so changing it changes what
		/// the designer treats as the default.
		/// </summary>
		internal const int DefaultMaxDropDownItems = 8;

		/// <summary>
		/// Keys into the base property store, matched by object identity; each new object() is a
		/// distinct key.
		/// </summary>
		private static readonly object FitDropDownWidthToItemsPropertyKey = new object();
		private static readonly object SelectedItemPropertyKey = new object();
		private static readonly object WidthPropertyKey = new object();
		private static readonly object MaxDropDownItemsPropertyKey = new object();

		// Events
		private EventHandler m_fitDropDownWidthToItemsChanged;
		private EventHandler m_widthChanged;
		private EventHandler m_maxDropDownItemsChanged;
		private EventHandler m_selectedItemChanged;
		#endregion

		/// <summary>
		/// Set by every paint routine to the face rectangle just drawn, and read by HitTest and
		/// ComboBoxBounds. It stays Rectangle.Empty until the first paint, and Empty contains no
		/// point.
		/// </summary>
		private Rectangle m_comboBoxBounds = Rectangle.Empty;

		public ComboBoxTool()
			: base()
		{
		}

		public ComboBoxTool( string text )
			: base( text )
		{
		}

		public ComboBoxTool( int imageIndex )
			: base( imageIndex )
		{
		}

		public ComboBoxTool( string text, int imageIndex )
			: base( text, imageIndex )
		{
		}

		public override bool CanBeSelected
		{
			get
			{
				// && binds tighter than ||, so this reads as (visible and enabled) or design mode;
				// in design mode the item can be selected even when hidden or disabled.
				return ( this.IsVisible && this.IsEnabled || this.SmartDesignMode );
			}
		}

		#region FitDropDownWidthToItems Property + Events

		[Description( "Raised when the value of the FitDropDownWidthToItems property is changed." )]
		[Category( "Property Changed" )]
		[Browsable( true )]
		public event EventHandler FitDropDownWidthToItemsChanged
		{
			add
			{
				m_fitDropDownWidthToItemsChanged += value;
			}
			remove
			{
				m_fitDropDownWidthToItemsChanged -= value;
			}
		}

		protected virtual void OnFitDropDownWidthToItemsChanged( EventArgs e )
		{
			if( m_fitDropDownWidthToItemsChanged != null )
				m_fitDropDownWidthToItemsChanged( this, e );
		}

		[Category( "Appearance" )]
		[DefaultValue( false )]
		[Browsable( true )]
		[MergableProperty( true )]
		[Localizable( false )]
		[Description( "How does the ComboBoxTool's drop down width is calculated." )]
		public bool FitDropDownWidthToItems
		{
			get
			{
				// Returns false when nothing has been stored yet.
				return (bool)this.GetPropertyValue( FitDropDownWidthToItemsPropertyKey, false );
			}
			set
			{
				// Assigning the current value does nothing and raises no event. Unlike Width and
				// MaxDropDownItems, this setter does not call CalculateIdealSize.
				if( this.FitDropDownWidthToItems != value )
				{
					this.SetPropertyValue( FitDropDownWidthToItemsPropertyKey, value );
					this.OnFitDropDownWidthToItemsChanged( EventArgs.Empty );
				}
			}
		}

		protected override bool DefaultFitHeightToLayout
		{
			get
			{
				return false;
			}
		}

		#endregion FitDropDownWidthToItems Property + Events

		#region Width Property + Event

		[Description( "Raised when the value of the Width property is changed." )]
		[Category( "Property Changed" )]
		[Browsable( true )]
		public event EventHandler WidthChanged
		{
			add
			{
				m_widthChanged += value;
			}
			remove
			{
				m_widthChanged -= value;
			}
		}

		protected virtual void OnWidthChanged( EventArgs e )
		{
			if( m_widthChanged != null )
				m_widthChanged( this, e );
		}

		[Localizable( false )]
		[MergableProperty( true )]
		[Description( "The width of the ComboBoxTool." )]
		[Category( "Appearance" )]
		[DefaultValue( -1 )]
		[Browsable( true )]
		public int Width
		{
			get
			{
				// -1 means no fixed width; CalculateSize then uses 100 plus the caption width.
				return (int)this.GetPropertyValue( WidthPropertyKey, -1 );
			}
			set
			{
				// -1 and 0 are accepted; anything below -1 throws before the store changes.
				if( value < -1 )
					throw new ArgumentOutOfRangeException( "Width", value, "Width must be greater than than or equal to -1." );

				if( this.Width != value )
				{
					this.SetPropertyValue( WidthPropertyKey, value );
					// The ideal size is recalculated before WidthChanged runs, so handlers run
					// after the new width has been applied.
					this.CalculateIdealSize();
					this.OnWidthChanged( EventArgs.Empty );
				}
			}
		}

		#endregion Width Property + Event

		#region MaxDropDownItems Property + Event

		[Browsable( true )]
		[Description( "Raised when the value of the MaxDropDownItems property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler MaxDropDownItemsChanged
		{
			add
			{
				m_maxDropDownItemsChanged += value;
			}
			remove
			{
				m_maxDropDownItemsChanged -= value;
			}
		}

		protected virtual void OnMaxDropDownItemsChanged( EventArgs e )
		{
			if( m_maxDropDownItemsChanged != null )
				m_maxDropDownItemsChanged( this, e );
		}

		[DefaultValue( DefaultMaxDropDownItems )]
		[MergableProperty( true )]
		[Localizable( false )]
		[Category( "Appearance" )]
		[Description( "The ComboBoxTool maximum number of items." )]
		[Browsable( true )]
		public int MaxDropDownItems
		{
			get
			{
				return (int)this.GetPropertyValue( MaxDropDownItemsPropertyKey, DefaultMaxDropDownItems );
			}
			set
			{
				// Zero and negative counts throw; the stored value is left unchanged.
				if( value < 1 )
					throw new ArgumentOutOfRangeException( "MaxDropDownItems", value, "MaxDropDownItems must be greater than 0." );

				if( this.MaxDropDownItems != value )
				{
					this.SetPropertyValue( MaxDropDownItemsPropertyKey, value );
					this.CalculateIdealSize();
					this.OnMaxDropDownItemsChanged( EventArgs.Empty );
				}
			}
		}

		protected override string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				// The accessible default action names whatever a click would do next: Close while
				// the drop-down is open, Open otherwise.
				if( this.IsDropDownOpen )
					return "Close";
				else
					return "Open";
			}
		}

		#endregion MaxDropDownItems Property + Event

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override SmartItemAccessibleObject CreateAccessibilityInstance()
		{
			// Accessibility clients see this item through a combo-box-specific object rather than
			// the base one.
			return new ComboBoxToolAccessibleObject( this );
		}

		protected override SmartLayout CreateDefaultLayout()
		{
			// The default layout for child items is a ComboBoxLayout.
			return new ComboBoxLayout();
		}

		protected override bool AllowTabStop( SmartItem selectedSmartItem, bool forward )
		{
			// Always true, whatever the current selection or tab direction.
			return true;
		}

		#region SelectedItem Property + Event

		[Description( "Raised when the value of the SelectedItem is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler SelectedItemChanged
		{
			add
			{
				m_selectedItemChanged += value;
			}
			remove
			{
				m_selectedItemChanged -= value;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public SmartItem SelectedItem
		{
			get
			{
				return (SmartItem)this.GetPropertyValue( SelectedItemPropertyKey, null );
			}
			set
			{
				// Null is allowed and clears the selection. Any other item must already be in
				// Items, otherwise an ArgumentException is thrown and nothing changes.
				if( ( value != null ) && ( !this.Items.Contains( value ) ) )
					throw new ArgumentException( "The SelectedItem is not part of the SmartItems collection.", "SelectedSubItem" );

				if( value != this.SelectedItem )
				{
					this.SetPropertyValue( SelectedItemPropertyKey, value );

					// The item's own Selected flag is set only while the drop-down is open; with
					// the list closed, just the stored value changes.
					if( this.IsDropDownOpen && ( value != null ) )
						value.Selected = true;

					this.OnSelectedItemChanged( EventArgs.Empty );
					// The face shows SelectedItem.Text, so it is redrawn after every change.
					this.Invalidate();
				}
			}
		}

		protected virtual void OnSelectedItemChanged( EventArgs e )
		{
			if( m_selectedItemChanged != null )
				m_selectedItemChanged( this, e );
		}

		#endregion SelectedItem Property + Event

		public override SmartItemSection HitTest( Point point )
		{
			SmartControl smartControl = this.ParentSmartControl;

			// When there is no parent control, or outside design mode, only points inside the last
			// painted face count. Clicks on the caption, or any click before the first paint,
			// return None. In design mode with a parent, the whole item area goes to the base
			// test.
			if( ( smartControl == null ) || ( !this.SmartDesignMode ) )
			{
				Rectangle comboBoxBounds = m_comboBoxBounds;
				if( !comboBoxBounds.Contains( point ) )
					return SmartItemSection.None;

			}
			return base.HitTest( point );
		}

		protected override Type[] PreferredSmartItemTypes
		{
			get
			{
				// Child items added to this tool are expected to be ComboBoxItem.
				return new Type[] { typeof( ComboBoxItem ) };
			}
		}

		protected override Type[] ExcludedSmartItemTypes
		{
			get
			{
				// No child types are excluded.
				return null;
			}
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Set only by the "previous" and "next" paths; the first/last paths assign
			// SelectedItem directly.
			SmartItem newSelectedItem = null;

			if( !e.Handled )
			{
				// Modifiers is masked, so Alt combined with other modifiers such as Shift also
				// toggles the drop-down.
				if( ( e.KeyCode == Keys.Down ) && ( ( e.Modifiers & Keys.Alt ) == Keys.Alt ) ||
					( e.KeyCode == Keys.Up ) && ( ( e.Modifiers & Keys.Alt ) == Keys.Alt ) )
				{
					if( this.IsDropDownOpen )
						this.CloseDropDown();
					else
						this.OpenDropDown();

					e.Handled = true;
				}
				else
				{
					// KeyData includes modifiers, so only the plain arrow keys match here;
					// Shift+Down, for example, falls through unhandled.
					switch( e.KeyData )
					{
						case ( Keys.Left ):
						case ( Keys.Up ):
							{
								if( this.VisibleItems.Count > 0 )
								{
									// With nothing selected, Up or Left jumps to the last visible
									// item. Example: visible items A, B, C and no selection, Left
									// selects C, and a second Left selects B.
									if( this.SelectedItem == null )
									{
										this.SelectedItem = this.Items.GetLastItem( SmartItemState.Visible );
										e.Handled = true;
									}
									else if( this.SelectedItem != null )
									{
										// If the lookup returns null, the selection stays and the
										// key is left unhandled.
										newSelectedItem = this.Items.GetPreviousItem( this.SelectedItem, SmartItemState.Visible );
									}
								}
							}
							break;

						case ( Keys.Right ):
						case ( Keys.Down ):
							{
								if( this.VisibleItems.Count > 0 )
								{
									if( this.SelectedItem == null )
									{
										// With nothing selected, Down or Right selects the first
										// visible item; later presses move forward one visible
										// item at a time.
										this.SelectedItem = this.Items.GetFirstItem( SmartItemState.Visible );
										e.Handled = true;
									}
									else if( this.SelectedItem != null )
									{
										newSelectedItem = this.Items.GetNextItem( this.SelectedItem, SmartItemState.Visible );
									}
								}
							}
							break;
					}
				}
			}

			// Applies the previous or next item found above and marks the key handled.
			if( newSelectedItem != null )
			{
				this.SelectedItem = newSelectedItem;
				e.Handled = true;
			}

			// The base handler is called on every path, including when e.Handled was set here.
			base.OnKeyDown( e );
		}

		protected override void PaintForeground( SmartItemPaintEventArgs e )
		{
			// Theme and Theme7 share the themed routine. Any style other than the four named cases
			// is painted with the OfficeXP look.
			switch( e.SmartPaint.UIStyle )
			{
				case ( UIStyle.UIStyle.Theme ):
				case ( UIStyle.UIStyle.Theme7 ):
					{
						this.PaintWithTheme( e );
						break;
					}
				case ( UIStyle.UIStyle.Classic ):
					{
						this.PaintWithWindowsClassicLook( e );
						break;
					}
				case ( UIStyle.UIStyle.Office2003 ):
					{
						this.PaintWithOffice2003Look( e );
						break;
					}
				default:
					{
						this.PaintWithOfficeXPLook( e );
						break;
					}
			}
		}

		protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
		{
			SmartControl root = this.RootSmartControl;
			// Only the root control's style is checked; Office2003 and Classic both size with the
			// OfficeXP formula.
			bool rootIsThemeStyle = ( ( root != null ) && ( ( root.UIStyle == UIStyle.UIStyle.Theme ) ||
				( root.UIStyle == UIStyle.UIStyle.Theme7 ) ) );

			// Starts at width 100 and the font height rounded up. Example: font height 13.3 gives
			// 14, plus 6 for borders and margins makes 20. With a 40×15 caption the result is
			// 140×20, since the height is max(20, 15). If Width is 150, the width becomes 150
			// whatever the caption.
			Size idealSize = new Size( 100, (int)Math.Ceiling( (double)font.GetHeight( graphics ) ) );
			if( rootIsThemeStyle )
				idealSize.Height += ComboBoxTool.ThemeComboTextMargin + ( ComboBoxTool.ThemeComboBorders * 4 );
			else
				idealSize.Height += ( ComboBoxTool.OfficeXPComboTextMargin * 2 ) + ( ComboBoxTool.OfficeXPComboBorders * 2 );

			Size captionSize = this.SizeNeededForCaption( graphics, font, format );
			idealSize.Width += captionSize.Width;
			idealSize.Height = Math.Max( idealSize.Height, captionSize.Height );

			if( this.Width != -1 )
				idealSize.Width = this.Width;

			return idealSize;
		}

		internal Rectangle ComboBoxBounds
		{
			// The face rectangle from the most recent paint; Empty before any paint.
			get
			{
				return m_comboBoxBounds;
			}
		}

		#region Painting Methods

		// Theme

		private void PaintWithTheme( SmartItemPaintEventArgs e )
		{
			// The drop-down button is as wide as the system vertical scroll bar.
			int dropDownButtonWidth = SystemInformation.VerticalScrollBarWidth;

			Size captionSize = this.SizeNeededForCaption( e.Graphics, e.SmartPaint.Font,
				e.SmartPaint.StringFormat );

			int comboBoxWidth = e.Bounds.Width - captionSize.Width;
			// If 17 pixels or fewer remain after the caption, the caption is dropped and the face
			// takes the full width. Example: bounds 120 and caption 110 leave 10, so the face is
			// 120 wide and PaintCaption later gets a zero-width rectangle.
			if( ( comboBoxWidth < 0 ) || ( comboBoxWidth <= 17 ) )
			{
				comboBoxWidth = e.Bounds.Width;
				captionSize.Width = 0;
			}

			int comboBoxHeight = e.SmartPaint.GetStringHeight() + ComboBoxTool.ThemeComboTextMargin +
				( ComboBoxTool.ThemeComboBorders * 4 );

			Color originalColor = e.SmartPaint.ForeColor;

			// The face is right-aligned and vertically centered. Example: bounds height 24 and
			// face height 20 give a top of 2.
			Rectangle comboBoxBounds = new Rectangle(
				e.Bounds.Right - comboBoxWidth,
				( e.Bounds.Height - comboBoxHeight ) / 2, comboBoxWidth, comboBoxHeight );

			// The button is inset by one border on the right, top and bottom of the face.
			Rectangle arrowBounds = new Rectangle( comboBoxBounds.Right - dropDownButtonWidth - ComboBoxTool.ThemeComboBorders,
				comboBoxBounds.Top + ComboBoxTool.ThemeComboBorders, dropDownButtonWidth, comboBoxBounds.Height - ( ComboBoxTool.ThemeComboBorders * 2 ) );

			ThemePart backgroundPart = ThemePart.ComboDropDownItemNormalBackground;
			ThemePart buttonPart = ThemePart.ComboDropDownButtonNormal;

			// Choices: pressed while open, hot on hover or focus, normal otherwise. A disabled
			// item uses disabled parts for both the background and the button.
			if( this.IsEnabled )
			{
				if( this.IsDropDownOpen )
					buttonPart = ThemePart.ComboDropDownButtonPressed;

				else if( ( this.HasMouseOver ) || ( this.Focused ) )
					buttonPart = ThemePart.ComboDropDownButtonHot;
			}
			else
			{
				backgroundPart = ThemePart.ComboDropDownItemDisabledBackground;
				buttonPart = ThemePart.ComboDropDownButtonDisabled;
			}

			e.SmartPaint.DrawThemePart( backgroundPart, comboBoxBounds );
			e.SmartPaint.DrawThemePart( buttonPart, arrowBounds );
			m_comboBoxBounds = comboBoxBounds;

			// The text area lies inside border plus margin and left of the button. Example: face
			// width 120 and button 17 give 120 - 2 - 4 - 17 + 1 = 98.
			Rectangle textBounds = new Rectangle(
				comboBoxBounds.X + ComboBoxTool.ThemeComboBorders + ComboBoxTool.ThemeComboTextMargin,
				comboBoxBounds.Y + ComboBoxTool.ThemeComboBorders + ComboBoxTool.ThemeComboTextMargin,
				comboBoxBounds.Width - ( ComboBoxTool.ThemeComboBorders * 2 ) - ( ComboBoxTool.ThemeComboTextMargin * 2 ) - arrowBounds.Width + ComboBoxTool.ThemeComboBorders,
				comboBoxBounds.Height - ( ComboBoxTool.ThemeComboBorders * 2 ) - ( ComboBoxTool.ThemeComboTextMargin * 2 ) );

			Color backgroundColor = Color.Empty;

			if( this.IsEnabled )
				backgroundColor = SystemColors.Window;

			else
				backgroundColor = SystemColors.Control;

			// Fills the text area grown by one border on each side, with Window when enabled and
			// Control when disabled.
			e.SmartPaint.FillRectangle( backgroundColor, new Rectangle(
				textBounds.X - ComboBoxTool.ThemeComboBorders,
				textBounds.Y - ComboBoxTool.ThemeComboBorders,
				textBounds.Width + ( ComboBoxTool.ThemeComboBorders * 2 ),
				textBounds.Height + ( ComboBoxTool.ThemeComboBorders * 2 ) ) );

			// Focus draws a highlight behind the text, but not while the list is open.
			if( this.Focused && !this.IsDropDownOpen )
			{
				e.SmartPaint.FillRectangle( SystemColors.Highlight, textBounds );
				e.SmartPaint.ForeColor = SystemColors.HighlightText;
			}
			else
			{
				e.SmartPaint.ForeColor = SystemColors.WindowText;
			}

			if( this.SelectedItem != null )
			{
				// The selected text is drawn on a single line.
				e.SmartPaint.StringFormat.FormatFlags = StringFormatFlags.NoWrap;
				e.SmartPaint.DrawString( this.SelectedItem.Text, textBounds, ContentAlignment.MiddleLeft );
			}

			// Restores the shared fore color so the caption is painted in its original color.
			e.SmartPaint.ForeColor = originalColor;

			// The caption takes the left strip; its width is 0 when it was dropped above.
			Rectangle captionBounds = new Rectangle( e.Bounds.X, e.Bounds.Y, captionSize.Width, e.Bounds.Height );
			this.PaintCaption( captionBounds, e );
		}
		#endregion Painting Methods

		// OfficeXP

		private void PaintWithOfficeXPLook( SmartItemPaintEventArgs e )
		{
			// Same layout as the themed routine, but the caption is dropped at 13 pixels or fewer
			// and the button is a fixed 11 pixels wide.
			Size captionSize = this.SizeNeededForCaption( e.Graphics, e.SmartPaint.Font, e.SmartPaint.StringFormat );

			int comboBoxWidth = e.Bounds.Width - captionSize.Width;
			if( ( comboBoxWidth < 0 ) || ( comboBoxWidth <= 13 ) )
			{
				comboBoxWidth = e.Bounds.Width;
				captionSize.Width = 0;
			}

			int comboBoxHeight = ( e.SmartPaint.GetStringHeight() + ( ComboBoxTool.OfficeXPComboTextMargin * 2 ) + ( ComboBoxTool.OfficeXPComboBorders * 2 ) );

			Color drawingColor = Color.Empty;
			Color originalColor = e.SmartPaint.ForeColor;

			Rectangle comboBoxBounds = new Rectangle( e.Bounds.Right - comboBoxWidth, ( e.Bounds.Height - comboBoxHeight ) / 2, comboBoxWidth, comboBoxHeight );

			Rectangle arrowBounds = new Rectangle( comboBoxBounds.Right - 11 - ComboBoxTool.OfficeXPComboBorders, comboBoxBounds.Top + ComboBoxTool.OfficeXPComboBorders, 11, comboBoxBounds.Height - ( ComboBoxTool.OfficeXPComboBorders * 2 ) );

			Color backgroundColor = SystemColors.Window;

			if( this.IsEnabled )
			{
				// A border color is picked only on hover, focus or open, and never in design mode.
				// Otherwise drawingColor stays Empty and no border or separator is drawn below.
				if( ( ( this.HasMouseOver ) || ( this.Focused ) || ( this.IsDropDownOpen ) ) && ( !base.DesignMode ) )
					drawingColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemBorder );
			}
			else
			{
				backgroundColor = SystemColors.Control;
				drawingColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemDisabledBorder );
			}
			// The background fill is inset one pixel so the border drawn later sits on the face
			// edge.
			e.SmartPaint.FillRectangle( backgroundColor, new Rectangle( comboBoxBounds.Left + 1, comboBoxBounds.Top + 1, comboBoxBounds.Width - 2, comboBoxBounds.Height - 2 ) );

			Color arrowBackColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemCheckArea );

			// When active outside design mode, the button area takes the pressed or selected
			// check-area color and grows by one pixel on each side.
			if( ( this.HasMouseOver ) || ( this.Focused ) || ( this.IsDropDownOpen ) )
			{
				if( !base.DesignMode )
				{
					if( this.IsDropDownOpen )
						arrowBackColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemCheckAreaPressed );
					else
						arrowBackColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemCheckAreaSelected );

					arrowBounds.Inflate( 1, 1 );
				}
			}

			if( this.Enabled )
				e.SmartPaint.FillRectangle( arrowBackColor, arrowBounds );

			// The arrow image is read from a resource associated with this type. It is drawn as a
			// mask: ControlText normally, HighlightText while open, and the disabled border color
			// when disabled.
			using( Bitmap bitmap = new Bitmap( typeof( ComboBoxTool ), "DropDownArrow.png" ) )
			{
				if( bitmap != null )
				{
					Color arrowColor = SystemColors.ControlText;
					if( this.IsEnabled )
					{
						if( this.IsDropDownOpen )
							arrowColor = SystemColors.HighlightText;
					}
					else
					{
						arrowColor = drawingColor;
					}

					using( Bitmap arrowMask = e.SmartPaint.CreateBitmapMask( arrowColor, bitmap ) )
						e.SmartPaint.DrawBitmap( arrowMask,
							arrowBounds.Left + ( arrowBounds.Width - 4 ) / 2, arrowBounds.Top + ( arrowBounds.Height - 2 ) / 2 );
				}
			}

			// Recorded before the border is drawn; HitTest uses this rectangle.
			m_comboBoxBounds = comboBoxBounds;

			if( drawingColor != Color.Empty )
			{
				e.SmartPaint.DrawRectangle( drawingColor, comboBoxBounds );

				// A one-pixel separator is drawn just left of the button.
				if( this.Enabled )
					e.SmartPaint.DrawLine( drawingColor, new Point( arrowBounds.Left - 1, arrowBounds.Top ), new Point( arrowBounds.Left - 1, arrowBounds.Bottom - 1 ) );
			}

			// Example with face width 120 and an unexpanded 11-pixel button: the width is 120 - 1
			// - 4 - 2 - 11 = 102, and the text starts 3 pixels in from the left.
			Rectangle realTextBounds = new Rectangle(
				comboBoxBounds.X + ComboBoxTool.OfficeXPComboBorders + ComboBoxTool.OfficeXPComboTextMargin,
				comboBoxBounds.Y + ComboBoxTool.OfficeXPComboBorders + ComboBoxTool.OfficeXPComboTextMargin,
				comboBoxBounds.Width - ComboBoxTool.OfficeXPComboTextMargin - ( ComboBoxTool.OfficeXPComboBorders * 2 ) - ( ComboBoxTool.OfficeXPComboTextMargin * 2 ) - arrowBounds.Width,
				comboBoxBounds.Height - ( ComboBoxTool.OfficeXPComboTextMargin * 2 ) - ( ComboBoxTool.OfficeXPComboBorders * 2 ) );

			if( this.Focused && !this.IsDropDownOpen )
			{
				// The highlight is one pixel larger on each side, then shrunk back so the text
				// keeps its original rectangle.
				realTextBounds.Inflate( 1, 1 );
				e.SmartPaint.FillRectangle( SystemColors.Highlight, realTextBounds );
				realTextBounds.Inflate( -1, -1 );
				e.SmartPaint.ForeColor = SystemColors.HighlightText;
			}
			else
			{
				e.SmartPaint.ForeColor = SystemColors.WindowText;
			}

			if( this.SelectedItem != null )
			{
				e.SmartPaint.StringFormat.FormatFlags = StringFormatFlags.NoWrap;
				e.SmartPaint.DrawString( this.SelectedItem.Text, realTextBounds, ContentAlignment.MiddleLeft );
			}

			e.SmartPaint.ForeColor = originalColor;

			Rectangle captionBounds = new Rectangle( e.Bounds.X, e.Bounds.Y, captionSize.Width, e.Bounds.Height );
			this.PaintCaption( captionBounds, e );
		}

		// Office2003

		private void PaintWithOffice2003Look( SmartItemPaintEventArgs e )
		{
			// Caption is dropped when 9 pixels or fewer remain; the button is 11 pixels wide.
			Size captionSize = this.SizeNeededForCaption( e.Graphics, e.SmartPaint.Font, e.SmartPaint.StringFormat );

			int comboBoxWidth = e.Bounds.Width - captionSize.Width;
			if( ( comboBoxWidth < 0 ) || ( comboBoxWidth <= 9 ) )
			{
				comboBoxWidth = e.Bounds.Width;
				captionSize.Width = 0;
			}

			int comboBoxHeight = ( e.SmartPaint.GetStringHeight() + ComboBoxTool.Office2003ComboTextMargin + ( ComboBoxTool.Office2003ComboBorders * 4 ) );

			// Starts as Window rather than Empty, so the border and separator are always drawn: in
			// Window color when idle, and in the theme border color when active or disabled.
			Color drawingColor = SystemColors.Window;
			Color originalColor = e.SmartPaint.ForeColor;

			Rectangle comboBoxBounds = new Rectangle( e.Bounds.Right - comboBoxWidth, ( e.Bounds.Height - comboBoxHeight ) / 2, comboBoxWidth, comboBoxHeight );

			Rectangle arrowBounds = new Rectangle( comboBoxBounds.Right - 11 - Office2003ComboBorders, comboBoxBounds.Top + ComboBoxTool.Office2003ComboBorders, 11, comboBoxBounds.Height - ( ComboBoxTool.Office2003ComboBorders * 2 ) );

			Color backgroundColor = SystemColors.Window;

			if( this.IsEnabled )
			{
				if( ( ( this.HasMouseOver ) || ( this.Focused ) || ( this.IsDropDownOpen ) ) && ( !base.DesignMode ) )
					drawingColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemBorder );
			}
			else
			{
				backgroundColor = SystemColors.Control;
				drawingColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemDisabledBorder );
			}
			// Unlike OfficeXP, the background fill leaves out the button column.
			e.SmartPaint.FillRectangle( backgroundColor, new Rectangle( comboBoxBounds.Left + ComboBoxTool.Office2003ComboBorders, comboBoxBounds.Top + ComboBoxTool.Office2003ComboBorders, comboBoxBounds.Width - arrowBounds.Width - ( ComboBoxTool.Office2003ComboBorders * 2 ), comboBoxBounds.Height - ( ComboBoxTool.Office2003ComboBorders * 2 ) ) );

			if( ( this.HasMouseOver ) || ( this.Focused ) || ( this.IsDropDownOpen ) )
			{
				if( !base.DesignMode )
				{
					// When active outside design mode, the button grows by one pixel and is drawn
					// with the themed hot part, or the pressed part while open.
					arrowBounds.Inflate( 1, 1 );

					if( this.IsDropDownOpen )
						e.SmartPaint.DrawThemePart( ThemePart.ComboDropDownButton_PressedEnabled, arrowBounds );
					else
						e.SmartPaint.DrawThemePart( ThemePart.ComboDropDownButton_HotEnabled, arrowBounds );
				}
			}

			using( Bitmap bitmap = new Bitmap( typeof( ComboBoxTool ), "DropDownArrow.png" ) )
			{
				if( bitmap != null )
				{
					Color arrowColor = SystemColors.ControlText;
					// The arrow stays ControlText while enabled, even when open; when disabled it
					// takes the border color.
					if( !this.IsEnabled )
						arrowColor = drawingColor;

					using( Bitmap arrowMask = e.SmartPaint.CreateBitmapMask( arrowColor, bitmap ) )
						e.SmartPaint.DrawBitmap( arrowMask,
							arrowBounds.Left + ( arrowBounds.Width - 4 ) / 2, arrowBounds.Top + ( arrowBounds.Height - 2 ) / 2 );
				}
			}

			m_comboBoxBounds = comboBoxBounds;

			if( drawingColor != Color.Empty )
			{
				e.SmartPaint.DrawRectangle( drawingColor, comboBoxBounds );

				if( this.Enabled )
					e.SmartPaint.DrawLine( drawingColor, new Point( arrowBounds.Left - 1, arrowBounds.Top ), new Point( arrowBounds.Left - 1, arrowBounds.Bottom - 1 ) );
			}

			// Example with face width 120: the width is 120 - 1 - 2 - 4 - 11 = 107 while the
			// button is not expanded.
			Rectangle realTextBounds = new Rectangle(
				comboBoxBounds.X + ComboBoxTool.Office2003ComboBorders + ComboBoxTool.Office2003ComboTextMargin,
				comboBoxBounds.Y + ComboBoxTool.Office2003ComboBorders + ComboBoxTool.Office2003ComboTextMargin,
				comboBoxBounds.Width - ComboBoxTool.Office2003ComboBorders - ( ComboBoxTool.Office2003ComboBorders * 2 ) - ( ComboBoxTool.Office2003ComboTextMargin * 2 ) - arrowBounds.Width,
				comboBoxBounds.Height - ( ComboBoxTool.Office2003ComboTextMargin * 2 ) - ( ComboBoxTool.Office2003ComboBorders * 2 ) );

			if( this.Focused && !this.IsDropDownOpen )
			{
				realTextBounds.Inflate( 1, 1 );
				e.SmartPaint.FillRectangle( SystemColors.Highlight, realTextBounds );
				realTextBounds.Inflate( -1, -1 );
				e.SmartPaint.ForeColor = SystemColors.HighlightText;
			}
			else
			{
				e.SmartPaint.ForeColor = SystemColors.WindowText;
			}

			if( this.SelectedItem != null )
			{
				e.SmartPaint.StringFormat.FormatFlags = StringFormatFlags.NoWrap;
				e.SmartPaint.DrawString( this.SelectedItem.Text, realTextBounds, ContentAlignment.MiddleLeft );
			}

			e.SmartPaint.ForeColor = originalColor;

			Rectangle captionBounds = new Rectangle( e.Bounds.X, e.Bounds.Y, captionSize.Width, e.Bounds.Height );
			this.PaintCaption( captionBounds, e );
		}

		// Classic

		private void PaintWithWindowsClassicLook( SmartItemPaintEventArgs e )
		{
			Size captionSize = this.SizeNeededForCaption( e.Graphics, e.SmartPaint.Font, e.SmartPaint.StringFormat );

			int comboBoxWidth = e.Bounds.Width - captionSize.Width;
			// Caption is dropped at 22 pixels or fewer. Here the face starts right after the
			// caption and fills the full item height instead of being centered.
			if( ( comboBoxWidth < 0 ) || ( comboBoxWidth <= 22 ) )
			{
				comboBoxWidth = e.Bounds.Width;
				captionSize.Width = 0;
			}

			Rectangle comboBoxBounds = new Rectangle( e.Bounds.Left + captionSize.Width, e.Bounds.Top, comboBoxWidth, e.Bounds.Height );
			// The button is 16 pixels wide, inset 2 inside the face. Example: item height 22 gives
			// a button height of 18 and a text height of 22 - 4 - 2 = 16.
			Rectangle buttonBounds = new Rectangle( comboBoxBounds.Right - 16 - 2, comboBoxBounds.Top + 2, 16, comboBoxBounds.Height - 4 );
			Rectangle textBounds = new Rectangle( comboBoxBounds.Left + 2 + 1, comboBoxBounds.Top + 2 + 1, comboBoxBounds.Width - buttonBounds.Width - ( 2 * 2 ) - 2, comboBoxBounds.Height - ( 2 * 2 ) - 2 );

			e.SmartPaint.FillRectangle( this.IsEnabled ? SystemColors.Window : SystemColors.Control, comboBoxBounds );
			// The face border is two pixels, drawn as an outer and then an inner frame. The bounds
			// are shrunk and restored so m_comboBoxBounds keeps the full rectangle.
			e.SmartPaint.DrawBorder( SystemColors.ControlDark, SystemColors.ControlLightLight, comboBoxBounds );

			comboBoxBounds.Inflate( -1, -1 );
			e.SmartPaint.DrawBorder( SystemColors.ControlDarkDark, SystemColors.ControlLight, comboBoxBounds );
			comboBoxBounds.Inflate( 1, 1 );

			e.SmartPaint.FillRectangle( SystemColors.Control, buttonBounds );
			e.SmartPaint.DrawBorder( SystemColors.ControlLightLight, SystemColors.ControlDark, buttonBounds );

			buttonBounds.Inflate( -1, -1 );
			e.SmartPaint.DrawBorder( SystemColors.ControlLight, SystemColors.ControlDarkDark, buttonBounds );

			// Restored so the arrow is centered in the whole button, not in the inner frame.
			buttonBounds.Inflate( 1, 1 );

			// Any failure to load or draw the arrow image is ignored, and the face is painted
			// without an arrow. The image is drawn unmasked, centered by its own size.
			try
			{
				using( Bitmap bitmap = new Bitmap( typeof( ComboBoxTool ), "DropDownArrow.png" ) )
				{
					e.SmartPaint.DrawBitmap( bitmap, buttonBounds.Left +
						( buttonBounds.Width - bitmap.Width ) / 2, buttonBounds.Top +
						( buttonBounds.Height - bitmap.Height ) / 2 );
				}
			}
			catch
			{
			}

			Color foreground = SystemColors.WindowText;

			// This style highlights on IsSelected, not on Focused as the other styles do.
			if( ( this.IsSelected ) && ( !this.IsDropDownOpen ) )
			{
				e.SmartPaint.FillRectangle( SystemColors.Highlight, textBounds );
				foreground = SystemColors.HighlightText;
			}

			if( this.SelectedItem != null )
			{
				// Fore color is changed only around the text draw and put back right after it.
				Color originalColor = e.SmartPaint.ForeColor;
				e.SmartPaint.ForeColor = foreground;
				e.SmartPaint.StringFormat.FormatFlags = StringFormatFlags.NoWrap;
				e.SmartPaint.DrawString( this.SelectedItem.Text, textBounds, ContentAlignment.MiddleLeft );
				e.SmartPaint.ForeColor = originalColor;
			}

			// Recorded after all drawing; HitTest uses this full face rectangle.
			m_comboBoxBounds = comboBoxBounds;

			// The caption is painted in the left strip, zero-width when it was dropped.
			this.PaintCaption( new Rectangle( e.Bounds.Left, e.Bounds.Top, captionSize.Width, e.Bounds.Height ), e );
		}
	}
}
