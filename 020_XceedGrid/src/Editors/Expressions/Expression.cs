/*
 * Abstract node of the calculator expression tree: each node reports whether it can be evaluated,
 * its double value and its text form.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal abstract class Expression
  {
    public abstract bool CanEvaluate
    {
      get;
    }
    
    public abstract double Value
    {
      get;
    }
    
    public abstract override string ToString();
  }
}
