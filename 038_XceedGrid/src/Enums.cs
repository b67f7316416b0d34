/*
 * Public and internal option enums for the grid. The [Flags] enums use distinct powers of two so
 * their members combine bitwise. The rest are single choices with explicit values, so their
 * numbers stay fixed even if members are reordered.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Xceed.Grid
{
  public enum AutoHeightMode
  {
    None = 0,
    Minimum = 1,
    AllContent = 2
  }

  public enum AutoWidthMode
  {
    None = 0
  }

  /// <summary>
  /// Bit flags: MouseOverCell | RowIsCurrent is 1 + 8 = 9, and None is 0, the empty set.
  /// </summary>
  [Flags]
  public enum CellEditorDisplayConditions
  {
    None = 0,
    MouseOverCell = 1,
    MouseOverRow = 2,
    RowIsBeingEdited = 4,
    RowIsCurrent = 8,
    CellIsCurrent = 16,
    Always = 32
  }

  /// <summary>
  /// Flags with no zero member; DataBound | Unbound gives 3.
  /// </summary>
  [Flags]
  public enum ColumnTypes
  {
    DataBound = 1,
    Unbound = 2
  }

  public enum CreateControlMode
  {
    SingleInstance = 1,
    ClonedInstance = 2
  }

  /// <summary>
  /// Byte-backed, like DataRowsChangedType below, so values must fit in 0 to 255.
  /// </summary>
  internal enum DataBoundModificationOrigin : byte
  {
    None = 0,
    DataRowList = 1,
    DataSourceBinding = 2
  }

  internal enum DataRowsChangedType : byte
  {
    Inserted = 0,
    Modified = 1,
    Moved = 2,
    Removed = 3,
    Reset = 4
  }

  /// <summary>
  /// The Editor attribute names a design-time UITypeEditor by its assembly-qualified name. The
  /// flags are powers of two from 1 to 256, so, for example, CellBlink | CellColor is 64 + 128 =
  /// 192.
  /// </summary>
  [Editor( "Xceed.Grid.Design.ErrorBehaviorsUIEditor,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
  [Flags]
  public enum ErrorBehaviors
  {
    None = 0,
    RowSelectorBlink = 1,
    RowSelectorIcon = 2,
    RowSelectorToolTip = 4,
    RowBlink = 8,
    RowColor = 16,
    RowToolTip = 32,
    CellBlink = 64,
    CellColor = 128,
    CellToolTip = 256
  }

  /// <summary>
  /// Hidden from code completion by EditorBrowsableState.Never; values run from 0 to 14 in declared
  /// order.
  /// </summary>
  [EditorBrowsable( EditorBrowsableState.Never )]
  public enum FeatureID
  {
    NoFeatureSpecified = 0,
    ShowUnlikedColumns = 1,
    MasterDetail = 2,
    SingleClickEdit = 3,
    ErrorDescription = 4,
    Accessibility = 5,
    UIStyle = 6,
    CellEditorManager = 7,
    CellViewerManager = 8,
    CellEditorDisplayConditions = 9,
    Reporting = 10,
    FixedColumn = 11,
    ExcelExporter = 12,
    GradientMap = 13,
    CellsVirtualization = 14
  }

  /// <summary>
  /// The Forced values follow the plain ones, and None comes last, at 6.
  /// </summary>
  public enum GridScrollBars
  {
    Both = 0,
    Horizontal = 1,
    Vertical = 2,
    ForcedBoth = 3,
    ForcedHorizontal = 4,
    ForcedVertical = 5,
    None = 6
  }

  public enum GridSection
  {
    Current = 0,
    FixedHeader = 1,
    Body = 2,
    FixedFooter = 3
  }

  public enum GroupByCellLayout
  {
    Flat = 0,
    Hierarchical = 1
  }

  public enum HorizontalAlignment
  {
    Left = 0,
    Center = 1,
    Right = 2,
    Default = 3
  }

  public enum HorizontalDirection
  {
    Leftmost = 0,
    Rightmost = 1,
    Left = 2,
    Right = 3,
    PageLeft = 4,
    PageRight = 5
  }

  public enum ImageArea
  {
    None = 0,
    Left = 1,
    Right = 2,
    AllContent = 3
  }

  public enum ImageStyle
  {
    Stretch = 0,
    Tile = 1,
    Align = 2
  }

  /// <summary>
  /// None is 5, not 0, and the last three locations take 6 to 8.
  /// </summary>
  public enum RowLocation
  {
    FixedHeader = 0,
    Header = 1,
    Data = 2,
    Footer = 3,
    FixedFooter = 4,
    None = 5,
    DataRowTemplate = 6,
    BottomMargin = 7,
    TopMargin = 8
  }

  /// <summary>
  /// Chooses the filter in StructuredRowList navigation: Paintable needs only a paintable row,
  /// while Currentable also needs CanBeCurrent.
  /// </summary>
  internal enum RowState
  {
    Currentable = 0,
    Paintable = 1
  }

  public enum ScrollDirection
  {
    LeftmostPage = 0,
    RightmostPage = 1,
    Right = 2,
    Left = 3,
    PageRight = 4,
    PageLeft = 5,
    TopPage = 6,
    BottomPage = 7,
    Down = 8,
    Up = 9,
    PageDown = 10,
    PageUp = 11
  }

  public enum ShowFixedColumnSplitter
  {
    Always = 0,
    WhenFixedColumnsExist = 1
  }

  public enum ShowPlusMinus
  {
    WhenDetailGridPresent = 0,
    Never = 1
  }

  public enum SortDirection
  {
    None = 0,
    Ascending = 1,
    Descending = 2
  }

  public enum StatFunction
  {
    None = 0,
    Minimum = 1,
    Maximum = 2,
    Count = 3,
    Sum = 4,
    Average = 5,
    Variance = 6,
    VariancePopulation = 7,
    StandardDeviation = 8,
    StandardDeviationPopulation = 9,
    Median = 10,
    Mode = 11,
    HarmonicMean = 12,
    GeometricMean = 13,
    RootMeanSquare = 14
  }

  public enum TitlePosition
  {
    AlwaysLeft = 0,
    AlwaysRight = 1,
    PreferablyLeft = 2,
    PreferablyRight = 3
  }

  /// <summary>
  /// With None, StructuredRowList promotes an inserted cell row's cells to strong references; with
  /// Cells it leaves them weak.
  /// </summary>
  public enum UIVirtualizationMode
  {
    None = 0,
    Cells = 1
  }

  public enum VerticalAlignment
  {
    Top = 0,
    Center = 1,
    Bottom = 2,
    Default = 3
  }

  public enum VerticalDirection
  {
    Top = 0,
    Bottom = 1,
    Up = 2,
    Down = 3,
    PageUp = 4,
    PageDown = 5
  }

  public enum VisualGridElementState
  {
    Idle = 0,
    Selection = 1,
    InactiveSelection = 2,
    Error = 3,
    Hot = 4
  }
}
