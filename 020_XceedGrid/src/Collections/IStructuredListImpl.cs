/*
 * Holds the list type and parent element shared by structured lists. It answers whether the list
 * sits in the grid body or in a fixed header or footer. IsInGridBody climbs from the parent to
 * that parent's containing list, recursively, until it reaches a parent with no container; it
 * answers true only when that top parent is a DetailGrid.
 */
using System;

namespace Xceed.Grid.Collections
{
  internal class IStructuredListImpl
  {
    public IStructuredListImpl( StructuredListType listType, GridElement parent )
    {
      // Only a Template list may have a null parent.
      if( ( parent == null ) && ( listType != StructuredListType.Template ) )
        throw new ArgumentNullException( "parent" );

      m_listType = listType;
      m_parent = parent;
    }

    public bool IsInGridBody()
    {
      if( m_parent == null )
        return false;

      // Template lists and fixed header or footer lists are never in the body.
      if( m_listType == StructuredListType.Template )
        return false;

      if( IsInFixedHeaderFooter() )
        return false;

      IStructuredList list;

      if( m_parent is GroupBase )
        list = ( ( GroupBase )m_parent ).ContainingList;
      else if( m_parent is DataRow )
        list = ( ( DataRow )m_parent ).ContainingList;
      else
        list = null;

      if( list == null )
        return ( m_parent is DetailGrid );

      return list.IsInGridBody();
    }

    public bool IsInFixedHeaderFooter()
    {
      if( m_parent is MasterGrid )
      {
        // Only FixedHeader and FixedFooter lists whose parent is a MasterGrid count.
        if( ( m_listType == StructuredListType.FixedHeader ) || ( m_listType == StructuredListType.FixedFooter ) )
        {
          return true;
        }
      }

      return false;
    }

    public GridElement Parent
    {
      get
      {
        return m_parent;
      }
      set
      {
        // Only a Template list may be re-parented; other list types throw.
        if( m_listType != StructuredListType.Template )
          throw new InvalidOperationException( "An attempt was made by an object that is not a GroupTemplateList to change its parent group." );

        m_parent = value;
      }
    }

    public StructuredListType ListType
    {
      get
      {
        return m_listType;
      }
    }

    private GridElement m_parent;
    private StructuredListType m_listType;
  }
}
