namespace LORLANIX.WinRecs
{
	using LORLANIX.ClassInterfaces;	

	internal static class cCheckPurgeStatus
	{
		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Run check on the status of the record before purging it.
		/// </summary>
		/// <param name="coreController">Core control object.</param>
		/// <param name="recordID">RecordID to check if it can be purged.</param>
		/// <returns>True if record is ok to be removed.</returns>
		/// ------------------------------------------------------------------------------------------
		public static bool Execute(ICoreController coreController, long recordID)
		{
			if (cGetVisitDeleteStatus.Execute(recordID) == 3)
			{
				if (coreController.CoreControlDetail.User.IsLORLANIXCoder)
				{
					if (cShowMessageWindow.Execute(eMessageType.Question, "This record has been deleted as a result of a chart modification. If it is purged before a correction file is created, CIHI will not be notified about the record status. Continue to Purge anyway?") == eMessageResponse.NO)
					{
						return false;
					}
					return true;
				}
				else
				{
					//Curren user cannot purge the record
					cShowMessageWindow.Execute(eMessageType.Information, "This record has been deleted as a result of a chart modification and cannot be purged until a correction file is created");
					return false;
				}
			}

			if (cGetVisitFileCreateStatus.Execute(recordID) == "Y")
			{
				if (cShowMessageWindow.Execute(eMessageType.Question, "This record was processed during file create. If it is purged before a correction file is created, CIHI will not be notified about the record status. Continue to Purge anyway?") == eMessageResponse.NO)
				{
					return false;
				}
			}
			return true;
		}
	}
}
