/*
 * Opens Windows Explorer on the given folder and does nothing for an empty name.
 */
namespace LORLANIX.WinRecs
{
	using System.Diagnostics;

	/// <summary>
	/// ShowWindowsExplorer
	/// </summary>
	/// <History>V3.6-Aug22</History>
	internal static class cShowWindowsExplorer
	{
		/// <summary>
		/// Execute
		/// </summary>
		/// <History>V3.6-Aug22</History>
		public static void Execute(string folderName)
		{
			if (folderName.Length == 0)
			{
				return;
			}

			// Any failure to start Explorer is swallowed.
			try
			{
				Process.Start("explorer.exe", folderName);
			}
			catch
			{
			}
		}
	}
}
