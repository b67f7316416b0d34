/*
 * Creates a chart deficiency record linked to a source module. A new ChartDeficiency module is
 * built on the source's core controller and a new record is started on it. Two of its fields then
 * receive the source's identifier value and its record key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cLaunchDeficiency
{
	public static void Execute(IModule module)
	{
		CreateDEF_Record(module);
	}

	private static void CreateDEF_Record(IModule pmodModule)
	{
		IModule DEF_Module = NewRecord(pmodModule.CoreController);

		FillFieldValues(pmodModule.CoreController, DEF_Module, pmodModule);
	}

	private static IModule NewRecord(ICoreController coreController)
	{
		IModule AC_Mod = cModuleCreate.Execute(coreController, eModuleID.ChartDeficiency);

		cRecordNew.Execute(coreController, AC_Mod, false, 0L, 0L, 0L);

		return AC_Mod;
	}

	private static void FillFieldValues(ICoreController coreController, IModule moduleDEF, IModule moduleSource)
	{
		string SourceUniqueIDFieldName;

		// CurrentDAD and CurrentSDS each read their own source field; every other module ID falls
		// back to FK30022.
		switch (moduleSource.ModuleElement.ModuleID)
		{
			case eModuleID.CurrentDAD:
				SourceUniqueIDFieldName = "FK10020";
				break;
			case eModuleID.CurrentSDS:
				SourceUniqueIDFieldName = "FK20020";
				break;
			default:
				SourceUniqueIDFieldName = "FK30022";
				break;
		}

		// Only element 1's Input value is copied.
		moduleDEF.Fields["FK2070202"].FieldElements[1]
			[eFieldValueKey.Input] =
			moduleSource.Fields[SourceUniqueIDFieldName].FieldElements[1]
				[eFieldValueKey.Input];

		// The source record key is stored as its string form.
		moduleDEF.Fields["FK2070206"].FieldElements[1]
			[eFieldValueKey.Input] =
			moduleSource.ModuleDataAccess.RecordKey.ToString();
	}
}
