/*
 * Reports whether cFetchOtherEnctrIDDelete_IRRS.Fetch finds any row for the module. It returns
 * true when the returned DataSet's first table has rows, and false when the DataSet is null or
 * empty.
 */
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.WinRecs
{
    public static class cCheckOtherEnctrDeleteIRRS
    {
        //********************************************************************************
        public static bool Execute(IModule module)
        {
            DataSet dataSet = cFetchOtherEnctrIDDelete_IRRS.Fetch(module);
            using (dataSet)
            {
                if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
