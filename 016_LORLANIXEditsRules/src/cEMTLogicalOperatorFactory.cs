/*
 * Returns a new And or Or operator bound to the module, or null for any other operator value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public static class cEMTLogicalOperatorFactory
	{
		public static ILogicalConditionOperator Create(IModule module, eEMTLogicalConditionOperator ruleOperator)
		{
			switch (ruleOperator)
			{
				case eEMTLogicalConditionOperator.And:
					return new cEMTLogicalOperatorAnd(module);

				case eEMTLogicalConditionOperator.Or:
					return new cEMTLogicalOperatorOr(module);

				default:
					return null;
			}
		}
	}
}
