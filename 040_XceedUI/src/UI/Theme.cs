/*
 * Defines the abstract base that every theme derives from to draw grid and form parts: buttons,
 * chevrons, caption and close buttons, row and column headers, check boxes, combo boxes, spin and
 * scroll buttons, scroll bars, text box borders, toolbar buttons and trees. Most members are
 * abstract paint overloads that come in sets: theme default colors, explicit fore and back colors,
 * or colors plus a background image. The virtual and public Calculate* methods split a bounding
 * rectangle into sub-rectangles. Callers hand those sub-rectangles to the matching Paint*
 * overload, so layout runs before painting. The only per-instance state is the ThemeChanged event,
 * which subclasses raise through OnThemeChanged.
 */
using System;

using System.Drawing;
using Xceed.Utils;
using Xceed.Utils.Drawing;

using System.Windows.Forms;

namespace Xceed.UI
{
	/// <summary>
	/// Subclasses must implement Name, ColumnHeaderFixedSplitter and every abstract Paint*
	/// overload. The layout helpers marked virtual can be overridden per theme. Three of the scroll
	/// bar calculators are not virtual, so every theme shares their geometry. The fourth, the
	/// horizontal overload whose rightToLeft argument comes before minimum, is virtual.
	/// </summary>
	public abstract class Theme
	{
		/// <summary>
		/// A single static instance shared by all themes. CalculateColumnHeaderRectangles derives
		/// the header's text area from it. The instance is 1 on every side, so a 100x20 header
		/// gives roughly a 98x18 text area before any sort glyph space is taken off.
		/// </summary>
		public static readonly Margins ColumnHeaderMargins = new Margins( 1, 1, 1, 1 );

		/// <summary>
		/// The class is abstract, so this public constructor only runs as the base call of a
		/// subclass constructor. It sets nothing up; the ThemeChanged event starts with no
		/// handlers.
		/// </summary>
		public Theme()
		{
		}

		/// <summary>
		/// Raised only through OnThemeChanged, with the theme itself as sender. Subscribers can use
		/// it to repaint when a theme's look changes.
		/// </summary>
		public event EventHandler ThemeChanged;

		/// <summary>
		/// Subclasses call this after changing anything that affects painting. It is protected
		/// internal, so code in the same assembly can raise the event too. An override that skips
		/// the base call stops ThemeChanged from reaching subscribers.
		/// </summary>
		protected internal virtual void OnThemeChanged( EventArgs e )
		{
			// With no subscriber the event field is null, and invoking it would throw
			// NullReferenceException. The check makes raising the event a no-op in that case.
			if( ThemeChanged != null )
			{
				ThemeChanged( this, e );
			}
		}

		/// <summary>
		/// The base implementation does nothing. Because it is internal virtual, only types in this
		/// assembly can override or call it, and an override adds any per-theme state clearing.
		/// </summary>
		internal virtual void Reset()
		{
		}

		/// <summary>
		/// Read-only text identifying the theme; each subclass supplies its own value.
		/// </summary>
		public abstract string Name
		{
			get;
		}
			
