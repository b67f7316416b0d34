/*
 * A disposable set of Int64 links that adds a link and reports whether a given link is valid.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IEMTProfileLinks : IDisposable
    {
        void Include(Int64 link);

        Boolean IsValidLink(Int64 link);
    }
}
