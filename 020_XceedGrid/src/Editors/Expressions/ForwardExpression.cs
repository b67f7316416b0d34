/*
 * Wraps another evaluable expression and passes CanEvaluate and Value through unchanged. The
 * Parenthesis flag affects only ToString, adding '(' and ')' around the inner text.
 * ExpressionBuilder uses it to keep a closed group visible as one operand.
 */
using System;

namespace Xceed.Grid.Editors.Expressions
{
  internal class ForwardExpression : Expression
  {
#region CanEvaluate Property

    public override bool CanEvaluate
    {
      get
      {
        return m_inner.CanEvaluate;
      }
    }

#endregion

#region Value Property

    public override double Value
    {
      get
      {
        return m_inner.Value;
      }
    }

    #region Parenthesis Property

    public bool Parenthesis
    {
      get
      {
        return m_parenthesis;
      }
    }

    #endregion

#endregion

    #region ToString Method

    public override string ToString()
    {
      if(m_parenthesis)
        return "(" + m_inner.ToString() + ")";

      return m_inner.ToString();
    }

#endregion

#region Constructors

    /// <summary>
    /// The inner expression must already be evaluable, so its Value can always be requested; a
    /// Decoration here throws from its own CanEvaluate.
    /// </summary>
    public ForwardExpression( Expression inner, bool parenthesis )
    {
      if( inner == null )
      {
        throw new ArgumentNullException( "inner" );
      }

      if( !inner.CanEvaluate )
      {
        throw new ArgumentException( "The inner expression cannot be evaluated.", "inner" );
      }

      m_inner = inner;
      m_parenthesis = parenthesis;
    }

    public ForwardExpression( Expression inner ) : this( inner, false )
    {
    }

#endregion

#region private Fields

    private Expression m_inner = null;
    private bool m_parenthesis = false;
    #endregion
  }
}
