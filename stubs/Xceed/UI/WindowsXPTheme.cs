// Stand-in (stubs/Xceed): the other half of the partial class Xceed.UI.WindowsXP.WindowsXPTheme (constructors,
// ResourceToValidate, GetResourceSetFromSystem, Name, ResourcesFileName and the paint methods), and the
// SystemTheme / VisualStyleRenderedTheme helpers UserPreferenceTheme and UserPreferenceXPTheme call.
// The XP skin images (a compiled resource set per colour scheme) are not in the repository, and the system's visual
// style file cannot be read here, so GetResourceSetFromSystem finds no set; the paint methods then paint the
// classic look through an inner ClassicTheme.
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using Xceed.UI.Classic;

namespace Xceed.UI.WindowsXP
{
  public partial class WindowsXPTheme
  {
    /// <summary>The key every XP theme resource set holds; a set without it is refused.</summary>
    internal const string ResourceToValidate = "WindowsXPTheme.ColorScheme";

    public WindowsXPTheme()
      : this( SystemTheme.ColorSchemes.Blue.ToString(), (ResourceSet)null, null )
    {
    }

    /// <summary>Takes the skin resources from the named resource set of a resource assembly.</summary>
    public WindowsXPTheme( string name, Assembly resourceAssembly )
      : this( name, WindowsXPTheme.GetResourceSetFromAssembly( name, resourceAssembly ), null )
    {
    }

    public WindowsXPTheme( string colorScheme, ResourceSet resourceSet, string resourcesFileName )
    {
      m_name = colorScheme;
      m_resourceSet = resourceSet;
      m_resourcesFileName = resourcesFileName;
    }

    public override string Name
    {
      get { return m_name; }
    }

    public string ResourcesFileName
    {
      get { return m_resourcesFileName; }
    }

    public override Margins ColumnHeaderFixedSplitter
    {
      get { return WindowsXPTheme.DefaultColumnHeaderFixedSplitter; }
    }

    /// <summary>The skin resources of the system's current visual style; null when none can be read.</summary>
    public static ResourceSet GetResourceSetFromSystem()
    {
      string fileName = SystemTheme.GetResourcesFileName();
      if( fileName == null || !System.IO.File.Exists( fileName ) )
        return null;

      return WindowsXPTheme.GetResourceSetFromFile( fileName );
    }

    private static ResourceSet GetResourceSetFromAssembly( string name, Assembly resourceAssembly )
    {
      if( resourceAssembly == null )
        throw new ArgumentNullException( "resourceAssembly" );

      foreach( string resourceName in resourceAssembly.GetManifestResourceNames() )
      {
        if( !resourceName.EndsWith( ".resources" ) )
          continue;

        ResourceSet resourceSet = new ResourceSet( resourceAssembly.GetManifestResourceStream( resourceName ) );
        if( resourceSet.GetObject( WindowsXPTheme.ResourceToValidate ) != null )
          return resourceSet;
        resourceSet.Close();
      }

      throw new InvalidOperationException( "The assembly '" + name + "' holds no Windows XP theme resources." );
    }

    private ClassicTheme ClassicPainter
    {
      get
      {
        if( m_classicPainter == null )
          m_classicPainter = new ClassicTheme();
        return m_classicPainter;
      }
    }


    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHorizontalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHorizontalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHorizontalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHorizontalChevronGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalChevronButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintVerticalChevronGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintVerticalChevronGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCloseButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCloseButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintCloseButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCloseButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCloseButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCloseButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintCloseButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCloseGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCloseGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCloseGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintMinimizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintMinimizeButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintMaximizeButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintMaximizeButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintRestoreButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, System.Drawing.ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintRestoreButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCaptionButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCaptionButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCaptionButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintCaptionButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCaptionButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCaptionButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCaptionButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintCaptionButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintCaptionGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintCaptionGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCaptionGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintRowHeader( graphics, rectangle, uiState, opacity, glyphRectangle );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintRowHeader( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, glyphRectangle );
    }

    public override void PaintRowHeader( Graphics graphics, Rectangle rectangle, RowHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintRowHeader( graphics, rectangle, uiState, foreColor, backColor, opacity, glyphRectangle );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.ClassicPainter.PaintRowHeaderPane( graphics, rectangle, opacity );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintRowHeaderPane( graphics, rectangle, foreColor, backColor, opacity );
    }

