using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Utils.Win32;

namespace Xceed.Utils.Windows
{
	/// <summary>
	/// Borderless, taskbar-less window shown without activation so its owner keeps focus.
	/// Visibility changes only through ShowWindow and HideWindow; the inherited Show, Hide,
	/// ShowDialog and Visible setter throw.
	/// </summary>
	internal class FloatingWindow : Form
	{
		private bool m_refocusOwnerOnMouseUp;
		private Point m_translationPoint = Point.Empty;
		private int m_height;
		private int m_width;
		private bool m_paintBackground;
		private bool m_ownerTopMost;
		private bool m_isVisible;

		public FloatingWindow( Form owner )
		{
			this.Initialize( 1, true, owner );
		}

		public FloatingWindow( double alphaFactor, Form owner )
		{
			this.Initialize( alphaFactor, false, owner );
		}

		/// <summary>
		/// Width and Height are kept in fields so ShowWindow can reapply them after showing.
		/// </summary>
		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
				base.Width = value;
			}
		}

		public int Height
		{
			get
			{
				return m_height;
			}
			set
			{
				m_height = value;
				base.Height = value;
			}
		}

		public bool IsVisible
		{
			get
			{
				return m_isVisible;
			}
		}

		public Point TranslationPoint
		{
			get
			{
				return m_translationPoint;
			}
			set
			{
				m_translationPoint = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				throw new NotSupportedException( "The Visible property cannot be set on a FloatingWindow object." );
			}
		}

		/// <summary>
		/// The translation point is subtracted from the requested location, e.g. (100, 50) with
		/// translation (10, 5) places the window at (90, 45).
		/// </summary>
		public void SetLocation( Point newLocation )
		{
			if( m_translationPoint != Point.Empty )
			{
				newLocation.X -= m_translationPoint.X;
				newLocation.Y -= m_translationPoint.Y;
			}

			this.Location = newLocation;
		}

		public virtual void HideWindow()
		{
			base.Visible = false;
			m_isVisible = false;

			// Puts the owner back at the topmost level (-1 is HWND_TOPMOST) without moving,
			// resizing or activating it.
			if( m_ownerTopMost == true )
			{
				User32.SetWindowPos( Owner.Handle, new IntPtr( -1 ), 0, 0, 0, 0, User32.SetWindowPosFlags.SWP_NOMOVE | User32.SetWindowPosFlags.SWP_NOSIZE | User32.SetWindowPosFlags.SWP_NOACTIVATE );
			}
		}

		public virtual void ShowWindow()
		{
			if( m_ownerTopMost == true )
			{
				// this re-orders the floating window above the owner window from the user can't reclick the owner without hiding the editor control.
				User32.ShowWindow( this.Handle, 8 ); //SW_SHOWNA
				// The floating window becomes topmost, then the owner is placed directly below it.
				User32.SetWindowPos( this.Handle, new IntPtr( -1 ), 0, 0, 0, 0, User32.SetWindowPosFlags.SWP_NOMOVE | User32.SetWindowPosFlags.SWP_NOSIZE | User32.SetWindowPosFlags.SWP_NOACTIVATE );
				User32.SetWindowPos( Owner.Handle, this.Handle, 0, 0, 0, 0, User32.SetWindowPosFlags.SWP_NOMOVE | User32.SetWindowPosFlags.SWP_NOSIZE | User32.SetWindowPosFlags.SWP_NOACTIVATE );
			}
			else
			{
				User32.ShowWindow( this.Handle, 8 ); //SW_SHOWNA
			}

			m_isVisible = true;

			//We need to do that again. Otherwise, if the FloatingWindows is
			//closed to fast, it won't have the right Height
			this.Height = m_height;
			this.Width = m_width;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public new void Hide()
		{
			throw new NotSupportedException( "The Visible property cannot be set on a FloatingWindow object." );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public new void Show()
		{
			throw new NotSupportedException( "The Visible property cannot be set on a FloatingWindow object." );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public new void ShowDialog()
		{
			throw new NotSupportedException( "The ShowDialog method is not supported by a FloatingWindow object." );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public new void ShowDialog( IWin32Window window )
		{
			throw new NotSupportedException( "The ShowDialog method is not supported by a FloatingWindow object." );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			if( m_refocusOwnerOnMouseUp == true )
			{
				// The control inside the floating window, such as a GroupBoxHeader collapse/uncollapse button, may have changed the focus.
				// We have to update it to the owner form, without changing the activation of the floating window.
				if( this.Owner != null )
					this.Owner.Focus();
			}

			// Reset on every mouse-up, so the owner is refocused only on the first mouse-up after
			// an activation.
			m_refocusOwnerOnMouseUp = false;
		}

		protected override void OnActivated( EventArgs e )
		{
			base.OnActivated( e );

			m_refocusOwnerOnMouseUp = true;
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			// Skipped for windows built with an alpha factor, so their background is not erased.
			if( m_paintBackground == true )
				base.OnPaintBackground( e );
		}

		private void Initialize( double alphaFactor, bool paintBackground, Form owner )
		{
			base.Visible = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;

			//these property avoid border, caption and shading from being drawn
			m_paintBackground = paintBackground;
			this.FormBorderStyle = FormBorderStyle.None;

			//we set the translucence of the customitemshost window
			this.Opacity = alphaFactor;


			this.Owner = owner;

			if( owner != null )
			{
				// Captured once, so later changes to the owner's TopMost are not seen. A null
				// owner leaves this false, so Owner.Handle is never used.
				m_ownerTopMost = owner.TopMost;
			}
		}
	}
}
