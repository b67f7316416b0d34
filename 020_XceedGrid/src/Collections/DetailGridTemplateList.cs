/*
 * Holds the detail grid templates of a parent DetailGrid. Parent and list-type queries go through
 * an IStructuredListImpl of Template type, which is the only kind whose parent may be null or
 * changed. Row navigation is not available, and each navigation member throws. An insert checks
 * the master/detail license, validates through the base and then rejects parent/child cycles.
 * Inserts and removals keep each template's Index equal to its position and its ContainingList
 * pointing at this list.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  internal class DetailGridTemplateList : DetailGridList, IStructuredList, System.Collections.IList
  {
    internal DetailGridTemplateList( DetailGrid parentGrid )
      : base( 0 )
    {
      // parentGrid may be null, because a Template list allows a null parent.
      m_structuredListImpl = new IStructuredListImpl( StructuredListType.Template, parentGrid );
    }

    #region IStructuredList implementation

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

    /// <summary>
    /// A template list cannot be walked for rows.
    /// </summary>
    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetFirstRow is not supported by the DetailGridTemplateList." );
    }

    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetLastRow is not supported by the DetailGridTemplateList." );
    }

    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetNextRow is not supported by the DetailGridTemplateList." );
    }

    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      throw new NotSupportedException( "GetPreviousRow is not supported by the DetailGridTemplateList." );
    }

    #endregion

    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      DetailGrid parentDetailGrid = this.Parent as DetailGrid;

      // The license check runs only when the parent is a DetailGrid attached to a GridControl.
      if( parentDetailGrid != null )
      {
        GridControl grid = parentDetailGrid.GridControl;

        if( grid != null )
          grid.VerifyLicense( FeatureID.MasterDetail );
      }

      base.OnInsert( ref index, value, ref cancel );

      if( !cancel )
      {
        DetailGrid detailGrid = ( DetailGrid )value;

        //38404 - avoid adding a parent grid directly or indirectly inside its own template collection.
        if(  detailGrid.IsChildOf( ( GroupBase )this.Parent ) || ParentIsAChild( detailGrid ) )
          throw new InvalidOperationException( "An attempt was made to add a parent detail grid into one of its own child DetailGridTemplates collection." );
      }
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      DetailGrid detailGrid = ( DetailGrid )value;
      // Example: inserting X at 1 into [A, B] gives [A, X, B], with X.Index 1 and B.Index 2.
      detailGrid.Index = index;
      detailGrid.ContainingList = this;

      for( int i = index + 1; i < this.Count; i++ )
        this[ i ].Index = i;
    }

    protected override void OnRemoveComplete( int index, object value )
    {
      DetailGrid detailGrid = ( DetailGrid )value;

      // The rows after the removed position shift down, so each gets its new position; the removed
      // template gets -1 and no containing list.
      for( int i = index; i < this.Count; i++ )
        this[ i ].Index = i;

      detailGrid.Index = -1;
      detailGrid.ContainingList = null;

      base.OnRemoveComplete( index, value );
    }

    /// <summary>
    /// Before a clear, every template is detached and marked with index -1.
    /// </summary>
    protected override void OnClear( ref bool cancel )
    {
      foreach( DetailGrid detailGrid in this )
      {
        detailGrid.ContainingList = null;
        detailGrid.Index = -1;
      }
    }

    /// <summary>
    /// Depth-first search of currentGrid's templates, and their templates in turn, for this list's
    /// parent.
    /// </summary>
    private bool ParentIsAChild( DetailGrid currentGrid )
    {
      DetailGrid parent = this.Parent as DetailGrid;
      DetailGridTemplateList list = currentGrid.DetailGridTemplates as DetailGridTemplateList;
      int numberOfTemplates = list.Count;

      for( int i = 0; i < numberOfTemplates; i++ )
      {
        DetailGrid currentTemplateGrid = list[i];

        if( parent == currentTemplateGrid )
          return true;

        bool isChild = ParentIsAChild( currentTemplateGrid );

        if( isChild )
          return true;
      }

      return false;
    }

    /// <summary>
    /// Explicit IList members route to the public methods of this list.
    /// </summary>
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

    #endregion
  }
}
