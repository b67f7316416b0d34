/*
 * Base for non-numeric markers such as parentheses. CanEvaluate and Value both throw instead of
 * returning, so passing a decoration where evaluability is checked raises
 * InvalidOperationException rather than yielding false.
 */
using System;

namespace Xceed.Grid.Editors.Expressions
{
  internal abstract class Decoration : Expression
  {
#region CanEvaluate Property

    public override bool CanEvaluate
    {
      get
      {
        throw new InvalidOperationException( "An attempt was made to evaluate a decorative element which does not expose a mathematical value." );
      }
    }

#endregion

#region Value Property

    public override double Value
    {
      get
      {
        throw new InvalidOperationException( "An attempt was made to evaluate a decorative element which does not expose a mathematical value." );
      }
    }

#endregion
  }
}
