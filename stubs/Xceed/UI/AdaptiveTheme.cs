// Stand-in (stubs/Xceed): Xceed.UI.Adaptive.AdaptiveTheme, the base of UserPreferenceTheme/UserPreferenceXPTheme:
// a theme that follows the system's preferences by handing every paint call to its current ActiveTheme, which
// AdjustToSystemColors replaces (the subclasses choose it).
using System;
using System.Drawing;
using Xceed.UI.Classic;

namespace Xceed.UI.Adaptive
{
  public abstract class AdaptiveTheme : Theme
  {
    protected AdaptiveTheme()
    {
      this.AdjustToSystemColors();
      if( m_activeTheme == null )
        m_activeTheme = new ClassicTheme();
    }

    protected Theme ActiveTheme
    {
      get { return m_activeTheme; }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "ActiveTheme" );
        if( m_activeTheme != value )
        {
          m_activeTheme = value;
          this.OnThemeChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>Lets the subclass pick the theme for the current system settings; the base only keeps a theme.</summary>
    public virtual void AdjustToSystemColors()
    {
      if( m_activeTheme == null )
        m_activeTheme = new ClassicTheme();
    }

    public override void CalculateComboBoxRectangles( Rectangle rectangle, bool rightToLeft, out Rectangle textRectangle, out Rectangle buttonRectangle )
    {
      this.ActiveTheme.CalculateComboBoxRectangles( rectangle, rightToLeft, out textRectangle, out buttonRectangle );
    }

    public override Margins ColumnHeaderFixedSplitter { get { return this.ActiveTheme.ColumnHeaderFixedSplitter; } }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHorizontalChevronGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintVerticalChevronGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCloseButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCloseButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintCloseButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCloseButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCloseButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintCloseButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCloseGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCloseGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintMinimizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintMinimizeButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintMaximizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintMaximizeButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintRestoreButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintRestoreButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCaptionButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCaptionButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintCaptionButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCaptionButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCaptionButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintCaptionButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintCaptionGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCaptionGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintRowHeader( graphics, rectangle, uiState, opacity, glyphRectangle );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintRowHeader( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, glyphRectangle );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintRowHeader( graphics, rectangle, uiState, foreColor, backColor, opacity, glyphRectangle );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.ActiveTheme.PaintRowHeaderPane( graphics, rectangle, opacity );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintRowHeaderPane( graphics, rectangle, foreColor, backColor, opacity );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintRowHeaderPane( graphics, rectangle, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, ContentAlignment alignment, double opacity )
    {
      this.ActiveTheme.PaintCheckBox( graphics, rectangle, uiState, alignment, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintCheckBox( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintCheckBox( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeader( graphics, rectangle, uiState, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeader( graphics, rectangle, uiState, foreColor, backColor, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeader( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, foreColor, backColor, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.ActiveTheme.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderPane( graphics, rectangle, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderPane( graphics, rectangle, foreColor, backColor, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintColumnHeaderPane( graphics, rectangle, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintGroup( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintGroup( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintGroup( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHelpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHelpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHelpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHelpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintHelpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintHelpButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintHelpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintHelpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ActiveTheme.PaintComboBox( graphics, rectangle, uiState, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ActiveTheme.PaintComboBox( graphics, rectangle, uiState, foreColor, backColor, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ActiveTheme.PaintComboBox( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintComboBoxButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintComboBoxBorders( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintComboBoxBorders( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintComboBoxBorders( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintComboBoxGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintComboBoxGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintNormalGroup( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintNormalGroup( graphics, rectangle, uiState, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintNormalGroup( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinUpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinDownButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintSpinRightButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinUpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinUpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinDownGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinDownGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinLeftGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintSpinRightGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintSpinRightGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollUpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollUpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintScrollUpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollDownButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollDownButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintScrollDownButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollLeftButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollLeftButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintScrollLeftButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollRightButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollRightButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintScrollRightButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintScrollButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollUpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollUpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollDownGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollDownGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollLeftGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollLeftGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintScrollRightGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintScrollRightGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.ActiveTheme.PaintVerticalScrollBar( graphics, rectangle, uiState, opacity, upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.ActiveTheme.PaintVerticalScrollBar( graphics, rectangle, uiState, foreColor, backColor, opacity, upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.ActiveTheme.PaintHorizontalScrollBar( graphics, rectangle, uiState, opacity, leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.ActiveTheme.PaintHorizontalScrollBar( graphics, rectangle, uiState, foreColor, backColor, opacity, leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintTextBoxBorders( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintTextBoxBorders( graphics, rectangle, uiState, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintToolBarButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintToolBarButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ActiveTheme.PaintToolBarButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ActiveTheme.PaintTree( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, double opacity )
    {
      this.ActiveTheme.PaintTree( graphics, rectangle, uiState, opacity );
    }

    private Theme m_activeTheme;
  }
}
