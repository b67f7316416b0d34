/*
 * Disposable, enumerable list of visit-history fields of one list type, filled for a user id, with
 * a second enumeration that comes back sorted.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClassInterfaces
{
    public interface IVisitHistoryFields : IEnumerable<IVisitHistoryField>, IDisposable
    {
        eVisitHistoryType VisitHistoryListType { get; }
        bool IsUpdated { get; set; }

        void FillList(long userID);
        IEnumerable GetEnumeratorSort();
    }
}
