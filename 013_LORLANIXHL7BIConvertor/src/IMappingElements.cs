/*
 * Declares an enumerable set of mapping elements that can be looked up by index key and added to.
 */
using System.Collections.Generic;

namespace LORLANIX.HL7.BIConvertor
{
    public interface IMappingElements : IEnumerable<IMappingElement>
    {
        IMappingElement this[string indexKey] { get; }

        void Add(IMappingElement item);
    }
}
