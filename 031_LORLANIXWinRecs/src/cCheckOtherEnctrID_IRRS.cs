/*
 * Reports whether cFetchOtherEnctrID_IRRS.Fetch finds any row for the module. It returns true when
 * the first table has rows, and false for a null or empty DataSet; the DataSet is disposed on
 * every path.
 */
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.WinRecs
{
    public static class cCheckOtherEnctrID_IRRS
    {
        //********************************************************************************
        public static bool Execute(IModule module)
        {
            DataSet dataSet = cFetchOtherEnctrID_IRRS.Fetch(module);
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
