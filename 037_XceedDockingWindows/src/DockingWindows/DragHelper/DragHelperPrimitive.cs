/*
 * Shows one docking-guide image in a borderless, topmost helper form, and can outline it to mark
 * it active. The primitive keeps its own bounds rectangle, sized once from the image. Setting
 * Location or CenterLocation updates that rectangle and then moves the form to match. SetActive
 * only flips a flag and invalidates; the form's Paint handler then draws the image and, when
 * active, the outline from ShowActive. Center primitives also get a clipped window region with cut
 * corners, and Dispose releases the form, the pen and the image it was given.
 */
using System;

namespace Xceed.DockingWindows.DragHelper
{
	internal class DragHelperPrimitive : DragHelperPrimitiveBase
	{
		/// <summary>
		/// Borderless, topmost form with no taskbar entry, painted only by user code with double
		/// buffering; StartPosition Manual lets the primitive place it exactly through Location.
		/// </summary>
		public class HelperForm : System.Windows.Forms.Form
		{
			public HelperForm()
			{
				SetStyle( System.Windows.Forms.ControlStyles.UserPaint
							| System.Windows.Forms.ControlStyles.ResizeRedraw
							| System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
							| System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true );

				StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				ShowInTaskbar = false;
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				BackColor = System.Drawing.Color.Fuchsia;
				TopMost = true;

				// Reading Handle here forces the native window to be created, and writing 0 to
				// GWL_EXSTYLE then clears every extended window style on it.
				uint nExStyle = 0;
				Xceed.Utils.Win32.User32.SetWindowLong( this.Handle, (int)Xceed.Utils.Win32.Constants.GWL_EXSTYLE, nExStyle );
			}
		}

		// Constructors
		public DragHelperPrimitive( System.Drawing.Image image, DockPrimitiveTypes type )
			: this( image, type, new MarginsRect( 0, 0, 0, 0 ) )
		{
		}

		/// <summary>
		/// MinimumSize and Size are set to the image size, and m_formBounds is copied from the form
		/// afterwards, so Width and Height report the image size. The Center region must be
		/// computed after sizing because it reads m_form.Width and Height.
		/// </summary>
		public DragHelperPrimitive( System.Drawing.Image image, DockPrimitiveTypes type, MarginsRect boundsMargins )
			: base( type )
		{
			m_formBoundsMargins = boundsMargins;
			m_image = image;

			// Prepare activate pen
			m_activatePen = new System.Drawing.Pen( ACTIVATE_COLOR );

			// Initialize primitive form
			m_form = new DragHelperPrimitive.HelperForm();
			m_form.Paint += new System.Windows.Forms.PaintEventHandler( this.form_Paint );

			// Prepare form size & location
			m_form.MinimumSize = m_image.Size;
			m_form.Size = m_image.Size;
			m_formBounds = m_form.Bounds;
		    if( m_type == DockPrimitiveTypes.Center )
			{
				// Compute form region for center primitive
				SetCenterPrimitiveRegion();
			}
		}

		/// <summary>
		/// Offsets added to each edge of m_formBounds by Bounds; positive Left and Top move those
		/// edges right and down, and positive Right and Bottom do the same to theirs.
		/// </summary>
		private MarginsRect m_formBoundsMargins;
		private DragHelperPrimitive.HelperForm m_form;
			
		/// <summary>
		/// Cached position and size of the form. Location writes here first, and OnLocationChanged
		/// then copies it to the form; it is not re-read from the form, so it keeps the size taken
		/// at construction.
		/// </summary>
		private System.Drawing.Rectangle m_formBounds = System.Drawing.Rectangle.Empty;
		private System.Drawing.Pen m_activatePen;
		private bool m_active = false;

		private static readonly System.Drawing.Color ACTIVATE_COLOR = System.Drawing.Color.FromArgb( 65, 112, 202 );

		private System.Drawing.Image m_image;

		/// <summary>
		/// Center of the cached bounds, using integer halves. Example: with Width 40 and Height 30,
		/// setting (200,100) puts Location at (180,85), and reading gives (200,100) again. With an
		/// odd Width of 41, 41/2 = 20, so the point sits one pixel left of true center.
		/// </summary>
		public System.Drawing.Point CenterLocation
		{
			get
			{
				System.Drawing.Point thisLoc = this.Location;
				return new System.Drawing.Point( thisLoc.X + this.Width / 2, this.Location.Y + this.Height / 2 );
			}
			set
			{
				this.Location = new System.Drawing.Point( value.X - this.Width / 2, value.Y - this.Height / 2 );
			}
		}

