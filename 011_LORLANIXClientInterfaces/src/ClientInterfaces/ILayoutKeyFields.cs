/*
 * Contract for an enumerable set of layout key fields that can also be fetched by occurrence or by
 * key.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutKeyFields : IEnumerable<ILayoutKeyField>
    {
        IEnumerable LayoutKeyByOccurrence(int occurrence);
        ILayoutKeyField this[string key] { get; }
        int OccurrenceSetCount { get; }
    }
}
