/*
 * Row contract for list filter entries: a filter id plus a validity period given by two dates.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpListFilterRow : ICachedRow
    {
        int FilterId { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
    }
}
