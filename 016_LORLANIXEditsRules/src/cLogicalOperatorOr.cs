/*
 * Evaluates an OR logical condition, passing as soon as one field condition or nested logical
 * condition validates. Occurrence handling matches the And operator: an explicit occurrence is
 * checked directly. Otherwise a group with MultipleIndex above 0 is walked occurrence by
 * occurrence, and any passing occurrence makes the result true.
 */
namespace LORLANIX.EditsRules
{
    public class cLogicalOperatorOr : LORLANIX.ClassInterfaces.ILogicalConditionOperator
    {
        public cLogicalOperatorOr(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Module = module;
        }

        private LORLANIX.ClassInterfaces.IModule Module { get; set; }

        /// <summary>
        /// There is no one-argument overload here, and the isMultiple argument is not read.
        /// </summary>
        public bool Execute(LORLANIX.ClassInterfaces.ILogicalCondition condition, bool isMultiple, int occurrence)
        {
            if (occurrence > 0)
            {
                return ExecuteCondition(condition, false, occurrence);
            }
            if (condition.MultipleIndex > 0)
            {
                return ExecuteMultiple(condition);
            }
            else
            {
                return ExecuteCondition(condition, false, -1);
            }
        }

        private bool ExecuteMultiple(LORLANIX.ClassInterfaces.ILogicalCondition condition)
        {
            bool Valid = false;
            int occurrencesCount = 0;
            // With no OccCount field in the group the count stays 0 and the result is false. With
            // several such fields, the element count of the last one is used.
            foreach (LORLANIX.ClassInterfaces.IField field in Module.Fields.GetFieldGroupMultiple(condition.MultipleIndex))
            {
                if (field.FieldDetail.FieldDataType == LORLANIX.ClassInterfaces.eFieldDataType.OccCount)
                {
                    occurrencesCount = field.FieldElements.Count;
                }
            }
            for (int occurrence = 1; occurrence <= occurrencesCount; occurrence++)
            {
                if (ExecuteCondition(condition, true, occurrence))
                {
                    Valid = true;
                }
            }
            return Valid;
        }

        /// <summary>
        /// Field conditions are tried before logical ones, and the first that validates returns
        /// true. Null or empty lists add nothing, so a condition with no children gives false, the
        /// opposite of the And operator. Example: two field conditions false and one nested
        /// condition true gives true.
        /// </summary>
        private bool ExecuteCondition(LORLANIX.ClassInterfaces.ILogicalCondition condition, bool isMultiple, int occurrence)
        {
            if (condition.FieldConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.IFieldCondition fieldCondition in condition.FieldConditions)
                {
                    if (fieldCondition.Validate(isMultiple, occurrence))
                    {
                        return true;
                    }
                }
            }
            if (condition.LogicalConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.ILogicalCondition logicalCondition in condition.LogicalConditions)
                {
                    if (logicalCondition.Validate(isMultiple, occurrence))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