		/// <summary>
		/// Setting updates the cached bounds and then moves the form through OnLocationChanged;
		/// reading never queries the form.
		/// </summary>
		public System.Drawing.Point Location
		{
			get
			{
				return m_formBounds.Location;
			}
			set
			{
				m_formBounds.Location = value;
				this.OnLocationChanged();
			}
		}

		public int Width
		{
			get
			{
				return m_formBounds.Width;
			}
		}

		public int Height
		{
			get
			{
				return m_formBounds.Height;
			}
		}

		/// <summary>
		/// Cached bounds with each margin added to its own edge. Example: bounds at (100,50) of
		/// size 40x40 with Left 3, Top 3, Right -3, Bottom -3 give top-left (103,53) and
		/// bottom-right (137,87), so a 34x34 rectangle. With zero margins this equals the cached
		/// form bounds.
		/// </summary>
		public System.Drawing.Rectangle Bounds
		{
			get
			{				
				System.Drawing.Point topLeft 
					= new System.Drawing.Point( m_formBounds.Left + m_formBoundsMargins.Left,
												m_formBounds.Top + m_formBoundsMargins.Top );

				System.Drawing.Point bottomRight
					= new System.Drawing.Point( m_formBounds.Right + m_formBoundsMargins.Right,
						m_formBounds.Bottom + m_formBoundsMargins.Bottom );

				return new System.Drawing.Rectangle( topLeft, 
								new System.Drawing.Size( bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y ) ); 
			}
		}

		public bool Visible
		{
			get
			{
				return m_form.Visible;
			}
			set
			{
				// Assigns only on a real change.
				if( m_form.Visible != value )
					m_form.Visible = value;
			}
		}

		/// <summary>
		/// Each resource is released once and its field nulled, so a repeated call skips it. The
		/// image passed to the constructor is disposed here too, so callers must not use it
		/// afterwards. Paint is unhooked before the form is hidden and disposed.
		/// </summary>
		public override void Dispose()
		{
			if( m_form != null )
			{
				m_form.Paint -= new System.Windows.Forms.PaintEventHandler( this.form_Paint );
				m_form.Hide();
				m_form.Dispose();
				m_form = null;
			}

			if( m_activatePen != null )
			{
				m_activatePen.Dispose();
				m_activatePen = null;
			}

			if( m_image != null )
			{
				m_image.Dispose();
				m_image = null;
			}

			base.Dispose();
		}

		/// <summary>
		/// Repaints only on a real change; the outline itself is drawn by form_Paint through
		/// ShowActive.
		/// </summary>
		public override void SetActive( bool active )
		{
			if( m_active != active )
			{
				m_active = active;
				m_form.Invalidate();
			}
		}

		public void Show()
		{
			m_form.Show();
		}

		public void Hide()
		{
			m_form.Hide();
		}

