/*
 * Numbers the batch grouper settings one after another from 0 to 10, from module ID to a validity
 * flag.
 */
namespace LORLANIX.WinRecs;

public enum eBatchGrouperSetting
{
	ModuleID						= 0,
	InstitutionSystem				= 1,
	InstitutionDisplay				= 2,
	BatchYear						= 3,
	DateFrom						= 4,
	DateTo							= 5,
	FlagForCorrection				= 6,
	StoreOptimizedData				= 7,
	PurgeOptimizedDataAfter			= 8,
	BatchRecordListSQL				= 9,
	IsValid							= 10
}	//END ENUMERATION
