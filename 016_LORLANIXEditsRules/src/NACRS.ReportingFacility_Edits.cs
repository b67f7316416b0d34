/*
 * Builds the largest rule set in this document, grouped under the reporting facility. It holds the
 * facility-level, issuing-province and institution from/to rules, then the side, cement,
 * component, manufacturer, product and lot number checks, the reporting facility checks and the
 * batch date check.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ReportingFacility_Edits : cEdits
	{
		public NACRS_ReportingFacility_Edits(IModule module)
		{
		  Include(new NACRS_InstitutionReportLevel_00001(module, false));                    
		  Include(new NACRS_ProvinceIssuingHCN_0304(module, false));                    
		  Include(new NACRS_InstitutionFrom_3205(module, false));                    
		  Include(new NACRS_InstitutionTo_3905(module, false));                    
		  // This out-of-hospital institution rule and every rule from the side checks through
		  // 00A02 take true as the external-occurrence flag; the AB institution rules and the
		  // batch date check take false.
		  Include(new NACRS_OutHospitalInstitution_56a05(module, true));                    
		  Include(new NACRS_AB_InstitutionFrom_3207(module, false));                    
		  Include(new NACRS_AB_InstitutionTo_3309(module, false));                    
		  // In the J rule classes shown in this document, true makes Validate use occurrence 0,
		  // and those rules return at once for any module other than the current NACRS3 module.
		  Include(new NACRS_Side_J02A01(module, true));                    
		  Include(new NACRS_Side_J02B01(module, true));                    
		  Include(new NACRS_Side_J0203(module, true));                    
		  Include(new NACRS_Side_J02A04(module, true));                    
		  Include(new NACRS_Side_J02A05(module, true));                    
		  Include(new NACRS_Cement_J03A01(module, true));                    
		  Include(new NACRS_CementStickerInfo_J03A02(module, true));                    
		  Include(new NACRS_CementOther_J04A01(module, true));                    
		  Include(new NACRS_CementOther_J04A02(module, true));                    
		  Include(new NACRS_CementProductNum_J05A01(module, true));                    
		  Include(new NACRS_CementLotNum_J06A01(module, true));                    
		  Include(new NACRS_Component_J07A01(module, true));                    
		  Include(new NACRS_Component_J07A02(module, true));                    
		  // The manufacturer checks are listed as J080107, J080109, J080102, J080108, not in
		  // numeric order; each is its own class with its own field list.
		  Include(new NACRS_Manufacturer_J080107(module, true));                    
		  Include(new NACRS_Manufacturer_J080109(module, true));                    
		  Include(new NACRS_Manufacturer_J080102(module, true));                    
		  Include(new NACRS_Manufacturer_J080108(module, true));                    
		  Include(new NACRS_ManufacturerOther_J090106(module, true));                    
		  Include(new NACRS_ManufacturerOther_J090107(module, true));                    
		  Include(new NACRS_ProductNum_J100105(module, true));                    
		  Include(new NACRS_LotNum_J110105(module, true));                    
		  Include(new NACRS_ReportingFacility_00A01(module, true));                    
		  Include(new NACRS_ReportingFacility_00A02(module, true));                    
		  // The batch date check is built with false; its Validate reads occurrence 1 of its
		  // fields and does not read the flag.
		  Include(new NACRS_CheckDateBatch(module, false));
		}
	}
}
