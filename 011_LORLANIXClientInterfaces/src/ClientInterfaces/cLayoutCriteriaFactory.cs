/*
 * Loads the layout criteria stored for a record ID and wraps them in a cLayoutCriterias keyed by
 * field. A record ID of 0 returns null without running a query; otherwise each returned row
 * becomes one cLayoutCriteria.
 */
using System.Collections.Generic;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    internal static class cLayoutCriteriaFactory
    {
        public static ILayoutCriterias Create(int recordID)
        {
            if (recordID == 0) return null;
            return new cLayoutCriterias(Build(Command(recordID)));
        }

        private static IEnumerable<ILayoutCriteria> Build(ICommand command)
        {
            var result = new List<ILayoutCriteria>();
            cDataAccess.GetInstance().ExecuteQuery(command,
                dr =>
                {
                    // BetweenSearch is read as the search type with Equals passed as the second
                    // argument, and ReCodeID as the recode ID; both Criteria texts stay empty.
                    ILayoutCriteria criteria = new cLayoutCriteria(dr.ToString("FieldKey"),
                        dr.ToEnum("BetweenSearch", LayoutCriteriaSearchType.Equals),
                        dr.ToInt32("ReCodeID"));
                    result.Add(criteria);
                });
            return result;
        }

        private static ICommand Command(int recordID)
        {
            var strSearchClause = new StringBuilder();
            strSearchClause.Append("select RecordID,FieldKey,BetweenSearch,ReCodeID from BAT_LayoutCriteria with (nolock) where RecordID = ");
            strSearchClause.Append(recordID.ToString());

            return new cCommand(eCommandType.TextAdHocQuery, strSearchClause.ToString());
        }
    }
}
