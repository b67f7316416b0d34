/*
 * Resolves an OCAN type code to its ValidateCode in three steps: Command builds the parameterized
 * query, GetRow runs it on the shared data-access instance, and GetOCANType reads the first column
 * of the first returned row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class Get_OCAN_Type
{
    /// <summary>
    /// Resolves the code against lookup 600112 for today's date. It returns "" if nothing matches.
    /// </summary>
    public static string GetOCANType(string OCANtype)
    {
        var OCANtype_VAL = "";
        var row = GetRow(Command(OCANtype));
        if (row!= null && row.Table.Rows.Count > 0)
        {
            OCANtype_VAL = row.Table.Rows[0][0].ToString();
        }
        return OCANtype_VAL;
    }

    static DataRow? GetRow(ICommand query)
    {
        var cmd = cDataAccess.GetInstance();
        return cmd.ExecuteQuerySingleton(query);
    }

    private static ICommand Command(string OCANtype)
    {
        var cmd =  new cCommand(eCommandType.ParameterizedQuery, @"
select u.ValidateCode 
from LU_LookUps u
    join LU_LookUp_Interchange i on i.LookUpID = u.LookUpID and u.RecordID = i.RecordID
where u.LookUpID = 600112
and getdate() between u.ValidFrom and u.validto
and i.InterchangeCode = @OCANtype
", "");
        // The code is bound as a string parameter, not joined into the SQL text, and getdate()
        // checks the validity window against the database server's clock.
        cmd.Parameters.Include(new cParameter("@OCANtype", DbType.String, 50, OCANtype));
        return cmd;
    }
}
