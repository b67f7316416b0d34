/*
 * Runs an ICommand through the shared cDataAccess instance and reduces the first table of the
 * result to one scalar or an existence flag. A null DataSet is treated as no rows.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public class CommandRunner
    {
        /// <summary>
        /// Only exactly one row yields its first column. Zero or several rows return defaultResult
        /// unchanged.
        /// </summary>
        public virtual string ExecuteSingleOrDefault(ICommand command, string defaultResult)
        {
            string result = defaultResult;
            using (var dataSet = Execute(command))
            {
                if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
                {
                    result = dataSet.Tables[0].Rows[0][0].ToString();
                }
            }
            return result;
        }

        public virtual bool ExecuteExists(ICommand command)
        {
            bool result = true;
            using (var dataSet = Execute(command))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    result = false;
                }
            }
            return result;
        }

        public virtual DataSet Execute(ICommand command)
        {
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
    }
}
