/*
 * Maps CJRRK field keys to bundles of recalculation functions, in the same way as the CJRRH
 * factory. The common header keys follow the CJRRH ones with 5 in place of 4, for example FK50122
 * for FK40122. CJRRK_FunctionsFactory.Create builds one cFunctions subclass per recognised key.
 * That subclass's constructor Includes each cFunction for the key, all bound to the same module.
 * Each implant or cement group has a manufacturer or name key and a count key that share one count
 * function, so editing either recalculates that group's count.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_ModuleLink_Functions : cFunctions
    {
        public CJRRK_ModuleLink_Functions( IModule module)
        {
            Include( new CJRRK_SetModuleLink( module));
        }
    }
	
	public class CJRRK_ChartNumber_Functions : cFunctions
	{
		public CJRRK_ChartNumber_Functions( IModule module)
		{
			Include( new CJRRK_SetHiddenChartNumber( module));
			Include( new CJRRK_FormatFixChartNumber( module));
		}
	
	}

	public class CJRRK_UserDescription_Functions : cFunctions
	{
		public CJRRK_UserDescription_Functions( IModule module)
		{
			Include( new CJRRK_SetLookUpValues( module));
		}
	}
    public class CJRRK_InstitutionNumber_Functions : cFunctions
    {
        public CJRRK_InstitutionNumber_Functions(IModule module)
        {
            Include(new CJRRK_SetInstitutionCareType(module));
        }
    }

    public class CJRRK_HospitalProvinceCode_Functions : cFunctions
    {
        public CJRRK_HospitalProvinceCode_Functions(IModule module)
        {
            Include(new CJRRK_SetProvinceCode(module));
        }
    }

    /// <summary>
    /// The functions run in the order their Order values give. CJRRK_SetSearchDate sets its own
    /// Order to 10; the other two set none.
    /// </summary>
    public class CJRRK_SurgeryDate_Functions : cFunctions
    {
        public CJRRK_SurgeryDate_Functions(IModule module)
        {
            Include(new CJRRK_SetFiscalYear(module));
            Include(new CJRRK_SetSearchDate(module));
            Include(new CJRRK_DefaultDateTimeAdmit(module));
        }
    }

    public class CJRRK_Gender_Functions : cFunctions
    {
        public CJRRK_Gender_Functions(IModule module)
        {
            Include(new CJRRK_GenderSet(module));
        }
    }


    /// <summary>
    /// Fills the surgeon ID and name fields from the provider number through database lookups.
    /// </summary>
    public class CJRRK_ProviderNumberFunctions : cFunctions
	{
		public CJRRK_ProviderNumberFunctions( IModule module)
		{
			Include( new CJRRK_ProviderNumber_SetSurgeonInfo( module));
		}
	}
	public class CJRRK_FemoralComponentManufacturert_Functions : cFunctions
	{
		public CJRRK_FemoralComponentManufacturert_Functions(IModule module)
		{
			Include(new CJRRK_SetFemoralComponentOccCount(module));
		}
	}
	public class CJRRK_FemoralComponentOccCount_Functions : cFunctions
	{
		public CJRRK_FemoralComponentOccCount_Functions(IModule module)
		{
			Include(new CJRRK_SetFemoralComponentOccCount(module));
		}
	}

	/// <summary>
	/// The patellar group uses the FK513xx keys, and the tibial groups below use FK511xx and
	/// FK512xx, so the same key block number refers to different components in CJRRK and CJRRH.
	/// </summary>
	public class CJRRK_PatellarComponentManufacturer_Functions : cFunctions
	{
		public CJRRK_PatellarComponentManufacturer_Functions(IModule module)
		{
			Include(new CJRRK_SetPatellarComponentOccCount(module));
		}
	}
	public class CJRRK_PatellarComponentOccCount_Functions : cFunctions
	{
		public CJRRK_PatellarComponentOccCount_Functions(IModule module)
		{
			Include(new CJRRK_SetPatellarComponentOccCount(module));
		}
	}

	public class CJRRK_TibialComponentManufacturer_Functions : cFunctions
	{
		public CJRRK_TibialComponentManufacturer_Functions(IModule module)
		{
			Include(new CJRRK_SetTibialComponentOccCount(module));
		}
	}
	public class CJRRK_TibialComponentOccCount_Functions : cFunctions
	{
		public CJRRK_TibialComponentOccCount_Functions(IModule module)
		{
			Include(new CJRRK_SetTibialComponentOccCount(module));
		}
	}

	public class CJRRK_TibialInsertManufacturer_Functions : cFunctions
	{
		public CJRRK_TibialInsertManufacturer_Functions(IModule module)
		{
			Include(new CJRRK_SetTibialInsertOccCount(module));
		}
	}
	public class CJRRK_TibialInsertOccCount_Functions : cFunctions
	{
		public CJRRK_TibialInsertOccCount_Functions(IModule module)
		{
			Include(new CJRRK_SetTibialInsertOccCount(module));
		}
	}

	public class CJRRK_CementDetailName_Functions : cFunctions
	{
		public CJRRK_CementDetailName_Functions(IModule module)
		{
			Include(new CJRRK_SetCementDetailOccCount(module));
		}
	}
	public class CJRRK_CementDetailOccCount_Functions : cFunctions
	{
		public CJRRK_CementDetailOccCount_Functions(IModule module)
		{
			Include(new CJRRK_SetCementDetailOccCount(module));
		}
	}


	/// <summary>
	/// Holds the module passed in and hands it to every bundle it creates, so each function acts on
	/// that module's fields and record.
	/// </summary>
	public class CJRRK_FunctionsFactory : IFunctionsFactory
    {
        public CJRRK_FunctionsFactory(IModule module)
        {
            Module = module;
        }
        private IModule Module { get; set; }

		/// <summary>
		/// Returns a new bundle per call; for example, "FK51104" yields a tibial component bundle
		/// whose count function is also reached from "FK51108". A key with no case, such as
		/// "FK50001", leaves functions null, so the caller receives null.
		/// </summary>
		public IFunctions Create(string fieldKey)
		{
			cFunctions functions = null;

			switch (fieldKey)
			{
				case "FK50004":
					functions = new CJRRK_ModuleLink_Functions(Module);
					break;
				case "FK50121":
					functions = new CJRRK_ChartNumber_Functions(Module);
					break;
				case "FK50023":
					functions = new CJRRK_UserDescription_Functions(Module);
					break;
				case "FK50120":
					functions = new CJRRK_InstitutionNumber_Functions(Module);
					break;
				case "FK50104":
					functions = new CJRRK_HospitalProvinceCode_Functions(Module);
					break;
				case "FK50122":
					functions = new CJRRK_SurgeryDate_Functions(Module);
					break;
				case "FK50118":
					functions = new CJRRK_Gender_Functions(Module);
					break;
				case "FK50106":
					functions = new CJRRK_ProviderNumberFunctions(Module);
					break;
				case "FK51004":
					functions = new CJRRK_FemoralComponentManufacturert_Functions(Module);
					break;
				case "FK51008":
					functions = new CJRRK_FemoralComponentOccCount_Functions(Module);
					break;
				case "FK51304":
					functions = new CJRRK_PatellarComponentManufacturer_Functions(Module);
					break;
				case "FK51308":
					functions = new CJRRK_PatellarComponentOccCount_Functions(Module);
					break;
				case "FK51104":
					functions = new CJRRK_TibialComponentManufacturer_Functions(Module);
					break;
				case "FK51108":
					functions = new CJRRK_TibialComponentOccCount_Functions(Module);
					break;
				case "FK51204":
					functions = new CJRRK_TibialInsertManufacturer_Functions(Module);
					break;
				case "FK51208":
					functions = new CJRRK_TibialInsertOccCount_Functions(Module);
					break;
				case "FK51404":
					functions = new CJRRK_CementDetailName_Functions(Module);
					break;
				case "FK51408":
					functions = new CJRRK_CementDetailOccCount_Functions(Module);
					break;

			}

			return functions;
		}
	}
}
