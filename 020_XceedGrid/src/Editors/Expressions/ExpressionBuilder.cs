/*
 * Builds a calculator-style expression one token at a time and evaluates it with operator
 * precedence. The state lives on two stacks: m_complete holds evaluable operands and finished
 * subexpressions, and m_incomplete holds open parentheses and binary operators still waiting for a
 * right operand. PushValue, PushOperator and PushDecoration move entries between the stacks,
 * reducing pending operators when precedence or a closing parenthesis requires it.
 * m_lastPushWasValue decides whether a new token replaces the previous one. Evaluate completes
 * every pending entry and leaves the result in LastNumber, which later pushes reuse as an implicit
 * operand.
 */
using System;
using System.Collections;

namespace Xceed.Grid.Editors.Expressions
{
  internal class ExpressionBuilder
  {
#region LastNumber Property

    public double LastNumber
    {
      get
      {
        return m_lastNumber;
      }
      set
      {
        m_lastNumber = value;
      }
    }

#endregion

#region Expression Property

    /// <summary>
    /// Pending entries render before finished ones. After pushing 2, +, 3, x, 4, the incomplete
    /// stack gives '2+' and '3x' and the complete stack gives '4', producing '2+3x4'.
    /// </summary>
    public string Expression
    {
      get
      {
        string expression = string.Empty;

        foreach( Expression e in m_incomplete )
        {
          expression += e.ToString();
        }

        foreach( Expression e in m_complete )
        {
          expression += e.ToString();
        }

        return expression;
      }
    }

#endregion

#region ParenthesisCount Property

    public int ParenthesisCount
    {
      get
      {
        return m_parenthesisCount;
      }
    }

    #endregion

#region CanReset Property

    public bool CanReset
    {
      get
      {
        return ( m_complete.Count > 0 || m_incomplete.Count > 0 );
      }
    }

#endregion

#region public Methods

    /// <summary>
    /// Returns every field to its starting state, LastNumber included, so the next operator uses 0
    /// as its implicit left operand.
    /// </summary>
    public void Reset()
    {
      m_complete.Clear();
      m_incomplete.Clear();
      m_lastPushWasValue = false;
      m_lastNumber = 0;
      m_parenthesisCount = 0;
    }

    /// <summary>
    /// Example: after 2, +, 3, x, 4, completing x gives 3x4 = 12, and completing + gives 2 + 12 =
    /// 14. The last complete entry supplies the result. The stack is then cleared, but the value
    /// stays in LastNumber so a following operator continues from it. With nothing pushed, the
    /// previous LastNumber is returned unchanged.
    /// </summary>
    public double Evaluate()
    {
      while( m_incomplete.Count > 0 )
      {
        this.CompleteLastExpression();
      }

      if( m_complete.Count > 0 )
      {
        Expression ex = (Expression) m_complete[ m_complete.Count - 1 ];
        m_complete.Clear();

        m_lastPushWasValue = false;

        m_lastNumber = ex.Value;
      }

      // Both stacks are empty at this point, so no parenthesis remains open.
      m_parenthesisCount = 0;
      return m_lastNumber;
    }

#endregion

#region private Methods

    /// <summary>
    /// Pops one pending entry. An open parenthesis is simply discarded, which closes it implicitly.
    /// A binary operator takes the last complete entry as its right operand, or a Number of
    /// LastNumber when there is none: pushing 2 then + and evaluating gives 2 + 2 = 4.
    /// </summary>
    private void CompleteLastExpression()
    {
      Expression incompleteExpression = (Expression) ExpressionBuilder.RemoveLast( m_incomplete );

      if( incompleteExpression is Decoration )
      {
        if( incompleteExpression is BeginParenthesis )
          m_parenthesisCount--;
      }
      else if( incompleteExpression is UnaryOperator )
      {
        throw new NotSupportedException( "The specified expression is not supported." );
      }
      else if( incompleteExpression is BinaryOperator )
      {
        BinaryOperator binaryExpression = (BinaryOperator) incompleteExpression;
        Expression rightOperand = null;

        if( m_complete.Count == 0 )
        {
          rightOperand = new Number( m_lastNumber );
        }
        else
        {
          rightOperand = (Expression) ExpressionBuilder.RemoveLast( m_complete );
        }

        binaryExpression.SetRightOperand( rightOperand );

        m_complete.Add( binaryExpression );

        m_lastPushWasValue = true;

        m_lastNumber = binaryExpression.Value;
      }
      else
      {
        throw new InvalidOperationException( "An attempt was made to complete an unknown expression." );
      }
    }

    /// <summary>
    /// Result of the latest step, and the implicit operand whenever no complete entry is available.
    /// </summary>
    private double m_lastNumber;
    /// <summary>
    /// True when the newest token left an operand on m_complete. A following value then replaces
    /// that operand; a following binary operator takes it as its left side.
    /// </summary>
    private bool m_lastPushWasValue;
    /// <summary>
    /// Number of BeginParenthesis entries still on m_incomplete.
    /// </summary>
    private int m_parenthesisCount;

    private ArrayList m_complete = new ArrayList();
    private ArrayList m_incomplete = new ArrayList();

#endregion

#region public Methods

    /// <summary>
    /// The value must be evaluable. Pushing 2 and then 5 leaves only 5, both on the complete stack
    /// and in LastNumber.
    /// </summary>
    public void PushValue( Expression expression )
    {
      if( expression == null )
        throw new ArgumentNullException( "expression" );

      if( !expression.CanEvaluate )
        throw new ArgumentException( "The pushed value cannot be evaluated.", "expression" );

      if( m_lastPushWasValue )
      {
        //NOTE
        //The expression that is currently on the complete list must be removed, as the
        //newline operand is more important than the old value. Virtualexpressions, for example,
        //can cause the situation were two values, one after the other, get pushed on the stack.
        //We must remove the last value to avoid an invalid expression.
        m_complete.RemoveAt( m_complete.Count - 1 );
      }

      m_complete.Add( expression );

      m_lastPushWasValue = true;

      m_lastNumber = expression.Value;
    }

