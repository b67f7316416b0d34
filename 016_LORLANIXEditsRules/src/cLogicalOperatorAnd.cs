/*
 * Evaluates an AND logical condition: every field condition and every nested logical condition
 * must validate. With an occurrence it checks that one occurrence. Otherwise, for a condition tied
 * to a repeating group, it walks the group's occurrences and passes when any single occurrence
 * satisfies all children.
 */
namespace LORLANIX.EditsRules
{
    public class cLogicalOperatorAnd : LORLANIX.ClassInterfaces.ILogicalConditionOperator
    {
        public cLogicalOperatorAnd(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Module = module;
        }

        private LORLANIX.ClassInterfaces.IModule Module { get; set; }

        public bool Execute(LORLANIX.ClassInterfaces.ILogicalCondition condition)
        {
            // The one-argument form gives no occurrence, so MultipleIndex decides the path.
            return Execute(condition, false, -1);
        }

        public bool Execute(LORLANIX.ClassInterfaces.ILogicalCondition condition, bool isMultiple, int occurrence)
        {
            if (occurrence > 0)
            {
                // An explicit occurrence is checked with isMultiple false.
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
            // The occurrence count comes from the group's OccCount field. With several such fields
            // the last one wins; with none the count stays 0 and the result is false.
            foreach (LORLANIX.ClassInterfaces.IField field in Module.Fields.GetFieldGroupMultiple(condition.MultipleIndex))
            {
                if (field.FieldDetail.FieldDataType == LORLANIX.ClassInterfaces.eFieldDataType.OccCount)
                {
                    occurrencesCount = field.FieldElements.Count;
                }
            }
            // The loop does not stop at a match, so every occurrence is evaluated. With 3
            // occurrences where only occurrence 2 passes, the result is true.
            for (int occurrence = 1; occurrence <= occurrencesCount; occurrence++)
            {
                if (ExecuteCondition(condition, true, occurrence))
                {
                    Valid = true;
                }
            }
            return Valid;
        }

        private bool ExecuteCondition(LORLANIX.ClassInterfaces.ILogicalCondition condition, bool isMultiple, int occurrence)
        {
            // Field conditions are checked before logical ones, stopping at the first failure.
            // Null lists are skipped, so a condition with no children passes.
            if (condition.FieldConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.IFieldCondition fieldCondition in condition.FieldConditions)
                {
                    if (fieldCondition.Validate(isMultiple, occurrence) == false)
                    {
                        return false;
                    }
                }
            }
            if (condition.LogicalConditions != null)
            {
                foreach (LORLANIX.ClassInterfaces.ILogicalCondition logicalCondition in condition.LogicalConditions)
                {
                    if (logicalCondition.Validate(isMultiple, occurrence) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
