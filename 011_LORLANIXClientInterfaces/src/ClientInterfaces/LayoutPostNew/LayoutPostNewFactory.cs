using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
	public static class LayoutPostNewFactory
	{
		/// <summary>
		/// Chooses the linking strategy by layout id only; moduleType is not used. Unknown ids get
		/// the no-op instance.
		/// </summary>
		public static ILayoutPostNew Create(ILayout layout, eModuleType moduleType)
		{
			switch (layout.LayoutId)
			{
				case 12706:  // VALREFEN    HL7
					return new cLayoutPostNewCymenex_HL7();
				case 12728:  // MHAS BI            
					return new cLayoutPostNewCymenex_BI();

				case 12806:  // VALREFEN HL7
					return new cLayoutPostNewRalvofen_HL7();
				case 12828:  // MHAS BI            
					return new cLayoutPostNewRalvofen_BI();

                #region Provincial Layouts

                // Several provincial and finance HL7 layouts share one handler, which then
                // branches by module.
                case 12506:  // VALREFEN HL7
                case 12508:  // MHAS HL7
                case 12510:  // CCRS >> also HHDS HL7
                case 13006:  // VALREFEN Fin HL7
                case 13008:  // MHAS Fin HL7
                case 13010:  // CCRS fin
                    return new cLayoutPostNewLanvivex_HL7();
                case 13026:  // MHAS BI            
                case 13028:  // MHAS AdmRecord
                case 13030:  // MHAS Diagnosis/DxLines            
                    return new cLayoutPostNewLanvivex_BI();

                #endregion

                // No other layout id uses this handler.
                case 12908:
                    return new cLayoutPostNewZALRILIX();

				default:
					return LayoutPostNew.Empty;
			}
		}
	}
}
