namespace LORLANIX.EditsRules
{
    public static class cLogicalOperatorFactory
    {
        /// <summary>
        /// Only And and Or are mapped. Any other operator returns null.
        /// </summary>
        public static LORLANIX.ClassInterfaces.ILogicalConditionOperator Create(LORLANIX.ClassInterfaces.IModule module, LORLANIX.ClassInterfaces.eLogicalConditionOperator ruleOperator)
        {
            switch (ruleOperator)
            {
                case LORLANIX.ClassInterfaces.eLogicalConditionOperator.And: return new cLogicalOperatorAnd(module);
                case LORLANIX.ClassInterfaces.eLogicalConditionOperator.Or: return new cLogicalOperatorOr(module);
            }
            return null;
        }
    }
}
