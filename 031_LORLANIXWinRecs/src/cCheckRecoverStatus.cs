namespace LORLANIX.WinRecs
{
	using LORLANIX.ClassInterfaces;	

	internal static class cCheckRecoverStatus
	{
		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Run check on the status of the record before recovering it.
		/// </summary>
		/// <param name="recordID">RecordID to check if it can be recovered.</param>
		/// <returns>True if record is ok to be recovered.</returns>
		/// ------------------------------------------------------------------------------------------
		public static bool Execute(long recordID)
		{
			if (cGetVisitDeleteStatus.Execute(recordID) == 3)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "This record has been deleted as a result of a chart modification and cannot be recovered");
				return false;
			}
			return true;
		}
	}
}
