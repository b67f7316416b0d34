/*
 * Immutable pair of a module ID and a record ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.QueueWorker;

public class ModuleRecordId{
	public ModuleRecordId(eModuleID moduleID, long recordID){
		ModuleID = moduleID;
		RecordID = recordID;
	}

	public eModuleID ModuleID { get; }
	public long RecordID { get; }

	/// <summary>
	/// Sentinel built from the enum's default and record zero.
	/// </summary>
	public static readonly ModuleRecordId Empty = new(default, 0);
}
