/*
 * A disposable collection of field conditions that is counted, enumerated, read by string key and
 * grown through Include.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace LORLANIX.ClassInterfaces
{
    public interface IFieldConditions : IEnumerable<IFieldCondition>, IDisposable
    {

        Int32 Count { get; }

        IFieldCondition this[String key] { get; }

        void Include(IFieldCondition condition);

    }



}
