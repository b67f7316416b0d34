/*
 * A disposable, enumerable command set that can add one command, take in another set, or be
 * cleared.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.ClassInterfaces
{
    public interface ICommands : IEnumerable<ICommand>, IDisposable
    {
        void Include(ICommand command);

        void Import(ICommands commands);

        void Clear();
    }

}
