/*
 * Loads the key-field rows for one layout record from BAT_LayoutKeys and builds a LayoutKeyField
 * from each row. It rejects any repeat of the same key, set and sequence, then groups the rows
 * into a LayoutKeyFields collection. Create is the public entry point, and record id zero never
 * reaches the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutKeysFactory
	{
		private static readonly ILogger _logger = Log.GetLogger();

		private readonly IDataAccess db;

		public LayoutKeysFactory(IDataAccess db)
		{
			this.db = db;
		}

		public LayoutKeyFields Create(int layoutRecordId)
		{
			// Id zero yields an empty collection without a query, so its KeySetCount is 0.
			if (layoutRecordId == 0)
			{
				return new LayoutKeyFields(new LayoutKeyField[0]);
			}

			IEnumerable<LayoutKeyField> keyFields = GetKeyFields(layoutRecordId);

			// The check runs on the fully built list before grouping, and a duplicate throws, so
			// no partial collection is returned.
			CheckForDuplicates(keyFields, layoutRecordId);

			return new LayoutKeyFields(keyFields);
		}

		private IEnumerable<LayoutKeyField> GetKeyFields(int layoutRecordId)
		{
			List<LayoutKeyField> result = new();

			ICommand cmd = GetLayoutKeysCommand(layoutRecordId);

			db.ExecuteQuery(cmd, dr =>
			{
				string indexOrFieldKey = dr.ToString("IndexOrFieldKey");
				int keySetId = dr.ToInt("KeySetId");
				int sequence = dr.ToInt("Sequence");
				// A null CheckKey becomes Optional, and any other value keeps only its three known
				// bits.
				var properties = LayoutKeyFieldProperties.Create(dr.ToInt32Nullable("CheckKey"));
				bool ignoreIfBlank = dr.ToBoolean("IgnoreIfBlank");
				string comments = dr.ToString("Comments");
				string hl7Event = dr.ToString("HL7Event");

				result.Add(new LayoutKeyField(indexOrFieldKey, keySetId, sequence, properties, ignoreIfBlank, comments, hl7Event));
			});

			return result;
		}

		private static ICommand GetLayoutKeysCommand(int recordID)
		{
			// Occurrence is aliased to KeySetId, and a null HL7Event becomes an empty string. Rows
			// arrive ordered by set and then sequence, and grouping keeps that order inside each
			// set.
			var cmd = new cCommand(eCommandType.ParameterizedQuery,
				@"
select 
    RecordID, 
    FieldKey as IndexOrFieldKey, 
    Occurrence as KeySetId, 
    Sequence, 
    CheckKey, 
    IgnoreIfBlank,
    Comments,
    HL7Event = isnull(HL7Event, '')
from BAT_LayoutKeys with (nolock) 
where RecordID = @RecordID 
order by Occurrence, Sequence "
			);

			cmd.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, recordID));

			return cmd;
		}

		private static void CheckForDuplicates(IEnumerable<LayoutKeyField> keyFields, int layoutRecordId)
		{
			var duplicates = keyFields.GroupBy(f => new {f.IndexOrFieldKey, f.KeySetId, f.Sequence});

			foreach (var duplicate in duplicates)
			{
				// Two rows with key FK1, set 1 and sequence 2 form one group of count 2; the first
				// such group is logged and then thrown.
				if (duplicate.Count() == 1) continue;

				var ex = new ApplicationException($"Duplicate field key of '{duplicate.ElementAt(0)}' found " +
					$"in BAT_LayoutKeys for RecordID of {layoutRecordId}.");

				_logger.Exception(ex);

				throw ex;
			}
		}
	}
}
