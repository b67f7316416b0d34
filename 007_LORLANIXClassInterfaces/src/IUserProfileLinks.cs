/*
 * Enumerable set of profile links, indexed by long link id, with calls to include, test, select,
 * show, reset and clear links and to return a default id.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClassInterfaces
{
    public interface IUserProfileLinks : IEnumerable<IUserProfileLink>
    {
        int Count { get; }
        IUserProfileLink this[long key] { get; }
        void Include(long linkID);
        void Clear();
        bool HasLink(long linkID);
        void SelectLink(long linkID);
        void ShowAllLinks();
        void ResetLinks();
        long DefaultLink();
    }
}
