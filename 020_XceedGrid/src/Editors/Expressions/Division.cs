/*
 * Binary operator dividing left by right in double arithmetic, with precedence 13 like
 * multiplication; a zero divisor gives infinity or NaN, not an exception.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class Division : BinaryOperator
  {
    public override int Precedence
    {
      get
      {
        return 13;
      }
    }

    public override string Symbol
    {
      get
      {
        return "÷";
      }
    }

    protected override double Evaluate( double left, double right )
    {
      return left / right;
    }
  }
}
