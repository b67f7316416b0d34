/*
 * Keeps the mapping for the visit-history check and provides IsAny, which is true when an HL7
 * event equals any listed type and false for an empty list.
 */
using LORLANIX.HL7.Parser;
using System.Linq;

namespace LORLANIX.HL7.BIConvertor
{
    public partial class cMapTypeCheckModuleVisitHistory : IMapTypeCheck
    {
        public cMapTypeCheckModuleVisitHistory(IMapping mapping)
        {
            Mapping = mapping;
        }

        private IMapping Mapping { get; set; }

        private static bool IsAny(HL7EventType value, params HL7EventType[] items)
        {
            return items.Any(i => value == i);
        }
    }
}
