/*
 * Table contract for interface rows, with lookups by record id and by interchange code, each of
 * which can return any number of matching rows.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpInterfaceTable : ICachedTable
    {
        IEnumerable<ICachedLookUpInterfaceRow> InterfaceRows { get; }

        IEnumerable<ICachedLookUpInterfaceRow> FindByRecordId(int recordId);
        IEnumerable<ICachedLookUpInterfaceRow> FindByInterchangeCode(string interchangeCode);
    }
}
