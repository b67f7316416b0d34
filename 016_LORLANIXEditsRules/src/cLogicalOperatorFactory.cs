/*
 * Returns a new And or Or evaluator bound to the module for the given code, or null for any other
 * code.
 */
namespace LORLANIX.EditsRules
{
    public static class cLogicalOperatorFactory
    {
        public static LORLANIX.ClassInterfaces.ILogicalConditionOperator Create(LORLANIX.ClassInterfaces.IModule module, LORLANIX.EditsRules.eLogicalConditionOperator ruleOperator)
        {
            switch (ruleOperator)
            {
                case LORLANIX.EditsRules.eLogicalConditionOperator.And: return new cLogicalOperatorAnd(module);
                case LORLANIX.EditsRules.eLogicalConditionOperator.Or: return new cLogicalOperatorOr(module);
            }
            return null;
        }
    }
}
