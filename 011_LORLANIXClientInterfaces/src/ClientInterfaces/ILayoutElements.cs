/*
 * An enumerable set of layout elements that exposes its key fields, supports adding and removing,
 * and offers both an indexer and GetElement for lookup by string key.
 */
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutElements : IEnumerable<ILayoutElement>
    {
        LayoutKeyFields KeyFields { get; }

        ILayoutElement this[string key] { get; }

        ILayoutElement GetElement(string key);

        void Add(ILayoutElement layoutElement);

        bool Remove(ILayoutElement layoutElement);
    }
}
