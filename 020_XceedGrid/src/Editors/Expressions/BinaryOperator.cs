/*
 * Base for two-operand expression nodes. Operands are attached once each, left before right, as
 * ExpressionBuilder does when an operator is pushed and later completed. CanEvaluate is true only
 * when both operands are present and evaluable. Value evaluates both sides recursively and then
 * calls the subclass's Evaluate.
 */
using System;

namespace Xceed.Grid.Editors.Expressions
{
  internal abstract class BinaryOperator : Operator
  {
#region Precedence Property

    /// <summary>
    /// Higher values bind tighter. ExpressionBuilder reduces a pending operator whose precedence is
    /// greater than or equal to the incoming one, so operators of equal precedence group from the
    /// left.
    /// </summary>
    public abstract int Precedence
    {
      get;
    }

#endregion

#region CanEvaluate Property

    public override bool CanEvaluate
    {
      get
      {
        return m_leftOperand != null && m_rightOperand != null && m_leftOperand.CanEvaluate && m_rightOperand.CanEvaluate;
      }
    }

#endregion

#region Value Property

    public override double Value
    {
      get
      {
        if( !this.CanEvaluate )
          throw new InvalidOperationException( "An attempt was made to evaluate an expression that cannot be evaluated." );

        return this.Evaluate( m_leftOperand.Value, m_rightOperand.Value );
      }
    }

#endregion

#region LeftOperand Property

    public Expression LeftOperand
    {
      get
      {
        return m_leftOperand;
      }
    }

    public void SetLeftOperand( Expression left )
    {
      if( left == null )
        throw new ArgumentNullException( "left" );

      if( m_leftOperand != null )
        throw new InvalidOperationException( "An attempt was made to set the left side of an operand which was already set. The left side of an operand can not be set more than once." );

      m_leftOperand = left;
    }

#endregion

#region RightOperand Property

    /// <summary>
    /// Requiring the left side first matches the builder: the left is set when the operator is
    /// pushed, the right when it is completed.
    /// </summary>
    public void SetRightOperand( Expression right )
    {
      if( right == null )
        throw new ArgumentNullException( "right" );

      if( m_leftOperand == null )
        throw new InvalidOperationException( "An attempt was made to set the right side of an operand before the left. The left side of an operand must be set before the right." );

      if( m_rightOperand != null )
        throw new InvalidOperationException( "An attempt was made to set the right side of an operand which was already set. The right side of an operand can not be set more than once." );

      m_rightOperand = right;
    }

#endregion


    protected BinaryOperator()
    {
    }

#region private Methods

    protected abstract double Evaluate( double left, double right );

#endregion



    /// <summary>
    /// Missing sides render as empty text, so an operator still waiting for its right operand shows
    /// as, for example, '2+'.
    /// </summary>
    public override string ToString()
    {
      return ( m_leftOperand == null ? "" : m_leftOperand.ToString() ) + this.Symbol + ( m_rightOperand == null ? "" : m_rightOperand.ToString() );
    }

    protected Expression m_leftOperand = null;
    protected Expression m_rightOperand = null;
  }
}
