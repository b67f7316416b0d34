/*
 * Holds the group templates under a parent group. After every insert, removal and clear, each
 * group's level is reset to its position. When the constructor flag is set, the parent
 * DetailGrid's DataRowTemplates are re-parented under the last group, or back under the detail
 * grid when the list is empty. Parent and list-type queries go through an IStructuredListImpl of
 * Template type, and row navigation throws.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class GroupTemplateList : GroupList, IStructuredList, System.Collections.IList
  {
    internal GroupTemplateList( GroupBase parentGroup, bool assignParentGroupOfDataRowTemplate )
      : base()
    {
      m_structuredListImpl = new IStructuredListImpl( StructuredListType.Template, parentGroup );
      // The flag decides whether ChangeDataRowTemplateListParentGroup does any work.
      m_assignParentGroupOfDataRowTemplate = assignParentGroupOfDataRowTemplate;
    }
    #region IStructuredList Members

    public GridElement Parent
    {
      get
      {
        return m_structuredListImpl.Parent;
      }
      set
      {
        m_structuredListImpl.Parent = value;
      }
    }

    public StructuredListType ListType
    {
      get
      {
        return m_structuredListImpl.ListType;
      }
    }

    public bool IsInGridBody()
    {
      return m_structuredListImpl.IsInGridBody();
    }

    public bool IsInFixedHeaderFooter()
    {
      return m_structuredListImpl.IsInFixedHeaderFooter();
    }

    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetFirstRow is not supported by the GroupTemplateList." );
    }

    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetLastRow is not supported by the GroupTemplateList." );
    }

    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetNextRow is not supported by the GroupTemplateList." );
    }

    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetPreviousRow is not supported by the GroupTemplateList." );
    }

    #endregion

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      // Levels are set before ContainingList is assigned, and the data row templates are
      // re-parented last.
      this.ResequenceGroupLevel();
      ( ( Group )value ).ContainingList = this;

      this.ChangeDataRowTemplateListParentGroup();
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      ( ( Group )value ).ContainingList = null;

      this.ResequenceGroupLevel();
      this.ChangeDataRowTemplateListParentGroup();

      base.OnRemoveComplete( index, value );
    }

    /// <summary>
    /// Before a clear, every group loses its containing list; levels and template parents are fixed
    /// in OnClearComplete.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      foreach( Group group in this )
      {
        group.ContainingList = null;
      }
    }

    protected override void OnClearComplete()
    {
      this.ResequenceGroupLevel();
      this.ChangeDataRowTemplateListParentGroup();

      base.OnClearComplete();
    }

    /// <summary>
    /// Example: with groups [G0, G1], the data row templates go under G1. Removing G1 moves them
    /// under G0, and clearing the list moves them back under the detail grid. Nothing happens
    /// unless the list's parent is a DetailGrid. Parent is assigned only when it differs.
    /// </summary>
    private void ChangeDataRowTemplateListParentGroup()
    {
      if( !m_assignParentGroupOfDataRowTemplate )
        return;

      DetailGrid detail = this.m_structuredListImpl.Parent as DetailGrid;

      if( detail != null )
      {
        StructuredWeakRefRowList dataRowTemplates = detail.DataRowTemplates;
        int lastIndex = this.Count - 1;

        if( lastIndex >= 0 )
        {
          Group lastGroup = this[ lastIndex ];

          if( lastGroup != dataRowTemplates.Parent )
            dataRowTemplates.Parent = lastGroup;
        }
        else
        {
          dataRowTemplates.Parent = this.m_structuredListImpl.Parent;
        }
      }
    }

    /// <summary>
    /// Each level equals the group's position, so three groups get levels 0, 1 and 2.
    /// </summary>
    private void ResequenceGroupLevel()
    {
      for( int index = this.Count - 1; index >= 0; index-- )
      {
        this[ index ].SetLevel( index );
      }
    }

    void System.Collections.IList.Clear()
    {
      this.Clear();
    }

    void System.Collections.IList.RemoveAt( Int32 index )
    {
      this.RemoveAt( index );
    }



    #region Private Fields

    private IStructuredListImpl m_structuredListImpl;
    private bool m_assignParentGroupOfDataRowTemplate;

    #endregion
  }
}
