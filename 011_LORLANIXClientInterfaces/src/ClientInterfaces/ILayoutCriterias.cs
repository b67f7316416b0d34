/*
 * A collection of layout criteria that can also be looked up by string key.
 */
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutCriterias : IEnumerable<ILayoutCriteria>
    {
        ILayoutCriteria this[string key] { get; }
    }
}