		/// <summary>
		/// Like most paint members below, the button comes in three overloads. They differ only in
		/// how much the caller supplies: nothing but state and opacity, fore and back colors, or
		/// colors plus a background image with its alignment and ImageStyle. A new part should
		/// follow the same set so that callers can move between them.
		/// </summary>
		public abstract void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		/// <summary>
		/// Chevron drawing is offered whole, background-only and glyph-only. A caller can layer its
		/// own content between the background and the glyph, or use the full button in one call.
		/// </summary>
		public abstract void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		/// <summary>
		/// Glyph overloads stop at the color variant; no background image overload exists for
		/// glyphs, here or for the close, caption, help, combo box, spin and scroll glyphs.
		/// </summary>
		public abstract void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// Vertical counterpart of the horizontal chevron set, with the same whole, background and
		/// glyph split and the same overload pattern.
		/// </summary>
		public abstract void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState,Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		public abstract void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// The close button follows the whole, background and glyph split used by the chevrons;
		/// caption and help buttons repeat it further down.
		/// </summary>
		public abstract void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		public abstract void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// Minimize, maximize and restore have only the full overload with colors and background
		/// image. Callers must pass every argument; no default-color form exists.
		/// </summary>
		public abstract void PaintMinimizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, 
													System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		public abstract void PaintMaximizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage,
													System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		public abstract void PaintRestoreButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor,Image backgroundImage,
													System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// Caption buttons follow the same whole, background and glyph split as the close button.
		/// </summary>
		public abstract void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		public abstract void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// glyphRectangle is meant to come from CalculateRowHeaderRectangle. In this set the
		/// background image overload is listed second and the color-only overload third; both put
		/// opacity and glyphRectangle last.
		/// </summary>
		public abstract void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, double opacity, Rectangle glyphRectangle );
		public abstract void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState,Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle );
		public abstract void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle );
		
		/// <summary>
		/// Centers a square glyph of side selectionGlyphSize inside the row header. Example:
		/// rectangle (0,0,20,30) with size 9 gives Y = 0 + 15 - 4 = 11 and X = 0 + 10 - 4 = 6, so
		/// the glyph is (6,11,9,9).
		/// </summary>
		public virtual void CalculateRowHeaderRectangle( Rectangle rectangle, RowHeaderUIState uiState, bool rightToLeft, int selectionGlyphSize, out Rectangle glyphRectangle )
		{
			glyphRectangle = Rectangle.Empty;
			glyphRectangle.Width = selectionGlyphSize;
			glyphRectangle.Height = selectionGlyphSize;
			// Both halves use integer division, so an odd leftover rounds the glyph toward the
			// top-left. A 30-high header with an 8-high glyph puts it at Y+11, leaving 11 pixels
			// above and 11 below.
			glyphRectangle.Y = rectangle.Top + ( rectangle.Height / 2 ) - ( selectionGlyphSize / 2 );
			glyphRectangle.X = rectangle.Left + ( rectangle.Width / 2 ) - ( selectionGlyphSize / 2 );
		}
		
		/// <summary>
		/// Returns a new 1-on-each-side Margins on every call rather than a shared static like
		/// ColumnHeaderMargins.
		/// </summary>
		public static Margins RowHeaderBackgroundMargins()
		{
			return new Margins( 1, 1, 1, 1 );
		}
		
		/// <summary>
		/// The pane overloads take no UI state, only the area behind the row headers, with optional
		/// colors and background image.
		/// </summary>
		public abstract void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, double opacity );
		public abstract void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity );
		public abstract void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// The first overload takes the check alignment instead of colors, which lets an
		/// implementation place the box itself. The other two expect a rectangle already laid out,
		/// typically by CalculateCheckBoxRectangles.
		/// </summary>
		public abstract void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, ContentAlignment alignment, double opacity );
		public abstract void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// Splits rectangle into a fixed 13x13 check box and the text area next to it. The
		/// alignment chooses which side or corner holds the box, after mirroring for right-to-left.
		/// The text area gives up 16 pixels on that side: 13 for the box plus a 3-pixel gap.
		/// </summary>
		public virtual void CalculateCheckBoxRectangles( Rectangle rectangle, CheckBoxUIState uiState, ContentAlignment checkAlignment, bool rightToLeft, out Rectangle checkBoxRectangle, out Rectangle textRectangle )
		{
			// Starting from the full rectangle means any case that does not set X or Y (TopLeft)
			// keeps the rectangle's own top-left corner. The size is overwritten to 13x13 at the
			// end.
			checkBoxRectangle = rectangle;

			// Right-to-left swaps each left alignment with its right twin. The Top, Middle and
			// Bottom centers are unchanged. checkAlignment is a by-value parameter, so the swap
			// only affects this call.
			if( rightToLeft )
			{
				switch( checkAlignment )
				{
					case ContentAlignment.BottomLeft:
					{
						checkAlignment = ContentAlignment.BottomRight;
						break;
					}
					case ContentAlignment.BottomRight:
					{
						checkAlignment = ContentAlignment.BottomLeft;
						break;
					}
					case ContentAlignment.MiddleRight:
					{
						checkAlignment = ContentAlignment.MiddleLeft;
						break;
					}
					case ContentAlignment.MiddleLeft:
					{
						checkAlignment = ContentAlignment.MiddleRight;
						break;
					}
					case ContentAlignment.TopRight:
					{
						checkAlignment = ContentAlignment.TopLeft;
						break;
					}
					case ContentAlignment.TopLeft:
					{
						checkAlignment = ContentAlignment.TopRight;
						break;
					}
				}
			}

			// The text rectangle starts as the whole area and each case below trims 16 pixels from
			// the side or edge the box occupies.
			textRectangle = rectangle;

			switch( checkAlignment )
			{
				// Bottom alignments place the box on the bottom edge and shorten the text area by
				// 16 without moving its Y. The text therefore sits above the box.
				case ContentAlignment.BottomCenter:
				{
					checkBoxRectangle.X = rectangle.X + ( ( rectangle.Width - 13 ) / 2 );
					checkBoxRectangle.Y = rectangle.Bottom - 13;
					textRectangle.Height -= 16;
					break;
				}
				case ContentAlignment.BottomLeft:
				{
					checkBoxRectangle.X = rectangle.X;
					checkBoxRectangle.Y = rectangle.Bottom - 13;
					textRectangle.Height -= 16;
					break;
				}
				case ContentAlignment.BottomRight:
				{
					checkBoxRectangle.X = rectangle.Right - 13;
					checkBoxRectangle.Y = rectangle.Bottom - 13;
					textRectangle.Height -= 16;
					break;
				}
				// MiddleCenter centers the box both ways and leaves the text rectangle as the
				// whole area, so box and text overlap.
				case ContentAlignment.MiddleCenter:
				{
					checkBoxRectangle.X = rectangle.X + ( ( rectangle.Width - 13 ) / 2 );
					checkBoxRectangle.Y = rectangle.Y + ( ( rectangle.Height - 13 ) / 2 );
					break;
				}
				// MiddleLeft is also the fallback for any alignment not listed. Example: rectangle
				// (10,20,100,30) gives box X = 10 and Y = 20 + (30 - 13) / 2 = 28. The text
				// becomes X = 26 with width 84.
				case ContentAlignment.MiddleLeft:
				default:
				{
					checkBoxRectangle.X = rectangle.X;
					checkBoxRectangle.Y = rectangle.Y + ( ( rectangle.Height - 13 ) / 2 );
					textRectangle.X += 16;
					textRectangle.Width -= 16;
					break;
				}
				// MiddleRight puts the box at Right - 13 (97 for a rectangle at X = 10 of width
				// 100). The text keeps its X and loses 16 pixels of width at the right end.
				case ContentAlignment.MiddleRight:
				{
					checkBoxRectangle.X = rectangle.Right - 13;
					checkBoxRectangle.Y = rectangle.Y + ( ( rectangle.Height - 13 ) / 2 );
					textRectangle.Width -= 16;
					break;
				}
				// Top alignments push the text down by 16 and shorten it by 16, so it starts just
				// under the 13-pixel box plus gap.
				case ContentAlignment.TopCenter:
				{
					checkBoxRectangle.X = rectangle.X + ( ( rectangle.Width - 13 ) / 2 );
					checkBoxRectangle.Y = rectangle.Y;
					textRectangle.Y += 16;
					textRectangle.Height -= 16;
					break;
				}
				// Only the text is adjusted here; the box keeps the rectangle's X and Y from its
				// initial copy.
				case ContentAlignment.TopLeft:
				{
					textRectangle.Y += 16;
					textRectangle.Height -= 16;
					break;
				}
				case ContentAlignment.TopRight:
				{
					checkBoxRectangle.X = rectangle.Right - 13;
					checkBoxRectangle.Y = rectangle.Y;
					textRectangle.Y += 16;
					textRectangle.Height -= 16;
					break;
				}
			}

			// The size is fixed last because every case above positions the box using the constant
			// 13, not the box's current size.
			checkBoxRectangle.Width = 13;
			checkBoxRectangle.Height = 13;
		}

		/// <summary>
		/// Paints a selection in three layers: a solid fill, an optional gradient over it, then an
		/// optional background image over both. Later layers cover earlier ones where they are
		/// opaque. PaintHotState and PaintGroupByRow repeat this body, so a change here usually
		/// belongs in all three.
		/// </summary>
		public virtual void PaintSelectedState( Graphics graphics, Rectangle rectangle, SelectionUIState uiState, Color foreColor, Color backColor, GradientMode gradientMode, double[] offsets, Color[] colors, Image backgroundImage, 
														ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
		{
			// This is Color equality, which compares more than the ARGB value. Only
			// Color.Transparent itself skips the fill; a zero-alpha color built with FromArgb
			// still goes through FillRectangle.
			if( backColor != Color.Transparent )
			{
				using( Brush brush = new SolidBrush( backColor ) )
				{
					graphics.FillRectangle( brush, rectangle );
				}
			}

			// offsets must not be null, since its Length is read directly. An empty array skips
			// the gradient. offsets and colors go to DrawTool.DrawGradientMap unchanged, and only
			// offsets is checked here.
			if( offsets.Length > 0 )
			{
				GradientStyle gradientStyle;

				// Only GradientMode.Horizontal gives a horizontal gradient; every other mode value
				// falls through to vertical.
				if( gradientMode == GradientMode.Horizontal )
				{
					gradientStyle = GradientStyle.Horizontal;
				}
				else
				{
					gradientStyle = GradientStyle.Vertical;
				}
				
				DrawTool.DrawGradientMap( graphics, rectangle, gradientStyle, offsets, colors );
			}
			
			if( backgroundImage != null)
			{
				// ImageStyle is converted to Xceed.Utils.Drawing.ImageStyle by numeric enum value,
				// so the two enums must keep matching underlying values for the style to carry
				// over.
				DrawTool.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )backgroundImageStyle, true, 1.0 );
			}
		}

		/// <summary>
		/// Same fill, gradient and image layering as PaintSelectedState. Overriding one of the two
		/// in a theme does not change the other.
		/// </summary>
		public virtual void PaintHotState( Graphics graphics, Rectangle rectangle, SelectionUIState uiState, Color foreColor, Color backColor, GradientMode gradientMode, double[] offsets, Color[] colors, Image backgroundImage,
											ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
		{
			if( backColor != Color.Transparent )
			{
				using( Brush brush = new SolidBrush( backColor ) )
				{
					graphics.FillRectangle( brush, rectangle );
				}
			}

			if( offsets.Length > 0 )
			{
				GradientStyle gradientStyle;

				if( gradientMode == GradientMode.Horizontal )
				{
					gradientStyle = GradientStyle.Horizontal;
				}
				else
				{
					gradientStyle = GradientStyle.Vertical;
				}

				DrawTool.DrawGradientMap( graphics, rectangle, gradientStyle, offsets, colors );
			}

			if( backgroundImage != null)
			{
				DrawTool.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )backgroundImageStyle, true, 1.0 );
			}
		}

		/// <summary>
		/// Same three-layer body as PaintSelectedState, taking a GroupByRowState instead of a
		/// SelectionUIState.
		/// </summary>
		public virtual void PaintGroupByRow( Graphics graphics, Rectangle rectangle, GroupByRowState uiState, Color foreColor, Color backColor, GradientMode gradientMode, double[] offsets, Color[] colors, Image backgroundImage,
												ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
		{
			if( backColor != Color.Transparent )
			{
				using( Brush brush = new SolidBrush( backColor ) )
				{
					graphics.FillRectangle( brush, rectangle );
				}
			}

			if( offsets.Length > 0 )
			{
				GradientStyle gradientStyle;

				if( gradientMode == GradientMode.Horizontal )
				{
					gradientStyle = GradientStyle.Horizontal;
				}
				else
				{
					gradientStyle = GradientStyle.Vertical;
				}

				DrawTool.DrawGradientMap( graphics, rectangle, gradientStyle, offsets, colors );
			}

			if( backgroundImage != null)
			{
				DrawTool.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )backgroundImageStyle, true, 1.0 );
			}
		}

		/// <summary>
		/// textRectangle and glyphRectangle are the outputs of CalculateColumnHeaderRectangles for
		/// the same rectangle and state, so both methods must see the same inputs.
		/// </summary>
		public abstract void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle textRectangle, Rectangle glyphRectangle );
		public abstract void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle glyphRectangle );
		public abstract void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle glyphRectangle );
		
		/// <summary>
		/// Derives the header's text area from ColumnHeaderMargins. When the column is sorted and
		/// the header is big enough, it reserves a sort glyph square on the side opposite the text
		/// alignment. Pressed headers get both rectangles nudged by one pixel.
		/// </summary>
		public virtual void CalculateColumnHeaderRectangles( Rectangle rectangle, ColumnHeaderUIState uiState, bool rightToLeft, int sortingGlyphSize, out Rectangle textRectangle, out Rectangle glyphRectangle )
		{
			// RemoveFrom is applied to the full header, and the glyph logic below then narrows
			// this text area further.
			textRectangle = Theme.ColumnHeaderMargins.RemoveFrom( rectangle );

			glyphRectangle = Rectangle.Empty;

			// No glyph space is reserved for unsorted columns, so glyphRectangle stays
			// Rectangle.Empty and the text keeps its full width.
			if( ( uiState.IsSortAscending == true ) || ( uiState.IsSortDescending == true ) )
			{
				// The reserved strip is 5 pixels wider than the glyph itself. With
				// sortingGlyphSize 8 the strip is 13 pixels, while the glyph drawn in it stays
				// 8x8.
				int glyphSize = sortingGlyphSize + 5;

				// Both sides must exceed the strip size. A 12-pixel-high header with a 13 strip
				// gets no glyph and no text reduction, so sorting is simply not shown.
				if( ( rectangle.Width > glyphSize ) && ( rectangle.Height > glyphSize ) )
				{
					// The glyph is centered vertically with integer division. Example: Top 0,
					// Height 20, glyph 8 gives Y = 0 + 10 - 4 = 6.
					glyphRectangle.Y = rectangle.Top + ( rectangle.Height / 2 ) - ( sortingGlyphSize / 2 );
					glyphRectangle.Width = sortingGlyphSize;
					glyphRectangle.Height = sortingGlyphSize;
					textRectangle.Width -= glyphSize;

					// Left or centered text puts the glyph at the right end. A 100-wide header at
					// X 0 with strip 13 gives glyph X = 87; the text loses 13 pixels at its right.
					if( uiState.IsTextLeft || uiState.IsTextCentered )
					{
						glyphRectangle.X = rectangle.Right - glyphSize;
					}
					else if( uiState.IsTextRight )
					{
						glyphRectangle.X = rectangle.Left + 4;
						textRectangle.X += glyphSize;
					}
				}
			}

			// A pressed header shifts text and glyph one pixel down and right. An empty glyph
			// rectangle becomes (1,1,0,0) but keeps zero size.
			if( uiState.IsDown )
			{
				textRectangle.Offset( 1, 1 );
				glyphRectangle.Offset( 1, 1 );
			}
		}

		/// <summary>
		/// Margins each theme defines for the fixed-column splitter;
		/// CalculateColumnHeaderFixedSplitterRectangles trims them from the splitter's bounds to
		/// get the glyph area.
		/// </summary>
		public abstract Margins ColumnHeaderFixedSplitter
		{
			get;
		}

		/// <summary>
		/// glyphRectangle is expected to come from CalculateColumnHeaderFixedSplitterRectangles,
		/// which depends on this theme's ColumnHeaderFixedSplitter value.
		/// </summary>
		public abstract void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle glyphRectangle );
		public abstract void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle );
		public abstract void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle );

		/// <summary>
		/// The glyph area is the splitter bounds minus the theme's ColumnHeaderFixedSplitter
		/// margins. uiState and rightToLeft do not change the result in this base version.
		/// </summary>
		public virtual void CalculateColumnHeaderFixedSplitterRectangles( Rectangle rectangle, ColumnHeaderUIState uiState, bool rightToLeft, out Rectangle glyphRectangle )
		{
			glyphRectangle = this.ColumnHeaderFixedSplitter.RemoveFrom( rectangle );
		}

		/// <summary>
		/// Background-only header painting, without text or glyph rectangles, for callers that draw
		/// header content themselves.
		/// </summary>
		public abstract void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity );
		public abstract void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
	
		/// <summary>
		/// Like RowHeaderBackgroundMargins, returns a new 1-on-each-side Margins on every call.
		/// </summary>
		public static Margins ColumnHeaderPaneMargins()
		{
			return new Margins( 1, 1, 1, 1 );
		}
		
		/// <summary>
		/// The pane overloads take no state, only the area behind the column headers, with optional
		/// colors and background image.
		/// </summary>
		public abstract void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, double opacity );
		public abstract void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity );
		public abstract void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// Group painting lists the fullest overload first and the state-only one last, the reverse
		/// of most sets here.
		/// </summary>
		public abstract void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		public abstract void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, double opacity );

		/// <summary>
		/// The help button follows the same whole, background and glyph split as the close and
		/// caption buttons.
		/// </summary>
		public abstract void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		public abstract void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// textRectangle and buttonRectangle are the two outputs of CalculateComboBoxRectangles for
		/// the same bounds.
		/// </summary>
		public abstract void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity, Rectangle textRectangle, Rectangle buttonRectangle );
		public abstract void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle buttonRectangle );
		public abstract void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle buttonRectangle );
		
		/// <summary>
		/// The combo box button comes whole, background-only and with borders as a separate set;
		/// the glyph is separate again below.
		/// </summary>
		public abstract void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// Lays out the drop-down button inside the combo box and returns the whole rectangle as
		/// the text area. The button is not subtracted from the text area, so the two overlap.
		/// Example with a 17-pixel system scroll bar width and rectangle (0,0,120,21): left to
		/// right, the button is (101,1,18,19) and ends one pixel inside the right edge.
		/// </summary>
		public virtual void CalculateComboBoxRectangles( Rectangle rectangle, bool rightToLeft, out Rectangle textRectangle, out Rectangle buttonRectangle )
		{
			textRectangle = rectangle;
			buttonRectangle = Rectangle.Empty;

			// The button is one pixel wider than a system scroll bar and two pixels shorter than
			// the box, leaving a one-pixel border above and below.
			buttonRectangle.Width = SystemInformation.VerticalScrollBarWidth + 1;
			buttonRectangle.Height = rectangle.Height - 2;

			// Left to right, the button hugs the right edge. Right to left, it starts 2 pixels in
			// from the left edge, so the same 120-wide box gives X = 2.
			if( rightToLeft == false )
			{
				buttonRectangle.X = rectangle.Right - SystemInformation.VerticalScrollBarWidth - 2;
				buttonRectangle.Y = rectangle.Y + 1;
			}
			else
			{
				buttonRectangle.X = rectangle.Left + 2;
				buttonRectangle.Y = rectangle.Y + 1;
			}
		}

		/// <summary>
		/// Repeats the button geometry of CalculateComboBoxRectangles without the text output. A
		/// change to one should be made to the other so that painting and hit testing agree.
		/// </summary>
		public virtual void CalculateComboBoxButtonRectangle( Rectangle rectangle, bool rightToLeft, out Rectangle buttonRectangle )
		{
			buttonRectangle = Rectangle.Empty;

			buttonRectangle.Width = SystemInformation.VerticalScrollBarWidth + 1;
			buttonRectangle.Height = rectangle.Height - 2;

			if( rightToLeft == false )
			{
				buttonRectangle.X = rectangle.Right - SystemInformation.VerticalScrollBarWidth - 2;
				buttonRectangle.Y = rectangle.Y + 1;
			}
			else
			{
				buttonRectangle.X = rectangle.Left + 2;
				buttonRectangle.Y = rectangle.Y + 1;
			}
		}
		
		/// <summary>
		/// Normal group painting, with overloads ordered color, state-only, then full.
		/// </summary>
		public abstract void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, double opacity );
		public abstract void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// Spin buttons come in four directions, each with the whole-button, background and glyph
		/// sets below.
		/// </summary>
		public abstract void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		public abstract void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
		
		public abstract void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		
		public abstract void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		
		public abstract void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		
		public abstract void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		/// <summary>
		/// Scroll buttons come in four directions. Unlike spin buttons, they share one background
		/// set, PaintScrollButtonBackground, for every direction.
		/// </summary>
		public abstract void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState , double opacity );
		public abstract void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		public abstract void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );

		/// <summary>
		/// Scroll glyphs for each direction, with default or explicit colors only.
		/// </summary>
		public abstract void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );

		// Calculate the sizes of the vertical scollbar's buttons thumb and shaft
		public void CalculateVerticalScrollBarRectangles( Rectangle rectangle, ScrollBarUIState uiState, int minimum, int maximum, int thumbPosition, int largeChange, out int position, out Rectangle upButtonRectangle, out Rectangle upShaftRectangle, out Rectangle thumbRectangle, out Rectangle downShaftRectangle, out Rectangle downButtonRectangle )
		{
			// This overload turns a dragged thumb offset (pixels from the top of the shaft) into a
			// scroll value in position. It also lays out all five parts. maximum equal to minimum
			// is accepted; only maximum below minimum throws.
			if( maximum < minimum )
				throw new ArgumentOutOfRangeException( "maximum", maximum, "maximum must be greater than minimum." );

			// Start by setting everything to empty (keep in mind that only thumb size will remain empty if insufficient space)
			upButtonRectangle = Rectangle.Empty;
			upShaftRectangle = Rectangle.Empty;
			thumbRectangle = Rectangle.Empty;
			downShaftRectangle = Rectangle.Empty;
			downButtonRectangle = Rectangle.Empty;

			// Not enough room to show anything SO WE SHOW AS MUCH AS WE CAN... 
			if( rectangle.Height < ( 2 * SystemInformation.VerticalScrollBarArrowHeight ) )
			{
				// When the bar is shorter than two arrow buttons, it is split into two buttons.
				// The up button gets the floor of half and the down button the rest. With height
				// 21 the up button is 10 high and the down button is 11 high at Y + 10; shaft and
				// thumb stay empty.
				upButtonRectangle.X = rectangle.X;
				upButtonRectangle.Y = rectangle.Y;

				float halfHeight = ( float )rectangle.Height / 2;
				upButtonRectangle.Height = ( int )( halfHeight );
				upButtonRectangle.Width = rectangle.Width;

				downButtonRectangle.X = rectangle.X;
				downButtonRectangle.Y = rectangle.Y + upButtonRectangle.Height;
				downButtonRectangle.Height = rectangle.Height - ( upButtonRectangle.Height );
				downButtonRectangle.Width = rectangle.Width;

				// No shaft exists to drag in, so the value falls back to minimum.
				position = minimum;

				return;
			}

			// If we're disabled we set the thumb rectangle to empty and we set the position to minimum
			if( uiState.IsDisabled )
			{
				// Disabled bars get normal-size arrow buttons, and the up shaft rectangle covers
				// the whole shaft. The down shaft stays empty, so a painter sees the shaft as a
				// single piece.
				upButtonRectangle.X = rectangle.X;
				upButtonRectangle.Y = rectangle.Y;
				upButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
				upButtonRectangle.Width = rectangle.Width;

				downButtonRectangle.X = rectangle.X;
				downButtonRectangle.Y = rectangle.Y + rectangle.Height - SystemInformation.VerticalScrollBarArrowHeight;
				downButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
				downButtonRectangle.Width = rectangle.Width;

				upShaftRectangle.X = rectangle.X;
				upShaftRectangle.Y = upButtonRectangle.Y + SystemInformation.VerticalScrollBarArrowHeight;
				upShaftRectangle.Height = rectangle.Height - ( 2 * SystemInformation.VerticalScrollBarArrowHeight );
				upShaftRectangle.Width = rectangle.Width;

				position = minimum;

				return;
			}

			// Calculate area for up and down buttons
			int maximumRange = maximum - minimum;
			// The interactive range counts one extra page. Example: minimum 0, maximum 90,
			// largeChange 10 gives 100, so a page is a tenth of the shaft.
			int interactiveRange = maximumRange + largeChange;
			// The shaft is what remains between the two arrow buttons. A 100-high bar with 17-high
			// arrows gives 66.
			int shaftHeight = rectangle.Height - ( 2 * SystemInformation.VerticalScrollBarArrowHeight );
			int y = rectangle.Y;

			// The thumb gets a share of the shaft equal to largeChange over the interactive range,
			// never below 8. Example: 66 * 10 / 100 = 6.6 rounds to 7, raised to 8. The division
			// is done in double, so a zero range does not throw; the next line then picks 8.
			int defaultThumbSize = ( int )Math.Max( 8, Math.Round( ( ( double )shaftHeight * largeChange ) / interactiveRange ) );
			int thumbHeight = ( interactiveRange != 0 ) ? defaultThumbSize : 8;
			// In this overload the thumb position is a pixel offset, so it is used directly as the
			// up shaft height.
			int upShaftHeight = thumbPosition;
			int downShaftHeight = shaftHeight - thumbHeight - upShaftHeight;

			// Negative offsets from dragging above the shaft are clamped to 0 for the layout and
			// value computed below.
			if( thumbPosition < 0 )
				thumbPosition = 0;

			// Calculate rectangle dimensions for up button, up shaft, thumb, down shaft, and down button in order starting from the top of the scrollbar
			upButtonRectangle.X = rectangle.X;
			upButtonRectangle.Y = y;
			upButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
			upButtonRectangle.Width = rectangle.Width;

			// y is a cursor that walks down the bar, from the up button to the up shaft and then
			// the thumb. Each part starts where the previous one ended.
			y += upButtonRectangle.Height;

			// With the thumb at the very top there is no up shaft, and its rectangle stays empty.
			if( thumbPosition > 0 )
			{
				upShaftRectangle.X = rectangle.X;
				upShaftRectangle.Y = y;
				upShaftRectangle.Height = thumbPosition;
				upShaftRectangle.Width = rectangle.Width;

				y += thumbPosition;
			}

			// If there's room for the thumb, we add the thumb to the output arguments, else we set the scrollbar to its minimum position
			if( rectangle.Height - ( 2 * upButtonRectangle.Height ) > 8 )
			{
				thumbRectangle.X = rectangle.X;
				thumbRectangle.Y = y;
				thumbRectangle.Height = thumbHeight;
				thumbRectangle.Width = rectangle.Width;

				y += thumbHeight;
			}
			else
			{
				// When the shaft is 8 or less, no thumb is placed. Its height is added to the down
				// shaft so that the down shaft fills the space the thumb would have used.
				downShaftHeight += thumbHeight;
			}

			// A non-positive height leaves the down shaft empty, for example when the thumb is
			// dragged to the bottom.
			if( downShaftHeight > 0 )
			{
				downShaftRectangle.X = rectangle.X;
				downShaftRectangle.Y = y;
				downShaftRectangle.Height = downShaftHeight;
				downShaftRectangle.Width = rectangle.Width;

				y += upShaftHeight;
			}

			// The down button is anchored to the bottom edge of the bar, independent of the y
			// cursor, so it stays in place whatever the shaft sums to.
			downButtonRectangle.X = rectangle.X;
			downButtonRectangle.Y = rectangle.Y + rectangle.Height - SystemInformation.VerticalScrollBarArrowHeight;
			downButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
			downButtonRectangle.Width = rectangle.Width;

			// Find the value the scrollbar should have depending on the thumb position

			int actualScrollRange = shaftHeight - thumbHeight;

			// The thumb can only travel shaftHeight minus thumbHeight pixels. If the thumb fills
			// the whole shaft, no travel is left and the value is minimum.
			if( actualScrollRange <= 0 )
			{
				position = minimum;
				return;
			}

			// The offset is scaled over the travel range with integer division. Example: shaft 66,
			// thumb 8, travel 58, thumb offset 29, range 0 to 90 gives 0 + 90 * 29 / 58 = 45.
			position = ( actualScrollRange != 0 ) ? ( minimum + ( ( ( maximum - minimum ) * thumbPosition ) / actualScrollRange ) ) : minimum;
		}
		   
		/// <summary>
		/// The reverse of the overload above. It takes a scroll value and lays out the five parts
		/// without producing a value. A position below minimum throws, and one above maximum is
		/// clamped.
		/// </summary>
		public void CalculateVerticalScrollBarRectangles( Rectangle rectangle, ScrollBarUIState uiState, int minimum, int maximum, int position, int largeChange, out Rectangle upButtonRectangle, out Rectangle upShaftRectangle, out Rectangle thumbRectangle, out Rectangle downShaftRectangle, out Rectangle downButtonRectangle )
		{
			if( maximum < minimum )
				throw new ArgumentOutOfRangeException( "maximum", maximum, "maximum must be greater than minimum." );

			if( position < minimum )
				throw new ArgumentOutOfRangeException( "position", position, "position must be greater than or equal to minimum." );

			// Clamping rather than throwing lets callers pass a value past maximum, for example
			// after the range shrinks, and still get the thumb drawn at the bottom.
			if( position > maximum )
				position = maximum;

			// Start by setting everything to empty (keep in mind that only thumb size will remain empty if insufficient space)
			upButtonRectangle = Rectangle.Empty;
			upShaftRectangle = Rectangle.Empty;
			thumbRectangle = Rectangle.Empty;
			downShaftRectangle = Rectangle.Empty;
			downButtonRectangle = Rectangle.Empty;

			// Not enough room to show anything SO WE SHOW AS MUCH AS WE CAN... 
			if( rectangle.Height < ( 2 * SystemInformation.VerticalScrollBarArrowHeight ) )
			{
				// Same two-button split as the thumb-offset overload when the bar is shorter than
				// two arrows. No value is produced here.
				upButtonRectangle.X = rectangle.X;
				upButtonRectangle.Y = rectangle.Y;
				
				float halfHeight = ( float )rectangle.Height / 2;
				upButtonRectangle.Height = ( int )( halfHeight );
				upButtonRectangle.Width = rectangle.Width;

				downButtonRectangle.X = rectangle.X;
				downButtonRectangle.Y = rectangle.Y + upButtonRectangle.Height;
				downButtonRectangle.Height = rectangle.Height - ( upButtonRectangle.Height );
				downButtonRectangle.Width = rectangle.Width;

				return;
			}

			// If we're disabled we set the thumb rectangle to empty
			if( uiState.IsDisabled )
			{
				// Disabled layout matches the other vertical overload: the up shaft covers the
				// whole shaft, and thumb and down shaft stay empty.
				upButtonRectangle.X = rectangle.X;
				upButtonRectangle.Y = rectangle.Y;
				upButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
				upButtonRectangle.Width = rectangle.Width;

				downButtonRectangle.X = rectangle.X;
				downButtonRectangle.Y = rectangle.Y + rectangle.Height - SystemInformation.VerticalScrollBarArrowHeight;
				downButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
				downButtonRectangle.Width = rectangle.Width;

				upShaftRectangle.X = rectangle.X;
				upShaftRectangle.Y = upButtonRectangle.Y + SystemInformation.VerticalScrollBarArrowHeight;
				upShaftRectangle.Height = rectangle.Height - ( 2 * SystemInformation.VerticalScrollBarArrowHeight );
				upShaftRectangle.Width = rectangle.Width;

				return;
			}

			// Calculations (keep in mind that shaft height is the area inbetween the up and down buttons, in which the thumb can move)
			int shaftHeight = rectangle.Height - ( 2 * SystemInformation.VerticalScrollBarArrowHeight );
			// One extra page is added to the range for the thumb size, exactly as in the
			// thumb-offset overload, so both overloads produce the same thumb for the same inputs.
			int interactiveRange = maximum - minimum + largeChange;
			// Thumb size is the page's share of the shaft, never below 8. For shaft 66, range 0 to
			// 90 and largeChange 10 it is round(6.6) = 7, raised to 8.
			int thumbHeight = ( interactiveRange != 0 ) ? ( int )Math.Max( 8, Math.Round( ( ( double )shaftHeight * largeChange ) / interactiveRange ) ) : 8;
			// The value is mapped linearly onto the thumb's travel and truncated. Example: travel
			// 66 - 8 = 58, position 45 of 0 to 90 gives 58 * 45 / 90 = 29. A zero range gives 0.
			int upShaftHeight = ( maximum - minimum != 0 ) ? ( int )( ( double )( shaftHeight - thumbHeight ) * ( position - minimum ) / ( maximum - minimum ) ) : 0;
			// Whatever the shaft has left goes below the thumb. Continuing the example, 66 - 8 -
			// 29 = 29, so the layout is: up button 0 to 17, up shaft 17 to 46, thumb 46 to 54,
			// down shaft 54 to 83, down button 83 to 100.
			int downShaftHeight = shaftHeight - thumbHeight - upShaftHeight;
			int y = rectangle.Y;

			// Calculate the rectangle dimensions for up button, up shaft, thumb, down shaft, and down button in order starting from the top of the scrollbar
			upButtonRectangle.X = rectangle.X;
			upButtonRectangle.Y = y;
			upButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
			upButtonRectangle.Width = rectangle.Width;

			y += upButtonRectangle.Height;

			// At minimum the up shaft rectangle stays empty instead of being a zero-height strip
			// at the top of the shaft.
			if( position > minimum )
			{
				upShaftRectangle.Y = y;
				upShaftRectangle.X = rectangle.X;
				upShaftRectangle.Height = upShaftHeight;
				upShaftRectangle.Width = rectangle.Width;

				y += upShaftHeight;
			}

			// Same space test as the thumb-offset overload. When the shaft is 8 or less, the thumb
			// is dropped and its height is given to the down shaft.
			if( rectangle.Height - ( 2 * upButtonRectangle.Height ) > 8 )
			{
				thumbRectangle.X = rectangle.X;
				thumbRectangle.Y = y;
				thumbRectangle.Height = thumbHeight;
				thumbRectangle.Width = rectangle.Width;

				y += thumbHeight;
			}
			else
			{
				downShaftHeight += thumbHeight;
			}

			// At maximum the down shaft rectangle stays empty.
			if( position<maximum )
			{
				downShaftRectangle.X = rectangle.X;
				downShaftRectangle.Y = y;
				downShaftRectangle.Height = downShaftHeight;
				downShaftRectangle.Width = rectangle.Width;
			}

			// The down button is anchored to the bottom edge so that rounding in the shaft sums
			// never moves it.
			downButtonRectangle.X = rectangle.X;
			downButtonRectangle.Y = rectangle.Y + rectangle.Height - SystemInformation.VerticalScrollBarArrowHeight;
			downButtonRectangle.Height = SystemInformation.VerticalScrollBarArrowHeight;
			downButtonRectangle.Width = rectangle.Width;
		}
		
		/// <summary>
		/// Horizontal version of the thumb-offset overload. It takes a pixel offset from the left
		/// end of the shaft and returns the value in position. With rightToLeft the value is
		/// mirrored, so a thumb at the far left means maximum.
		/// </summary>
		public void CalculateHorizontalScrollBarRectangles( Rectangle rectangle, ScrollBarUIState uiState, int minimum, int maximum, int thumbPosition, int largeChange, bool rightToLeft, out int position, out Rectangle leftButtonRectangle, out Rectangle leftShaftRectangle, out Rectangle thumbRectangle, out Rectangle rightShaftRectangle, out Rectangle rightButtonRectangle )
		{
			if( maximum < minimum )
				throw new ArgumentOutOfRangeException( "maximum", maximum, "maximum must be greater than minimum." );

			// Start by setting everything to empty (keep in mind that only thumb size will remain empty if insufficient space)
			leftButtonRectangle = Rectangle.Empty;
			leftShaftRectangle = Rectangle.Empty;
			thumbRectangle = Rectangle.Empty;
			rightShaftRectangle = Rectangle.Empty;
			rightButtonRectangle = Rectangle.Empty;

			// Not enough room to show anything SO WE SHOW AS MUCH AS WE CAN... 
			if( rectangle.Width < ( 2 * SystemInformation.HorizontalScrollBarArrowWidth ) )
			{
				// Bars narrower than two arrow buttons become two buttons splitting the width.
				// With width 21 the left button is 10 wide and the right button is 11 wide; the
				// value falls to minimum.
				leftButtonRectangle.X = rectangle.X;
				leftButtonRectangle.Y = rectangle.Y;

				float halfWidth = ( float )rectangle.Width / 2;
				leftButtonRectangle.Height = rectangle.Height;
				leftButtonRectangle.Width = ( int )( halfWidth );

				rightButtonRectangle.X = rectangle.X + leftButtonRectangle.Width;
				rightButtonRectangle.Y = rectangle.Y;
				rightButtonRectangle.Height = rectangle.Height;
				rightButtonRectangle.Width = rectangle.Width - ( leftButtonRectangle.Width );

				position = minimum;

				return;
			}

			// If we're disabled we set the thumb rectangle to empty and we set the position to minimum
			if( uiState.IsDisabled )
			{
				// Disabled bars get normal-width arrow buttons and a left shaft covering the whole
				// shaft. The thumb and right shaft stay empty, and the value is minimum whatever
				// rightToLeft is.
				leftButtonRectangle.X = rectangle.X;
				leftButtonRectangle.Y = rectangle.Y;
				leftButtonRectangle.Height = rectangle.Height;
				leftButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

				rightButtonRectangle.X = rectangle.X + rectangle.Width - SystemInformation.HorizontalScrollBarArrowWidth;
				rightButtonRectangle.Y = rectangle.Y;
				rightButtonRectangle.Height = rectangle.Height;
				rightButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

				leftShaftRectangle.X = rectangle.X + SystemInformation.HorizontalScrollBarArrowWidth;
				leftShaftRectangle.Y = rectangle.Y;
				leftShaftRectangle.Height = rectangle.Height;
				leftShaftRectangle.Width = rectangle.Width - ( 2 * SystemInformation.HorizontalScrollBarArrowWidth );

				position = minimum;

				return;
			}

			// Calculate area for left and right buttons
			int shaftWidth = rectangle.Width - ( 2 * SystemInformation.HorizontalScrollBarArrowWidth );
			// The range gets one extra page, as in the vertical overloads. Example: 0 to 90 with
			// largeChange 10 gives 100.
			int interactiveRange = maximum - minimum + largeChange;
			int x = rectangle.X;

			// Thumb width is the page's share of the shaft, at least 8. A 200-wide bar with
			// 17-pixel arrows has a 166 shaft, and 166 * 10 / 100 = 16.6 rounds to 17.
			int defaultThumbSize = ( int )Math.Max( 8, Math.Round( ( ( double )shaftWidth * largeChange ) / interactiveRange ) );
			int thumbWidth = ( interactiveRange != 0 ) ? defaultThumbSize : 8;
			// The drag offset in pixels becomes the left shaft width directly, before the clamp
			// below is applied.
			int leftShaftWidth = thumbPosition;
			int rightShaftWidth = shaftWidth - thumbWidth - leftShaftWidth;

			if( thumbPosition < 0 )
				thumbPosition = 0;

			// Calulate dimensions for left button, left shaft, thumb, right shaft, and right buttons from left to right
			leftButtonRectangle.X = x;
			leftButtonRectangle.Y = rectangle.Y;
			leftButtonRectangle.Height = rectangle.Height;
			leftButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

			x += leftButtonRectangle.Width;

			// A thumb at the far left leaves the left shaft empty.
			if( thumbPosition > 0 )
			{
				leftShaftRectangle.X = x;
				leftShaftRectangle.Y = rectangle.Y;
				leftShaftRectangle.Height = rectangle.Height;
				leftShaftRectangle.Width = thumbPosition;

				x += thumbPosition;
			}

			// When the shaft is 8 pixels or less, no thumb is placed, and its width goes to the
			// right shaft.
			if( rectangle.Width - ( 2 * leftButtonRectangle.Width ) > 8 )
			{
				thumbRectangle.X = x;
				thumbRectangle.Y = rectangle.Y;
				thumbRectangle.Height = rectangle.Height;
				thumbRectangle.Width = thumbWidth;

				x += thumbWidth;
			}
			else
			{
				rightShaftWidth += thumbWidth;
			}

			// The right shaft is only filled when some width is left after the thumb.
			if( rightShaftWidth > 0 )
			{
				rightShaftRectangle.X = x;
				rightShaftRectangle.Y = rectangle.Y;
				rightShaftRectangle.Height = rectangle.Height;
				rightShaftRectangle.Width = rightShaftWidth;

				x += rightShaftWidth;
			}

			// The right button is pinned to the right edge, independent of the x cursor.
			rightButtonRectangle.X = rectangle.X + rectangle.Width - SystemInformation.HorizontalScrollBarArrowWidth;
			rightButtonRectangle.Y = rectangle.Y;
			rightButtonRectangle.Height = rectangle.Height;
			rightButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

			// Find the value the scrollbar should have depending on the thumb position

			int actualScrollRange = shaftWidth - thumbWidth;

			// With no travel left, the value is whichever end the thumb's left position stands
			// for: maximum in right-to-left and minimum otherwise.
			if( actualScrollRange <= 0 )
			{
				if( rightToLeft == true )
					position = maximum;
				else
					position = minimum;

				return;
			}

			// Example with shaft 166, thumb 17 and travel 149 over 0 to 90. Right to left, an
			// offset of 0 gives 90 and an offset of 149 gives 0. Left to right, the same offsets
			// give 0 and 90.
			if( rightToLeft == true )
			{
				position = ( actualScrollRange != 0 ) ? ( maximum - ( ( ( maximum - minimum ) * thumbPosition ) / actualScrollRange ) ) : minimum;
			}
			else
			{
				position = ( actualScrollRange != 0 ) ? ( minimum + ( ( ( maximum - minimum ) * thumbPosition ) / actualScrollRange ) ) : minimum;
			}
		}

		/// <summary>
		/// Horizontal counterpart of the value-to-layout vertical overload. It is distinguished
		/// from the overload above by rightToLeft coming before minimum and by the absence of an
		/// out position. It is virtual, so a theme can replace it.
		/// </summary>
		public virtual void CalculateHorizontalScrollBarRectangles( Rectangle rectangle, ScrollBarUIState uiState, bool rightToLeft, int minimum, int maximum, int position, int largeChange, out Rectangle leftButtonRectangle, out Rectangle leftShaftRectangle, out Rectangle thumbRectangle, out Rectangle rightShaftRectangle, out Rectangle rightButtonRectangle )
		{
			if( maximum < minimum )
				throw new ArgumentOutOfRangeException( "maximum", maximum, "maximum must be greater than minimum." );

			if( position < minimum )
				throw new ArgumentOutOfRangeException( "position", position, "position must be greater than or equal to minimum." );

			if( position > maximum )
				position = maximum;

			// Right to left, the value is reflected within the range before layout. Example: 0 to
			// 90 with position 30 becomes 60, so the thumb sits where 60 would sit left to right,
			// nearer the right end.
			if( rightToLeft == true )
				position = maximum + minimum - position;

			// Start by setting everything to empty (keep in mind that only thumb size will remain empty if insufficient space)
			leftButtonRectangle = Rectangle.Empty;
			leftShaftRectangle = Rectangle.Empty;
			thumbRectangle = Rectangle.Empty;
			rightShaftRectangle = Rectangle.Empty;
			rightButtonRectangle = Rectangle.Empty;

			// Not enough room to show anything SO WE SHOW AS MUCH AS WE CAN... 
			if( rectangle.Width < ( 2 * SystemInformation.HorizontalScrollBarArrowWidth ) )
			{
				// Narrow bars become two buttons, using the same floor-of-half split as the other
				// horizontal overload.
				leftButtonRectangle.X = rectangle.X;
				leftButtonRectangle.Y = rectangle.Y;
				
				float halfWidth = ( float )rectangle.Width / 2;
				leftButtonRectangle.Height = rectangle.Height;
				leftButtonRectangle.Width = ( int )( halfWidth );

				rightButtonRectangle.X = rectangle.X + leftButtonRectangle.Width;
				rightButtonRectangle.Y = rectangle.Y;
				rightButtonRectangle.Height = rectangle.Height;
				rightButtonRectangle.Width = rectangle.Width - ( leftButtonRectangle.Width );

				return;
			}

			// If we're disabled we set the thumb rectangle to empty
			if( uiState.IsDisabled )
			{
				// Disabled layout: normal-width arrow buttons, a left shaft spanning the whole
				// shaft, and an empty thumb and right shaft.
				leftButtonRectangle.X = rectangle.X;
				leftButtonRectangle.Y = rectangle.Y;
				leftButtonRectangle.Height = rectangle.Height;
				leftButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

				rightButtonRectangle.X = rectangle.X + rectangle.Width - SystemInformation.HorizontalScrollBarArrowWidth;
				rightButtonRectangle.Y = rectangle.Y;
				rightButtonRectangle.Height = rectangle.Height;
				rightButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

				leftShaftRectangle.X = rectangle.X + SystemInformation.HorizontalScrollBarArrowWidth;
				leftShaftRectangle.Y = rectangle.Y;
				leftShaftRectangle.Height = rectangle.Height;
				leftShaftRectangle.Width = rectangle.Width - ( 2 * SystemInformation.HorizontalScrollBarArrowWidth );

				return;
			}

			// Calculations
			int shaftWidth = rectangle.Width - ( 2 * SystemInformation.HorizontalScrollBarArrowWidth );
			// One extra page in the range, matching the other overloads so that the thumb width
			// agrees with the drag calculation.
			int interactiveRange = maximum - minimum + largeChange;
			// Example: shaft 166, range 0 to 90 and largeChange 10 give round(16.6) = 17 pixels,
			// which is above the minimum of 8.
			int thumbWidth = ( interactiveRange != 0 ) ? ( int )Math.Max( 8, Math.Round( ( ( double )shaftWidth * largeChange ) / interactiveRange ) ) : 8;
			// The mirrored value is mapped onto the 149-pixel travel and truncated. Position 60
			// gives 149 * 60 / 90 = 99.33, so the left shaft is 99 wide.
			int leftShaftWidth = ( maximum - minimum != 0 ) ? ( int )( ( double )( shaftWidth - thumbWidth ) * ( position - minimum ) / ( maximum - minimum ) )  : 0;
			// The rest of the shaft goes right of the thumb. Continuing the example, 166 - 17 - 99
			// = 50.
			int rightShaftWidth = shaftWidth - thumbWidth - leftShaftWidth;
			int x = rectangle.X;

			leftButtonRectangle.X = x;
			leftButtonRectangle.Y = rectangle.Y;
			leftButtonRectangle.Height = rectangle.Height;
			leftButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;

			x += leftButtonRectangle.Width;

			// The comparison uses the mirrored value, so right to left with the real position at
			// maximum, the left shaft stays empty.
			if( position > minimum )
			{
				leftShaftRectangle.Y = rectangle.Y;
				leftShaftRectangle.X = x;
				leftShaftRectangle.Height = rectangle.Height;
				leftShaftRectangle.Width = leftShaftWidth;

				x += leftShaftWidth;
			}

			// When the shaft is 8 pixels or less, no thumb is laid out and its width is folded
			// into the right shaft.
			if( rectangle.Width - ( 2 * leftButtonRectangle.Width ) > 8 )
			{
				thumbRectangle.X = x;
				thumbRectangle.Y = rectangle.Y;
				thumbRectangle.Height = rectangle.Height;
				thumbRectangle.Width = thumbWidth;

				x += thumbWidth;
			}
			else
			{
				rightShaftWidth += thumbWidth;
			}

			// At the (mirrored) maximum the right shaft rectangle stays empty.
			if( position < maximum )
			{
				rightShaftRectangle.X = x;
				rightShaftRectangle.Y = rectangle.Y;
				rightShaftRectangle.Height = rectangle.Height;
				rightShaftRectangle.Width = rightShaftWidth;
			}

			// The right button is pinned to the right edge so that its position does not depend on
			// the shaft arithmetic.
			rightButtonRectangle.X = rectangle.X + rectangle.Width - SystemInformation.HorizontalScrollBarArrowWidth;
			rightButtonRectangle.Y = rectangle.Y;
			rightButtonRectangle.Height = rectangle.Height;
			rightButtonRectangle.Width = SystemInformation.HorizontalScrollBarArrowWidth;
		}

		/// <summary>
		/// The base theme answers false; subclasses override it to report true.
		/// </summary>
		public virtual bool GetIsThemeVisualRenderOnVista()
		{
			return false;
		}
		
		/// <summary>
		/// The five rectangles are the outputs of a CalculateVerticalScrollBarRectangles overload
		/// for the same bounds and state. Empty rectangles mean that part is absent.
		/// </summary>
		public abstract void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle );
		public abstract void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle );
		
		/// <summary>
		/// The five rectangles come from a CalculateHorizontalScrollBarRectangles overload. Any
		/// right-to-left mirroring is already in the thumb position they describe.
		/// </summary>
		public abstract void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle );
		public abstract void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle );

		/// <summary>
		/// Text box borders have only the color and state-only overloads, with no background image
		/// form.
		/// </summary>
		public abstract void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, double opacity );

		/// <summary>
		/// Toolbar buttons follow the usual three-overload set of state only, colors, and colors
		/// plus background image.
		/// </summary>
		public abstract void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity );
		public abstract void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity );
	
		/// <summary>
		/// Tree painting takes a TreeUIState with either explicit colors or theme defaults; no
		/// image overload exists.
		/// </summary>
		public abstract void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, Color foreColor, Color backColor, double opacity );
		public abstract void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, double opacity );
	}
}
