using System;
using System.Linq;
using LORLANIX.HL7.BIConvertor.DataLayer;

namespace LORLANIX.HL7.BIConvertor
{
    public class MapTypeLayoutConditionsOnly : IMapTypeCheck
    {
        public MapTypeLayoutConditionsOnly(IMapping mapping)
        {
            Mapping = mapping;
        }

        private IMapping Mapping { get; }

        /// <summary>
        /// A null Conditions list rejects the message, while an empty one accepts it because All
        /// over no items is true; evaluation stops at the first failing condition.
        /// </summary>
        public bool Check(IHL7ProcessingState hl7)
        {
            if (Mapping.Conditions == null)
            {
                return false;
            }

            return Mapping.Conditions.All(c => CheckCondition(c, hl7));
        }

        private bool CheckCondition(IMappingCondition condition, IHL7ProcessingState hl7)
        {
            var transmissionValue = GetTransmissionValue(hl7, condition.IndexKey);
            return condition.Evaluate(transmissionValue);
        }

        private TransmissionValue GetTransmissionValue(IHL7ProcessingState hl7, string indexKey)
        {
            // The condition's IndexKey names the mapping element to fill from the message; the
            // filled text is trimmed, and a null element gives a null value.
            return new TransmissionValue(Mapping.MappingElements[indexKey]?.Fill(hl7)?.Trim());
        }
    }
}
