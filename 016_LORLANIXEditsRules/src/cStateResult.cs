/*
 * Holds what a state decided for one occurrence of one field: whether it is enabled, its status,
 * and whether its value should be cleared. Unset options default to enabled, no status and no
 * clearing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class cStateResult : IStateResult
    {
        public cStateResult(string fieldKey, int occurrenceNumber, eFieldEnabled fieldEnabled = eFieldEnabled.Enable, eFieldStatus fieldStatus = eFieldStatus.None, bool clearValue = false)
        {
            FieldKey = fieldKey;
            OccurrenceNumber = occurrenceNumber;
            FieldEnabled = fieldEnabled;
            FieldStatus = fieldStatus;
            ClearValue = clearValue;
        }
        public string FieldKey { get; set; }
        public int OccurrenceNumber { get; set; }
        public eFieldEnabled FieldEnabled { get; set; }
        public eFieldStatus FieldStatus { get; set; }
        public bool ClearValue { get; set; }
    }
}
