/*
 * Binary operator subtracting the right operand from the left, with precedence 12 like addition.
 */
namespace Xceed.Grid.Editors.Expressions
{
  internal class Substraction : BinaryOperator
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
        return "-";
      }
    }

    protected override double Evaluate( double left, double right )
    {
      return left - right;
    }
  }
}
