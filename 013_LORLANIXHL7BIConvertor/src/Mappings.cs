/*
 * Holds the loaded rules in load order and fills the first one whose check passes for a message.
 */
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor
{
    public class Mappings
    {

        private List<IMapping> layouts;

        public Mappings(IEnumerable<IMapping> mappings)
        {
            layouts = mappings.ToList();
        }

        public IMapping GetMapping(IHL7ProcessingState hl7)
        {
            var mapping = layouts.Find( m => m.Check(hl7));
            // No match gives a new MappingNotFound, which is never filled.
            if (mapping == null)
                return new MappingNotFound();

            mapping.Fill(hl7);

            // cMappingPostFillFactory.Create returns null for every mapping, so the ?. skips this
            // step.
            var postFill = cMappingPostFillFactory.Create(mapping);
            postFill?.Execute(hl7.Message);

            return mapping;
        }

    }
}
