/*
 * Binary operator that adds its operands, with precedence 12, the same as subtraction and below
 * multiplication and division.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class Addition : BinaryOperator
  {
    public override int Precedence
    {
      get
      {
        return 12;
      }
    }

    public override string Symbol
    {
      get
      {
        return "+";
      }
    }

    protected override double Evaluate( double left, double right )
    {
      return left + right;
    }
  }
}
