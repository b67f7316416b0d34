/*
 * Holds one row of layout-condition data and evaluates it against a value taken from a message.
 */
namespace LORLANIX.HL7.BIConvertor
{
    internal class LayoutCondition : IMappingCondition
    {
        public LayoutCondition(int recordId, int conditionIndex, string comments, string indexKey, LayoutCheckValue checkValue, Operation operation)
        {
            this.RecordID = recordId;
            this.ConditionIndex = conditionIndex;
            this.Comments = comments;
            this.IndexKey = indexKey;
            this.CheckValue = checkValue;
            this.Operation = operation;
        }

        /// <summary>
        /// This is a FK to the layout from which the Condtion data was pulled
        /// </summary>
        public int RecordID { get; }

        public string IndexKey { get; }

        public int ConditionIndex { get; }

        public string Comments { get; }
        
        public LayoutCheckValue CheckValue { get; }

        public Operation Operation { get; }

        /// <summary>
        /// Copies the incoming value's string into a TransmissionValue, then lets the typed check
        /// value pick the Operation overload; for example, an Int32 check of 5 with Equals against
        /// "5" returns true.
        /// </summary>
        public bool Evaluate(IMappingConditionTransmissionValue transmissionValue)
        {
            var checkValue = new TransmissionValue(transmissionValue);
            return CheckValue.Evaluate(Operation, checkValue);
        }

        public override string ToString()
        {
            // Produces text such as "ABC".Equals(IndexKey:K1).
            return $"{CheckValue}.{Operation}(IndexKey:{IndexKey})";
        }
    }
}
