/*
 * Compound-key row whose subclasses must supply a filter id and a validity period.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpListFilterRow : CompoundKeyRow, ICachedLookUpListFilterRow
    {
        public abstract int FilterId { get; }
        public abstract DateTime ValidFrom { get; }
        public abstract DateTime ValidTo { get; }
    }
}
