using System;
using System.Data;
using System.Text;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// This class calculates the DPG and RIW values based on what return record type is used.
	/// All values are then stored in the DatabaseHoldingClass data holding class.
	/// </summary>
	class DPGPAC10
	{
		
		
		/// <summary>
		/// The Instance variable for the Data access Object
		/// </summary>	
		DataAccess.MainDataAccess grouperDataAccess;
		
		/// <summary>
		/// The Instance variable for the Data Holding Object
		/// </summary>		
		Interface.GlobalDataHolding grouperDataHolding;
		private string pac10GrouperYear;
		private string pac10DPG;
		private string pac10RIW;
		private string pac10Desc;
		private string visittype;
		
		/// <summary>
		/// This constructor method passes the referenced Data access and Data Holding objects from the 
		/// main form and assignes them to instance variables
		/// </summary>
		/// <param name="da1">The referenced Data access object from the main form.</param>
		/// <param name="dh1">The referenced data holder object from the main form.</param>
		public DPGPAC10(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
		{
			grouperDataHolding = dh1;
			grouperDataAccess = da1;
			visittype = "";
			InitilizeCalculation();
		}
		
		/// <summary>
		/// This method starts the calculation process of determining the DPG and RIW values baswed on the
		/// return record type
		/// </summary>
		private void InitilizeCalculation()
		{
			if (ValidatePAC10()) {
				DeterminePAC10Year();
				AssignPAC10();			 
			}
		}
		
		/// <summary>
		/// This method validates the Episde data to determine if the return is submitted from 
		/// either an ED, DS or TS
		/// </summary>	
		private bool ValidatePAC10()
		{
			bool pac10 =false;
			int hospNum = 0;
			string miscode = "";
			
			//Get the real hospital number to determine if thr record type applies to MOH or ACC
			System.Data.DataView dv1 = grouperDataAccess.CACS_PAC10Validate(grouperDataHolding.GrouperYear);
			if (dv1.Count != 0) {
				// The hospital number is derived by subtracting the stored value from 66101. The
				// record qualifies only when a hospital profile exists for that number.
				hospNum = 66101 - Convert.ToInt32(dv1[0]["CACSDPGONValue"].ToString());
				
				System.Data.DataView dv2 = grouperDataAccess.SearchHospitalProfile(hospNum);
				if (dv2.Count != 0)	{
					// A non-empty UID other than "0" means the MIS code is read from the stored
					// episode. Otherwise the MIS code on the data holding object is used.
					if (grouperDataHolding.UID != "" && grouperDataHolding.UID != "0") {
						System.Data.DataView dv3 = grouperDataAccess.CACS_PAC10ValidateMIS(grouperDataHolding.UID);
						if (dv3.Count != 0) {
							miscode = dv3[0][0].ToString();
						}
					} else {
						miscode = grouperDataHolding.MISCode;
					}
					SetVisitType(miscode);
					if (visittype == "DS") {
						pac10 = true;
					} else {
						// Day surgery always qualifies. Emergency visits qualify only from grouper
						// year 2007, and int.Parse throws on a non-numeric year.
						if (int.Parse(grouperDataHolding.GrouperYear) >= 2007 && visittype == "ER") {
							pac10 = true;
						}
					}								
				}
			}
			return pac10;
		}
		
		/// <summary>
		/// This method sets the visittype instance variable value
		/// </summary>
		/// <param name="miscode">The miscode passed to the method.</param>
		private void SetVisitType(string miscode)
		{
			visittype = "";
			if (!string.IsNullOrEmpty(miscode)){
				int mislen = miscode.Length;
				string mis1 = "";
				string mis23 = "";
				string mis67 = "";
				// Each part is taken only when the code is long enough. For example "7131025"
				// gives "71", "310" and "25", which is an emergency visit.
				if (mislen > 1) {
					mis1 = miscode.Substring(0,2);
				}
				if (mislen >= 5) {
					mis23 = miscode.Substring(2,3);
				}
				if (mislen >= 7) {
					mis67 = miscode.Substring(5,2);
				}
				
				// Only MIS codes starting with 71, 72 or 73 get a visit type. Checks run in order,
				// so a later match replaces an earlier one. Anything else leaves the type empty
				// and fails validation.
				if (mis1 == "71" || mis1 == "72" || mis1 == "73") {
					if (mis23 == "310") {
						visittype = "ER";
					}
					if (mis23 == "262" || mis23 == "260" || mis23 == "265") {
						visittype = "DS";
					}
					if (mis23 == "360" || mis23 == "362" || mis23 == "365" || mis23 == "369") {
						visittype = "DS";
					}
					if (mis23 == "340" && (mis67 == "20" || mis67 == "25" || mis67 == "55")) {
						visittype = "DS";
					}
					if (mis23 == "367" || mis23 == "396") {
						visittype = "DS";
					}
				}
			}
		}
		
		
		/// <summary>
		/// If this method is called then the return type should be submitted for either a MOH or ACC ED, 
		/// DS or TS return and needs to be checked to validate allowed year and cross case type checks.
		/// </summary>
		private void DeterminePAC10Year()
		{
			
			// Assign PAC10 code for valid case types
			if (Convert.ToInt16(grouperDataHolding.GrouperYear) <= 2003) pac10GrouperYear = "2003";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) == 2004) pac10GrouperYear = "2004";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) == 2005) pac10GrouperYear = "2005";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) == 2006) pac10GrouperYear = "2006";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) == 2007) pac10GrouperYear = "2007";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) == 2008) pac10GrouperYear = "2008";
			else if (Convert.ToInt16(grouperDataHolding.GrouperYear) >= 2009) pac10GrouperYear = "2009";
			else pac10GrouperYear = grouperDataHolding.GrouperYear;

		}
		
		/// <summary>
		/// This method starts the process of determining the DPG and RIW vaues for the selected year and episode data 
		/// </summary>
		private void AssignPAC10()
		{
			// Year 2006 and years from 2007 store their result through other update calls. Only
			// earlier years go through DoPAC10Save below.
			if (Convert.ToInt16(pac10GrouperYear) == 2006) {
				AssignPAC10Post2006();
			} else if (Convert.ToInt16(pac10GrouperYear) >= 2007) {
				AssignPAC10Post2007();
			} else {
				
				//Assing PAC10 DPG on the basis of LOS
				System.Data.DataView dv1 = grouperDataAccess.CACS_PAC10(pac10GrouperYear, false);
				if (dv1.Count != 0) {
					pac10DPG = dv1[0]["DPGCode"].ToString();
					pac10Desc = dv1[0]["DPGCodeDesc"].ToString();
					pac10RIW = dv1[0]["RIW"].ToString();
					
				} else {
					// Fallback order is the lookup with false, then with true, then the "98"
					// table. The first row found supplies code, description and weight together.
					System.Data.DataView dv2 = grouperDataAccess.CACS_PAC10(pac10GrouperYear, true);
					if (dv2.Count != 0) {
						pac10DPG = dv2[0]["DPGCode"].ToString();
						pac10Desc = dv2[0]["DPGCodeDesc"].ToString();
						pac10RIW = dv2[0]["RIW"].ToString();
						
					} else {
						System.Data.DataView dv3 = grouperDataAccess.CACS_PAC10_98(pac10GrouperYear);
						if (dv3.Count != 0) {
							pac10DPG = dv3[0]["DPGCode"].ToString();
							pac10Desc = dv3[0]["DPGCodeDesc"].ToString();
							pac10RIW = dv3[0]["RIW"].ToString();
						}
						
					}
				}
				
				
				//Only do save if everything has been indentified
				if (pac10DPG != null) {
					grouperDataHolding.DPG = pac10DPG;
					grouperDataHolding.DPGDescription = pac10Desc;
					grouperDataHolding.DPGRIW = pac10RIW;
					DoPAC10Save();
				}
			}
		}
		
		/// <summary>
		/// This method determiens the DPG and RIW values for ED returns only.
		/// </summary>
		private void AssignPAC10Post2006()
		{
			//DS/TS returns do not have a mobile
			//ED Method checks CACS DPG and RIW values only
			System.Data.DataView dv1 = grouperDataAccess.CACS_PAC10Post2006(pac10GrouperYear, grouperDataHolding.CACSValue, grouperDataHolding.DischargeDisp);
			if (dv1.Count != 0) {
				grouperDataAccess.UpdatePAC10CACSData(dv1[0]["CACSPAC10"].ToString());
			}
		}
		
		
		///' <summary>
		///' This method determines the DPG and RIW values for all return types.
		///' If it is an ED return type then it will return process CACS logic.
		///' If it is an DS/TS return type it will determine specified logic.
		///' </summary>
		private void AssignPAC10Post2007()
		{
			string[] interv = grouperDataHolding.GetinterventionCodes;
			StringBuilder interCd = new StringBuilder("");
			int i;
			int hspt = 0;
			
			//Add all unique interventiocns into a string for parsing
			for (i = 0; i <= interv.GetUpperBound(0); i++) {
				if (!string.IsNullOrEmpty(interv[i])) {
					if (interv[i].Trim() != "") {
						if (hspt == 0) {
							// Quotes are doubled and each code is wrapped in quotes, giving a list
							// such as 'A', 'B' for the lookup's IN-style filter.
							interCd.Append("'" + interv[i].Trim().Replace("'", "''") + "'");
						} else {
							interCd.Append(", '" + interv[i].Trim().Replace("'", "''") + "'");
						}
						hspt++;
					}
				}
			}
			
			System.Data.DataView dv1 = grouperDataAccess.CACS_PAC10Post2007(pac10GrouperYear, grouperDataHolding.CACSValue, grouperDataHolding.DischargeDisp, visittype, interCd.ToString());
			if (dv1.Count != 0) {
				// Stored episodes are updated through data access. Records with no UID keep the
				// value only in MOH_Weight.
				if (grouperDataHolding.UID != "0" && grouperDataHolding.UID.Trim() != "") {
					grouperDataAccess.UpdatePAC10CACSData(dv1[0]["CACSPAC10"].ToString());
				} else {
					grouperDataHolding.MOH_Weight = dv1[0]["CACSPAC10"].ToString();
				}
				
			}
			// Releases the builder, since the list is not used after the lookup.
			interCd = null;
		}
		
		///' <summary>
		///' This method saves the DPG code to the database.
		///' It works out which intervention code is to be used for the DPG
		///' value and update the episode record accordingly.
		///' </summary>
		private void DoPAC10Save()
		{
			string[] interv = grouperDataHolding.GetinterventionCodes;		
			// The intervention is looked up only for a first code longer than one character on
			// non-3.0 records. All other cases store "0".
			if (interv[0] != null && (interv[0].Length > 1) && !grouperDataHolding.Is30) {
				System.Data.DataView dv1 = grouperDataAccess.FindIntervention10(interv[0].ToString());
				if (dv1.Count > 0) {
					grouperDataHolding.InterventionCodeDPG = dv1[0]["Code"].ToString();
				} else grouperDataHolding.InterventionCodeDPG = "0";
			} else grouperDataHolding.InterventionCodeDPG = "0";
			grouperDataAccess.UpdateDPGData();
		}
		
	} // End Of Class
}
