/*
 * Closing parenthesis marker; ExpressionBuilder acts on it at once and never stores it.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class EndParenthesis : Decoration
  {
    public override string ToString()
    {
      return ")";
    }
  }
}
