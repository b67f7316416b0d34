/*
 * Maps CJRRH field keys to bundles of recalculation functions that run when a field changes.
 * CJRRH_FunctionsFactory.Create switches on the key and builds one cFunctions subclass. That
 * subclass's constructor Includes each cFunction for the key, all bound to the same module.
 * Component and cement groups come in pairs: the manufacturer or name key and the matching
 * occurrence-count key each get a bundle holding the same count-setting function, so editing
 * either recalculates that group's count. Keys the switch does not list produce no bundle.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRH_ModuleLink_Functions : cFunctions
    {
        public CJRRH_ModuleLink_Functions( IModule module)
        {
            Include( new CJRRH_SetModuleLink( module));
        }
    }
	
	public class CJRRH_ChartNumber_Functions : cFunctions
	{
		public CJRRH_ChartNumber_Functions( IModule module)
		{
			Include( new CJRRH_SetHiddenChartNumber( module));
			Include( new CJRRH_FormatFixChartNumber( module));
		}
	
	}

	public class CJRRH_UserDescription_Functions : cFunctions
	{
		public CJRRH_UserDescription_Functions( IModule module)
		{
			Include( new CJRRH_SetLookUpValues( module));
		}
	}
    public class CJRRH_InstitutionNumber_Functions : cFunctions
    {
        public CJRRH_InstitutionNumber_Functions(IModule module)
        {
            Include(new CJRRH_SetInstitutionCareType(module));
        }
    }

    public class CJRRH_HospitalProvinceCode_Functions : cFunctions
    {
        public CJRRH_HospitalProvinceCode_Functions(IModule module)
        {
            Include(new CJRRH_SetProvinceCode(module));
        }
    }

    public class CJRRH_SurgeryDate_Functions : cFunctions
    {
        public CJRRH_SurgeryDate_Functions(IModule module)
        {
            // Three functions are bundled for the surgery date key. In the CJRRK counterparts in
            // this document, these derive the fiscal year, set the record and search dates, and
            // default the admit date-time.
            Include(new CJRRH_SetFiscalYear(module));
            Include(new CJRRH_SetSearchDate(module));
            Include(new CJRRH_DefaultDateTimeAdmit(module));
        }
    }

    public class CJRRH_Gender_Functions : cFunctions
    {
        public CJRRH_Gender_Functions(IModule module)
        {
            Include(new CJRRH_GenderSet(module));
        }
    }

    public class CJRRH_ProviderNumberFunctions : cFunctions
	{
		public CJRRH_ProviderNumberFunctions( IModule module)
		{
			Include( new CJRRH_ProviderNumber_SetSurgeonInfo( module));
		}
	}
	public class CJRRH_AcetabularComponentManufacturer_Functions : cFunctions
	{
		public CJRRH_AcetabularComponentManufacturer_Functions(IModule module)
		{
			// FK41204 and FK41208 both lead to a bundle with this same count function, so a change
			// to the manufacturer or to the count itself recalculates the acetabular component
			// count.
			Include(new CJRRH_SetAcetabularComponentOccCount(module));
		}
	}
	public class CJRRH_AcetabularComponentOccCount_Functions : cFunctions
	{
		public CJRRH_AcetabularComponentOccCount_Functions(IModule module)
		{
			Include(new CJRRH_SetAcetabularComponentOccCount(module));
		}
	}

	public class CJRRH_AcetabularInsertManufacturer_Functions : cFunctions
	{
		public CJRRH_AcetabularInsertManufacturer_Functions(IModule module)
		{
			Include(new CJRRH_SetAcetabularInsertOccCount(module));
		}
	}
	public class CJRRH_AcetabularInsertOccCount_Functions : cFunctions
	{
		public CJRRH_AcetabularInsertOccCount_Functions(IModule module)
		{
			Include(new CJRRH_SetAcetabularInsertOccCount(module));
		}
	}

	public class CJRRH_FemoralComponentManufacturer_Functions : cFunctions
	{
		public CJRRH_FemoralComponentManufacturer_Functions(IModule module)
		{
			Include(new CJRRH_SetFemoralComponentOccCount(module));
		}
	}
	public class CJRRH_FemoralComponentOccCount_Functions : cFunctions
	{
		public CJRRH_FemoralComponentOccCount_Functions(IModule module)
		{
			Include(new CJRRH_SetFemoralComponentOccCount(module));
		}
	}

	public class CJRRH_FemoralHeadManufacturer_Functions : cFunctions
	{
		public CJRRH_FemoralHeadManufacturer_Functions(IModule module)
		{
			Include(new CJRRH_SetFemoralHeadOccCount(module));
		}
	}
	public class CJRRH_FemoralHeadOccCount_Functions : cFunctions
	{
		public CJRRH_FemoralHeadOccCount_Functions(IModule module)
		{
			Include(new CJRRH_SetFemoralHeadOccCount(module));
		}
	}

	public class CJRRH_CementDetailName_Functions : cFunctions
	{
		public CJRRH_CementDetailName_Functions(IModule module)
		{
			Include(new CJRRH_SetCementDetailOccCount(module));
		}
	}
	public class CJRRH_CementDetailOccCount_Functions : cFunctions
	{
		public CJRRH_CementDetailOccCount_Functions(IModule module)
		{
			Include(new CJRRH_SetCementDetailOccCount(module));
		}
	}

    /// <summary>
    /// The module given here is passed to every bundle the factory creates, so all created
    /// functions read and write that one module's fields and record.
    /// </summary>
    public class CJRRH_FunctionsFactory : IFunctionsFactory
    {
        public CJRRH_FunctionsFactory(IModule module)
        {
            Module = module;
        }
        private IModule Module { get; set; }

		/// <summary>
		/// Builds a new bundle on every call; for example, "FK40122" yields a
		/// CJRRH_SurgeryDate_Functions holding three functions. The switch matches keys exactly and
		/// is case-sensitive. An unlisted key such as "FK49996" matches no case, functions stays
		/// null and the caller gets null rather than an empty bundle.
		/// </summary>
		public IFunctions Create(string fieldKey)
		{
			cFunctions functions = null;

			switch (fieldKey)
			{
				case "FK40004":
					functions = new CJRRH_ModuleLink_Functions(Module);
					break;
				case "FK40121":
					functions = new CJRRH_ChartNumber_Functions(Module);
					break;
				case "FK40023":
					functions = new CJRRH_UserDescription_Functions(Module);
					break;
				case "FK40120":
					functions = new CJRRH_InstitutionNumber_Functions(Module);
					break;
				case "FK40104":
					functions = new CJRRH_HospitalProvinceCode_Functions(Module);
					break;
				case "FK40122":
					functions = new CJRRH_SurgeryDate_Functions(Module);
					break;
				case "FK40118":
					functions = new CJRRH_Gender_Functions(Module);
					break;
				case "FK40106":
					functions = new CJRRH_ProviderNumberFunctions(Module);
					break;
				case "FK41204":
					functions = new CJRRH_AcetabularComponentManufacturer_Functions(Module);
					break;
				case "FK41208":
					functions = new CJRRH_AcetabularComponentOccCount_Functions(Module);
					break;
				case "FK41304":
					functions = new CJRRH_AcetabularInsertManufacturer_Functions(Module);
					break;
				case "FK41308":
					functions = new CJRRH_AcetabularInsertOccCount_Functions(Module);
					break;
				case "FK41004":
					functions = new CJRRH_FemoralComponentManufacturer_Functions(Module);
					break;
				case "FK41008":
					functions = new CJRRH_FemoralComponentOccCount_Functions(Module);
					break;
				case "FK41104":
					functions = new CJRRH_FemoralHeadManufacturer_Functions(Module);
					break;
				case "FK41108":
					functions = new CJRRH_FemoralHeadOccCount_Functions(Module);
					break;
				case "FK41404":
					functions = new CJRRH_CementDetailName_Functions(Module);
					break;
				case "FK41408":
					functions = new CJRRH_CementDetailOccCount_Functions(Module);
					break;

			}

			return functions;
		}
	}
}