    public override void PaintRowHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintRowHeaderPane( graphics, rectangle, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, ContentAlignment alignment, double opacity )
    {
      this.ClassicPainter.PaintCheckBox( graphics, rectangle, uiState, alignment, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintCheckBox( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintCheckBox( Graphics graphics, Rectangle rectangle, CheckBoxUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintCheckBox( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeader( graphics, rectangle, uiState, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeader( graphics, rectangle, uiState, foreColor, backColor, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeader( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeader( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, textRectangle, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, foreColor, backColor, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderFixedSplitter( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle glyphRectangle )
    {
      this.ClassicPainter.PaintColumnHeaderFixedSplitter( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, glyphRectangle );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintColumnHeaderBackground( Graphics graphics, Rectangle rectangle, ColumnHeaderUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderPane( graphics, rectangle, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderPane( graphics, rectangle, foreColor, backColor, opacity );
    }

    public override void PaintColumnHeaderPane( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintColumnHeaderPane( graphics, rectangle, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintGroup( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintGroup( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintGroup( Graphics graphics, Rectangle rectangle, GroupUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintGroup( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHelpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHelpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHelpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHelpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintHelpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintHelpButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintHelpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintHelpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintHelpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ClassicPainter.PaintComboBox( graphics, rectangle, uiState, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ClassicPainter.PaintComboBox( graphics, rectangle, uiState, foreColor, backColor, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBox( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity, Rectangle textRectangle, Rectangle buttonRectangle )
    {
      this.ClassicPainter.PaintComboBox( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity, textRectangle, buttonRectangle );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintComboBoxButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintComboBoxBorders( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintComboBoxBorders( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintComboBoxBorders( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintComboBoxBorders( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintComboBoxGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintComboBoxGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintComboBoxGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintNormalGroup( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintNormalGroup( graphics, rectangle, uiState, opacity );
    }

    public override void PaintNormalGroup( Graphics graphics, Rectangle rectangle, NormalGroupUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintNormalGroup( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinUpButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinUpButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinDownButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintSpinRightButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinUpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinUpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinDownGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinDownGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinLeftGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintSpinRightGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintSpinRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintSpinRightGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollUpButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollUpButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollUpButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintScrollUpButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollDownButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollDownButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollDownButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintScrollDownButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollLeftButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollLeftButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollLeftButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintScrollLeftButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollRightButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollRightButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollRightButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintScrollRightButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollButtonBackground( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollButtonBackground( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollButtonBackground( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintScrollButtonBackground( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollUpGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollUpGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollUpGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollDownGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollDownGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollDownGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollLeftGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollLeftGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollLeftGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintScrollRightGlyph( graphics, rectangle, uiState, opacity );
    }

    public override void PaintScrollRightGlyph( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintScrollRightGlyph( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.ClassicPainter.PaintVerticalScrollBar( graphics, rectangle, uiState, opacity, upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle );
    }

    public override void PaintVerticalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle upButtonRectangle, Rectangle upShaftRectangle, Rectangle thumbRectangle, Rectangle downShaftRectangle, Rectangle downButtonRectangle )
    {
      this.ClassicPainter.PaintVerticalScrollBar( graphics, rectangle, uiState, foreColor, backColor, opacity, upButtonRectangle, upShaftRectangle, thumbRectangle, downShaftRectangle, downButtonRectangle );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.ClassicPainter.PaintHorizontalScrollBar( graphics, rectangle, uiState, opacity, leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle );
    }

    public override void PaintHorizontalScrollBar( Graphics graphics, Rectangle rectangle, ScrollBarUIState uiState, Color foreColor, Color backColor, double opacity, Rectangle leftButtonRectangle, Rectangle leftShaftRectangle, Rectangle thumbRectangle, Rectangle rightShaftRectangle, Rectangle rightButtonRectangle )
    {
      this.ClassicPainter.PaintHorizontalScrollBar( graphics, rectangle, uiState, foreColor, backColor, opacity, leftButtonRectangle, leftShaftRectangle, thumbRectangle, rightShaftRectangle, rightButtonRectangle );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintTextBoxBorders( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintTextBoxBorders( Graphics graphics, Rectangle rectangle, TextBoxUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintTextBoxBorders( graphics, rectangle, uiState, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintToolBarButton( graphics, rectangle, uiState, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintToolBarButton( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintToolBarButton( Graphics graphics, Rectangle rectangle, ButtonUIState uiState, Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment, ImageStyle backgroundImageStyle, double opacity )
    {
      this.ClassicPainter.PaintToolBarButton( graphics, rectangle, uiState, foreColor, backColor, backgroundImage, backgroundImageAlignment, backgroundImageStyle, opacity );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, Color foreColor, Color backColor, double opacity )
    {
      this.ClassicPainter.PaintTree( graphics, rectangle, uiState, foreColor, backColor, opacity );
    }

    public override void PaintTree( Graphics graphics, Rectangle rectangle, TreeUIState uiState, double opacity )
    {
      this.ClassicPainter.PaintTree( graphics, rectangle, uiState, opacity );
    }

    private string m_name;
    private ResourceSet m_resourceSet;
    private string m_resourcesFileName;
    private ClassicTheme m_classicPainter;
  }

  /// <summary>What the system's visual style is: whether one is on, its colour scheme and its file.</summary>
  public static class SystemTheme
  {
    public enum ColorSchemes
    {
      Blue,
      OliveGreen,
      Silver
    }

    public static bool IsAvailable
    {
      get
      {
        try
        {
          return ( Environment.OSVersion.Platform == PlatformID.Win32NT )
            && System.Windows.Forms.VisualStyles.VisualStyleInformation.IsSupportedByOS
            && System.Windows.Forms.VisualStyles.VisualStyleInformation.IsEnabledByUser;
        }
        catch( Exception )
        {
          return false;
        }
      }
    }

    /// <summary>
    /// The compiled skin resources of the current visual style, or null. The XP skin resource files are not in the
    /// repository, so there is none to name here and the XP theme paints its classic fallback.
    /// </summary>
    public static string GetResourcesFileName()
    {
      return null;
    }

    public static ColorSchemes GetCurrentColorScheme()
    {
      string scheme = SystemTheme.IsAvailable ? System.Windows.Forms.VisualStyles.VisualStyleInformation.ColorScheme : null;

      switch( scheme )
      {
        case "HomeStead":
          return ColorSchemes.OliveGreen;
        case "Metallic":
          return ColorSchemes.Silver;
        default:
          return ColorSchemes.Blue;
      }
    }
  }

  /// <summary>The theme painted by the system's visual style renderer, used when visual styles are on.</summary>
  public class VisualStyleRenderedTheme : ClassicTheme
  {
    public override string Name
    {
      get { return "VisualStyleRendered"; }
    }

    protected override void PaintElement( string element, Graphics graphics, Rectangle rectangle, UIState uiState,
      Color foreColor, Color backColor, Image backgroundImage, ContentAlignment backgroundImageAlignment,
      ImageStyle backgroundImageStyle, double opacity, Rectangle[] parts )
    {
      if( System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported )
      {
        ButtonUIState button = uiState as ButtonUIState;
        CheckBoxUIState check = uiState as CheckBoxUIState;

        if( element == "Button" && button != null )
        {
          System.Windows.Forms.VisualStyles.PushButtonState state = button.IsDisabled ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled
            : button.IsDown ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : button.IsHot ? System.Windows.Forms.VisualStyles.PushButtonState.Hot : System.Windows.Forms.VisualStyles.PushButtonState.Normal;
          ButtonRenderer.DrawButton( graphics, rectangle, state );
          return;
        }

        if( element == "CheckBox" && check != null )
        {
          System.Windows.Forms.VisualStyles.CheckBoxState state = check.IsChecked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
            : check.IsMixed ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
          CheckBoxRenderer.DrawCheckBox( graphics, rectangle.Location, state );
          return;
        }
      }

      base.PaintElement( element, graphics, rectangle, uiState, foreColor, backColor, backgroundImage,
        backgroundImageAlignment, backgroundImageStyle, opacity, parts );
    }
  }
}
