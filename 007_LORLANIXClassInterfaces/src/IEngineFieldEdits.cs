/*
 * A disposable, enumerable list of IFieldEdit values with a count and an Include method that adds
 * one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IEngineFieldEdits : IEnumerable<IFieldEdit>, IDisposable
    {

        Int32 Count { get; }

        void Include(IFieldEdit fieldEdit);
    }
}
