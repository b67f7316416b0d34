using System;
using System.Collections;

namespace Xceed.Grid
{
  /// <summary>
  /// Internal class to handle properties of Grouping.
  /// </summary>
  internal class GroupLevel
  {
    #region CONSTRUCTORS

    /// <summary>
    /// Creates a level from its Group template; title and side margin are copied only when the
    /// template defines them, otherwise the getters keep falling back to the template.
    /// </summary>
    public GroupLevel(
      DetailGrid parentGrid,
      Group groupTemplate,
      int groupLevel,
      SortDirection sortDirection )
    {
      if( groupLevel < 0 )
        throw new ArgumentOutOfRangeException( "groupLevel", groupLevel, "The group level must be greater than or equal to 0." );

      if( parentGrid == null )
        throw new ArgumentNullException( "parentGrid" );

      if( groupTemplate == null )
        throw new ArgumentNullException( "groupTemplate" );

      m_groupTemplate = groupTemplate;
      m_sortDirection = sortDirection;
      m_parentGrid = parentGrid;

      // Only SortDirection.None starts as sorted for the parent grid; any real direction marks the
      // grid as needing a sort.
      this.SetIsSorted( parentGrid, ( sortDirection == SortDirection.None ) );

      // Initialize the title and the margin
      // for the GroupLevel.
      if( m_groupTemplate.IsGroupByRowTitleDefined )
        this.GroupByRowTitle = m_groupTemplate.GroupByRowTitle;

      if( m_groupTemplate.SideMargin.IsWidthDefined )
        this.GroupSideMarginWidth = m_groupTemplate.SideMargin.Width;
    }

    /// <summary>
    /// Copies level settings from another GroupLevel but binds to a new grid and Group; the
    /// per-grid sorted table is not copied, so every grid starts as sorted.
    /// </summary>
    public GroupLevel(
      GroupLevel template,
      DetailGrid parentGrid,
      Group groupTemplate )
    {
      m_parentGrid = parentGrid;
      m_groupTemplate = groupTemplate;

      m_sortDirection = template.m_sortDirection;
      m_groupSideMarginWidth = template.m_groupSideMarginWidth;
      m_groupSideMarginWidthIsDefined = template.m_groupSideMarginWidthIsDefined;
      m_groupByRowTitle = template.m_groupByRowTitle;
      m_groupByRowTitleIsDefined = template.m_groupByRowTitleIsDefined;
    }

    #endregion

    #region PROPERTIES

    public SortDirection SortDirection
    {
      get
      {
        return m_sortDirection;
      }
      set
      {
        // Since this is a class used internally, 
        // no OnLevel changed is fired since there
        // will be no notification.
        if( m_sortDirection == value )
          return;

        m_sortDirection = value;
        // Changing the direction re-sorts the parent grid's groups at this template's level.
        m_parentGrid.ResortGroups( m_groupTemplate.Level, true );
      }
    }

    public string GroupBy
    {
      get
      {
        return m_groupTemplate.GroupBy;
      }
    }

    public int GroupSideMarginWidth
    {
      get
      {
        // Falls back to the Group's default side margin width until a width is set here.
        if( m_groupSideMarginWidthIsDefined )
          return m_groupSideMarginWidth;
        else
          return m_groupTemplate.SideMargin.DefaultWidth;
      }
      set
      {
        // Since this is a class used internally, 
        // no OnLevel changed is fired since there
        // will be no notification.
        m_groupSideMarginWidthIsDefined = true;
        m_groupSideMarginWidth = value;
      }
    }

    public bool IsGroupMarginWidthDefined
    {
      get
      {
        return m_groupSideMarginWidthIsDefined;
      }
    }

    /// <summary>
    /// Clears only the flag; the stored width is left but ignored by the getter.
    /// </summary>
    public void ResetGroupMarginWidth()
    {
      m_groupSideMarginWidthIsDefined = false;
    }

    public string GroupByRowTitle
    {
      get
      {
        if( m_groupByRowTitleIsDefined )
          return m_groupByRowTitle;
        else
          return m_groupTemplate.DefaultGroupByRowTitle;
      }
      set
      {
        // Since this is a class used internally,
        // no OnLevel changed is fired since there
        // will be no notification.
        m_groupByRowTitleIsDefined = true;
        m_groupByRowTitle = value;
      }
    }

    public bool IsGroupByRowTitleDefined
    {
      get
      {
        return m_groupByRowTitleIsDefined;
      }
    }

    public void ResetGroupByRowTitle()
    {
      m_groupByRowTitleIsDefined = false;
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// A missing entry means sorted, so null table or absent grid both report true; only grids
    /// explicitly marked unsorted are stored.
    /// </summary>
    internal bool GetIsSorted( DetailGrid detailGrid )
    {
      // A GroupLevel is considered sorted if it has never been 
      // sorted or if its state has been explicitely set to sorted.

      if( m_sorted == null )
        return true;

      // If a grid is not in the hash table, it is considered sorted.
      return ( m_sorted[ detailGrid ] == null );
    }

    internal void SetIsSorted( DetailGrid detailGrid, bool value )
    {
      if( value )
      {
        // If we try to set a GroupLevel to sorted but the grid is not 
        // in the hash table, then there is no need to add it.
        // (see GetIsSorted)
        if( m_sorted != null )
        {
          m_sorted.Remove( detailGrid );

          // The table is dropped once empty so the "all sorted" state costs nothing.
          if( m_sorted.Count == 0 )
            m_sorted = null;

        }
      }
      else
      {
        // If we try to set a GroupLevel to unsorted but the grid is not 
        // in the hash table, then we have to add it to the hash table.
        // (see GetIsSorted)
        if( m_sorted == null )
          m_sorted = new Hashtable();

        m_sorted[ detailGrid ] = false;
      }
    }

    #endregion

    #region PRIVATE MEMBERS

    private SortDirection m_sortDirection;
    private Group m_groupTemplate;
    private DetailGrid m_parentGrid;
    private string m_groupByRowTitle;
    private int m_groupSideMarginWidth;

    private Hashtable m_sorted;

    // Specifies if the getter or setter is returning
    // the value of its corresponding Group or if it
    // has been overridden explicitly by the GroupLevel.
    // When the value is not defined explicitly, the value 
    // of the GroupLevel is taken from its corresponding Group.
    private bool m_groupSideMarginWidthIsDefined = false;
    private bool m_groupByRowTitleIsDefined = false;

    #endregion
  }
}
