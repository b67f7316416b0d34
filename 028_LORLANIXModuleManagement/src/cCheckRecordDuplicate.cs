using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for record duplicate.
    /// </summary>
    static class cCheckRecordDuplicate
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="command"><see cref="ICommand">ICommand</see> object.</param>
        /// <returns>True, if duplicate, otherwise false.</returns>
        public static bool Execute(ICommand command)
        {
            // A null result or an empty first table means no duplicate was found.
            using (DataSet rs = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (rs == null || rs.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                return rs.Tables[0].Rows.Count > 0; 
            }            
        }
    }
}
