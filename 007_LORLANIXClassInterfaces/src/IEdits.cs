/*
 * IEdit is a disposable check tied to a module and message key that validates one occurrence
 * number into an IMessages sink. IEdits gathers edits and validates with the same arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace LORLANIX.ClassInterfaces
{
    public interface IEdit : IDisposable
    {
        IModule Module { get; }
        String MessageKey { get; }    
        Boolean ExternalOccurrence { get; }

        void Validate(Int32 occurrenceNumber, IMessages messages);
    }

    public interface IEdits : IEnumerable<IEdit>, IDisposable
    {
        IEdit Include(IEdit edit);

        void Validate(Int32 occurrenceNumber, IMessages messages);

    }
}
