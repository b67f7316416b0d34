/*
 * Chooses the map-type check for a mapping from its MappingCheckID and passes the mapping to that
 * check; any id not listed here falls back to the institution-module check,
 * cMapTypeCheckModuleInst.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
	public class MapTypeCheckFactory
	{
		public IMapTypeCheck Create(IMapping mapping)
		{
			switch (mapping.MappingCheckID)
			{
                case(int) eMappingCheck.checkCPIMessages:
					return new cMapTypeCheckCPI(mapping);
                case(int) eMappingCheck.checkCsvGALNEVIKReport:
                    return new cMapTypeCheckModuleGALNEVIK(mapping);
                case(int) eMappingCheck.checkCsvPTARRReport:
					return new cMapTypeCheckModuleVisitHistory(mapping);
                case(int) eMappingCheck.checkDefaultModule:
					return new cMapTypeCheckDEF(mapping);
                case(int) eMappingCheck.checkLayoutConditionsOnly:
					return new MapTypeLayoutConditionsOnly(mapping);
				default:
					return new cMapTypeCheckModuleInst(mapping);
			}
		}
	}
}
