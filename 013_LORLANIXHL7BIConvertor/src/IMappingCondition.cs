/*
 * Declares a condition, keyed by an index key, that is evaluated against a transmission value
 * readable as text or as an integer.
 */
using System;

namespace LORLANIX.HL7.BIConvertor
{
    public interface IMappingCondition
    {
        int RecordID { get; }
        string IndexKey { get; }

        bool Evaluate(IMappingConditionTransmissionValue transmissionValue);
    }

    public interface IMappingConditionTransmissionValue
    {
        string AsString();
        /// <summary>
        /// The nullable return lets an implementation report that no integer is available.
        /// </summary>
        Int32? AsInt32();
    }
}
