/*
 * Defines the fill, find, verify and execute steps of a chart management type.
 */
namespace LORLANIX.WinRecs;

internal interface IChartManagementType
{
	void Fill   ();
	void Find   ();
	void Verify ();
	void Execute();
}	//END INTERFACE
