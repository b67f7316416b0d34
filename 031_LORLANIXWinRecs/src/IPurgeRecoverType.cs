/*
 * Pairs a title and recover and purge counts with the Recover and Purge operations.
 */
namespace LORLANIX.WinRecs;

internal interface IPurgeRecoverType
{
	string Title        {get;}
	int    RecoverCount {get;}
	int    PurgeCount   {get;}

	void Recover();
	void Purge();
}	//END INTERFACE
