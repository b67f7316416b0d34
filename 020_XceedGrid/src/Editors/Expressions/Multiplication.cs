/*
 * Binary operator multiplying its operands, with precedence 13 like division; it renders as the
 * letter 'x'.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class Multiplication : BinaryOperator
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
        return "x";
      }
    }

    protected override double Evaluate( double left, double right )
    {
      return left * right;
    }
  }
}
