/*
 * Provides a separator item and a toolbar control built on the SmartUI item framework, plus the
 * accessibility objects that report their roles. SeparatorTool hides every text, font, color and
 * image member from the designer and IntelliSense, but each one still forwards to the base item
 * unchanged. It paints one or two lines whose placement depends on the active UI style and on
 * whether its bounds are wider than tall. SmartToolBar configures margins, docking and tab
 * behavior in every constructor, resets the margins whenever the UI style changes, paints themed
 * backgrounds and limits which item types the designer offers. Its accessibility object moves
 * between child items by stepping the child index up or down by one.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.ToolBar
{
	/// <summary>
	/// Accessibility object for MixedTool items; it reports them to assistive technology with the
	/// DropList role.
	/// </summary>
	internal class MixedToolAccessibleObject : SmartItemAccessibleObject
	{
		public MixedToolAccessibleObject( MixedTool owner ) : base( owner )
		{
		}

		protected override System.Windows.Forms.AccessibleRole GetRoleCore()
		{
			return System.Windows.Forms.AccessibleRole.DropList;
		}
	}

	/// <summary>
	/// Represents a SmartItem designed to be used as a separator tool for the SmartToolBar SmartControl.
	/// </summary>
	[Description( "Represents a SmartItem designed to be used as a separator tool for the SmartToolBar SmartControl." )]
	public class SeparatorTool : SmartItem
	{
		public SeparatorTool()
		{
		}

		/// <summary>
		/// Separators can only be selected while the control is in design mode, so at run time
		/// focus and selection skip them.
		/// </summary>
		public override bool CanBeSelected
		{
			get
			{
				return this.SmartDesignMode;
			}
		}

		/// <summary>
		/// Each member redeclared with new below calls straight through to the base member, so
		/// behavior is unchanged. The attributes only remove it from the property grid and
		/// IntelliSense.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler DisabledImageIndexChanged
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
		/// Hidden serialization keeps the designer from writing this value into generated code, so
		/// a separator never persists a disabled image index.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public int DisabledImageIndex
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
		/// The override only exists to carry the EditorBrowsable attribute; calling base keeps the
		/// matching event firing.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnDisabledImageIndexChanged( EventArgs e )
		{
			base.OnDisabledImageIndexChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler DownImageIndexChanged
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




		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public int DownImageIndex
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnDownImageIndexChanged( EventArgs e )
		{
			base.OnDownImageIndexChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler FontChanged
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




		/// <summary>
		/// Font is hidden because PaintForeground and CalculateSize never use it.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public Font Font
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


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public void ResetFont()
		{
			base.ResetFont();
		}


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler ForeColorChanged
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




		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public Color ForeColor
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


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public void ResetForeColor()
		{
			base.ResetForeColor();
		}


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnForeColorChanged( EventArgs e )
		{
			base.OnForeColorChanged( e );
		}


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override Color DefaultForeColor
		{
			get
			{
				return base.DefaultForeColor;
			}
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new protected bool ShouldSerializeForeColor()
		{
			return base.ShouldSerializeForeColor();
		}

		/// <summary>
		/// Separators default to having their height fitted to the layout instead of keeping their
		/// own calculated height.
		/// </summary>
		protected override bool DefaultFitHeightToLayout
		{
			get
			{
				return true;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler ImageChanged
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




		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		new public Image Image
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnImageChanged( EventArgs e )
		{
			base.OnImageChanged( e );
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public event EventHandler ImageIndexChanged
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




		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public int ImageIndex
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnImageIndexChanged( EventArgs e )
		{
			base.OnImageIndexChanged( e );
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public event EventHandler OverFontChanged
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




		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public Font OverFont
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


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public void ResetOverFont()
		{
			base.ResetOverFont();
		}


		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnOverFontChanged( EventArgs e )
		{
			base.OnOverFontChanged( e );
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public event EventHandler OverForeColorChanged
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




		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		new public Color OverForeColor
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		protected override void OnOverForeColorChanged( EventArgs e )
		{
			base.OnOverForeColorChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler OverImageIndexChanged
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




		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		new public int OverImageIndex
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnOverImageIndexChanged( EventArgs e )
		{
			base.OnOverImageIndexChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler TextChanged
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
		/// Text is hidden because a separator draws no text; any value set is still stored by the
		/// base item.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		new public string Text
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		new public void ResetText()
		{
			base.ResetText();
		}


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		new public event EventHandler UseMnemonicChanged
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




		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public bool UseMnemonic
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


		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override void OnUseMnemonicChanged( EventArgs e )
		{
			base.OnUseMnemonicChanged( e );
		}


		/// <summary>
		/// Returns null because a separator has no default action to describe.
		/// </summary>
		protected override string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Supplies the accessibility object that reports the Separator role.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override SmartItemAccessibleObject CreateAccessibilityInstance()
		{
			return new SeparatorToolAccessibleObject( this );
		}
		/// <summary>
		/// Orientation comes from the shape of the bounds: wider than tall means a horizontal line,
		/// otherwise vertical. For example, the 5x20 size from CalculateSize gives a vertical
		/// separator, and square bounds are treated as vertical too.
		/// </summary>
		protected override void PaintForeground( SmartItemPaintEventArgs e )
		{
			bool bIsHorizontal = e.Bounds.Width > e.Bounds.Height;

			switch( e.SmartPaint.UIStyle )
			{
				// Office2003 and Windows Vista delegate to the themed separator parts and pick the
				// horizontal or vertical part.
				case Xceed.SmartUI.UIStyle.UIStyle.Office2003:
				case Xceed.SmartUI.UIStyle.UIStyle.WindowsVista:
					if( bIsHorizontal )
					{
						e.SmartPaint.DrawThemePart( ThemePart.ToolbarItemSeparatorH, e.Bounds );
					}
					else
					{
						e.SmartPaint.DrawThemePart( ThemePart.ToolbarItemSeparatorV, e.Bounds );
					}

					break;

				// The Standard style draws an etched look: a dark line followed by a very light
				// line one pixel further in, both derived from the background color.
				case Xceed.SmartUI.UIStyle.UIStyle.Standard:
					{
						Color clrSeperatorBackColor = this.ContainingCollection.BackColor;
						// An empty collection back color means none was set on the collection, so
						// the owning control's back color is used instead.
						if( clrSeperatorBackColor.IsEmpty )
						{
							clrSeperatorBackColor = this.ParentSmartControl.BackColor;
						}

						Color clrSeperatorDarkColor = ControlPaint.Dark( clrSeperatorBackColor );
						Color clrSeperatorLightLightColor = ControlPaint.LightLight( clrSeperatorBackColor );

						if( bIsHorizontal )
						{
							// Horizontal lines are drawn at Top+2 and Top+3 across the full width.
							// With Top = 10, for example, the dark line lands on y = 12 and the
							// light line on y = 13.
							e.SmartPaint.DrawLine( clrSeperatorDarkColor, new Point( e.Bounds.Left, e.Bounds.Top + 2 ), new Point( e.Bounds.Right, e.Bounds.Top + 2 ) );
							e.SmartPaint.DrawLine( clrSeperatorLightLightColor, new Point( e.Bounds.Left, e.Bounds.Top + 3 ), new Point( e.Bounds.Right, e.Bounds.Top + 3 ) );
						}
						else
						{
							// Vertical lines sit at Left+2 and Left+3, so the 5-pixel default
							// width leaves a margin of two pixels on the left and one on the
							// right.
							e.SmartPaint.DrawLine( clrSeperatorDarkColor, new Point( e.Bounds.Left + 2, e.Bounds.Top ), new Point( e.Bounds.Left + 2, e.Bounds.Bottom ) );
							e.SmartPaint.DrawLine( clrSeperatorLightLightColor, new Point( e.Bounds.Left + 3, e.Bounds.Top ), new Point( e.Bounds.Left + 3, e.Bounds.Bottom ) );
						}
					}
					break;

				// WinXP pairs a darker theme line with a white highlight that is shifted by one
				// pixel, so the ends of the two lines are staggered.
				case Xceed.SmartUI.UIStyle.UIStyle.WinXP:
					if( bIsHorizontal )
					{
						e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.Darker ), new Point( e.Bounds.Left, e.Bounds.Top + 2 ), new Point( e.Bounds.Right - 2, e.Bounds.Top + 2 ) );
						e.SmartPaint.DrawLine( Color.White, new Point( e.Bounds.Left + 1, e.Bounds.Top + 3 ), new Point( e.Bounds.Right, e.Bounds.Top + 3 ) );
					}
					else
					{
						// The vertical lines are inset from the ends. With Top = 0 and Bottom =
						// 20, the dark line runs from y = 4 to 16 and the white line from y = 5 to
						// 17.
						e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.Darker ), new Point( e.Bounds.Left + 2, e.Bounds.Top + 4 ), new Point( e.Bounds.Left + 2, e.Bounds.Bottom - 4 ) );
						e.SmartPaint.DrawLine( Color.White, new Point( e.Bounds.Left + 3, e.Bounds.Top + 5 ), new Point( e.Bounds.Left + 3, e.Bounds.Bottom - 3 ) );
					}

					break;

				// Every other style, including the Office2007 and Office2010 variants and Windows
				// Seven, draws a single darker theme line with no highlight.
				default:
					if( bIsHorizontal )
					{
						e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.Darker ),
							new Point( e.Bounds.Left, e.Bounds.Top + 2 ),
							new Point( e.Bounds.Right, e.Bounds.Top + 2 ) );
					}
					else
					{
						e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.Darker ),
							new Point( e.Bounds.Left + 2, e.Bounds.Top ),
							new Point( e.Bounds.Left + 2, e.Bounds.Bottom ) );
					}

					break;
			}
		}
		/// <summary>
		/// The size is fixed and does not depend on the graphics, font or format. Five pixels is
		/// enough width for lines at offsets 2 and 3.
		/// </summary>
		protected override Size CalculateSize( System.Drawing.Graphics graphics, System.Drawing.Font font, StringFormat format )
		{
			return new Size( 5, 20 );
		}
	}


	/// <summary>
	/// Accessibility object that exposes a SeparatorTool with the Separator role.
	/// </summary>
	internal class SeparatorToolAccessibleObject : SmartItemAccessibleObject
	{
		public SeparatorToolAccessibleObject( SeparatorTool owner )
			: base( owner )
		{
		}

		protected override System.Windows.Forms.AccessibleRole GetRoleCore()
		{
			return System.Windows.Forms.AccessibleRole.Separator;
		}
	}

	/// <summary>
	/// Represents a SmartControl designed to be used as a toolbar.
	/// </summary>
	[Description( "Represents a SmartControl designed to be used as a toolbar." )]
	[ToolboxItem( true )]
	public class SmartToolBar : SmartControl
	{
		/// <summary>
		/// These offsets inset the gripper inner background that is painted for the WinXP style in
		/// PaintItemsBackground.
		/// </summary>
		private const int LeftMargin2003 = 3;
		private const int TopMargin2003 = 1;

		/// <summary>
		/// Direct callers and derived classes of this constructor must carry the strong name given
		/// in the permission attributes. Like the other constructors, it finishes by calling
		/// Initialize.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		public SmartToolBar( Type callerType )
			: base( callerType )
		{
			this.Initialize();
		}

		public SmartToolBar()
		{
			this.Initialize();
		}

		public SmartToolBar( System.ComponentModel.IContainer components )
			: base( components )
		{
			this.Initialize();
		}

		/// <summary>
		/// Every constructor runs this. The TabStop and Dock values it sets match the DefaultValue
		/// attributes below, so the designer does not serialize them unless the user changes them.
		/// </summary>
		private void Initialize()
		{
			// These are the same margins that OnUIStyleChanged restores for every style except
			// WinXP.
			this.Items.InnerMargins = new Margins( 2, 2, 2, 2 );
			this.TabStop = false;
			this.Dock = DockStyle.Top;
		}

		/// <summary>
		/// TabStop is redeclared only to attach a category, a description and a false default.
		/// Reading and writing it go straight to the base property.
		/// </summary>
		[Category( "Behavior" )]
		[DefaultValue( false )]
		[Description( "Indicates if the user can give the focus to this control using the TAB key." )]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}

			set
			{
				base.TabStop = value;
			}
		}

		/// <summary>
		/// Overridden only to declare Top as the default, which matches what Initialize sets.
		/// </summary>
		[DefaultValue( DockStyle.Top )]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}

			set
			{
				base.Dock = value;
			}
		}

		/// <summary>
		/// Items are arranged by ToolBarLayout instead of the base control's default layout.
		/// </summary>
		protected override SmartLayout CreateDefaultLayout()
		{
			return new ToolBarLayout();
		}

		protected override Size DefaultSize
		{
			get
			{
				// 168x26 is the size a newly created toolbar gets before docking stretches its
				// width.
				return new Size( 168, 26 );
			}
		}

		/// <summary>
		/// The Standard style uses the system control color, and every other style takes the
		/// theme's Standard color for this control.
		/// </summary>
		protected override Color DefaultBackColor
		{
			get
			{
				if( this.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Standard )
					return SystemColors.Control;

				return SmartPaint.GetColorFromTheme( ThemeColor.Standard, this );
			}
		}

		/// <summary>
		/// Besides the six styles that are named explicitly, any style whose enum name begins with
		/// Office2007 or Office2010 is accepted, so every variant in those families passes by name
		/// prefix.
		/// </summary>
		protected override bool IsUIStyleSupported( UIStyle.UIStyle style )
		{
			return style == Xceed.SmartUI.UIStyle.UIStyle.Standard ||
				style == Xceed.SmartUI.UIStyle.UIStyle.Office2003 ||
				style == Xceed.SmartUI.UIStyle.UIStyle.WinXP ||
				style == Xceed.SmartUI.UIStyle.UIStyle.WindowsVista ||
				style == Xceed.SmartUI.UIStyle.UIStyle.WindowsSeven ||
				style == Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic ||
				style.ToString().StartsWith( "Office2007" ) || style.ToString().StartsWith( "Office2010" );
		}

		/// <summary>
		/// Base handling runs first so that the new UIStyle value is in place before it is tested.
		/// WinXP gets wider margins on two sides, and every other style reverts to 2 on each side.
		/// </summary>
		protected override void OnUIStyleChanged( EventArgs e )
		{
			base.OnUIStyleChanged( e );
			if( this.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.WinXP )
			{
				this.Items.InnerMargins = new Margins( 5, 2, 3, 2 );
			}
			else
			{
				this.Items.InnerMargins = new Margins( 2, 2, 2, 2 );
			}
		}

		/// <summary>
		/// The themed toolbar background replaces the plain one only for Office2003 and Windows
		/// Vista, and only while BackColor is not serialized (still the default) and no
		/// BackgroundImage is set. Either customization therefore leaves painting to the base
		/// class.
		/// </summary>
		protected override void PaintItemsBackground( SmartPaintEventArgs e )
		{
			bool bBackColorNotModified = ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003
				|| e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsVista );

			if( bBackColorNotModified )
			{
				bBackColorNotModified = !this.ShouldSerializeBackColor();

				if( bBackColorNotModified )
				{
					bBackColorNotModified = ( this.BackgroundImage == null );
				}
			}

			if( bBackColorNotModified )
			{
				e.SmartPaint.DrawThemePart( Xceed.SmartUI.UIStyle.ThemePart.ToolbarBackground, e.Bounds );
			}

			// WinXP always paints the toolbar background and then the gripper inner background
			// inset by the margin constants. For example, bounds (0, 0, 168, 26) give an inner
			// rectangle of (3, 1, 165, 25).
			if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.WinXP )
			{
				e.SmartPaint.DrawThemePart( Xceed.SmartUI.UIStyle.ThemePart.ToolbarBackground, e.Bounds );
				e.SmartPaint.DrawThemePart( Xceed.SmartUI.UIStyle.ThemePart.GripperInnerBackground, new Rectangle( e.Bounds.X + LeftMargin2003, e.Bounds.Y + TopMargin2003, e.Bounds.Width - LeftMargin2003, e.Bounds.Height - TopMargin2003 ) );
			}

			// Base painting runs last, so whatever it draws ends up on top of the themed parts.
			base.PaintItemsBackground( e );
		}

		/// <summary>
		/// These are the item types offered for this control. A new array is built on every read.
		/// </summary>
		protected override Type[] PreferredSmartItemTypes
		{
			get
			{
				return new Type[] { typeof( Tool ),
				typeof( CheckTool ),
				typeof( LabelTool ),
				typeof( MenuTool ),
				typeof( MixedTool ),
				typeof( SeparatorTool ),
				typeof( TextBoxTool ),
				typeof( ComboBoxTool ) };
			}
		}

		/// <summary>
		/// Item types that belong to the option list, tree view, task pane, shortcut bar and menu
		/// bar controls are excluded from this control.
		/// </summary>
		protected override Type[] ExcludedSmartItemTypes
		{
			get
			{
				return new Type[] {
					typeof( Xceed.SmartUI.Controls.OptionList.Node ),
					typeof( Xceed.SmartUI.Controls.OptionList.CheckBoxNode ),
					typeof( Xceed.SmartUI.Controls.OptionList.RadioButtonNode ),
					typeof( Xceed.SmartUI.Controls.TreeView.Node ),
					typeof( Xceed.SmartUI.Controls.ExplorerTaskPane.Group ),
					typeof( Xceed.SmartUI.Controls.OfficeTaskPane.Group ),
					typeof( Xceed.SmartUI.Controls.OutlookShortcutBar.Group ),
					typeof( Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem ) };
			}
		}

		/// <include file="Documentation/SmartToolBar.doc.xml" path="SmartToolBar/IsInputKey/*"/>
		protected override bool IsInputKey( Keys keyData )
		{
			// Declaring the arrow keys as input keys sends them to the control's own key handling
			// instead of letting the form use them to move focus between controls. Every other key
			// gets the base decision.
			switch( keyData )
			{
				case Keys.Up:
				case Keys.Right:
				case Keys.Left:
				case Keys.Down:
					return true;
				default:
					return base.IsInputKey( keyData );
			}
		}

		/// <summary>
		/// Sealed, so derived toolbars always expose the toolbar role and the child navigation
		/// below.
		/// </summary>
		protected sealed override AccessibleObject CreateAccessibilityInstance()
		{
			return new SmartToolBarAccessibleObject( this );
		}
	}



	/// <summary>
	/// Reports the control as a ToolBar and implements child navigation for its items.
	/// </summary>
	internal class SmartToolBarAccessibleObject : SmartControlAccessibleObject, IAccessibleChildNavigationSupport
	{
		public SmartToolBarAccessibleObject( SmartToolBar smartToolBar )
			: base( smartToolBar )
		{
		}

		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.ToolBar;
			}
		}

		/// <summary>
		/// Navigation is positional: Left and Previous return the child one index lower, and Right
		/// and Next return the child one index higher. For example, from the child at index 3 these
		/// give children 2 and 4. Up, Down, FirstChild and LastChild return null.
		/// </summary>
		AccessibleObject IAccessibleChildNavigationSupport.NavigateTo( AccessibleObject referenceChild, AccessibleNavigation direction )
		{
			switch( direction )
			{
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Previous:
					// Siblings are not selectable dirrectly with these navigation arrows
					// so retrieve first the prior items
					return this.GetChild( this.GetChildIndex( referenceChild ) - 1 );

				case AccessibleNavigation.Right:
				case AccessibleNavigation.Next:
					// Siblings are not selectable dirrectly with these navigation arrows
					// so retrieve first the next items
					return this.GetChild( this.GetChildIndex( referenceChild ) + 1 );

				default:
					return null;
			}
		}


	}
}
