/*
 * Extends the grid control's partial class with a theme accessor and a block of static fields. The
 * accessor falls back to a class-wide theme when the instance has none. Most fields are readonly
 * object instances, each created once per type. Because each is a separate allocation, they differ
 * from one another by reference and can serve as distinct identities shared by every grid
 * instance. Two static fields, the fallback theme and a default error icon, are not readonly and
 * start out null. A static array holds the Space key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid
{
  public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, ICloneable
  {
    #region UIStyle Category (Internal)

    /// <summary>
    /// Sealed, so classes deriving from GridControl cannot replace this getter; only a getter is
    /// declared in this part of the class.
    /// </summary>
    public sealed override Theme Theme
    {
      get
      {
        // An instance theme takes precedence; when none is set, the shared static fallback is
        // returned instead, so every grid without its own theme reports the same object.
        if( m_theme == null )
        {
          // Returns whatever NoUIStyleTheme holds at the moment of the call; it is initialized to
          // null below, so until some code assigns it this branch yields null.
          return GridControl.NoUIStyleTheme;
        }

        return m_theme;
      }
    }

    #endregion UIStyle Category (Internal)

    #region Static Members

    /// <summary>
    /// Caches the Type of GridControl once in a static field so it is evaluated a single time for
    /// the whole type rather than per use.
    /// </summary>
    internal static readonly Type GridControlType = typeof( GridControl );

    /// <summary>
    /// Each field of this form is a fresh object with no data of its own; only reference identity
    /// matters, so no two of these keys ever compare equal.
    /// </summary>
    private static readonly object OverrideUIStyleChangedEventKey = new object();

    //Appearance
    private static readonly object ClipPartialLineChangedEventKey = new object();
    private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();
    private static readonly object WordWrapChangedEventKey = new object();

    /// <summary>
    /// Not readonly, so it can be assigned after type initialization; the Theme getter above reads
    /// it whenever an instance has no theme of its own.
    /// </summary>
    private static Theme NoUIStyleTheme = null;

    //Appearance.Alignment
    private static readonly object HorizontalAlignmentChangedEventKey = new object();
    private static readonly object VerticalAlignmentChangedEventKey = new object();
    private static readonly object TrimmingChangedEventKey = new object();
    private static readonly object ReadOnlyChangedEventKey = new object();
    private static readonly object BackgroundImageAlignmentChangedEventKey = new object();

    //Appearance.BackgroundImage
    private static readonly object BackgroundImageStyleChangedEventKey = new object();

    //Border
    private static readonly object BorderStylePropertyKey = new object();
    /// <summary>
    /// Border keys come as a pair: one named for the property value and one for its change
    /// notification, each a separate identity.
    /// </summary>
    private static readonly object BorderStyleChangedEventKey = new object();

    //Appearance.GridLine
    private static readonly object GridLineColorChangedEventKey = new object();
    private static readonly object ShowTreeLinesChangedEventKey = new object();
    private static readonly object TreeLineColorChangedEventKey = new object();
    private static readonly object GridLineBackColorChangedEventKey = new object();
    private static readonly object GridLineStyleChangedEventKey = new object();

    //Appearance.Error
    private static readonly object ErrorBlinkStyleChangedEventKey = new object();
    private static readonly object ErrorBlinkRateChangedEventKey = new object();
    private static readonly object ErrorBehaviorsChangedEventKey = new object();
    private static readonly object ErrorIconChangedEventKey = new object();
    /// <summary>
    /// Shared by all instances and starts as null; not readonly, so it can be set after type
    /// initialization.
    /// </summary>
    private static Icon m_defaultErrorIcon = null;
    private static readonly object ErrorBackColorChangedEventKey = new object();
    private static readonly object ErrorForeColorChangedEventKey = new object();

    //Error
    private static readonly object OverflowErrorTextPropertyKey = new object();
    /// <summary>
    /// Paired with the property key above, following the same value/change pattern as the border
    /// keys.
    /// </summary>
    private static readonly object OverflowErrorTextChangedEventKey = new object();

    //Appearance.FocusRectangle
    private static readonly object ShowFocusRectangleChangedEventKey = new object();

    //Appearance.Selection
    private static readonly object SelectionBackColorChangedEventKey = new object();
    private static readonly object SelectionForeColorChangedEventKey = new object();
    private static readonly object InactiveSelectionBackColorChangedEventKey = new object();
    private static readonly object InactiveSelectionForeColorChangedEventKey = new object();

    //Behavior
    private static readonly object SelectionModeChangedEventKey = new object();
    private static readonly object UIVirtualizationModeChangedEventKey = new object();
    private static readonly object ClipCurrentCellSelectionChangedEventKey = new object();
    private static readonly object HideSelectionChangedEventKey = new object();

    //Behavior
    private static readonly object AllowCellNavigationChangedEventKey = new object();
    private static readonly object AutoCreateColumnsChangedEventKey = new object();

    //Data
    private static readonly object TitleChangedEventKey = new object();

    //ScrollBars
    private static readonly object ScrollBarsPropertyKey = new object();
    /// <summary>
    /// Same property and change pair pattern, here for scroll bars.
    /// </summary>
    private static readonly object ScrollBarsChangedEventKey = new object();

    //Data
    private static readonly object DataSourceChangedEventKey = new object();
    private static readonly object DataMemberChangedEventKey = new object();

    //Behavior
    private static readonly object SingleClickEditChangedEventKey = new object();

    //UIStates
    private static readonly object CurrentRowChangedEventKey = new object();
    private static readonly object CurrentCellChangedEventKey = new object();
    private static readonly object CurrentColumnChangedEventKey = new object();
    private static readonly object FirstVisibleColumnChangedEventKey = new object();
    private static readonly object FirstVisibleRowChangedEventKey = new object();
    private static readonly object SortedColumnsChangedEventKey = new object();

    //UIStates
    private static readonly object SelectedRowsChangedEventKey = new object();

    //DetailConfiguration
    private static readonly object SynchronizeDetailGridsChangedEventKey = new object();

    //Columns
    private static readonly object ShowUnlinkedColumnsChangedEventKey = new object();

    //Data
    private static readonly object ValueMemberChangedEventKey = new object();

    //Data
    private static readonly object SelectedValueChangedEventKey = new object();

    //Appearance
    private static readonly object GripLocationPropertyKey = new object();
    private static readonly object GripRegionPropertyKey = new object();
    /// <summary>
    /// The grip has three property keys (location, region, rectangle), but only the location has a
    /// matching change key.
    /// </summary>
    private static readonly object GripRectanglePropertyKey = new object();
    private static readonly object GripLocationChangedEventKey = new object();

    //Data
    private static readonly object AddingDataRowEventKey = new object();

    //Columns
    private static readonly object ColumnAddedEventKey = new object();
    private static readonly object ColumnRemovedEventKey = new object();

    //Data
    private static readonly object QueryGroupKeysEventKey = new object();

    //Data
    private static readonly object SortedEventKey = new object();
    /// <summary>
    /// Keys from here down are named for occurrences such as sorting, grouping, data-row changes or
    /// detail grid setup rather than for a property changing.
    /// </summary>
    private static readonly object DataRowsChangedEventKey = new object();
    private static readonly object GroupingUpdatedEventKey = new object();
    private static readonly object InitializingNewDataRowEventKey = new object();
    private static readonly object DataBindingChangedEventKey = new object();
    private static readonly object InitializingDetailGridEventKey = new object();
    private static readonly object GroupAddedEventKey = new object();

    /// <summary>
    /// Single-element array whose only entry is Keys.Space; readonly fixes which array the field
    /// refers to, not the elements inside it.
    /// </summary>
    private static readonly Keys[] ActivationKeys = new Keys[] { Keys.Space };

    #endregion Static Members
  }
}
