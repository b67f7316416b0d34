/*
 * Base for stat functions whose totals can be seeded from a previous instance through
 * InitRunningStat.
 */
using System;

namespace Xceed.Grid.Stats
{
  internal abstract class RunningStatFunctionBase : StatFunctionBase
  {
    public RunningStatFunctionBase( Type resultDataType, Type accumulationDataType )
      : base( resultDataType, accumulationDataType )
    {
    }

    public abstract void InitRunningStat( StatFunctionBase previousStatFunction );
  }
}
