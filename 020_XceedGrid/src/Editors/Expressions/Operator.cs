/*
 * Base for operator nodes, adding the Symbol each one uses in its text form.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal abstract class Operator : Expression
  {
    public abstract string Symbol
    {
      get;
    }
  }
}
