/*
 * Options for editor columns, images and text search. CompareType is a flag set with ExactMatch as
 * 0, the empty set, and CaseAndAccentInsensitive = 2 | 4 = 6.
 */
using System;

namespace Xceed.Editors
{
  public enum ColumnSortDirection
  {
    None = 0,
    Ascending = 1,
    Descending = 2
  }

  public enum ColumnWidthAdjustment
  {
    FitToItems = 0,
    ExtendLastColumn = 1,
    None = 2
  }

  [Flags]
  public enum CompareType
  {
    ExactMatch = 0,
    CaseInsensitive = 2,
    AccentInsensitive = 4,
    CaseAndAccentInsensitive = 6
  }

  public enum ImagePosition
  {
    None = 0,
    Left = 1,
    Right = 2
  }

  public enum SearchMode
  {
    None = 0,
    FirstChar = 1,
    FullText = 2
  }
}
