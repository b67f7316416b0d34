/*
 * Base for one-operand nodes whose operand is attached once through SetOperand. CanEvaluate
 * requires the operand to be present and evaluable. Value evaluates the operand and passes the
 * result to the subclass's Evaluate. ToString writes the operand followed by the symbol, in
 * postfix form.
 */
using System;

namespace Xceed.Grid.Editors.Expressions
{
  internal abstract class UnaryOperator : Operator
  {
#region FunctionStyle Property

    public abstract bool FunctionStyle
    {
      get;
    }

#endregion

#region CanEvaluate Property

    public override bool CanEvaluate
    {
      get
      {
        return m_operand != null && m_operand.CanEvaluate;
      }
    }

#endregion

#region Value Property

    public override double Value
    {
      get
      {
        if( !this.CanEvaluate )
          throw new InvalidOperationException( "An attempt was made to evaulate an expression that does not possess all the necessary arguments." );

        return this.Evaluate( m_operand.Value );
      }
    }

#endregion

#region public Methods

    /// <summary>
    /// ExpressionBuilder sets the operand when the operator is pushed; a second call throws.
    /// </summary>
    public void SetOperand( Expression operand )
    {
      if( operand == null )
        throw new ArgumentNullException( "operand" );

      if( m_operand != null )
        throw new InvalidOperationException( "An attempt was made to set an operand that is already set. An operand cannot be set more than once." );

      m_operand = operand;
    }

#endregion

#region private Methods

    protected abstract double Evaluate( double operand );

#endregion

#region public Methods

    /// <summary>
    /// A missing operand renders as empty text, leaving only the symbol.
    /// </summary>
    public override string ToString()
    {
      return ( m_operand == null ? "" : m_operand.ToString() ) + this.Symbol; 
    }

#endregion

#region Private Fields

    protected Expression m_operand = null;

#endregion
  }
}
