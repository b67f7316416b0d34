/*
 * A disposable, enumerable set of file layouts with an int indexer, a count and an add method.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.FileCreate;

public interface IFileLayouts : IEnumerable<IFileLayout>, IEnumerable, IDisposable
{
    IFileLayout this[int key] { get; set; }

    int Count { get; }

    void Include(IFileLayout fileLayout);
}
