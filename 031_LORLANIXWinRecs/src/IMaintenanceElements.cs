/*
 * Declares what a maintenance screen's record holder exposes: the record's identity and state,
 * field values read and written as strings by key, lookup of work areas, the New, Fill, Save and
 * Clear record calls, access checks and search queries. Changes of record state and termination
 * reach listeners through its two events.
 */
namespace LORLANIX.WinRecs;

public interface IMaintenanceElements
{
	/// <summary>
	/// Raised with an eMaintRecordState value: None, Idle, New, Read or Edit.
	/// </summary>
	event UpdateMaintenanceStateEventHandler UpdateRecordState;
	event MaintenanceTerminateEventHandler   MaintenanceTerminate;

	LORLANIX.ClassInterfaces.ICoreController    CoreController       {get;}

	bool UseMultipleWorkArea { get; }

	IMaintenanceWorkType       MaintenanceWorkType { get; set; }
	IMaintenanceMenuNodes      MaintenanceMenuNodes{ get; }
    cMaintenanceProfileLinks RegionalLinks        {get;}
    cMaintenanceProfileLinks HospitalLinks        {get;}

    cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes{get;set;}
    cMaintenanceMultipleList           MaintenanceMultipleList          {get;set;}
    IMaintenanceValidate               MaintenanceValidate              {get;   }

    string             Caption       {get;}
    string             Label         {get;}
    long  RecordID        {get;}
    eMaintRecordState  RecordState   {get;set;}
    /// <summary>
    /// The indexer both reads and writes, so every field value passes through it as a string,
    /// whatever its real type.
    /// </summary>
    string this[string key]{ get; set; }

    /// <summary>
    /// The two overloads resolve a work area either from its type alone or from a full attribute
    /// set.
    /// </summary>
    IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType);
    IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes);
	void                     Clear();

	/// <summary>
	/// New takes a select ID while Fill takes a record ID; both are long, matching RecordID.
	/// </summary>
	void                    New(long selectID);
	void                   Fill(long recordID);
	void                   Save();

	bool             CheckAccess(eAccessCheck accessCheck);
	IQuerySearch    GetQuerySearch();
	IQuerySearch      GetQueryNew();

	/// <summary>
	/// Takes another IMaintenanceElements, so one set of elements can be given defaults from
	/// another.
	/// </summary>
	void              DefaultElements(IMaintenanceElements elements);
	bool              NeedsInterchangeIn();
	void                     Terminate();
}
