/*
 * Search contract for cached lookups: single-row finds by record-id query, by interchange and by
 * validation code, plus two queries that return a SearchResult.
 */
using System.Collections.Concurrent;
using LORLANIX.DataAccess.Cache;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUps
    {
        ICachedLookUpRow FindByKey(RecordIdCachedQuery recordId);

        SearchResult Find(CachedQuery query);

        SearchResult FindAll(CachedQuery query);

        ICachedLookUpRow FindByInterchange(CachedQuery query);

        ICachedLookUpRow FindByValidationCode(CachedQuery query);
    }
}
