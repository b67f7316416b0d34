using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// This class calculates the CACS weight, MAC and major investigative technology,
	/// which is then stored in the DatabaseHoldingClass data holding class.
	/// </summary>	
	class CalculatorCACS
	{
		/// <summary>
		/// The private instance variable holding the Data Access object
		/// </summary>	
		DataAccess.MainDataAccess grouperDataAccess;
		
		/// <summary>
		/// The private instance variable holding the Data Holding object
		/// </summary>	
		Interface.GlobalDataHolding grouperDataHolding;
		/// <summary>
		/// These fields carry state between the chained Assign methods. Each method either sets
		/// cacsCell or hands on to the next one, and every path ends in
		/// IdentifyMajorInvestigativeTech.
		/// </summary>
		private string cDiagGender;
		private string cCACSSplit1 = null;
		private string cacsCell = null;
		private string mac = null;
		private string acwValue = null;
		private string cacsDescription = null;
		private string diagCodes1 = "";
		private string intervCodes1 = "";
		private string intervExtent1 = "";
		private string intervStatus1 = "";
		private string intervLocation1 = "";
		private string intervAnest1 = "";
		private string intervOOH1 = "";
		
		
		/// <summary>
		/// Thiss constructor passes the data access and holding objects from the main calling form
		/// </summary>
		/// <param name="da1">Data access object from main form.</param>
		/// <param name="dh1">Data holding object from the main form.</param>
		public CalculatorCACS(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
		{
			grouperDataHolding = dh1;
			grouperDataAccess = da1;
			
			// Start the Processing	
			InitilizeCalculation();
			
			
		}		
		
		/// <summary>
		/// This private method starts the calculation determining the CACS weight assigned to the current episode record
		/// </summary>
		
		private void InitilizeCalculation()
		{
			
			//Set the private instance variables used in this class
			if (grouperDataHolding.GetDiagnosisCodes[0] != null) diagCodes1 = grouperDataHolding.GetDiagnosisCodes[0];
			if (grouperDataHolding.GetinterventionCodes[0] != null) intervCodes1 = grouperDataHolding.GetinterventionCodes[0];
			if (grouperDataHolding.GetIntervExtCodes[0] != null) intervExtent1 = grouperDataHolding.GetIntervExtCodes[0];
			if (grouperDataHolding.GetIntervLocCodes[0] != null) intervLocation1 = grouperDataHolding.GetIntervLocCodes[0];
			if (grouperDataHolding.GetIntervStatusCodes[0] != null) intervStatus1 = grouperDataHolding.GetIntervStatusCodes[0];
			if (grouperDataHolding.GetIntervAnestCodes[0] != null) intervAnest1 = grouperDataHolding.GetIntervAnestCodes[0];
			if (grouperDataHolding.GetIntervOOHCodes[0] != null) intervOOH1 = grouperDataHolding.GetIntervOOHCodes[0];
			AssignMAC();
			
		}
		
		
		/// <summary>
		/// Using the Main diagnosis code in the current record this method determines the MAC, CACS split and code
		/// </summary>
		private void AssignMAC()
		{
			// An empty main diagnosis, or one missing from the table, skips all intervention
			// steps. The record goes straight to weighting as cell 9990 with MAC 99.
			if (diagCodes1 == "") {
				cacsCell = "9990";
				mac = "99";
				IdentifyMajorInvestigativeTech();
				
			} else {
				System.Data.DataView dv1 = grouperDataAccess.CACS_AssignMAC(grouperDataHolding.GrouperYear, diagCodes1);
				if (dv1.Count != 0) {
					
					cCACSSplit1 = dv1[0]["CACSSplit1"].ToString();
					mac = dv1[0]["MAC"].ToString();
					cDiagGender = dv1[0]["ValidGender"].ToString();
					AssignInterventionCells();
					
				} else {
					//Diagnosis not found in the CACS_AssignMAC so default to 9990
					cacsCell = "9990";
					mac = "99";
					IdentifyMajorInvestigativeTech();
				}
			}
		}
		
		/// <summary>
		/// This method assigns a CACS laboratory cell based on intervention factors 
		/// </summary>
		private void AssignInterventionCells()
		{
			
			string cIntervGender = "";
			string cAnaesFlag = null;
			string cIntervSplit = "";
			
			System.Data.DataView dv1 = grouperDataAccess.CACS_IntervAss(grouperDataHolding.GrouperYear, intervCodes1, intervLocation1);
			if (dv1.Count != 0) {
				cAnaesFlag = dv1[0]["AnaesFlag"].ToString();
				cIntervSplit = dv1[0]["IntervSplit"].ToString();
				cIntervGender = dv1[0]["IntervGender"].ToString();
			}
			
			// cAnaesFlag stays null only when the intervention lookup returned no rows, because
			// ToString on a found row never gives null. No match therefore means flag "8" with the
			// pathology split 3000.
			if (cAnaesFlag == null) {
				cAnaesFlag = "8";
				cIntervSplit = "3000";
			}
			
			// This is checked after the lookup default, so a required anaesthetic that is missing
			// still sends the split 9990 into the anaesthetic split lookup.
			if (cAnaesFlag == "Y" && intervAnest1 == "") {
				//If anestheisa is required but not supplized then default to CACS 9990
				cIntervSplit = "9990";
			}
			
			System.Data.DataView dv2 = grouperDataAccess.CACS_InterAnaesSplit(grouperDataHolding.GrouperYear, cIntervSplit, intervAnest1, cAnaesFlag);
			if (dv2.Count != 0) cacsCell = dv2[0]["CACSCode"].ToString();
			else cacsCell = cIntervSplit;
			
			//Out of Hospital cases do not include a Pathology Component
			if (cacsCell != "3000" && intervStatus1 == "A") cacsCell = "9990";
			else if (cacsCell != "3000" && intervOOH1 == "Y") cacsCell = "3000";
			else if (cacsCell != "3000" && cacsCell != "9990" && cIntervGender != grouperDataHolding.Gender && grouperDataHolding.Gender != "O" && cIntervGender != "B") cacsCell = "9990";

			//Assign CACS code to overseas or non-chargeable case types
			if (grouperDataHolding.DischargeDisp == "02") {
				cacsCell = "7010";
				IdentifyMajorInvestigativeTech();
			} else if (grouperDataHolding.DischargeDisp == "11") {
				cacsCell = "7000";
				IdentifyMajorInvestigativeTech();
			} else AssignRehab();
			
		}
		
		
		/// <summary>
		/// Rehab CACS codes are only assigned if AssignInterventionCells returns a Pathology value of 3000
		/// If this is not the case then this method assigns a null value and the CACS codes and associated
		/// weights are assigned on the bais of MAC, CACS split and gender
		/// </summary>	
		private void AssignRehab()
		{
			string cIntervCat = null;
			string cRehabDiagSplit = "";
			
			// Each step after the intervention cells runs only while the cell is still the
			// pathology value 3000. Otherwise the chain passes straight through to the weight
			// lookup.
			if (cacsCell != "3000") {
				AssignMentalHealth();
				//Corrects unclear instruction in ADBv3.0.1
			} else if (intervOOH1 == "Y" || intervStatus1 == "A") {
				AssignMentalHealth();
				
			} else {
				
				//Rehabilitation codes apply only if coded service location is a pathology code
				System.Data.DataView dv1 = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1, grouperDataHolding.ProgramCode);
				if (dv1.Count != 0) cIntervCat = dv1[0]["IntervCat"].ToString();
				else {
					// Fallback order is the exact status and program, then status "98" with the
					// exact program, then "98" for both. The first lookup that returns a row wins.
					System.Data.DataView dv1a = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", grouperDataHolding.ProgramCode);
					if (dv1a.Count != 0) cIntervCat = dv1a[0]["IntervCat"].ToString();
					else {
						System.Data.DataView dv1b = grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", "98");
						if (dv1b.Count != 0) cIntervCat = dv1b[0]["IntervCat"].ToString();
					}
				}
				
				if (cIntervCat == null) {
					AssignMentalHealth();
				} else {
					System.Data.DataView dv2 = grouperDataAccess.CACS_RehabDiagSplitAss(grouperDataHolding.GrouperYear, diagCodes1);
					if (dv2.Count != 0) cRehabDiagSplit = dv2[0]["RehabDiagSplit"].ToString();
					
					System.Data.DataView dv3 = grouperDataAccess.CACS_RehabIntervCatAss(grouperDataHolding.GrouperYear, cRehabDiagSplit, cIntervCat);
					if (dv3.Count != 0) cacsCell = dv3[0]["CACSCode"].ToString();
					else cacsCell = cRehabDiagSplit;
					
					IdentifyMajorInvestigativeTech();
				}
			}
		}
		
		
		/// <summary>
		/// Assignment of Mental Health codes only occurs if the AssignRehab did not produce a value
		/// </summary>

		private void AssignMentalHealth()
		{
			string cMHIntervSplit = null;
			
			if (cacsCell != "3000") {
				AssignCACSonMainProblem();
			} else if (intervOOH1 == "Y" || intervStatus1 == "A") {
				AssignCACSonMainProblem();
				
			} else {
				
				System.Data.DataView dv1 = grouperDataAccess.CACS_MHIntervAss(grouperDataHolding.GrouperYear, intervCodes1, grouperDataHolding.ProgramCode);
				if (dv1.Count != 0) cMHIntervSplit = dv1[0]["MHIntervSplit"].ToString();
				
				// A null split means no row was found so far. Later lookups run only until one
				// returns a row, moving from program to extent to status and then to the "98"
				// table.
				if (cMHIntervSplit == null) {
					System.Data.DataView dv2 = grouperDataAccess.CACS_MHIntervAssE(grouperDataHolding.GrouperYear, intervCodes1, intervExtent1);
					if (dv2.Count != 0) cMHIntervSplit = dv2[0]["MHIntervSplit"].ToString();
				}
				
				if (cMHIntervSplit == null) {
					System.Data.DataView dv3 = grouperDataAccess.CACS_MHIntervAssS(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1);
					
					if (dv3.Count != 0) cMHIntervSplit = dv3[0]["MHIntervSplit"].ToString();
				}
				
				if (cMHIntervSplit == null) {
					System.Data.DataView dv1d = grouperDataAccess.CACS_MHIntervAss98(grouperDataHolding.GrouperYear, intervCodes1);
					
					if (dv1d.Count != 0) cMHIntervSplit = dv1d[0]["MHIntervSplit"].ToString();
				}

				if (cMHIntervSplit == null) {
					AssignCACSonMainProblem();
				} else {
					
					//Identifies CACS split based on MAC value
					System.Data.DataView dv2 = grouperDataAccess.CACS_MHDiagTypeAss(grouperDataHolding.GrouperYear, diagCodes1, cMHIntervSplit);
					if (dv2.Count != 0) cacsCell = dv2[0]["CACSCode"].ToString();
					else cacsCell = cMHIntervSplit;
					
					// Any mental health match forces MAC 19, whatever the main diagnosis gave.
					mac = "19";
					IdentifyMajorInvestigativeTech();
				}
			}
		}
		
		
		/// <summary>
		/// Assignment of CACS code based on the CACS split only occurs if the AssignMentalHealth returned a null
		/// value and therefore the CACS split (from the Main diagnosis) is the only current value
		/// </summary>	
		private void AssignCACSonMainProblem()
		{
			string cCACSSplit2 = "";
			
			if (cacsCell != "3000") {
				IdentifyMajorInvestigativeTech();
				//Check genders to see if they are valid for the main diagnosis code
			} else if ((cDiagGender == "M" || cDiagGender == "F") && cDiagGender != grouperDataHolding.Gender) {
				cacsCell = "9990";
				IdentifyMajorInvestigativeTech();
				
			} else {
				//This logic is applied if a record has diagnosed a minor procedure which is not recorded as an intervention
				System.Data.DataView dv1 = grouperDataAccess.CACS_MinorInvestTech(grouperDataHolding.GrouperYear);
				// The minor-technology split applies only when the year table has any row.
				// Otherwise, or with no split row, the diagnosis split from AssignMAC is carried
				// forward.
				if (dv1.Count != 0) {
					System.Data.DataView dv1a = grouperDataAccess.CACS_MinorInvestTechSplit(grouperDataHolding.GrouperYear, cCACSSplit1);
					if (dv1a.Count != 0) cCACSSplit2 = dv1a[0]["CACSSplit2"].ToString();
					else cCACSSplit2 = cCACSSplit1;
				} else {
					cCACSSplit2 = cCACSSplit1;
				}
				
				System.Data.DataView dv2 = grouperDataAccess.CACS_AgeSplit(grouperDataHolding.GrouperYear, cCACSSplit2, grouperDataHolding.AgeUnits);
				if (dv2.Count != 0) cacsCell = dv2[0]["CACSCode"].ToString();
				else cacsCell = cCACSSplit2;
				
				IdentifyMajorInvestigativeTech();
			}
		}
		
		
		/// <summary>
		/// This method tests to see if the CACS code is valid for the selected investigative technology
		/// </summary>	
		private void IdentifyMajorInvestigativeTech()
		{
			string cMITech;
			
			System.Data.DataView dv1 = grouperDataAccess.CACS_MajorInvestTech(grouperDataHolding.GrouperYear);
			if (dv1.Count != 0) cMITech = dv1[0]["MajorInvTech"].ToString();
			else cMITech = "0";
			
			// A major investigative technology overrides the overseas and non-chargeable cells
			// 7000 and 7010, turning them into the rejected cell 9990 before the weight lookup.
			if ("7000|7010".Contains(cacsCell) && cMITech != "0") cacsCell = "9990";
			
			System.Data.DataView dv2 = grouperDataAccess.CACS_WeightAss(grouperDataHolding.GrouperYear, cacsCell, cMITech);
			if (dv2.Count != 0) {
				acwValue = dv2[0]["CACSRIW"].ToString();
				cacsDescription = dv2[0]["CACSDescription"].ToString();
			}
			
			//If no weight could be identified then assign the rejected CACS weight of 0.0000
			if (cacsCell == "9990" && acwValue == null) acwValue = "0.0000";
			
			//Add final values to eh DataHolding class
			grouperDataHolding.ACWValue = acwValue;
			grouperDataHolding.CACSValue = cacsCell;
			grouperDataHolding.CACSDescription = cacsDescription;
			grouperDataHolding.MACValue = mac;
			
		}
		
		
	} //End of CalculatorCACSClass object
	
}
