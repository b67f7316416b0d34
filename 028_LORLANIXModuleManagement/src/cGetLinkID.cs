/*
 * Looks up a record's LinkID and EnctrID and returns them as a two-element list in that order. A
 * non-positive record ID or a missing row gives {0, 0}.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.ModuleManagement;

internal static class cGetLinkID
{
    public static List<long> Execute(long recordID)
    {
        if (recordID <= 0)
            return new List<long>() { 0, 0 };

        SqlCommand sql = new SqlCommand("select top 1 LinkID, EnctrID from VH_Record with (nolock) where RecordID = @rID");
        sql.Parameters.Add(new SqlParameter("@rID", recordID));

        using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(sql);

        if (ds == null || ds.Tables[0].Rows.Count == 0)
            return new List<long>() { 0, 0 };

        // Each value goes through ParseLong, and callers index the list as [0] for LinkID and [1]
        // for EnctrID.
        return new List<long>() { cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString()), cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString()) };
    }
}