    /// <summary>
    /// Applied at once to the last complete entry or, with none, to LastNumber. The result counts
    /// as a value, so the next binary operator can use it.
    /// </summary>
    public void PushOperator( UnaryOperator unary )
    {
      if( unary == null )
        throw new ArgumentNullException( "unary" );

      Expression operandExpression = null;

      if( m_complete.Count == 0 )
      {
        operandExpression = new Number( m_lastNumber );
      }
      else
      {
        operandExpression = (Expression) ExpressionBuilder.RemoveLast( m_complete );
      }

      unary.SetOperand( operandExpression );

      m_complete.Add( unary );

      m_lastPushWasValue = true;

      m_lastNumber = unary.Value;
    }

    /// <summary>
    /// Example: after 2, x, 3, pushing + reduces the pending x (13 &gt;= 12) into 2x3, with
    /// LastNumber 6, and that becomes the left side of +. Reduction stops at an open parenthesis or
    /// at a pending operator of lower precedence, which waits for Evaluate or a closing
    /// parenthesis.
    /// </summary>
    public void PushOperator( BinaryOperator binary )
    {
      if( binary == null )
        throw new ArgumentNullException( "binary" );

      if( m_lastPushWasValue )
      {
        Expression l = (Expression) ExpressionBuilder.RemoveLast( m_complete );

        while( m_incomplete.Count > 0 )
        {
          Expression expression = (Expression) m_incomplete[ m_incomplete.Count - 1 ];

          if( expression is Decoration )
          {
            if( expression is BeginParenthesis )
              break;

            throw new NotSupportedException( "The specified expression is not supported." );
          }
          else if( expression is BinaryOperator )
          {
            BinaryOperator bExp = (BinaryOperator) expression;

            if( bExp.Precedence >= binary.Precedence )
            {
              bExp = (BinaryOperator) ExpressionBuilder.RemoveLast( m_incomplete );
              bExp.SetRightOperand( l );

              l = bExp;

              m_lastNumber = bExp.Value;
            }
            else
              break;
          }
          else if( expression is UnaryOperator )
          {
            throw new NotSupportedException( "The specified expression is not supported." );
          }
          else
          {
            throw new NotSupportedException( "The specified expression is not supported." );
          }
        }

        binary.SetLeftOperand( l );
        m_incomplete.Add( binary );

        m_lastPushWasValue = false;
      }
      else
      {
        // No operand has come since the last operator, so the pending operator is replaced and its
        // left side kept: 2, +, x reads as 2x. Right after an opening parenthesis the popped entry
        // is not an operator, and NotSupportedException is thrown.
        if( m_incomplete.Count > 0 )
        {
          Expression expr = (Expression) ExpressionBuilder.RemoveLast( m_incomplete );

          if( expr is BinaryOperator )
          {
            BinaryOperator binExpression = (BinaryOperator) expr;

            binary.SetLeftOperand( binExpression.LeftOperand );
            m_incomplete.Add( binary );

            m_lastPushWasValue = false;
          }
          else
          {
            throw new NotSupportedException( "The specified expression is not supported." );
          }
        }
        else
        {
          // Nothing is pending, as after Evaluate, so the previous result starts the new
          // expression: after a result of 5, pushing x and 4 and evaluating gives 20.
          binary.SetLeftOperand( new Number( m_lastNumber ) );

          m_incomplete.Add( binary );

          m_lastPushWasValue = false;
        }
      }
    }

    /// <summary>
    /// A closing parenthesis completes pending operators back to the nearest opening one. It then
    /// wraps the last complete entry in a parenthesized ForwardExpression, which renders inside '('
    /// and ')' and acts as one operand. With no matching opening parenthesis, every pending entry
    /// is completed and nothing else changes.
    /// </summary>
    public void PushDecoration( Decoration decoration )
    {
      if( decoration == null )
        throw new ArgumentNullException( "decoration" );

      if( decoration is EndParenthesis )
      {
        while( m_incomplete.Count > 0 )
        {
          if( m_incomplete[ m_incomplete.Count - 1 ] is BeginParenthesis )
          {
            ExpressionBuilder.RemoveLast( m_incomplete );

            m_parenthesisCount--;

            // Empty parentheses leave no operand, so the next token behaves as if no value had
            // been pushed.
            if( m_complete.Count == 0 )
            {
              m_lastPushWasValue = false;
              return;
            }

            ForwardExpression fe = new ForwardExpression( (Expression) ExpressionBuilder.RemoveLast( m_complete ), true );
            m_complete.Add( fe );
            m_lastPushWasValue = true;
            return;
          }
          else
          {
            this.CompleteLastExpression();
          }
        }
      }
      else
      {
        // Any other decoration is stacked as pending and resets LastNumber to 0.
        if( decoration is BeginParenthesis )
          m_parenthesisCount++;

        m_incomplete.Add( decoration );
        m_lastPushWasValue = false;
        m_lastNumber = 0;
      }
    }

    /// <summary>
    /// Pops the last element and returns null for an empty list instead of throwing.
    /// </summary>
    private static object RemoveLast( ArrayList list )
    {
      if( list.Count == 0 )
        return null;

      object o = list[ list.Count - 1 ];
      list.RemoveAt( list.Count - 1 );

      return o;
    }

#endregion
  }
}
