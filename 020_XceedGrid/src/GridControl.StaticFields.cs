/*
 * Declares the class-level static fields of GridControl. Most are bare object instances named as
 * event or property keys. The rest are a cached Type, a null theme, a null default error icon and
 * the keys set in ActivationKeys. Every field is static, so one copy is shared by all GridControl
 * instances.
 */
using Xceed.Editors;
using Xceed.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Xceed.Grid
{
  public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, ICloneable
  {
    #region class-level fields

    /// <summary>
    /// Holds the Type of GridControl itself, not of any subclass, even when code runs on a derived
    /// instance; it is internal, so any code in the assembly can read it.
    /// </summary>
    internal static readonly System.Type GridControlType = typeof( GridControl );
    /// <summary>
    /// Each key is a separate object with no data. It equals only itself under reference
    /// comparison, so no two keys can match each other. Being static readonly, each is created once
    /// when the type initializes and is never replaced.
    /// </summary>
    static readonly object OverrideUIStyleChangedEventKey = new object();
    static readonly object ClipPartialLineChangedEventKey = new object();
    static readonly object CellEditorDisplayConditionsChangedEventKey = new object();
    static readonly object WordWrapChangedEventKey = new object();
    /// <summary>
    /// Not readonly and starts as null, so this theme can be assigned later; any value set is
    /// shared by every grid.
    /// </summary>
    static UI.Theme NoUIStyleTheme = null;
    static readonly object HorizontalAlignmentChangedEventKey = new object();
    static readonly object VerticalAlignmentChangedEventKey = new object();
    static readonly object TrimmingChangedEventKey = new object();
    static readonly object ReadOnlyChangedEventKey = new object();
    static readonly object BackgroundImageAlignmentChangedEventKey = new object();
    static readonly object BackgroundImageStyleChangedEventKey = new object();
    /// <summary>
    /// A property key and its matching changed-event key, such as BorderStyle's pair here, are
    /// distinct objects, so a lookup by one never matches the other.
    /// </summary>
    static readonly object BorderStylePropertyKey = new object();
    static readonly object BorderStyleChangedEventKey = new object();
    static readonly object GridLineColorChangedEventKey = new object();
    static readonly object ShowTreeLinesChangedEventKey = new object();
    static readonly object TreeLineColorChangedEventKey = new object();
    static readonly object GridLineBackColorChangedEventKey = new object();
    static readonly object GridLineStyleChangedEventKey = new object();
    static readonly object ErrorBlinkStyleChangedEventKey = new object();
    static readonly object ErrorBlinkRateChangedEventKey = new object();
    static readonly object ErrorBehaviorsChangedEventKey = new object();
    static readonly object ErrorIconChangedEventKey = new object();
    /// <summary>
    /// Static but not readonly, and null until assigned. Once set, the same Icon instance is shared
    /// by every grid rather than held per control.
    /// </summary>
    private static Icon m_defaultErrorIcon = null;
    static readonly object ErrorBackColorChangedEventKey = new object();
    static readonly object ErrorForeColorChangedEventKey = new object();
    /// <summary>
    /// Overflow error text gets its own property key beside its changed-event key, following the
    /// same pairing as BorderStyle and ScrollBars.
    /// </summary>
    static readonly object OverflowErrorTextPropertyKey = new object();
    static readonly object OverflowErrorTextChangedEventKey = new object();
    static readonly object ShowFocusRectangleChangedEventKey = new object();
    static readonly object SelectionBackColorChangedEventKey = new object();
    static readonly object SelectionForeColorChangedEventKey = new object();
    static readonly object InactiveSelectionBackColorChangedEventKey = new object();
    static readonly object InactiveSelectionForeColorChangedEventKey = new object();
    static readonly object SelectionModeChangedEventKey = new object();
    static readonly object UIVirtualizationModeChangedEventKey = new object();
    static readonly object ClipCurrentCellSelectionChangedEventKey = new object();
    static readonly object HideSelectionChangedEventKey = new object();
    static readonly object AllowCellNavigationChangedEventKey = new object();
    static readonly object AutoCreateColumnsChangedEventKey = new object();
    static readonly object TitleChangedEventKey = new object();
    static readonly object ScrollBarsPropertyKey = new object();
    static readonly object ScrollBarsChangedEventKey = new object();
    static readonly object DataSourceChangedEventKey = new object();
    static readonly object DataMemberChangedEventKey = new object();
    static readonly object SingleClickEditChangedEventKey = new object();
    static readonly object CurrentRowChangedEventKey = new object();
    static readonly object CurrentCellChangedEventKey = new object();
    static readonly object CurrentColumnChangedEventKey = new object();
    static readonly object FirstVisibleColumnChangedEventKey = new object();
    static readonly object FirstVisibleRowChangedEventKey = new object();
    static readonly object SortedColumnsChangedEventKey = new object();
    static readonly object SelectedRowsChangedEventKey = new object();
    static readonly object SynchronizeDetailGridsChangedEventKey = new object();
    static readonly object ShowUnlinkedColumnsChangedEventKey = new object();
    static readonly object ValueMemberChangedEventKey = new object();
    static readonly object SelectedValueChangedEventKey = new object();
    /// <summary>
    /// The grip has three property keys, for location, region and rectangle, but only one
    /// changed-event key, which is tied to location.
    /// </summary>
    static readonly object GripLocationPropertyKey = new object();
    static readonly object GripRegionPropertyKey = new object();
    static readonly object GripRectanglePropertyKey = new object();
    static readonly object GripLocationChangedEventKey = new object();
    /// <summary>
    /// From here the keys name actions and notifications, such as adding rows, columns and groups
    /// or sorting, rather than changes to a single property.
    /// </summary>
    static readonly object AddingDataRowEventKey = new object();
    static readonly object ColumnAddedEventKey = new object();
    static readonly object ColumnRemovedEventKey = new object();
    static readonly object QueryGroupKeysEventKey = new object();
    static readonly object SortedEventKey = new object();
    static readonly object DataRowsChangedEventKey = new object();
    static readonly object GroupingUpdatedEventKey = new object();
    static readonly object InitializingNewDataRowEventKey = new object();
    static readonly object DataBindingChangedEventKey = new object();
    static readonly object InitializingDetailGridEventKey = new object();
    static readonly object GroupAddedEventKey = new object();
    /// <summary>
    /// Holds exactly one entry, the space bar.
    /// </summary>
    static readonly Keys[] ActivationKeys = new Keys[] { Keys.Space };

    #endregion
  }
}
