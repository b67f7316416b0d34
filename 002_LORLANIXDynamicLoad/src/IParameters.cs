/*
 * Name-indexed, enumerable, disposable set of command parameters, filled through Include.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DynamicLoad
{
    public interface IParameters : IEnumerable<IParameter>, IDisposable
    {
        IParameter this[string key] { get; }
        void Include(IParameter parameter);
    }
}
