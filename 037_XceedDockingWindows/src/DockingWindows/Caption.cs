/*
 * Draws a one-line title strip docked to the top of its parent, with a close button and a pin
 * button laid out from the right edge. Painting picks the active or inactive colors, font and
 * border by whether the parent currently contains input focus, and pushes the same colors onto
 * both buttons. SetBoundsCore adds BottomPadding extra pixels of height, and OnPaint leaves that
 * strip in the plain control color. LayoutButtons runs on construction, on resize and whenever a
 * button is shown or hidden, and stores the right text limit that OnPaint reads. Button clicks
 * route to the virtual OnPinClicked and OnCloseClicked, which derived captions override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
	/// <summary>
	/// Expects its Parent to implement IToolWindowHost: ParentHost casts it directly, so a parent
	/// of another type makes close clicks and mouse downs throw InvalidCastException.
	/// </summary>
	internal abstract class Caption : Control
	{
		// Contructors
		protected Caption( PinButtonStyle pinButtonStyle )
		{
			// AllPaintingInWmPaint, UserPaint and DoubleBuffer together let OnPaint draw
			// everything into a back buffer with no separate background erase, so the layered
			// fills below do not flicker.
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.FixedHeight, true );
			SetStyle( ControlStyles.Selectable, false );
			// ResizeRedraw is needed because the text rectangle and the border depend on the
			// current width and height.
			SetStyle( ControlStyles.ResizeRedraw, true );

			this.Dock = DockStyle.Top;
			this.TabStop = false;

			m_stringFormat = new StringFormat();
			// NoWrap with EllipsisCharacter trimming keeps a long title on one line and cuts it
			// with an ellipsis at the text rectangle's width.
			m_stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.FitBlackBox;
			m_stringFormat.LineAlignment = StringAlignment.Center;
			m_stringFormat.Trimming = StringTrimming.EllipsisCharacter;

			if( pinButtonStyle == PinButtonStyle.Pinned )
			{
				m_pinButton.Face = CaptionButton.ButtonFace.Pinned;
			}
			else
			{
				m_pinButton.Face = CaptionButton.ButtonFace.Unpinned;
			}

			this.Controls.Add( m_pinButton );
			m_pinButton.Click += new EventHandler( this.m_pinButton_Click );

			this.Controls.Add( m_closeButton );
			m_closeButton.Click += new EventHandler( this.m_closeButton_Click );

			// Laying out here gives the buttons bounds and sets m_rightTextBorder before the first
			// paint.
			this.LayoutButtons();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( m_stringFormat != null )
				{
					m_stringFormat.Dispose();
					m_stringFormat = null;
				}

				if( m_pinButton != null )
				{
					// The handler is detached before disposal, and the field is nulled so the null
					// checks in LayoutButtons skip the button afterwards.
					m_pinButton.Click -= new EventHandler( this.m_pinButton_Click );
					m_pinButton.Dispose();
					m_pinButton = null;
				}

				if( m_closeButton != null )
				{
					m_closeButton.Click -= new EventHandler( this.m_closeButton_Click );
					m_closeButton.Dispose();
					m_closeButton = null;
				}
			}

			base.Dispose( disposing );
		}

		protected enum PinButtonStyle
		{
			Pinned,
			Unpinned
		}

		public Color InactiveBackColor
		{
			get
			{
				return m_inactiveBackColor;
			}
			set
			{
				// Assigning the current value returns early so no repaint is queued; the other
				// appearance setters follow the same rule.
				if( m_inactiveBackColor == value )
					return;

				m_inactiveBackColor = value;
				this.Invalidate();
			}
		}

		public Color InactiveForeColor
		{
			get
			{
				return m_inactiveForeColor;
			}
			set
			{
				if( m_inactiveForeColor == value )
					return;

				m_inactiveForeColor = value;
				this.Invalidate();

			}
		}

		public Font InactiveFont
		{
			get
			{
				// With no inactive font set, or after setting it to null, the control's own Font
				// is used.
				if( m_inactiveFont == null )
					return this.Font;

				return m_inactiveFont;
			}
			set
			{
				if( m_inactiveFont == value )
					return;

				m_inactiveFont = value;
				this.Invalidate();
			}
		}

		public Color BorderColor
		{
			get
			{
				return m_borderColor;
			}
			set
			{
				if( m_borderColor == value )
					return;

				m_borderColor = value;
				this.Invalidate();
			}
		}

		public Color InactiveBorderColor
		{
			get
			{
				return m_inactiveBorderColor;
			}
			set
			{
				if( m_inactiveBorderColor == value )
					return;

				m_inactiveBorderColor = value;
				this.Invalidate();
			}
		}

		public void UpdateFocusVisuals()
		{
			// OnPaint reads the parent's focus state at draw time, so a repaint is all that is
			// needed to switch between active and inactive visuals.
			this.Invalidate();
		}

		public bool PinButtonVisible
		{
			get
			{
				return m_pinButton.Visible;
			}
			set
			{
				m_pinButton.Visible = value;
				// Re-laying out moves the remaining button into the rightmost slot and updates the
				// text width.
				this.LayoutButtons();
			}
		}

		public bool CloseButtonVisible
		{
			get
			{
				return m_closeButton.Visible;
			}
			set
			{
				m_closeButton.Visible = value;
				this.LayoutButtons();
			}
		}

		protected IToolWindowHost ParentHost
		{
			get
			{
				return ( IToolWindowHost )this.Parent;
			}
		}

		protected virtual void OnPinClicked()
		{
		}

		protected virtual void OnCloseClicked()
		{
			// Only the host's selected tool window is closed: it gets OnClosed first and is then
			// hidden; with nothing selected the click does nothing.
			ToolWindow currentTW = this.ParentHost.SelectedToolWindow;

			if( currentTW != null )
			{
				currentTW.OnClosed( EventArgs.Empty );
				currentTW.Visible = false;
			}
		}

		protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
		{
			// Padding is added only when the height is part of the request, so a requested height
			// of 16 becomes 18 and pure moves are unaffected.
			if( ( specified & BoundsSpecified.Height ) == BoundsSpecified.Height )
			{
				height += BottomPadding;
			}

			base.SetBoundsCore( x, y, width, height, specified );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			IToolWindowHost host = this.ParentHost;

			if( host != null && host.SelectedToolWindow != null )
			{
				// Focus is moved before the base handler runs, so MouseDown subscribers already
				// see the tool window focused.
				host.SelectedToolWindow.Focus();
			}

			base.OnMouseDown( e );
		}

		protected override void OnTextChanged( EventArgs e )
		{
			// The title is drawn in OnPaint, so a text change needs a repaint.
			this.Invalidate();
			base.OnTextChanged( e );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			Rectangle r = base.ClientRectangle;
			// Read once so that the fill, text, border and button colors all use the same focus
			// state.
			bool bContainsInputFocus = this.Parent.ContainsFocus;

			using( Brush borderBrush = new SolidBrush( SystemColors.Control ) )
			{
				// The whole client area is first filled with the control color; after the
				// rectangle shrinks below, the bottom BottomPadding rows stay this color.
				g.FillRectangle( borderBrush, r );
			}

			r.Height -= BottomPadding;

			using( Brush b = new SolidBrush( this.InactiveBackColor ) )
			{
				g.FillRectangle( b, r );
			}

			if( bContainsInputFocus )
			{
				// The active fill is painted over the inactive one drawn just above.
				using( Brush b = new SolidBrush( this.BackColor ) )
				{
					g.FillRectangle( b, r );
				}
			}

			Rectangle textRect = r;
			textRect.X += 2;
			// The width comes straight from m_rightTextBorder as set by LayoutButtons, e.g. 161
			// for a 200-pixel caption with both buttons shown.
			textRect.Width = m_rightTextBorder;

			textRect.Y += 1;
			textRect.Height -= 1;

			using( Brush b = new SolidBrush( ( bContainsInputFocus ) ? this.ForeColor : this.InactiveForeColor ) )
			{
				g.DrawString( this.Text, ( bContainsInputFocus ) ? this.Font : this.InactiveFont, b, textRect, m_stringFormat );
			}

			// draw border
			using( Pen pen = new Pen( ( bContainsInputFocus ) ? this.BorderColor : this.InactiveBorderColor ) )
			{
				// Each of the four lines stops one pixel short of the corners, so the corner
				// pixels keep the fill color.
				g.DrawLine( pen, r.X + 1, r.Y, r.Width - 2, r.Y );
				g.DrawLine( pen, r.X + 1, r.Bottom - 1, r.Width - 2, r.Bottom - 1 );
				g.DrawLine( pen, r.X, r.Y + 1, r.X, r.Bottom - 2 );
				g.DrawLine( pen, r.Right - 1, r.Y + 1, r.Right - 1, r.Bottom - 2 );
			}

			//we also need to update the two buttons' colors
			if( bContainsInputFocus )
			{
				// Button colors are set on every paint so the buttons follow the caption's focus
				// state.
				m_pinButton.BackColor = this.BackColor;
				m_pinButton.ForeColor = this.ForeColor;
				m_closeButton.BackColor = this.BackColor;
				m_closeButton.ForeColor = this.ForeColor;
			}
			else
			{
				m_pinButton.BackColor = this.InactiveBackColor;
				m_pinButton.ForeColor = this.InactiveForeColor;
				m_closeButton.BackColor = this.InactiveBackColor;
				m_closeButton.ForeColor = this.InactiveForeColor;
			}

			base.OnPaint( e );
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			// Base runs first so that LayoutButtons reads the new size.
			base.OnSizeChanged( e );
			this.LayoutButtons();
		}

		private void m_pinButton_Click( object sender, EventArgs e )
		{
			this.OnPinClicked();
		}

		private void m_closeButton_Click( object sender, EventArgs e )
		{
			this.OnCloseClicked();
		}

		private void LayoutButtons()
		{
			// Example: Height 18 gives buttonContent 13, buttonSize 17 and buttonY 2; on a
			// 200-wide client nextButtonX starts at 181, the close button sits at x 181, and the
			// pin button at 163.
			int buttonContent = this.Height - 5;
			int buttonSize = buttonContent + 4;  //4 = border
			int buttonY = BottomPadding;

			int nextButtonX = this.ClientRectangle.Right - ( buttonSize + 1 + 1 );  //1 extra pixel

			// The close button takes the rightmost slot; when it is hidden, nextButtonX is not
			// moved and the pin button takes that slot.
			if( m_closeButton != null && m_closeButton.SelfVisible )
			{
				m_closeButton.Bounds = new Rectangle( nextButtonX, buttonY, buttonSize, buttonContent );
				nextButtonX -= buttonSize + 1;
			}

			if( m_pinButton != null && m_pinButton.SelfVisible )
			{
				m_pinButton.Bounds = new Rectangle( nextButtonX, buttonY, buttonSize, buttonContent );
			}

			// The text limit is two pixels left of nextButtonX as it stands after the close button
			// step; in the example above that is 161.
			m_rightTextBorder = nextButtonX - 2;
		}

		/// <summary>
		/// Field initializers run before the constructor body, so both buttons exist when the
		/// constructor sets the pin face and adds them.
		/// </summary>
		private CaptionButton m_pinButton = new CaptionButton();
		private CaptionButton m_closeButton = new CaptionButton( CaptionButton.ButtonFace.Close );

		private const int ButtonSpacer = 1;
		private const int BottomPadding = 2;

		private Font m_inactiveFont;
		private StringFormat m_stringFormat;
		/// <summary>
		/// Written only by LayoutButtons and used by OnPaint as the width of the text rectangle.
		/// </summary>
		private int m_rightTextBorder;

		/// <summary>
		/// Color defaults come from the current system colors when the control is created.
		/// </summary>
		private Color m_inactiveBackColor = SystemColors.InactiveCaption;
		/// <summary>
		/// By default the inactive foreground is the system inactive caption text colour.
		/// </summary>
		private Color m_inactiveForeColor = SystemColors.InactiveCaptionText;
		private Color m_borderColor = SystemColors.ActiveCaption;
		private Color m_inactiveBorderColor = SystemColors.ControlDark;
	}
}