		private void ShowActive( System.Drawing.Graphics g )
		{
			// Draws activate indication (a surrounding line in this case)
			switch( m_type )
			{
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.Left :
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.Right :
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.Top :
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.Bottom :
				{
					// Width-1 and Height-1 keep the whole outline inside the form, since
					// DrawRectangle covers one pixel beyond the given width and height.
					g.DrawRectangle( m_activatePen, new System.Drawing.Rectangle( 0, 0, m_form.Width - 1, m_form.Height - 1 ) );
					break;
				}
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.InnerLeft :
				{
					// Left, top and bottom edges; the right side stays open.
					g.DrawLine( m_activatePen, 0, 0, 0, m_form.Height );
					g.DrawLine( m_activatePen, 0, 0, m_form.Width - 1, 0 );
					g.DrawLine( m_activatePen, 0, m_form.Height - 1, m_form.Width - 1, m_form.Height - 1 );
					break;
				}
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.InnerRight :
				{
					// Right, top and bottom edges; the left side stays open.
					g.DrawLine(	m_activatePen, m_form.Width - 1, 0, m_form.Width - 1, m_form.Height );
					g.DrawLine(	m_activatePen, 0, 0, m_form.Width - 1, 0 );
					g.DrawLine(	m_activatePen, 0, m_form.Height - 1, m_form.Width, m_form.Height - 1 );
					break;
				}
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.InnerTop :
				{
					// Top, left and right edges; the bottom stays open.
					g.DrawLine(	m_activatePen, 0, 0, m_form.Width - 1, 0 );
					g.DrawLine(	m_activatePen, 0, 0, 0, m_form.Height - 1 );
					g.DrawLine(	m_activatePen, m_form.Width - 1, 0, m_form.Width - 1, m_form.Height - 1 );
					break;
				}
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.InnerBottom :
				{
					// Bottom, left and right edges; the top stays open.
					g.DrawLine(	m_activatePen, 0, m_form.Height - 1, m_form.Width - 1, m_form.Height - 1 );
					g.DrawLine(	m_activatePen, 0, 0, 0, m_form.Height - 1 );
					g.DrawLine(	m_activatePen, m_form.Width - 1, 0, m_form.Width - 1, m_form.Height - 1 );
					break;
				}
				case Xceed.DockingWindows.DragHelper.DockPrimitiveTypes.Center :
				{
					// Four diagonals across the corners cut by SetCenterPrimitiveRegion, each
					// spanning CENTER_LINES_OFFSET pixels on both axes, so the outline follows the
					// clipped shape.
					g.DrawLine(	m_activatePen, CENTER_LINES_OFFSET, 0, 0, CENTER_LINES_OFFSET);
					g.DrawLine(	m_activatePen, m_form.Width - CENTER_LINES_OFFSET - 1, 0, m_form.Width - 1, CENTER_LINES_OFFSET );
					g.DrawLine(	m_activatePen, m_form.Width - CENTER_LINES_OFFSET - 1, m_form.Height - 1, m_form.Width - 1, m_form.Height - CENTER_LINES_OFFSET - 1 );
					g.DrawLine(	m_activatePen, 0, m_form.Height - CENTER_LINES_OFFSET - 1, CENTER_LINES_OFFSET, m_form.Height - 1 );
					break;
				}
				default : 
				{
					throw new System.ArgumentNullException( "DragHelperPrimitive.ShowActive" );
				}
			}
		}

		/// <summary>
		/// Example at 30x30: the points are (5,0), (24,0), (30,5), (30,24), (24,29), (5,29), (0,24)
		/// and (0,5). AddLines joins them, and the region fills the closed outline, which cuts a
		/// 5-pixel diagonal off each corner of the window.
		/// </summary>
		private void SetCenterPrimitiveRegion()
		{
			// center primitive has rectangular layout decorated with cutted corners
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Point[] lines = new System.Drawing.Point[ 8 ];
			lines[ 0 ] = new System.Drawing.Point( CENTER_LINES_OFFSET, 0 ); //left upper 'corner'
			lines[ 1 ] = new System.Drawing.Point( m_form.Width - CENTER_LINES_OFFSET - 1, 0 ); //right upper 'corner'
			lines[ 2 ] = new System.Drawing.Point( m_form.Width, CENTER_LINES_OFFSET ); //right upper line
			lines[ 3 ] = new System.Drawing.Point( m_form.Width, m_form.Height - CENTER_LINES_OFFSET - 1 ); //right bottom line
			lines[ 4 ] = new System.Drawing.Point( m_form.Width - CENTER_LINES_OFFSET - 1, m_form.Height - 1 );//right bottom 'corner'
			lines[ 5 ] = new System.Drawing.Point( CENTER_LINES_OFFSET, m_form.Height - 1 );//left bottom 'corner'
			lines[ 6 ] = new System.Drawing.Point( 0, m_form.Height - CENTER_LINES_OFFSET - 1);//left bottom line
			lines[ 7 ] = new System.Drawing.Point( 0, CENTER_LINES_OFFSET );//left upper line
			path.AddLines( lines );
			m_form.Region = new System.Drawing.Region( path );
		}

		/// <summary>
		/// Size of each corner cut, shared by the region and the active outline so the two line up.
		/// </summary>
		private const int CENTER_LINES_OFFSET = 5;

		private void OnLocationChanged()
		{
			// update form's location
			m_form.Location = m_formBounds.Location;
		}

		/// <summary>
		/// Draws the image at the origin first and the outline on top when active, so the image
		/// doesn't cover the outline.
		/// </summary>
		private void form_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			System.Drawing.Graphics gfx = e.Graphics;

			// Draw primitive form's content
			gfx.DrawImage( m_image, new System.Drawing.Point( 0, 0 ) );
			
			if( m_active )
				ShowActive( gfx );
		}
	}
}
