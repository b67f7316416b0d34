/*
 * Looks up a stored module type string for an institution number. It runs a parameterized join of
 * INST_LookUp and INST_Interchange on RecordID, filtered by InterchangeCode. The layout checks in
 * this namespace treat a null result as no match.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public class GalnevikModuleTypeGetter
    {
        private readonly IDataAccess db;

        private const string ModuleTypeQuery = @"
select l.FilterLink 
from INST_LookUp l with (nolock) 
inner join INST_Interchange i with (nolock) 
    on l.RecordID = i.RecordID 
where i.InterchangeCode = @InterchangeCode
";

        public GalnevikModuleTypeGetter(IDataAccess db)
        {
            this.db = db;
        }

        public string GetModuleType(string institutionNumber)
        {
            var cmd = new cCommand(eCommandType.ParameterizedQuery, ModuleTypeQuery, "");
            // The institution number is bound as a 50-character string parameter named
            // @InterchangeCode, so it is matched against Interchange codes and not against
            // RecordID.
            cmd.Parameters.Include(new cParameter("@InterchangeCode", DbType.String, 50, institutionNumber));

            // The scalar result is cast straight to string, so FilterLink must come back as a
            // string or as null.
            return (string)db.ExecuteScalar(cmd);
        }
    }
}
