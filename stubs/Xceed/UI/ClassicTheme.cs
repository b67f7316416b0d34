// Stand-in (stubs/Xceed): Xceed.UI.Classic.ClassicTheme, the theme the grid falls back to when no UI style is
// licensed or chosen (GridControl.NoUIStyleTheme, ThemeCache, UserPreferenceTheme). It paints every element of the
// abstract Theme in the Windows classic look with ControlPaint; each overload hands its arguments to PaintElement.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Xceed.UI.Classic
{
  public class ClassicTheme : Theme
  {
    public ClassicTheme()
    {
    }

    public override string Name
    {
      get { return "WindowsClassic"; }
    }

    public override Margins ColumnHeaderFixedSplitter
    {
      get { return new Margins( 1, 1, 1, 1 ); }
    }

    /// <summary>
    /// Paints one theme element. The element is the Paint method's name without "Paint"; parts are the extra
    /// rectangles some elements take (text, glyph, button or scroll-bar part rectangles), in the method's order.
    /// </summary>
    protected virtual void PaintElement( string element, Graphics graphics, Rectangle rectangle, UIState uiState,
      Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment,
      ImageStyle backgroundImageStyle, double opacity, Rectangle[] parts )
    {
      if( rectangle.Width <= 0 || rectangle.Height <= 0 )
        return;

      foreColor = ClassicTheme.ApplyOpacity( foreColor, opacity );
      Color fillColor = ClassicTheme.ApplyOpacity( backColor, opacity );

      if( element.EndsWith( "ScrollBar" ) )
      {
        this.PaintScrollBar( graphics, element.StartsWith( "Vertical" ), (ScrollBarUIState)uiState, fillColor, parts );
        return;
      }

      if( element.EndsWith( "Glyph" ) )
      {
        this.PaintGlyph( graphics, rectangle, element.Substring( 0, element.Length - "Glyph".Length ), uiState, foreColor );
        return;
      }

      switch( element )
      {
        case "CheckBox":
          this.PaintCheckBox( graphics, rectangle, (CheckBoxUIState)uiState, fillColor );
          return;

        case "ColumnHeader":
        case "ColumnHeaderBackground":
        {
          ColumnHeaderUIState state = (ColumnHeaderUIState)uiState;
          ClassicTheme.Fill( graphics, rectangle, fillColor );
          ClassicTheme.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, backgroundImageStyle );
          ControlPaint.DrawBorder3D( graphics, rectangle, state.IsDown ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner );
          if( element == "ColumnHeader" && parts != null && parts.Length > 1 )
          {
            if( state.IsSortAscending || state.IsSortDescending )
              ClassicTheme.DrawTriangle( graphics, parts[ 1 ], state.IsSortAscending ? ArrowDirection.Up : ArrowDirection.Down, SystemColors.ControlDark );
          }
          return;
        }

        case "ColumnHeaderFixedSplitter":
          ClassicTheme.Fill( graphics, rectangle, ClassicTheme.ApplyOpacity( SystemColors.ControlDark, opacity ) );
          return;

        case "ColumnHeaderPane":
        case "RowHeaderPane":
          ClassicTheme.Fill( graphics, rectangle, fillColor );
          ClassicTheme.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, backgroundImageStyle );
          return;

        case "RowHeader":
        {
          RowHeaderUIState state = (RowHeaderUIState)uiState;
          ClassicTheme.Fill( graphics, rectangle, fillColor );
          ClassicTheme.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, backgroundImageStyle );
          ControlPaint.DrawBorder3D( graphics, rectangle, state.IsDown ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner );
          return;
        }

        case "Group":
          ClassicTheme.DrawPlusMinus( graphics, rectangle, ( (GroupUIState)uiState ).IsExpanded, foreColor, fillColor );
          return;

        case "NormalGroup":
          ClassicTheme.DrawPlusMinus( graphics, rectangle, ( (NormalGroupUIState)uiState ).IsExpanded, foreColor, fillColor );
          return;

        case "Tree":
          ClassicTheme.DrawPlusMinus( graphics, rectangle, ( (TreeUIState)uiState ).IsExpanded, foreColor, fillColor );
          return;

        case "TextBoxBorders":
        case "ComboBoxBorders":
          ControlPaint.DrawBorder3D( graphics, rectangle, Border3DStyle.Sunken );
          return;

        case "ComboBox":
        {
          ButtonUIState state = (ButtonUIState)uiState;
          ClassicTheme.Fill( graphics, rectangle, state.IsDisabled ? SystemColors.Control : SystemColors.Window );
          ControlPaint.DrawBorder3D( graphics, rectangle, Border3DStyle.Sunken );
          if( parts != null && parts.Length > 1 && parts[ 1 ].Width > 0 && parts[ 1 ].Height > 0 )
            ControlPaint.DrawComboButton( graphics, parts[ 1 ], ClassicTheme.GetButtonState( state ) );
          return;
        }

        case "MinimizeButton":
          ControlPaint.DrawCaptionButton( graphics, rectangle, CaptionButton.Minimize, ClassicTheme.GetButtonState( (ButtonUIState)uiState ) );
          return;

        case "MaximizeButton":
          ControlPaint.DrawCaptionButton( graphics, rectangle, CaptionButton.Maximize, ClassicTheme.GetButtonState( (ButtonUIState)uiState ) );
          return;

        case "RestoreButton":
          ControlPaint.DrawCaptionButton( graphics, rectangle, CaptionButton.Restore, ClassicTheme.GetButtonState( (ButtonUIState)uiState ) );
          return;
      }

      // Buttons and button backgrounds: a raised face, pushed when down; a flat tool-bar button only shows a
      // frame while hot or down.
      ButtonUIState buttonState = uiState as ButtonUIState;
      bool isToolBarButton = ( element == "ToolBarButton" );

      ClassicTheme.Fill( graphics, rectangle, fillColor );
      ClassicTheme.DrawImage( graphics, rectangle, backgroundImage, backgroundImageAlignment, backgroundImageStyle );

      if( buttonState != null )
      {
        if( isToolBarButton || buttonState.IsFlat )
        {
          if( buttonState.IsDown )
            ControlPaint.DrawBorder3D( graphics, rectangle, Border3DStyle.SunkenOuter );
          else if( buttonState.IsHot )
            ControlPaint.DrawBorder3D( graphics, rectangle, Border3DStyle.RaisedInner );
        }
        else
        {
          ControlPaint.DrawBorder3D( graphics, rectangle, buttonState.IsDown ? Border3DStyle.Sunken : Border3DStyle.Raised );
        }
      }

      if( element.EndsWith( "Button" ) && element != "Button" && !isToolBarButton )
      {
        string glyph = element.Substring( 0, element.Length - "Button".Length );
        Rectangle glyphRectangle = Rectangle.Inflate( rectangle, -2, -2 );
        if( buttonState != null && buttonState.IsDown )
          glyphRectangle.Offset( 1, 1 );
        this.PaintGlyph( graphics, glyphRectangle, glyph, uiState, foreColor );
      }
    }

    private void PaintGlyph( Graphics graphics, Rectangle rectangle, string glyph, UIState uiState, Color foreColor )
    {
      ButtonUIState buttonState = uiState as ButtonUIState;
      Color color = ( buttonState != null && buttonState.IsDisabled ) ? SystemColors.GrayText : foreColor;

      switch( glyph )
      {
        case "Close":
        case "Caption":
          using( Pen pen = new Pen( color, 2f ) )
          {
            Rectangle r = ClassicTheme.CenterSquare( rectangle, 0.5 );
            graphics.DrawLine( pen, r.Left, r.Top, r.Right, r.Bottom );
            graphics.DrawLine( pen, r.Left, r.Bottom, r.Right, r.Top );
          }
          return;

        case "Help":
          using( Brush brush = new SolidBrush( color ) )
          using( StringFormat format = new StringFormat() )
          {
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            graphics.DrawString( "?", SystemFonts.DefaultFont, brush, rectangle, format );
          }
          return;

        case "HorizontalChevron":
          ClassicTheme.DrawTriangle( graphics, rectangle, ArrowDirection.Right, color );
          return;

        case "VerticalChevron":
        case "ComboBox":
        case "SpinDown":
        case "ScrollDown":
          ClassicTheme.DrawTriangle( graphics, rectangle, ArrowDirection.Down, color );
          return;

        case "SpinUp":
        case "ScrollUp":
          ClassicTheme.DrawTriangle( graphics, rectangle, ArrowDirection.Up, color );
          return;

        case "SpinLeft":
        case "ScrollLeft":
          ClassicTheme.DrawTriangle( graphics, rectangle, ArrowDirection.Left, color );
          return;

        case "SpinRight":
        case "ScrollRight":
          ClassicTheme.DrawTriangle( graphics, rectangle, ArrowDirection.Right, color );
          return;
      }
    }

    private void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState state, Color backColor )
    {
      int size = Math.Min( 13, Math.Min( rectangle.Width, rectangle.Height ) );
      Rectangle box = new Rectangle(
        rectangle.Left + ( rectangle.Width - size ) / 2, rectangle.Top + ( rectangle.Height - size ) / 2, size, size );

      ButtonState buttonState = ButtonState.Normal;
      if( state.IsChecked || state.IsMixed )
        buttonState |= ButtonState.Checked;
      if( state.IsDisabled )
        buttonState |= ButtonState.Inactive;
      if( state.IsDown )
        buttonState |= ButtonState.Pushed;
      if( state.IsFlat )
        buttonState |= ButtonState.Flat;

      if( state.IsMixed )
        ControlPaint.DrawMixedCheckBox( graphics, box, buttonState );
      else
        ControlPaint.DrawCheckBox( graphics, box, buttonState );
    }

    private void PaintScrollBar( Graphics graphics, bool vertical, ScrollBarUIState state, Color backColor, Rectangle[] parts )
    {
      // parts: previous button, previous shaft, thumb, next shaft, next button.
      ButtonState disabled = state.IsDisabled ? ButtonState.Inactive : ButtonState.Normal;

      using( Brush shaft = new HatchBrush( HatchStyle.Percent50, SystemColors.ControlLightLight, SystemColors.ScrollBar ) )
      {
        ClassicTheme.Fill( graphics, parts[ 1 ], shaft );
        ClassicTheme.Fill( graphics, parts[ 3 ], shaft );
      }

      if( state.IsPreviousShaftDown )
        ClassicTheme.Fill( graphics, parts[ 1 ], SystemColors.ControlDarkDark );
      if( state.IsNextShaftDown )
        ClassicTheme.Fill( graphics, parts[ 3 ], SystemColors.ControlDarkDark );

      if( parts[ 0 ].Width > 0 && parts[ 0 ].Height > 0 )
        ControlPaint.DrawScrollButton( graphics, parts[ 0 ], vertical ? ScrollButton.Up : ScrollButton.Left,
          disabled | ( state.IsPreviousButtonDown ? ButtonState.Pushed : ButtonState.Normal ) );

      if( parts[ 4 ].Width > 0 && parts[ 4 ].Height > 0 )
        ControlPaint.DrawScrollButton( graphics, parts[ 4 ], vertical ? ScrollButton.Down : ScrollButton.Right,
          disabled | ( state.IsNextButtonDown ? ButtonState.Pushed : ButtonState.Normal ) );

      if( !state.IsDisabled && parts[ 2 ].Width > 0 && parts[ 2 ].Height > 0 )
        ControlPaint.DrawButton( graphics, parts[ 2 ], ButtonState.Normal );
    }

    private static ButtonState GetButtonState( ButtonUIState state )
    {
      if( state == null )
        return ButtonState.Normal;
      if( state.IsDisabled )
        return ButtonState.Inactive;
      if( state.IsDown )
        return ButtonState.Pushed;
      if( state.IsFlat )
        return ButtonState.Flat;
      return ButtonState.Normal;
    }

    private static Color ApplyOpacity( Color color, double opacity )
    {
      if( opacity >= 1d || color.A == 0 )
        return color;
      return Color.FromArgb( (int)( Math.Max( 0d, opacity ) * color.A ), color );
    }

    private static void Fill( Graphics graphics, Rectangle rectangle, Color color )
    {
      if( color.A == 0 || rectangle.Width <= 0 || rectangle.Height <= 0 )
        return;
      using( Brush brush = new SolidBrush( color ) )
        graphics.FillRectangle( brush, rectangle );
    }

    private static void Fill( Graphics graphics, Rectangle rectangle, Brush brush )
    {
      if( rectangle.Width > 0 && rectangle.Height > 0 )
        graphics.FillRectangle( brush, rectangle );
    }

    private static void DrawImage( Graphics graphics, Rectangle rectangle, Image image, ContentAlignment alignment, ImageStyle style )
    {
      if( image == null )
        return;

      switch( style )
      {
        case ImageStyle.Stretch:
          graphics.DrawImage( image, rectangle );
          break;

        case ImageStyle.Tile:
          using( TextureBrush brush = new TextureBrush( image, WrapMode.Tile ) )
          {
            brush.TranslateTransform( rectangle.Left, rectangle.Top );
            graphics.FillRectangle( brush, rectangle );
          }
          break;

        default:
        {
          int x = rectangle.Left, y = rectangle.Top;
          string name = alignment.ToString();
          if( name.EndsWith( "Center" ) ) x += ( rectangle.Width - image.Width ) / 2;
          else if( name.EndsWith( "Right" ) ) x = rectangle.Right - image.Width;
          if( name.StartsWith( "Middle" ) ) y += ( rectangle.Height - image.Height ) / 2;
          else if( name.StartsWith( "Bottom" ) ) y = rectangle.Bottom - image.Height;
          graphics.DrawImage( image, x, y, image.Width, image.Height );
          break;
        }
      }
    }

    private static Rectangle CenterSquare( Rectangle rectangle, double ratio )
    {
      int size = Math.Max( 1, (int)( Math.Min( rectangle.Width, rectangle.Height ) * ratio ) );
      return new Rectangle( rectangle.Left + ( rectangle.Width - size ) / 2, rectangle.Top + ( rectangle.Height - size ) / 2, size, size );
    }

    private static void DrawTriangle( Graphics graphics, Rectangle rectangle, ArrowDirection direction, Color color )
    {
      if( rectangle.Width <= 0 || rectangle.Height <= 0 )
        return;

      Rectangle r = ClassicTheme.CenterSquare( rectangle, 0.5 );
      Point[] points;
      switch( direction )
      {
        case ArrowDirection.Up:
          points = new Point[] { new Point( r.Left, r.Bottom ), new Point( r.Right, r.Bottom ), new Point( r.Left + r.Width / 2, r.Top ) };
          break;
        case ArrowDirection.Down:
          points = new Point[] { new Point( r.Left, r.Top ), new Point( r.Right, r.Top ), new Point( r.Left + r.Width / 2, r.Bottom ) };
          break;
        case ArrowDirection.Left:
          points = new Point[] { new Point( r.Right, r.Top ), new Point( r.Right, r.Bottom ), new Point( r.Left, r.Top + r.Height / 2 ) };
          break;
        default:
          points = new Point[] { new Point( r.Left, r.Top ), new Point( r.Left, r.Bottom ), new Point( r.Right, r.Top + r.Height / 2 ) };
          break;
      }

      using( Brush brush = new SolidBrush( color ) )
        graphics.FillPolygon( brush, points );
    }

    private static void DrawPlusMinus( Graphics graphics, Rectangle rectangle, bool expanded, Color foreColor, Color backColor )
    {
      Rectangle box = ClassicTheme.CenterSquare( rectangle, 1d );
      box.Width = Math.Min( box.Width, 9 );
      box.Height = box.Width;
      box.X = rectangle.Left + ( rectangle.Width - box.Width ) / 2;
      box.Y = rectangle.Top + ( rectangle.Height - box.Height ) / 2;

      using( Brush brush = new SolidBrush( SystemColors.Window ) )
        graphics.FillRectangle( brush, box );
      using( Pen border = new Pen( SystemColors.ControlDark ) )
        graphics.DrawRectangle( border, box );

      using( Pen pen = new Pen( foreColor ) )
      {
        int middleY = box.Top + box.Height / 2;
        int middleX = box.Left + box.Width / 2;
        graphics.DrawLine( pen, box.Left + 2, middleY, box.Right - 2, middleY );
        if( !expanded )
          graphics.DrawLine( pen, middleX, box.Top + 2, middleX, box.Bottom - 2 );
      }
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "Button", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "Button", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "Button", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HorizontalChevronButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HorizontalChevronButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "HorizontalChevronButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HorizontalChevronButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HorizontalChevronButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "HorizontalChevronButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HorizontalChevronGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HorizontalChevronGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "VerticalChevronButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "VerticalChevronButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "VerticalChevronButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "VerticalChevronButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "VerticalChevronButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "VerticalChevronButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "VerticalChevronGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "VerticalChevronGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CloseButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CloseButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "CloseButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CloseButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CloseButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "CloseButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CloseGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CloseGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintMinimizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "MinimizeButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintMaximizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "MaximizeButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintRestoreButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "RestoreButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CaptionButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CaptionButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "CaptionButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CaptionButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CaptionButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "CaptionButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "CaptionGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CaptionGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "RowHeader", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "RowHeader", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "RowHeader", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.PaintElement( "RowHeaderPane", graphics, rectangle, null, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "RowHeaderPane", graphics, rectangle, null, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "RowHeaderPane", graphics, rectangle, null, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, ContentAlignment alignment, double opacity )
    {
      this.PaintElement( "CheckBox", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, alignment, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "CheckBox", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "CheckBox", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeader", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { textRectangle, glyphRectangle } );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeader", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { textRectangle, glyphRectangle } );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeader", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, new Rectangle[] { textRectangle, glyphRectangle } );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeaderFixedSplitter", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeaderFixedSplitter", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.PaintElement( "ColumnHeaderFixedSplitter", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, new Rectangle[] { glyphRectangle } );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity )
    {
      this.PaintElement( "ColumnHeaderBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ColumnHeaderBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ColumnHeaderBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.PaintElement( "ColumnHeaderPane", graphics, rectangle, null, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ColumnHeaderPane", graphics, rectangle, null, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ColumnHeaderPane", graphics, rectangle, null, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "Group", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "Group", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, double opacity )
    {
      this.PaintElement( "Group", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HelpGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HelpGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HelpButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HelpButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "HelpButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "HelpButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "HelpButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "HelpButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.PaintElement( "ComboBox", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { textRectangle, buttonRectangle } );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.PaintElement( "ComboBox", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { textRectangle, buttonRectangle } );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.PaintElement( "ComboBox", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, new Rectangle[] { textRectangle, buttonRectangle } );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ComboBoxButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ComboBoxButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ComboBoxButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ComboBoxButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ComboBoxButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ComboBoxButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ComboBoxBorders", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ComboBoxBorders", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ComboBoxBorders", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ComboBoxGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ComboBoxGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "NormalGroup", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, double opacity )
    {
      this.PaintElement( "NormalGroup", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "NormalGroup", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinUpButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinUpButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinUpButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinDownButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinDownButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinDownButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinLeftButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinLeftButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinLeftButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinRightButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinRightButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinRightButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinUpButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinUpButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinUpButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinDownButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinDownButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinDownButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinLeftButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinLeftButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinLeftButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinRightButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinRightButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "SpinRightButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinUpGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinUpGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinDownGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinDownGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinLeftGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinLeftGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "SpinRightGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "SpinRightGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollUpButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollUpButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ScrollUpButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollDownButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollDownButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ScrollDownButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollLeftButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollLeftButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ScrollLeftButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollRightButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollRightButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ScrollRightButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollButtonBackground", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollButtonBackground", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ScrollButtonBackground", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollUpGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollUpGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollDownGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollDownGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollLeftGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollLeftGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ScrollRightGlyph", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ScrollRightGlyph", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.PaintElement( "VerticalScrollBar", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle } );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.PaintElement( "VerticalScrollBar", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle } );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.PaintElement( "HorizontalScrollBar", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle } );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.PaintElement( "HorizontalScrollBar", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, new Rectangle[] { leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle } );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "TextBoxBorders", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, double opacity )
    {
      this.PaintElement( "TextBoxBorders", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.PaintElement( "ToolBarButton", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "ToolBarButton", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.PaintElement( "ToolBarButton", graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, null );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.PaintElement( "Tree", graphics, rectangle, uiState, foreColor, backColor, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, double opacity )
    {
      this.PaintElement( "Tree", graphics, rectangle, uiState, SystemColors.ControlText, SystemColors.Control, null, ContentAlignment.MiddleCenter, ImageStyle.Stretch, opacity, null );
    }
  }
}
