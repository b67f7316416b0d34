/*
 * Models a group header in an Outlook-style shortcut bar, whose child shortcuts are placed by
 * GroupLayout. Expanding a group collapses every group in the same containing collection, so at
 * most one group there stays expanded; a click and MakeVisible both expand. Property values sit in
 * the item's property store under private static keys, and each change raises its own event and
 * refreshes the containing collection or its layout. The header is painted per UI style, and each
 * mouse transition invalidates it so the hover and pressed looks are redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
	[Description( "Represents a SmartItem designed to be used as a group for the SmartOutlookShortcutBar SmartControl." )]
	public class Group : SmartItem, IExpandable
	{
		#region CONSTRUCTORS

		public Group()
		{
			Initialize();
		}

		public Group( string text )
			: base( text )
		{
			Initialize();
		}

		public Group( int imageIndex )
			: base( imageIndex )
		{
			Initialize();
		}

		public Group( string text, int imageIndex )
			: base( text, imageIndex )
		{
			Initialize();
		}

		#endregion

		#region PROPERTIES

		protected override bool DefaultFitWidthToLayout
		{
			get
			{
				return true;
			}
		}

		#endregion PROPERTIES

		#region CAN BE SELECTED

		/// <summary>
		/// Groups can be selected only in design mode; at run time a click expands the group
		/// instead.
		/// </summary>
		public override bool CanBeSelected
		{
			get
			{
				return SmartDesignMode;
			}
		}

		#endregion

		#region TEXT POSITION PROPERTY

		[Description( "Raised when the value of the TextPosition property is changed." )]
		[Browsable( true )]
		[Category( "Property Changed" )]
		public event EventHandler TextPositionChanged;

		[MergableProperty( false )]
		[Browsable( true )]
		[Localizable( false )]
		[Description( "The position of the text in regards to the image." )]
		[Category( "Appearance" )]
		[DefaultValue( OutlookShortcutBar.TextPosition.Right )]
		public TextPosition TextPosition
		{
			get
			{
				// Right is returned until a value is stored under the key, which matches the
				// DefaultValue attribute.
				return (TextPosition)GetPropertyValue( TextPositionPropertyKey, TextPosition.Right );
			}

			set
			{
				// Assigning the current value does nothing, so no event or refresh fires.
				if( this.TextPosition != value )
				{
					SetPropertyValue( TextPositionPropertyKey, value );
					OnTextPositionChanged( EventArgs.Empty );
					// A group that is not yet in a collection only stores the value and raises the
					// event.
					if( ( ContainingCollection != null ) )
						ContainingCollection.Refresh( true );
				}
			}
		}

		protected virtual void OnTextPositionChanged( EventArgs e )
		{
			if( TextPositionChanged != null )
			{
				TextPositionChanged( this, e );
			}
		}

		#endregion TEXT POSITION PROPERTY

		#region EXPANDED PROPERTY

		[Description( "Raised when the value of the Expanded property is changed." )]
		[Browsable( true )]
		[Category( "Property Changed" )]
		public event EventHandler ExpandedChanged;

		protected virtual void OnExpandedChanged( EventArgs e )
		{
			if( ExpandedChanged != null )
			{
				ExpandedChanged( this, e );
			}
		}

		[Localizable( false )]
		[MergableProperty( true )]
		[Category( "Appearance" )]
		[Browsable( true )]
		[Description( "Indicates if the group is expanded." )]
		[DefaultValue( false )]
		public bool Expanded
		{
			get
			{
				return (bool)GetPropertyValue( ExpandedPropertyKey, false );
			}

			set
			{
				// An equal value skips everything, including ExpandedChanged.
				if( Expanded != value )
				{
					if( ( ContainingCollection != null ) )
					{
						if( value )
						{
							// Every group in the collection, this one included, is collapsed
							// before this one's value is stored; with groups A, B and C and B
							// expanded, expanding C collapses B (raising B's event) and leaves
							// only C expanded.
							foreach( SmartItem item in ContainingCollection )
							{
								if( item is Group )
								{
									( (Group)item ).Expanded = false;
								}
							}

							SetPropertyValue( ExpandedPropertyKey, value );
							// The layout is refreshed only on expand, after the new value is
							// stored; collapsing stores the value and refreshes nothing.
							ContainingCollection.Layout.Refresh();
						}
						else
						{
							SetPropertyValue( ExpandedPropertyKey, value );
						}
					}
					else
					{
						SetPropertyValue( ExpandedPropertyKey, value );
					}

					// The event fires after the value and any sibling collapses are applied, so
					// handlers see the final state.
					OnExpandedChanged( EventArgs.Empty );
				}
			}
		}

		#endregion EXPANDED PROPERTY

		#region ACCESSIBILITY

		protected override string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				return "Expand";
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override SmartItemAccessibleObject CreateAccessibilityInstance()
		{
			return new GroupAccessibleObject( this );
		}

		#endregion ACCESSIBILITY

		protected override SmartLayout CreateDefaultLayout()
		{
			return new GroupLayout();
		}

		/// <summary>
		/// Bringing a group into view also expands it, which collapses its siblings through the
		/// Expanded setter.
		/// </summary>
		protected override void MakeVisible()
		{
			Expanded = true;
			base.MakeVisible();
		}

		private void Initialize()
		{
			// The child area gets a 5-pixel margin on each side and a vertical scroll bar shown
			// only when needed.
			Items.InnerMargins = new Margins( 5, 5, 5, 5 );
			Items.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			Items.ScrollBarStyle = ScrollBarStyle.Normal;
		}

		protected override System.Type[] PreferredSmartItemTypes
		{
			get
			{
				return new System.Type[] { typeof( Shortcut ) };
			}
		}

		protected override Type[] ExcludedSmartItemTypes
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Each mouse transition invalidates the header so it is repainted with its hover or
		/// pressed look.
		/// </summary>
		protected override void OnMouseEnter( EventArgs e )
		{
			Invalidate();
			base.OnMouseEnter( e );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			Invalidate();
			base.OnMouseLeave( e );
		}

		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			Invalidate();
			base.OnMouseDown( e );
		}

		protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			Invalidate();
			base.OnMouseUp( e );
		}

		protected override void OnClick( SmartItemClickEventArgs e )
		{
			// A click expands the group, collapsing the others, before the base click handling
			// runs.
			Expanded = true;
			base.OnClick( e );
		}

		protected override void PaintForeground( SmartItemPaintEventArgs e )
		{
			// The interior, inset one pixel on each side, is filled with the system control color
			// before any border, and long text is trimmed with an ellipsis.
			e.SmartPaint.FillRectangle( SystemColors.Control, new Rectangle( 1, 1, e.Bounds.Width - 2, e.Bounds.Height - 2 ) );
			e.SmartPaint.StringFormat.Trimming = StringTrimming.EllipsisCharacter;
			Rectangle bounds = e.Bounds;

			switch( e.SmartPaint.UIStyle )
			{
				case UIStyle.UIStyle.Office2007:
				case UIStyle.UIStyle.Office2010:
					ThemePart part = ThemePart.SecondaryTabBorder;

					// In the Office styles the pressed look takes priority over hover.
					if( HasMouseDown )
					{
						part = ThemePart.SecondaryTabSelectedBorder;
					}
					else if( HasMouseOver )
					{
						part = ThemePart.SecondaryTabMouseOverBorder;
					}

					e.SmartPaint.DrawThemePart( part, bounds );
					break;

				case UIStyle.UIStyle.Classic:
					// Classic drops one pixel of height; an expanded, non-hovered group drops one
					// more and gets a dark line along its new bottom edge, so a 23-pixel header
					// draws its border over 21 rows plus that line.
					--bounds.Height;

					if( HasMouseOver )
					{
						if( HasMouseDown )
						{
							e.SmartPaint.DrawSunkenBorder( bounds );
						}
						else
						{
							e.SmartPaint.Draw3DBorder( bounds );
						}
					}
					else
					{
						if( Expanded )
						{
							--bounds.Height;
							e.SmartPaint.DrawLine( SystemColors.ControlDarkDark, new Point( bounds.Left, bounds.Bottom ), new Point( bounds.Right, bounds.Bottom ) );
						}
						e.SmartPaint.DrawBorder( SystemColors.ControlLightLight, SystemColors.ControlDark, bounds );
					}
					break;

				case UIStyle.UIStyle.Native:
				default:
					// Native and any unlisted style draw the hover borders without the adjusted
					// bounds, and only the plain border uses them.
					if( HasMouseOver )
					{
						if( HasMouseDown )
						{
							e.SmartPaint.DrawSunkenBorder();
						}
						else
						{
							e.SmartPaint.Draw3DBorder();
						}
					}
					else
					{
						e.SmartPaint.DrawBorder( SystemColors.ControlLightLight, SystemColors.ControlDark, bounds );
					}
					break;
			}

			// The image sits 3 pixels from the left and spans the header height, while the text is
			// centered over the full bounds.
			e.SmartPaint.DrawImage( new Rectangle( 3, 0, ImageSize.Width, bounds.Height ) );
			e.SmartPaint.DrawString( this.Text, bounds, ContentAlignment.MiddleCenter );
		}

		protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
		{
			// The header is at least 22 pixels tall, or 23 under Classic, and its width is the
			// text width plus 20, capped at the container; text measuring 90 by 15 gives 110 by 22
			// in a 120-wide container and 80 by 22 in an 80-wide one.
			int minHeight = 22;

			SmartControl root = this.RootSmartControl;

			if( ( root != null ) && ( root.UIStyle == UIStyle.UIStyle.Classic ) )
			{
				minHeight = 23;
			}

			// A width of 0 measures the text with no width limit.
			Size size = Size.Ceiling( graphics.MeasureString( Text, font, 0, format ) );

			if( size.Height < minHeight )
				size.Height = minHeight;

			size.Width = Math.Min( this.ContainerSize.Width, size.Width + 20 );

			return size;
		}

		protected override void PaintItemsBackground( SmartPaintEventArgs e )
		{
			// Without a parent control nothing is drawn, not even the base background.
			SmartControl control = this.ParentSmartControl;
			if( control == null )
				return;

			switch( e.SmartPaint.UIStyle )
			{
				case UIStyle.UIStyle.Office2007:
				case UIStyle.UIStyle.Office2010:
					PropertyDescriptor backColorProperty = TypeDescriptor.GetProperties( control )["BackColor"];

					// The theme footer is painted only when the parent's BackColor is not
					// serialized and it has no background image, so a set color or image stays
					// visible.
					if( ( backColorProperty != null ) && ( !backColorProperty.ShouldSerializeValue( control ) ) &&
						( control.BackgroundImage == null ) )
					{
						e.SmartPaint.DrawThemePart( ThemePart.RibbonGroupFooter, e.Bounds );
					}

					break;

				case UIStyle.UIStyle.Classic:
				case UIStyle.UIStyle.Native:
					// Classic and Native fill with the containing collection's back color only
					// when one is set.
					if( !this.ContainingCollection.BackColor.IsEmpty )
					{
						e.SmartPaint.FillRectangle( this.ContainingCollection.BackColor, e.Bounds );
					}
					break;
			}

			base.PaintItemsBackground( e );
		}

		#region PROPERTY KEYS

		/// <summary>
		/// These keys are compared by object identity in the property store and are shared by all
		/// groups.
		/// </summary>
		private static readonly object TextPositionPropertyKey = new object();
		private static readonly object ExpandedPropertyKey = new object();

		#endregion PROPERTY KEYS
	}
}
