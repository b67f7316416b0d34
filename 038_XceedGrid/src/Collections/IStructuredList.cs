/*
 * Names the regions a structured list can occupy and the contract for walking its rows in either
 * direction. The caller's paintIndexOffset is passed by reference so each step can move it.
 */
using System.Collections;

namespace Xceed.Grid.Collections
{
  internal enum StructuredListType
  {
    Template,
    FixedHeader,
    HiddenHeader,
    Header,
    Data,
    DetailGrid,
    Group,
    Footer,
    HiddenFooter,
    FixedFooter
  }

  internal interface IStructuredList : IList
  {
    GridElement Parent { get; set; }

    StructuredListType ListType { get; }
    bool IsInGridBody();
    bool IsInFixedHeaderFooter();
    Row GetFirstRow( RowState rowState, ref int paintIndexOffset );
    Row GetLastRow( RowState rowState, ref int paintIndexOffset );
    Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset );
    Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset );
  }
}
