/*
 * Loads the criteria rows stored for a layout record from BAT_LayoutCriteria and wraps them in a
 * LayoutCriterias collection. Create builds the parameterized query, and Build runs it and turns
 * each returned row into a LayoutCriteria.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.ClientInterfaces
{
	internal class LayoutCriteriaFactory
	{
		private readonly IDataAccess _db;

		public LayoutCriteriaFactory(IDataAccess db)
		{
			_db = db;
		}

		public ILayoutCriterias Create(Int32 recordID)
		{
			// A record id of 0 skips the query and returns null rather than an empty collection,
			// so callers must check for null.
			if (recordID == 0) return null;
			return new LayoutCriterias(Build(LayoutCriteriaCommand(recordID)));
		}

		private IEnumerable<ILayoutCriteria> Build(ICommand command)
		{
			var result = new List<ILayoutCriteria>();
			_db.ExecuteQuery(command, dr =>
			                          {
				                          // Each row supplies the field key, the search type read
				                          // from BetweenSearch with Equals given as the default,
				                          // and the recode id.
				                          ILayoutCriteria layoutCriteria = new LayoutCriteria(dr.ToString("FieldKey"),
				                                                                              dr.ToEnum("BetweenSearch",
				                                                                                        LayoutCriteriaSearchType.Equals),
				                                                                              dr.ToInt32("ReCodeID"));
				                          result.Add(layoutCriteria);
			                          });

			return result;
		}

		private static ICommand LayoutCriteriaCommand(Int32 recordID)
		{
			var command = new cCommand(eCommandType.ParameterizedQuery, @"select RecordID,FieldKey,BetweenSearch,ReCodeID from BAT_LayoutCriteria with (nolock) where RecordID = @RecordID", "");
			command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, recordID));
			return command;
		}
	}

}
