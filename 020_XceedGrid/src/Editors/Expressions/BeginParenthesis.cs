/*
 * Opening parenthesis marker that ExpressionBuilder stacks to group operators; it renders as '('.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class BeginParenthesis : Decoration
  {
    public override string ToString()
    {
      return "(";
    }
  }
}
