/*
 * Shows the report selection dialog modally with the given controller, module, record key, search
 * text, care type and optional DataSet, then disposes it. Any exception while creating or showing
 * it is caught and discarded.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	internal static class cLaunchReportSelect
	{
		public static void Execute (ICoreController coreController, IModule module, long recordKey, string searchString, string careType, DataSet dataSet = null)
		{
			try
			{
				fReportSelect fActual = new fReportSelect(coreController, module, recordKey, searchString, careType, dataSet);
				fActual.ShowDialog();
				fActual.Dispose();
			}
			catch
			{
			}
		}
	}
}
