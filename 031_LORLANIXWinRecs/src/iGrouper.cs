namespace LORLANIX.WinRecs;
/// <summary>
/// For loading WinRecs Or 3MHIS grouper
/// </summary>
internal interface IBatchGrouperType
{
	string   Title   {get;}
	/// <summary>
	/// Runs the grouper chosen by this type; Title names it for display.
	/// </summary>
	void   Execute();
}	//END INTERFACE
/// <summary>
/// For loading WinRecs Or 3MHIS grouper
/// </summary>
public interface IBatchGrouper
{
	//event
	event UpdateGrouperProgressCountHandler UpdateGrouperProgressCount;
	/// <summary>
	/// Progress events are raised during Execute; handlers receive a count or a progress value as
	/// an int.
	/// </summary>
	event UpdateGrouperProgressHandler      UpdateGrouperProgress     ;
	//property
	LORLANIX.ClassInterfaces.IModule Module {get;}
	//function
	bool CheckBatchYear           (                     );
	/// <summary>
	/// The Check methods are preconditions to test before Execute; each returns false when the
	/// batch cannot run.
	/// </summary>
	bool CheckHasBatchRecordLocks (                     );
	bool CheckEarlierDateRange    (                     );
	bool CheckModuleAccess        (                     );
	bool CheckModuleWriteAccess   (                     );
	void Execute                  (                     );
}	//END INTERFACE
