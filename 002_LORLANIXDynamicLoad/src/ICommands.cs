/*
 * Disposable, enumerable batch of commands, grown one by one or by whole batches.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DynamicLoad
{
    public interface ICommands : IEnumerable<ICommand>, IDisposable
    {
        void Include(ICommand command);
        void Import(ICommands commands);
    }
}
