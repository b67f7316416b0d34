/*
 * Names a cached query by its lookup and a single record id, for fetching one row by key.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
	public class RecordIdCachedQuery : ICachedQuery
	{
		public RecordIdCachedQuery(LookUpId lookUpId, int recordId)
		{
			LookUpId = lookUpId;
			RecordId = recordId;
		}
		public LookUpId LookUpId { get; }

		public int RecordId { get; }
		
	}
}
