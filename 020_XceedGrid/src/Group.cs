/*
 * Represents one group of rows in the grid, keyed by the value in the column that GroupBy names.
 * GroupBy and GroupByRowTitle live in the base class's keyed property store, where
 * PropertyNotSetObject marks an unset value and a default property supplies the fallback. Their
 * change events go through the base class's keyed handler store. Once a group is built and
 * attached to a grid at a valid level, its row title is read from and written to the grid's
 * GroupLevel for that level instead of the group itself. The containing list determines parent,
 * level, owning grid and paintability. Remove tears down a group's rows and subgroups and can
 * cascade upward to an emptied parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using Xceed.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
#region Group Class
[DefaultEvent("DataRowsChanged")]
[ToolboxItem(false)]
[Description("A group in the grid.")]
[Designer("Xceed.Grid.Design.GroupDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
[DefaultProperty("GroupBy")]
public class Group : GroupBase
{
   /// <summary>
   /// Lookup keys for the base property and event stores; each is a separate object instance, so
   /// each names its own slot.
   /// </summary>
   private static readonly object GroupByPropertyKey = new object();
   private static readonly object GroupByChangedEventKey = new object();
   private static readonly object GroupByRowTitlePropertyKey = new object();
   private static readonly object GroupByRowTitleChangedEventKey = new object();
   /// <summary>
   /// Value shared by this group's rows, set through SetKey and copied by the template constructor;
   /// DefaultTitle formats it for display.
   /// </summary>
   private object      m_groupKey;

   #region Constructors

   public Group()
      : this( new GroupMargin() )
   {
   }

   /// <summary>
   /// Null is rejected only after the chained constructor has run, and before the GroupManagerRow
   /// header is added.
   /// </summary>
   public Group( string groupBy )
      : this()
   {
      if( groupBy == null )
         throw new ArgumentNullException( "groupBy" );

      this.HeaderRows.Add( new GroupManagerRow() );
      this.GroupBy = groupBy;
   }

   public Group( GroupMargin sideMargin )
      : base( sideMargin )
   {
   }

   /// <summary>
   /// Copy constructor used by CreateInstance; the base copies the template's state, and the key
   /// reference is carried over as is.
   /// </summary>
   protected Group( Group template )
      : base( template )
   {
      m_groupKey = template.m_groupKey;
   }

   #endregion

   #region CreateInstance Internal Method

   /// <summary>
   /// Produces a copy built from this group as its template; virtual so a derived group type can
   /// return copies of its own type.
   /// </summary>
   protected internal virtual Group CreateInstance()
   {
      return new Group( this );
   }

   #endregion

   #region GroupBy Property
   [Description( "The fieldname of the column in the grid by which the data bound rows are grouped." )]
   [TypeConverter( "Xceed.Grid.Design.GroupByConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   [Category( "Behavior" )]
   [MergableProperty( false )]
   [ApplyToDesigner( true )]
   public string GroupBy
   {
      get
      {
         // When nothing is stored, the result comes from DefaultGroupBy, which is an empty string
         // here.
         object groupByObject = this.GetPropertyValue( GroupByPropertyKey );

         if( groupByObject != PropertyNotSetObject )
            return ( string )groupByObject;

         return this.DefaultGroupBy;
      }

      set
      {
         if( value == null )
            throw new ArgumentNullException( "GroupBy" );

         // GroupBy is frozen once the group is built; ResetGroupBy enforces the same rule.
         if( this.Built )
            throw new InvalidOperationException( "An attempt was made to set GroupBy when the group is built." );

         // Storing the same value again is a no-op with no event. An unset property is always
         // stored and raises GroupByChanged, even when the value equals the default.
         if( this.IsPropertyDefined( GroupByPropertyKey ) )
         {
            if( value.Equals( this.GetPropertyValue( GroupByPropertyKey ) ) )
               return;
         }

         this.SetPropertyValue( GroupByPropertyKey, value );
         this.OnGroupByChanged( EventArgs.Empty );
      }
   }

    /// <summary>
    /// Returned while GroupBy is unset; an empty string makes CalculateKey return null and makes
    /// DefaultTitle skip the column lookup.
    /// </summary>
    protected virtual string DefaultGroupBy
    {
        get {
            return string.Empty;
        }
    }

    /// <summary>
    /// Removes the stored value so the default applies again; GroupByChanged is raised only when a
    /// value was actually removed.
    /// </summary>
    public void ResetGroupBy()
   {
      if( this.Built )
         throw new InvalidOperationException( "An attempt was made to set GroupBy when the group is built." );

      if( this.IsPropertyDefined( GroupByPropertyKey ) )
      {
         this.RemovePropertyValue( GroupByPropertyKey );
         this.OnGroupByChanged( EventArgs.Empty );
      }
   }

   /// <summary>
   /// Located by name through the designer serialization convention, so GroupBy is persisted only
   /// when explicitly set.
   /// </summary>
   private bool ShouldSerializeGroupBy()
   {
      return this.IsPropertyDefined( GroupByPropertyKey );
   }

   [Description( "Raised when the value of the GroupBy property is changed" )]
   [Category( "Property Changed" )]
   public event EventHandler GroupByChanged
   {
      add
      {
         this.AddHandler( Group.GroupByChangedEventKey, value );
      }
      remove
      {
         this.RemoveHandler( Group.GroupByChangedEventKey, value );
      }
   }

   protected virtual void OnGroupByChanged( EventArgs e )
   {
      this.RaiseEvent( Group.GroupByChangedEventKey, e );
   }
   #endregion GroupBy Property

   #region GroupByRowTitle Property

   [Description( "The string used by the GroupByRow to represent the group." )]
   [Category( "Appearance" )]
   [AmbientValue( null )]
   [Localizable( true )]
   [ApplyToDesigner( true )]
   public string GroupByRowTitle
   {
      // A built group with a grid and a level of 0 or more reports its GroupLevel's title, so
      // every such group at that level returns the same text. Otherwise it returns the local
      // value, or else DefaultGroupByRowTitle.
      get
      {
         DetailGrid grid = this.ParentGrid;
         int groupLevel = this.Level;
         GroupLevel level;

         if( ( this.Built ) && ( grid != null ) && ( groupLevel > -1 ) )
         {
            level = grid.GroupLevels[ groupLevel ];

            return level.GroupByRowTitle;
         }

         object groupByRowTitleObject = this.GetPropertyValue( GroupByRowTitlePropertyKey );

         if( groupByRowTitleObject != PropertyNotSetObject )
            return ( string )groupByRowTitleObject;

         return DefaultGroupByRowTitle;
      }

      set
      {
         // Assigning null behaves exactly like calling ResetGroupByRowTitle.
         if( value == null )
         {
            this.ResetGroupByRowTitle();
            return;
         }

         DetailGrid grid = this.ParentGrid;
         int        groupLevel = this.Level;
         GroupLevel level;

         if( ( this.Built ) && ( grid != null ) && ( groupLevel > -1 ) )
         {
            level = grid.GroupLevels[ groupLevel ];

            if( level.GroupByRowTitle == value )
               return;

            level.GroupByRowTitle = value;
            // Recomputes the grid's rectangles after the level's title changes.
            grid.UpdateRectangles();
         }
         else
         {
            IStructuredList list = this.ContainingList;

            // An unbuilt group already placed in the fixed header/footer or the grid body can't
            // keep its own title. Template lists, and groups in no list, are allowed through.
            if( ( list != null ) && ( list.IsInFixedHeaderFooter() || list.IsInGridBody() ) )
               throw new InvalidOperationException( "An attempt was made to change the GroupByRowTitle of a group that is not a template or already built. GroupByRowTitle can only be changed on group templates or groups that are already built." );

            if( this.IsPropertyDefined( GroupByRowTitlePropertyKey ) )
            {
               if( value.Equals( this.GetPropertyValue( GroupByRowTitlePropertyKey ) ) )
                  return;
            }

            this.SetPropertyValue( GroupByRowTitlePropertyKey, value );
         }

         // Raised on both the GroupLevel path and the local path, but not when the earlier
         // equality checks returned early.
         this.OnGroupByRowTitleChanged( EventArgs.Empty );
      }
   }

   /// <summary>
   /// With a parent grid, this is the title of the column named by GroupBy. For example, GroupBy
   /// "Country" and a column titled "Country Name" gives "Country Name". Without a grid or a
   /// matching column, the result is "Unknown".
   /// </summary>
   protected internal virtual string DefaultGroupByRowTitle
   {
      get
      {
         DetailGrid grid = this.ParentGrid;

         if( grid != null )
         {
            Column column = grid.Columns[ this.GroupBy ];

            if( column != null )
               return column.Title;
         }

         return "Unknown";
      }
   }

   /// <summary>
   /// Mirrors the setter. A built group resets its GroupLevel's title and refreshes the rectangles;
   /// otherwise the local value is removed under the same list restriction. Either path returns
   /// without raising the event when nothing was defined.
   /// </summary>
   public void ResetGroupByRowTitle()
   {
      DetailGrid grid = this.ParentGrid;
      int groupLevel = this.Level;
      GroupLevel level;

      if( ( this.Built ) && ( grid != null ) && ( groupLevel > -1 ) )
      {
         level = grid.GroupLevels[ groupLevel ];

         if( !( level.IsGroupByRowTitleDefined ) )
            return;

         level.ResetGroupByRowTitle();
         grid.UpdateRectangles();
      }
      else
      {
         IStructuredList list = this.ContainingList;

         if( ( list != null ) && ( list.IsInFixedHeaderFooter() || list.IsInGridBody() ) )
            throw new InvalidOperationException( "An attempt was made to change the GroupByRowTitle of a group that is not a template or already built. GroupByRowTitle can only be changed on group templates or groups that are already built." );

         if( !( this.IsPropertyDefined( GroupByRowTitlePropertyKey ) ) )
            return;

         this.RemovePropertyValue( GroupByRowTitlePropertyKey );
      }

      this.OnGroupByRowTitleChanged( EventArgs.Empty );
   }

   internal bool IsGroupByRowTitleDefined
   {
      get
      {
         return this.IsPropertyDefined( GroupByRowTitlePropertyKey );
      }
   }

    private bool ShouldSerializeGroupByRowTitle()
   {
      return this.IsGroupByRowTitleDefined;
   }

   [Description( "Raised when the value of the GroupByRowTitle property is changed." )]
   [Category( "Property Changed" )]
   public event EventHandler GroupByRowTitleChanged
   {
      add
      {
         this.AddHandler( Group.GroupByRowTitleChangedEventKey, value );
      }
      remove
      {
         this.RemoveHandler( Group.GroupByRowTitleChangedEventKey, value );
      }
   }

   protected virtual void OnGroupByRowTitleChanged( EventArgs e )
   {
      this.RaiseEvent( Group.GroupByRowTitleChangedEventKey, e );
   }
   #endregion GroupByRowTitle Property

   #region IsCollapseRoot Public Property

   [Browsable( false ),
   DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
   public sealed override bool IsCollapseRoot
   {
      // True only for the topmost collapsed group in its chain. Both Collapsed and
      // InternalCollapsed must hold, and the parent must be missing or not collapsed; a collapsed
      // group under a collapsed parent returns false.
      get
      {
         if( !this.Collapsed )
            return false;

         if( !this.InternalCollapsed )
            return false;

         GroupBase parentGroup = this.ParentGroup;

         if( parentGroup == null )
            return true;

         if( !parentGroup.Collapsed )
            return true;

         return false;
      }
   }
   #endregion

   #region Key Public Property

   [Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
   public object Key
   {
      get
      {
         return m_groupKey;
      }
   }

   /// <summary>
   /// Replaces the key without raising any event.
   /// </summary>
   internal void SetKey( object value )
   {
      m_groupKey = value;
   }
   #endregion

   #region DefaultTitle Protected Property

   /// <summary>
   /// Formats the key as the GroupBy column would display it: through its CellViewerManager when
   /// one exists, otherwise through VisualGridElement.FormatValue. Without a grid or a matching
   /// column it falls back to the key's ToString, and a null or DBNull key gives an empty string.
   /// </summary>
   protected override string DefaultTitle
   {
      get
      {
         string groupBy = this.GroupBy;

         if( ( groupBy != null ) && ( groupBy.Length > 0 ) )
         {
            DetailGrid grid = this.ParentGrid;

            if( grid != null )
            {
               // Ask to the column for the text -> can be formatted.
               Column column = grid.Columns[ groupBy ];

               if( column != null )
               {
                  CellViewerManager cellViewer = column.CellViewerManager;

                  if( cellViewer != null )
                     return cellViewer.GetText( m_groupKey, CellTextFormatInfo.CreateFromColumn( column ), column );
                  else
                     return VisualGridElement.FormatValue( m_groupKey, CellTextFormatInfo.CreateFromColumn( column ) );
               }
            }
         }

         if( ( m_groupKey == null ) || ( m_groupKey == DBNull.Value ) )
            return string.Empty;

         return m_groupKey.ToString();
      }
   }
   #endregion DefaultTitle

   #region ParentGroup Public Property

   [Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
   public override GroupBase ParentGroup
   {
      get
      {
         IStructuredList containingList = this.ContainingList;

         if( containingList != null )
         {
            // Within a SubGroups (group templates) list, the entry one level higher acts as the parent. The first
            // entry (level 0) falls back to the list's parent.
            if( containingList.ListType == StructuredListType.Template )
            {
               int level = this.Level;

               if( level > 0 )
                  return containingList[ level - 1 ] as GroupBase;

               return containingList.Parent as GroupBase;
            }

            // Outside template lists, the list's Parent is the parent group, or null when that
            // Parent is not a GroupBase.
            return containingList.Parent as GroupBase;
         }

         return null;
      }
   }
   #endregion

   #region Remove Method

   /// <summary>
   /// Throws when the group belongs to no list; otherwise removes it at its current index in that
   /// list.
   /// </summary>
   public void Remove()
   {
      IStructuredList list = this.ContainingList;

      if( list == null )
         throw new InvalidOperationException( "An attempt was made to remove a group that does not belong to a group or grid." );

      this.Remove( list.IndexOf( this ) );
   }

   /// <summary>
   /// Clears header and footer rows, removes subgroups last to first with their own indexes, then
   /// removes the sorted data rows from the end. Finally the group is dropped from its list at the
   /// given index. If that empties the list and the list's owner is a Group inside a list, the
   /// owner is removed the same way, recursing upward; removing a group's only subgroup therefore
   /// removes that group too.
   /// </summary>
   private void Remove( int index )
   {
      this.HeaderRows.Clear();
      this.FooterRows.Clear();

      for( int i = this.Groups.Count - 1; i >= 0; i-- )
      {
         this.Groups[ i ].Remove( i );
      }

      for( int i = this.SortedDataRows.Count; i > 0; i-- )
      {
         SortedDataRows[ i - 1 ].Remove();
      }

      if( this.ContainingList != null )
      {
         // The containing list must be a StructuredGroupList here, or the cast throws.
         StructuredGroupList list = ( StructuredGroupList )this.ContainingList;
         list.InternalRemoveAt( index );

         if( list.Count == 0 )
         {
            Group g = list.Parent as Group;
            IStructuredList g_list = ( g == null ) ? null : g.ContainingList;

            if( g_list != null )
               g.Remove( g_list.IndexOf( g ) );
         }
      }
   }
   #endregion

   #region BringIntoView Method

   /// <summary>
   /// Scrolling is delegated to the grid control's PaintManager; a group with no GridControl
   /// throws.
   /// </summary>
   public override sealed void BringIntoView()
   {
      GridControl gridControl = this.GridControl;

      if( gridControl == null )
         throw new InvalidOperationException( "An attempt was made to bring into view a group that does not belong to a grid." );

      gridControl.PaintManager.BringGroupIntoView( this, "group" );
   }
   #endregion

   #region CalculateKey Internal Method

   /// <summary>
   /// Reads the row's value in the GroupBy column through the DataManager of the row's own grid,
   /// passing the row index, the column's DataIndex and whether the column is data bound. Returns
   /// null when GroupBy is empty or names no column.
   /// </summary>
   protected internal virtual object CalculateKey( DataRow dataRow )
   {
      string groupBy = this.GroupBy;

      if( groupBy != String.Empty )
      {
         DetailGrid grid = dataRow.ParentGrid;
         Column column = grid.Columns[ groupBy ];

         if( column == null )
            return null;
         else
            return grid.DataManager.GetDataCellValue( dataRow, dataRow.Index, column.DataIndex, column is DataBoundColumn );
      }

      return null;
   }
   #endregion CalculateKey

   #region AmbientParent Public Property

   public sealed override GridElement AmbientParent
   {
      get
      {
         return this.ParentGroup;
      }
   }
   #endregion

   #region DefaultAccessibleName Property

   /// <summary>
   /// Prefixes Title with the GroupBy column's title, or with the raw GroupBy text when no column
   /// matches. For example, column title "Country" and Title "Canada" give "Country Canada group",
   /// while an empty GroupBy gives "Canada group".
   /// </summary>
   protected override string DefaultAccessibleName
   {
      get
      {
         string groupBy = this.GroupBy;

         DetailGrid grid = this.ParentGrid;
         Column column;

         if( grid != null )
         {
            column = grid.Columns[ groupBy ];

            if( column != null )
               groupBy = column.Title;
         }

         if( groupBy.Length == 0 )
            return this.Title + " group";

         return groupBy + " " + this.Title + " group";
      }
   }
   #endregion DefaultAccessibleName Property

   #region Paintable Methods

   internal sealed override bool GetCanBePaintable()
   {
      // A group that is in no list can't be painted either.
      IStructuredList list = this.ContainingList;

      // Groups in a SubGroups (group templates) list are never painted directly.
      if( ( list == null ) || ( list.ListType == StructuredListType.Template ) )
         return false;

      return base.GetCanBePaintable();
   }

   /// <summary>
   /// Beyond the list checks, a group is hidden when its list's owner isn't a GroupBase or is
   /// internally collapsed; after that the base rules decide.
   /// </summary>
   internal sealed override bool GetPaintable()
   {
      IStructuredList list = this.ContainingList;

      if( ( list == null ) || ( list.ListType == StructuredListType.Template ) )
         return false;

      GroupBase parent = list.Parent as GroupBase;

      if( ( parent == null ) || ( parent.InternalCollapsed ) )
         return false;

      return base.GetPaintable();
   }
   #endregion Paintable Methods

   #region OnContainingListChanged Internal Method

   [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
   internal override void OnContainingListChanged( IStructuredList oldContainingList )
   {
      // A detached group gets level -1 and no grid.
      if( this.ContainingList == null )
      {
         this.SetLevel( -1 );
         this.SetParentGrid( null );
      }
      else
      {
         // Level becomes one deeper than the parent group's level. The grid is found by climbing
         // ParentGroup to the root, which counts only if it is a DetailGrid. Both are set before
         // the base handler runs.
         GroupBase parentGroup = this.ParentGroup;

         if( parentGroup != null )
         {
            this.SetLevel( parentGroup.Level + 1 );

            while( parentGroup.ParentGroup != null )
               parentGroup = parentGroup.ParentGroup;

            DetailGrid grid = parentGroup as DetailGrid;
            this.SetParentGrid( grid );
         }
         else
         {
            this.SetParentGrid( null );
         }
      }

      base.OnContainingListChanged( oldContainingList );
   }
   #endregion

   #region GetNextPaintableSibling Internal Method

   /// <summary>
   /// Scans forward from the position after this group for the first sibling that would be painted
   /// if its parent were paintable; returns null when detached or when none qualifies.
   /// </summary>
   internal Group GetNextPaintableSibling()
   {
      IStructuredList containingList = this.ContainingList;

      if( containingList == null )
         return null;

      int index = containingList.IndexOf( this ) + 1;
      Group group;

      for( ; index < containingList.Count; index++ )
      {
         group = containingList[ index ] as Group;

         if( group.GetPaintableAssumingParentIsPaintable() )
            return group;
      }

      return null;
   }
   #endregion

   #region GetPreviousPaintableSibling Internal Method

   /// <summary>
   /// Backward counterpart of GetNextPaintableSibling, scanning from the position before this group
   /// down to index 0.
   /// </summary>
   internal Group GetPreviousPaintableSibling()
   {
      IStructuredList containingList = this.ContainingList;

      if( containingList == null )
         return null;

      int index = containingList.IndexOf( this ) - 1;
      Group group;

      for( ; index >= 0; index-- )
      {
         group = containingList[ index ] as Group;

         if( group.GetPaintableAssumingParentIsPaintable() )
            return group;
      }

      return null;
   }
   #endregion

   #region CreateAccessibilityInstance Internal Method

   [StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
   internal override GridElementAccessibleObject CreateAccessibilityInstance()
   {
      return new GroupAccessibleObject( this );
   }
   #endregion
}
#endregion Group Class
}
