// Stand-in (stubs/Xceed): the grid enums (Xceed.Grid.*) neither 020 nor 038 holds. Members are the names the callers use.
namespace Xceed.Grid.Viewers
{
  public enum ViewerImageAlignment
  {
    CellAmbient,
    TopLeft
  }
}

namespace Xceed.Grid.Reporting
{
  public enum Unit
  {
    HundredthsOfAnInch,
    Centimeters,
    Inches,
    Millimeters,
    SixteenthsOfAnInch
  }
}

namespace Xceed.Grid.Reporting
{
  public enum PageBreak
  {
    None,
    Before,
    After
  }
}

namespace Xceed.Grid.Reporting
{
  public enum RowHeightExpansion
  {
    NeverExpand,
    ExpandToFitContent
  }
}

namespace Xceed.Grid.Reporting
{
  public enum ColumnLayout
  {
    SpanAcrossPages,
    FitToPage
  }
}

namespace Xceed.Grid.Reporting
{
  public enum RowLayout
  {
    PageSpanning,
    FitToPage
  }
}

namespace Xceed.Grid.Reporting
{
  public enum ReportLineThickness
  {
    None,
    Thin,
    Medium,
    Thick
  }
}

namespace Xceed.Grid.Reporting
{
  public enum ImageAutoSize
  {
    ImageScreenSize,
    ImageOriginalSize
  }
}

namespace Xceed.Grid.Exporting
{
  public enum CellDataFormat
  {
    DisplayText,
    Value
  }
}

namespace Xceed.Grid.Exporting
{
  public enum DetailGridsMode
  {
    Joined,
    Independent
  }
}

