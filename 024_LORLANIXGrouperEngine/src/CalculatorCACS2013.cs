/*
 * Assigns an ambulatory CACS group, its MAC code, an age category, intervention-technology
 * categories, an anaesthetic code and national and provincial RIW values to one record in
 * GlobalDataHolding. Every rule table is read through MainDataAccess, keyed by GrouperYear. All
 * the work runs from the constructor: an institution-type screen, then UC28 loads the code arrays
 * and runs the steps in a fixed order, then SaveCACSValues writes the results back to the holder.
 * The steps pass data through private fields rather than parameters, so each one reads what
 * earlier steps left. For example, UC30 and UC42 stop when CACS_CODE is still "Z999", and UC36
 * looks up weights by the age and anaesthetic codes.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Summary description for CalculatorCACS.
	/// </summary>
	internal class CalculatorCACS2013
	{
		/// <summary>
		/// Source of every rule lookup; each query is passed grouperDataHolding.GrouperYear.
		/// </summary>
		private LORLANIX.GrouperEngine.DataAccess.MainDataAccess grouperDataAccess;
		/// <summary>
		/// Holds the record's input values and receives every result written by SaveCACSValues;
		/// UC29 also writes AgeInYears into it.
		/// </summary>
		private LORLANIX.GrouperEngine.Interface.GlobalDataHolding grouperDataHolding;

		/// <summary>
		/// Filled by UC28. The six intervention arrays are read as parallel arrays indexed like
		/// intervCodes, so each must be at least as long as intervCodes.
		/// </summary>
		private string[] diagCodes;
		private string[] intervCodes;
		private string[] intervExtent;
		private string[] intervStatus;
		private string[] intervLocation;
		private string[] intervAnest;
		private string[] intervOOH;

		/// <summary>
		/// Best intervention found by UC13 or UC15. A lower numeric branch rank wins, and the
		/// starting rank "999" set by UC9 means none has been found yet.
		/// </summary>
		private string low_rank;
		private string low_branch;
		private string low_intervention;
		private string low_status;
		private string low_extent;
		private string low_location;
		/// <summary>
		/// Working result of the CACS steps; UC9 resets these to defaults such as "Z999", "7", "D"
		/// and "ZZ" before the calculation starts.
		/// </summary>
		private string CACS_CODE;
		private string LOGIC_TYPE_CODE;
		private string CACS_PARTITION_CODE;
		/// <summary>
		/// Status code set when a lookup misses, for example "59" when no CACS logic row matches;
		/// setting it does not stop the later steps.
		/// </summary>
		private string CACS_RETURN_CODE;
		private string MAC_CODE;
		private string BRANCH_CODE;
		private string BRANCH_RANK;
		/// <summary>
		/// Counts of entries in intervCodes and intervAnest that are non-blank after Trim, set by
		/// UC9.
		/// </summary>
		private int number_of_intervention;
		private int number_of_anaesthetic;
		/// <summary>
		/// Split codes passed to the CACS logic lookup in UC18. "000" means the split did not
		/// apply, and UC26 or UC52 replace a slot with the split code that matched.
		/// </summary>
		private string split1;
		private string split2;
		private string split3;
		private string split4;
		/// <summary>
		/// Number of split slots for the chosen branch, read from the branch logic row by UC27.
		/// </summary>
		private int NUMBER_OF_SPLITS;
		private string CACS_INTERV_CODE;
		private string CACS_STATUS_ATTRIBUTE_CODE;
		private string CACS_LOCATION_ATTRIBUTE_CODE;
		private string CACS_EXTENT_ATTRIBUTE_CODE;
		private string CLASSIFICATION_CODE;
		private string CACS_AGE_CATEGORY_RETURN_CODE;
		private string CACS_AGE_CATEGORY_CODE;
		private string CACS_INV_TECH_TECH_RETURN_CODE;
		private int    CACS_INV_TECH_TOTAL_CNT;
		/// <summary>
		/// Parallel to inv_tech_category_count: slot k holds a distinct intervention-technology
		/// category and the number of interventions mapped to it. CACS_INV_TECH_TOTAL_CNT is the
		/// number of filled slots, which sit at the front of the array.
		/// </summary>
		private string[] CACS_INV_TECH_CATEGORY_CODE;
		private int[] inv_tech_category_count;
		private string CACS_ANAESTHETIC_RETURN_CODE;
		private string CACS_ANAESTHETIC_CODE;
		private string CACS_ANAESTHETIC_TECH_CODE;
		private string CACS_RIW_RETURN_CODE;
		/// <summary>
		/// National weight built by UC36; CACS_Base_RIW keeps the table base so that a total not
		/// above it can be replaced by the base.
		/// </summary>
		private decimal CACS_RIW;
		/// <summary>
		/// Interaction block number; UC37 and UC37_HBAM set it to 1 before reading the block.
		/// </summary>
		private int    BLOCK_NUM;
		/// <summary>
		/// Columns of the interaction block loaded by UC40. UC38 and UC38_HBAM only add interaction
		/// factors when the first two both name the category column. They stay null until UC40
		/// runs.
		/// </summary>
		private string Variable1;
		private string Variable2;
		private string Variable3;
		/// <summary>
		/// Copied from AgeCode and AgeUnits by UC9 and read by UC29.
		/// </summary>
		private string grouper_age_code;
		private int grouper_age_num;

		/// <summary>
		/// Logic type and branch that produced the CACS code, copied in UC18 only when a logic row
		/// is found, plus the split slot codes read by UC27.
		/// </summary>
		private string CACS_LOGIC_TYPE_CODE = "";
		private string CACS_BRANCH_CODE = "";
		private string CACS_SPLIT1_CODE = "";
		private string CACS_SPLIT2_CODE = "";
		private string CACS_SPLIT3_CODE = "";
		private string CACS_SPLIT4_CODE = "";
		private decimal CACS_Base_RIW = 0;
       

		/// <summary>
		/// Provincial HBAM counterpart of CACS_RIW, built by UC36_HBAM from its own tables.
		/// </summary>
		private string PROV_CACS_RIW_RETURN_CODE;
		private decimal PROV_CACS_RIW = 0;


		public CalculatorCACS2013(
			LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1,
			LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
		{
			grouperDataHolding = dh1;
			grouperDataAccess = da1;

			// The calculation is skipped for institution type "5" with no level or a level below
			// 3, so the holder keeps whatever CACS values it already had.
			if (IsError_InstType())   // checking first instype, if error quit, else process
			{
			}
			else 
			{
			
				// UC28 must finish before SaveCACSValues, which only copies fields that UC28's
				// steps fill.
				UC28();
				SaveCACSValues();
			}
		}


		/// <summary>
		/// Returns true only for institution type "5" with a null LevelCode or a level below 3. For
		/// example, LevelCode "2" gives true and "3" gives false. Int32.Parse throws on a LevelCode
		/// that is not a number.
		/// </summary>
		private bool IsError_InstType()
		{
			bool ok=false;
				//Inpatient Level
			
			if (grouperDataHolding.InstType == "5") 
			{
				if (grouperDataHolding.LevelCode == null)
				{
					ok = true;
				}
				else
				{
					if (Int32.Parse(grouperDataHolding.LevelCode) < 3) 
					{
						ok = true;
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// Gathers the record's codes and runs each calculation step. Replacing nulls with empty
		/// strings lets later code call Trim and ToUpper on every element without a null check.
		/// </summary>
		private void UC28()
		{

			//Getting Diagnostic and Intervention Codes
			
			diagCodes = grouperDataHolding.GetDiagnosisCodes;
			// The loop below indexes all six intervention arrays by positions in intervCodes, so a
			// shorter sibling array throws IndexOutOfRangeException.
			intervCodes = grouperDataHolding.GetinterventionCodes;
			intervExtent = grouperDataHolding.GetIntervExtCodes;
			intervLocation = grouperDataHolding.GetIntervLocCodes;
			intervStatus = grouperDataHolding.GetIntervStatusCodes;
			intervAnest = grouperDataHolding.GetIntervAnestCodes;
			intervOOH = grouperDataHolding.GetIntervOOHCodes;

			//Replacement when there is no codes
			for (int i1=0; i1<diagCodes.Length; i1++) 
			{
				if (diagCodes[i1] == null) diagCodes[i1]="";
			}

			for (int i1=0; i1<intervCodes.Length; i1++) 
			{
				if (intervCodes[i1] == null) intervCodes[i1]="";
				if (intervExtent[i1] == null) intervExtent[i1]="";
				if (intervLocation[i1] == null) intervLocation[i1]="";
				if (intervStatus[i1] == null) intervStatus[i1]="";
				if (intervAnest[i1] == null) intervAnest[i1]="";
				if (intervOOH[i1] == null) intervOOH[i1]="";
			}

			CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
			inv_tech_category_count=new int[intervCodes.Length];


			// The order is required. UC30 and UC42 test the CACS_CODE and LOGIC_TYPE_CODE left by
			// UC10. UC36 looks up weights by the age and anaesthetic codes from UC29 and UC42 and
			// uses the categories from UC30. UC36_HBAM can reuse the interaction block that UC36
			// loaded.
			UC10();  //CALCULATE_CACS
			UC29();  //CALCULATE_CACS_AGE_CATEGORY
			UC30();  //CALCULATE_CACS_INV_TECH
			UC42();  //CALCULATE_CACS_ANAESTHETIC
			UC36();  //CALCULATE_CACS_RIW
			UC36_HBAM();//CALCULATE_HBAM_CACS_RIW

		}


		/// <summary>
		/// Copies the computed fields into grouperDataHolding. Weights are clamped at 0 and
		/// formatted with four decimals, padded to nine characters: 1.2345 becomes "0001.2345" and
		/// 12.5 becomes "0012.5000".
		/// </summary>
		private void SaveCACSValues()
		{
			//Base RIW
			//No CACS, give a empty value RIW
			//To keep the consistence with the V3.04
			if (string.IsNullOrEmpty(CACS_CODE))
			{
				// Blank only when CACS_CODE is null or empty. UC9 starts it at "Z999" and UC18
				// replaces it only with a table value, so a record left at "Z999" still gets a
				// formatted weight.
				grouperDataHolding.ACWValue = "";
			}
			else
			{
				if (CACS_RIW<0)
				{
					CACS_RIW = 0;
				}
				
				grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
			}


			//CACS Value
			grouperDataHolding.CACSValue=CACS_CODE;

			//CACS description
			grouperDataHolding.CACSDescription=GetCACSDescription();

			//MAC_CODE
			grouperDataHolding.MACValue = MAC_CODE;


			grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
			grouperDataHolding.CACSAnaesthetic =CACS_ANAESTHETIC_CODE;
			grouperDataHolding.CACSPartitionCode=CACS_PARTITION_CODE;
			grouperDataHolding.CACSMIT_Total_Count=CACS_INV_TECH_TOTAL_CNT.ToString();

			//Update the CACS Intervention used
			DoInterventionToCode();

			// The same three attribute values go to both the InterventionAttribute and the
			// CACSIntervAttribute properties.
			grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
			grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
			grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
			grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
			grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
			grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
		

			//Sort
			Sort_CACS_INV_TECH_CATEGORY();

			grouperDataHolding.CACSMIT_Category=CACS_INV_TECH_CATEGORY_CODE;
			grouperDataHolding.CACSMIT_Category_Count=inv_tech_category_count;


			//To keep the consistence with the V3.04
			grouperDataHolding.CACSBaseRIW=CACS_Base_RIW.ToString();

			//Provincial RIW
			if (PROV_CACS_RIW <0)
			{
				PROV_CACS_RIW = 0;
			}
			
			// Same clamp and format as ACWValue, but written even when CACS_CODE is empty.
			grouperDataHolding.PROV_CACS_RIW = PROV_CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();

		}

		/// <summary>
		/// In coming CACS_INV_TECH_CODE lok like "041, 304, 071, 000", need to remove the "000", 
		/// then sort the "041, 304, 071"
		/// The 000 is not sorted. 
		/// </summary>
		private void Sort_CACS_INV_TECH_CATEGORY()
		{
			string currentstr;
			int currentint;

			try
			{
				for (int i=0; i<10; i++) 
				{
					if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]) )
					{

					}
					else
					{
						if (this.CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length==0) break;
			
						for (int j=i+1; j<10; j++) 
						{
							if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]) )
							{
								break;
							}

							if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length==0) break;
						
							if ( String.Compare( CACS_INV_TECH_CATEGORY_CODE[i], 
								CACS_INV_TECH_CATEGORY_CODE[j] ) >0  ) 
							{
								currentstr = CACS_INV_TECH_CATEGORY_CODE[i];
								currentint = inv_tech_category_count[i];

								CACS_INV_TECH_CATEGORY_CODE[i] =CACS_INV_TECH_CATEGORY_CODE[j];
								inv_tech_category_count[i]=inv_tech_category_count[j];

								CACS_INV_TECH_CATEGORY_CODE[j] = currentstr;
								inv_tech_category_count[j]=  currentint;
							}

						}
					}
				}
			}
			catch
			{
				currentint=0;
			}
		}


		/// <summary>
		/// An empty CACS_INTERV_CODE gives "0" and "". Otherwise, when Is30 is false,
		/// CACSInterventionUsed is the Code column of the first FindIntervention10 row. It is "0"
		/// when Is30 is true or no row matches. The CIHI property receives CACS_INTERV_CODE itself.
		/// </summary>
		private void DoInterventionToCode()
		{

			if (string.IsNullOrEmpty(this.CACS_INTERV_CODE))
			{	
				grouperDataHolding.CACSInterventionUsed="0"	;
				grouperDataHolding.CACSInterventionUsed_CIHI="";
				return;
			}

			if (!grouperDataHolding.Is30)
			{
				DataView dvIntervention10 = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
				if (dvIntervention10.Count>0)
				{
					grouperDataHolding.CACSInterventionUsed = dvIntervention10[0]["Code"].ToString();
				}
				else
				{
					grouperDataHolding.CACSInterventionUsed="0"	;
				}
			}
			else
			{
				grouperDataHolding.CACSInterventionUsed="0"	;
			}

			grouperDataHolding.CACSInterventionUsed_CIHI = this.CACS_INTERV_CODE;
			
			

		}


		/// <summary>
		/// Returns cacs_long_e_desc from the first row matching the year and CACS_CODE, or "" when
		/// no row matches.
		/// </summary>
		private string GetCACSDescription()
		{
			string desc = "";
			DataView dvCACS = grouperDataAccess.CACS_GetDescripiton (grouperDataHolding.GrouperYear, CACS_CODE );
			if (dvCACS.Count >0)
			{
				 desc = dvCACS[0]["cacs_long_e_desc"].ToString();
			}
			return desc;
		}
		

		/// <summary>
		/// Chooses the logic type, partition and branch, then looks up the CACS code. Types 0, 1
		/// and 3 come from UC11 and go straight to UC18 with all splits at "000". Every other
		/// record goes through the emergency or ambulatory branches below and then through UC21 for
		/// splits.
		/// </summary>
		private void UC10()  /* CALCULATE_CACS */
		{

			//we come here to find CACS after determining Type of visit - modeovs
			UC9();    //Initialize variables (REFACTORED)
			UC11();   //Determine CACS Logic type (REFACTORED)

			//Check for emergency (non-surgical) cases (REFACTORED)

			//08Oct03 r for ED Visit Indicator = 1,all MIT mapped to MAC 2,3
			if(int.Parse(LOGIC_TYPE_CODE) >= 4) 
			{
				if (grouperDataHolding.EDVisitIndicator == "1")
				{
	
					// An emergency visit goes to logic type 4, whatever its interventions.
					UC43();			// CALCULATE_CACS_4
				}
				else
				{
					if(int.Parse(LOGIC_TYPE_CODE) > 4) 
					{

						// UC15 sets logic type 5 and ranks the interventions into low_rank.
						if (number_of_intervention > 0) UC15(); // CALCULATE_CACS_5

						// Falls back to a diagnosis or rehab pattern when no intervention ranked,
						// since low_rank then still holds the "999" set by UC9.
						if(low_rank == "999" || number_of_intervention == 0 ) 
						{
							// The code list begins with a separator, so any listed code is found
							// at index 1 or later: "AU" at 1, "RE" at 28. An empty ProgramCode
							// gives IndexOf 0 and so goes to UC14. ProgramCode must not be null
							// here, because ToUpper is called on it.
							if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf(grouperDataHolding.ProgramCode.ToUpper()) > 0)  // CALCULATE_CACS_REHAB_PROGRAM
							{
								UC41(); 
							}
							else
							{
						
								UC14();  //CALCULATE_CACS_7
							}
						}
						else
						{
							// Uses the best intervention from UC15 under logic type 5, including
							// the location that made its lookup match.
							CACS_PARTITION_CODE = "I";
							CACS_INTERV_CODE = low_intervention;
							BRANCH_CODE = low_branch;
							BRANCH_RANK = low_rank;
							CACS_LOCATION_ATTRIBUTE_CODE = low_location;
						}
					}
				}

				// Split codes are worked out only for these logic types; the others reach UC18
				// with the "000" splits set by UC9.
				UC21(); // CALCULATE_CACS_LOGIC_VALIDATION
			}

			// Looks up the final CACS code for whatever logic type, partition, branch and splits
			// the steps above left.
			UC18(); // CALCULATE_CACS_LOGIC
		}

		/// <summary>
		/// Resets the CACS working fields to their defaults. The counts only include entries that
		/// are non-blank after Trim, so {"X", " ", ""} counts 1.
		/// </summary>
		private void UC9()  // INITIALIZE_VARIABLES 
		{
			int intervention_cnt = 0;
			low_rank = "999";
			low_branch = "999";
			low_intervention = "";
			low_status = "";
			low_extent = "";
			low_location = "";
			CACS_CODE = "Z999";
			LOGIC_TYPE_CODE = "7";
			CACS_PARTITION_CODE = "D";
			CACS_RETURN_CODE = "00";
			MAC_CODE = "ZZ";
			BRANCH_CODE = "999";

			for (int i=0; i<intervCodes.Length; i++) 
			{
				if (intervCodes[i] != null)
				{
					if (intervCodes[i].Trim() != "") intervention_cnt++;
				}			
			}
			number_of_intervention = intervention_cnt;

			intervention_cnt=0 ;	
			for (int i=0; i<intervAnest.Length; i++) 
			{
				if (intervAnest[i] != null)
				{
					if (intervAnest[i].Trim() != "") intervention_cnt++;
				}
			}
			number_of_anaesthetic=intervention_cnt;

			split1 = "000";
			split2 = "000";
			split3 = "000";
			split4 = "000";

			grouper_age_code = grouperDataHolding.AgeCode;
			grouper_age_num = grouperDataHolding.AgeUnits;

			CACS_INTERV_CODE = "";
			CACS_STATUS_ATTRIBUTE_CODE = "";
			CACS_LOCATION_ATTRIBUTE_CODE = "";
			CACS_EXTENT_ATTRIBUTE_CODE = "";
			CLASSIFICATION_CODE = "0";
		}

		/// <summary>
		/// Tests the record in a fixed order and stops at the first match. Discharge disposition
		/// "02" or "03" gives logic type 0 with branch 002, and "11" gives type 0 with branch 001.
		/// Mode of visit "3" gives type 1 with branch 001. Ambulatory care type "80" runs UC44 for
		/// type 3. With no match, the "7" from UC9 stays. Debug.Assert only fires in debug builds,
		/// so elsewhere an exception is swallowed and the fields keep what was set before it.
		/// </summary>
		private void UC11()  // CALCULATE_CACS_LOGIC_TYPE
		{
			bool FoundType = false; 
			try 
			{
				//Deal with transfered case
				if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp) )
				{
					if (grouperDataHolding.DischargeDisp == "02" || grouperDataHolding.DischargeDisp == "03")
					{
						LOGIC_TYPE_CODE = "0";
						BRANCH_CODE = "002";
						FoundType=true;
					}               
				}

				//Deal with DOA  case , keep separate with above case to keep the consistence      
				if (!FoundType)
				{
					if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
					{
						if (grouperDataHolding.DischargeDisp == "11")
						{
							LOGIC_TYPE_CODE = "0";
							BRANCH_CODE = "001";
							FoundType=true;
						}
					}
				}
				
				//Deal with ICU/CCU case,ICU/CCU is always be daysurgery

				if (!FoundType)
				{
					if (!String.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
					{
						if (grouperDataHolding.ModeOfVisit == "3")
						{
							LOGIC_TYPE_CODE = "1";
							BRANCH_CODE = "001";
							FoundType=true;
						}
					}
				}

				if (!FoundType)
				{
					if (!String.IsNullOrEmpty(grouperDataHolding.AmbulatoryCareType))
					{
						if (grouperDataHolding.AmbulatoryCareType == "80")  //Ambulatory Care
						{
							UC44();
							FoundType=true;
						}  
					}
				}
			}
			catch 
			{
				System.Diagnostics.Debug.Assert(false);
			}
        
    
		}

		/// <summary>
		/// Finds the emergency diagnosis branch from the first diagnosis code, first with a blank
		/// gender and then with the record's gender. With no row, branch 999 is used, with return
		/// code 56 for partition D or 57 otherwise. diagCodes needs at least one element.
		/// </summary>
		private void UC12()  // CALCULATE_CACS_ED_ASSIGN
		{


			DataView dvCalculatCacs2;

			dvCalculatCacs2 = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,
				LOGIC_TYPE_CODE,
				CACS_PARTITION_CODE,
				diagCodes[0],"");

			if (dvCalculatCacs2.Count == 0) 
			{
				dvCalculatCacs2 = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,
					LOGIC_TYPE_CODE,
					CACS_PARTITION_CODE,
					diagCodes[0],grouperDataHolding.Gender);

				if (dvCalculatCacs2.Count == 0) 
				{
					if (CACS_PARTITION_CODE == "D") 
					{
						CACS_RETURN_CODE = "56";
					}
					else 
					{
						CACS_RETURN_CODE = "57";
					}
					BRANCH_CODE = "999";
				}
				else 
				{
					BRANCH_CODE = dvCalculatCacs2[0]["branch_code"].ToString();
				}
			}
			else 
			{
				BRANCH_CODE = dvCalculatCacs2[0]["branch_code"].ToString();
			}
		}

		/// <summary>
		/// Ranks the eligible interventions for emergency logic; blank codes, status "A" and
		/// out-of-hospital flag "Y" are skipped. The lowest branch rank wins and ties keep the
		/// earlier one, so ranks 12, 5, 5 select the second intervention. BRANCH_RANK is
		/// overwritten on every hit, not only for the winner.
		/// </summary>
		private void UC13() 
		{

			DataView dvCalculatCacs1;
        
			for (int i=0; i<intervCodes.Length; i++) 
			{
				if ( (intervCodes[i].Trim() != "") && (intervStatus[i].ToUpper() != "A") && (intervOOH[i].ToUpper() != "Y") ) 
				{
					dvCalculatCacs1 = grouperDataAccess.CACS_ED_Interv_Assign(grouperDataHolding.GrouperYear,
						LOGIC_TYPE_CODE,
						intervCodes[i],"","","");

					if (dvCalculatCacs1.Count > 0) 
					{
						BRANCH_RANK = dvCalculatCacs1[0]["branch_rank"].ToString();

						if ( Int32.Parse(BRANCH_RANK) < Int32.Parse(low_rank)) 
						{
							low_rank = BRANCH_RANK;
							low_branch = dvCalculatCacs1[0]["branch_code"].ToString();
							low_intervention = intervCodes[i];
							low_status = "";
							low_location = "";
							low_extent = "";
						}
					}
				}
			}
		}

		/// <summary>
		/// Ambulatory diagnosis pattern with logic type 7, using the first diagnosis and the same
		/// gender fallback as UC12. A miss gives branch 999 and return code 55. The lookup uses the
		/// current partition, which is then forced to "D".
		/// </summary>
		private void UC14()  // CALCULATE_CACS_AMBULATORY_DIAG_ASSIGN
		{ 

			//Diagnoastic Pattern

			LOGIC_TYPE_CODE = "7";

			DataView dvCalculatCacs2;

			dvCalculatCacs2 = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
				LOGIC_TYPE_CODE,
				CACS_PARTITION_CODE,
				diagCodes[0],"");

			if (dvCalculatCacs2.Count == 0) 
			{
				dvCalculatCacs2 = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
					LOGIC_TYPE_CODE,
					CACS_PARTITION_CODE,
					diagCodes[0],grouperDataHolding.Gender);
			}

			if (dvCalculatCacs2.Count == 0) 
			{
				CACS_RETURN_CODE = "55";
				BRANCH_CODE = "999";
			}
			else 
			{
				BRANCH_CODE =dvCalculatCacs2[0]["branch_code"].ToString();
			}

			//User Guide world document, 6.8 version Page 21
			//Patterns used for ambulatory diagnostic diagnoses will always be D-patterns.

			CACS_PARTITION_CODE = "D";
		}

		/// <summary>
		/// Ranks eligible interventions for logic type 5. Each is looked up without attributes,
		/// then again with its location, and temp records the location only when that second lookup
		/// matched. When both miss, BRANCH_RANK still holds an earlier rank no lower than low_rank,
		/// or is still null so that Int32.Parse throws into the empty catch. Either way, low_*
		/// stays unchanged.
		/// </summary>
		private void UC15()	// CALCULATE_CACS_AMBULATORY_INTERV_ASSIGN
		{

			//Procedural Pattern
			LOGIC_TYPE_CODE = "5";
			DataView dvCalculatCacs;
	
			string temp = "";

			for (int i=0; i<intervCodes.Length; i++) 
			{
				if ( (intervCodes[i].Trim() != "") && (intervStatus[i].ToUpper() != "A") && (intervOOH[i].ToUpper() != "Y") )
				{
					dvCalculatCacs = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
						LOGIC_TYPE_CODE,
						intervCodes[i],"","","");
					if (dvCalculatCacs.Count > 0) 
					{
						BRANCH_CODE = dvCalculatCacs[0]["branch_code"].ToString();
						BRANCH_RANK = dvCalculatCacs[0]["branch_rank"].ToString();
						temp = "";

					}
					else 
					{
                  
						dvCalculatCacs = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
							LOGIC_TYPE_CODE,
							intervCodes[i],"",
							intervLocation[i],"");


						if (dvCalculatCacs.Count > 0) 
						{

							BRANCH_CODE = dvCalculatCacs[0]["branch_code"].ToString();
							BRANCH_RANK = dvCalculatCacs[0]["branch_rank"].ToString();
							temp = intervLocation[i];
						}
					}
					try 
					{
						if (Int32.Parse(BRANCH_RANK) < Int32.Parse(low_rank) ) 
						{
							low_rank = BRANCH_RANK;
							low_branch = BRANCH_CODE;
							low_intervention = intervCodes[i];
							low_status = "";
							low_location = temp;
							low_extent = "";

						}
					}
					catch 
					{
                  
					}
				}
			}
		}


		/// <summary>
		/// Reads mac_code and cacs_code from the first row matching the year, logic type,
		/// partition, branch and four splits. A miss sets return code 59 and leaves CACS_CODE and
		/// MAC_CODE as they were, which at that point is always "Z999" and "ZZ".
		/// </summary>
		private void UC18()  // CALCULATE_CACS_LOGIC
		{
			DataView dvCalculatCacs;

			dvCalculatCacs = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear,
				LOGIC_TYPE_CODE,
				CACS_PARTITION_CODE,
				BRANCH_CODE,
				split1,
				split2,
				split3,
				split4);
	

			if (dvCalculatCacs.Count > 0) 
			{
				MAC_CODE = dvCalculatCacs[0]["mac_code"].ToString();
				CACS_CODE = dvCalculatCacs[0]["cacs_code"].ToString();
				CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
				CACS_BRANCH_CODE = BRANCH_CODE;
			}
			else 
			{
				CACS_RETURN_CODE = "59";
			}

		}//end



		/// <summary>
		/// Fills the split slots for the branch. UC27 supplies up to four split codes, and each
		/// split's type row selects intervention matching (UC26) or discharge disposition matching
		/// (UC52). Other types leave the slot at "000". A split with no type row sets return code
		/// 61 and stops, keeping the slots already filled.
		/// </summary>
		private void UC21() 
		{
			string split_type;
			DataView dvSplit;

			UC27();     //GET_CACS_ALL_SPLITS

			if(NUMBER_OF_SPLITS > 0) 
			{
				for (int hold_cnt1=0; hold_cnt1<NUMBER_OF_SPLITS; hold_cnt1++) 
				{
					switch (hold_cnt1) 
					{
						case 0:
							split_type = CACS_SPLIT1_CODE;
							break;
						case 1:
							split_type = CACS_SPLIT2_CODE;
							break;
						case 2:
							split_type = CACS_SPLIT3_CODE;
							break;
						case 3:
							split_type = CACS_SPLIT4_CODE;
							break;
						default:
							split_type = "";
							break;
					}

					dvSplit = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, split_type);

					if (dvSplit.Count > 0) 
					{

						string splitType;
						
						splitType = dvSplit[0]["cacs_split_type_code"].ToString();

						if (splitType == "I") 
						{
							UC26(split_type, splitType, hold_cnt1);
						}
						else if (splitType == "V") 
						{
							UC52(split_type, splitType, hold_cnt1);
						}
					}
					else
					{
						CACS_RETURN_CODE = "61";
						return;
					}
				}
			}
		}

		
		/// <summary>
		/// Puts SplitCode into slot SplitNumber when any eligible intervention, chosen by the same
		/// filter as UC13, has a row for this split; several matches set the same value.
		/// </summary>
		private void UC26(string SplitCode, string SplitType, int SplitNumber)
		{
			DataView dvCalculatCac2;


			if (SplitType == "I") 
			{
				for (int i=0; i<intervCodes.Length; i++)
				{
					if ( (intervCodes[i].Trim() != "") && (intervStatus[i].ToUpper() != "A") && (intervOOH[i].ToUpper()!="Y") )
					{
						dvCalculatCac2 = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear,
							SplitCode,
							intervCodes[i],"","","");
                  
						if (dvCalculatCac2.Count > 0) 
						{
							switch (SplitNumber) 
							{
								case 0:
									split1 = SplitCode;
									break;
								case 1:
									split2 = SplitCode;
									break;
								case 2:
									split3 = SplitCode;
									break;
								case 3:
									split4 = SplitCode;
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Puts SplitCode into slot SplitNumber when the record's discharge disposition has a row
		/// for this split.
		/// </summary>
		private void UC52(string SplitCode, string SplitType, int SplitNumber)
		{
			DataView dvCalculatCac2;

			if (SplitType != "V") return;

			dvCalculatCac2 = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear,
				SplitCode,
				grouperDataHolding.DischargeDisp);

			if (dvCalculatCac2.Count > 0) 
			{
				switch (SplitNumber) 
				{
					case 0:
						split1 = SplitCode;
						break;
					case 1:
						split2 = SplitCode;
						break;
					case 2:
						split3 = SplitCode;
						break;
					case 3:
						split4 = SplitCode;
						break;
				}
			}
		}

		/// <summary>
		/// Loads the split count and up to four split codes for the current logic type, partition
		/// and branch. A miss sets return code 60 and zero splits, so UC21 fills nothing and all
		/// slots stay "000".
		/// </summary>
		private void UC27()  
		{
			DataView dvBranch;

			dvBranch = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear,
				LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);

			if (dvBranch.Count > 0) 
			{
				NUMBER_OF_SPLITS = Int32.Parse(dvBranch[0]["number_of_splits"].ToString());
				CACS_SPLIT1_CODE = dvBranch[0]["cacs_split1_code"].ToString();
				CACS_SPLIT2_CODE = dvBranch[0]["cacs_split2_code"].ToString();
				CACS_SPLIT3_CODE = dvBranch[0]["cacs_split3_code"].ToString();
				CACS_SPLIT4_CODE = dvBranch[0]["cacs_split4_code"].ToString();
			} 
			else 
			{
				CACS_RETURN_CODE = "60";
				MAC_CODE = "ZZ";
				CACS_CODE = "Z999";
				NUMBER_OF_SPLITS = 0;
			}
		}

		//Compute CACS
		private void UC41()  
		{
			// Rehab program pattern with logic type 6. The branch comes from the record's
			// ProgramCode, and a miss gives branch 999 with return code 62.
			DataView dvRehab;

			LOGIC_TYPE_CODE = "6";

			dvRehab = grouperDataAccess.CACS_Reahb_Program_Assign(grouperDataHolding.GrouperYear,
				LOGIC_TYPE_CODE,
				CACS_PARTITION_CODE,
				grouperDataHolding.ProgramCode);

			if (dvRehab.Count > 0) 
			{
				BRANCH_CODE = dvRehab[0]["branch_code"].ToString();
			}
			else 
			{
				CACS_RETURN_CODE = "62";
				BRANCH_CODE = "999";
			}
		}

		private void UC43()  //CALCULATE_CACS_4
		{
			
			LOGIC_TYPE_CODE = "4";

			if ( grouperDataHolding.DischargeDisp == "06" || 
				grouperDataHolding.DischargeDisp == "07" ||
				grouperDataHolding.DischargeDisp == "08")
			{
				CACS_PARTITION_CODE = "A";				
			}
			else 
			{
				if (number_of_intervention > 0) 
				{
					UC13();

					if ( Int32.Parse(low_rank) < 999)
					{
						
						CACS_PARTITION_CODE = "I";
						CACS_INTERV_CODE = low_intervention;
						BRANCH_CODE = low_branch;
						BRANCH_RANK = low_rank;
					}
					else 
					{
						CACS_PARTITION_CODE = "D";
					}
				}
				else 
				{
					CACS_PARTITION_CODE = "D";
				}
			}
			if (CACS_PARTITION_CODE == "D" || CACS_PARTITION_CODE == "A") UC12();
		}

		/// <summary>
		/// Ambulatory care logic type 3. It uses the same eligibility filter as UC13, but trims the
		/// status and flag before comparing. The lowest branch rank wins and ties keep the first.
		/// With no ranked intervention, the record gets partition D, branch 998 and return code 58.
		/// </summary>
		private void UC44()  // CALCULATE_CACS_3
		{
			int rank = 999;
			string tmp_branch="";
			string tmp_int ="";

			LOGIC_TYPE_CODE = "3";

			for (int i=0; i<intervCodes.Length; i++)
			{
				if (intervCodes[i].Trim() != "") 
				{
					if (intervStatus[i].Trim().ToUpper() != "A" && 
						intervOOH[i].Trim().ToUpper() != "Y") 
					{
						
						DataView dvCaCs2;
						dvCaCs2 =  grouperDataAccess.CACS_Ambulatory_Interv_Assign( grouperDataHolding.GrouperYear,
							LOGIC_TYPE_CODE,
							intervCodes[i],"","","");

						if (dvCaCs2.Count != 0) 
						{
							
							BRANCH_CODE = dvCaCs2[0]["branch_code"].ToString();
							BRANCH_RANK = dvCaCs2[0]["branch_rank"].ToString();
							
							if (Int32.Parse(BRANCH_RANK) < rank) 
							{

								rank =  Int32.Parse(BRANCH_RANK);
								tmp_branch = BRANCH_CODE;
								tmp_int = intervCodes[i];
							}
						}

					}
				}
			}

			if (rank < 999)
			{
				CACS_PARTITION_CODE = "I";
				CACS_INTERV_CODE = tmp_int;
				BRANCH_CODE = tmp_branch;
				BRANCH_RANK = rank.ToString();
			}
			else 
			{
				CACS_PARTITION_CODE = "D";
				BRANCH_CODE = "998";
				BRANCH_RANK = "";
				CACS_RETURN_CODE = "58";
			}
		}

		/// <summary>
		/// Derives the whole-year age sent to the age category lookup and also writes it to
		/// AgeInYears. Age code "D" gives 0; "M" gives 1 above 11 months and 0 otherwise, so 14 and
		/// 30 months both give 1; any other code uses AgeUnits as is. Code "U" skips the lookup,
		/// gives category "R" and return code 34, and leaves AgeInYears untouched. A lookup miss
		/// gives category "9" and return code 33.
		/// </summary>
		private void UC29()  // CALCULATE_CACS_AGE_CATEGORY
		{

			DataView dvCalculatCacs2;

			CACS_AGE_CATEGORY_RETURN_CODE = "00";

			if (grouper_age_code == "U") 
			{
				CACS_AGE_CATEGORY_RETURN_CODE = "34";
				CACS_AGE_CATEGORY_CODE = "R";
			}
			else 
			{
				if (grouper_age_code == "D") 
				{
					grouperDataHolding.AgeInYears = "0";
				}
				else if (grouper_age_code == "M") 
				{
					if (grouper_age_num > 11) 
					{
						grouperDataHolding.AgeInYears = "1";
					}
					else 
					{
						grouperDataHolding.AgeInYears = "0";
					}
				}
				else 
				{
					grouperDataHolding.AgeInYears = grouper_age_num.ToString();
				}


				dvCalculatCacs2 = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear,
					"Y",
					grouperDataHolding.AgeInYears);
          
				if (dvCalculatCacs2.Count > 0) 
				{
					CACS_AGE_CATEGORY_CODE = dvCalculatCacs2[0]["cacs_age_category_code"].ToString();
				}
				else 
				{
					CACS_AGE_CATEGORY_CODE = "9";
					CACS_AGE_CATEGORY_RETURN_CODE = "33";
				}
			}//End If  U/Not
		}

		/// <summary>
		/// Groups eligible interventions into distinct technology categories, each with a count. It
		/// runs only for logic types above 2 with at least one intervention and a CACS code other
		/// than "Z999"; otherwise the total stays 0 and both arrays stay freshly allocated. Unlike
		/// the CACS steps, this one counts status "A" interventions; only blank codes and
		/// out-of-hospital "Y" are left out.
		/// </summary>
		private void UC30()  // CALCULATE_CACS_INV_TECH
		{
			DataView dvCalculatCacs5;
		
			string temp_string;
            
			CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
			inv_tech_category_count = new int[intervCodes.Length];


			CACS_INV_TECH_TECH_RETURN_CODE = "00";
    
			CACS_INV_TECH_TOTAL_CNT = 0;

			if (  Int32.Parse(LOGIC_TYPE_CODE) >2 &&  
				number_of_intervention != 0 &&
				CACS_CODE != "Z999")
			{
				//Do Calculate

				int j1 =1;

				for (int i=0; i<intervCodes.Length; i++)
				{
					inv_tech_category_count[i]=0;
					CACS_INV_TECH_CATEGORY_CODE[i]="";
				}

				// j1 is always one more than the number of filled slots, so slot j1-1 is the next
				// free one. Tracing categories "071", "041", "071": the first fills slot 0 and j1
				// becomes 2, the second fills slot 1 and j1 becomes 3, and the third matches slot
				// 0 and raises its count to 2, giving a total of 2.
				for (int i=0; i<intervCodes.Length; i++) 
				{

					if ( (intervCodes[i].Trim() != "") && (intervOOH[i].ToUpper() != "Y") ) 
					{					
						dvCalculatCacs5 =  grouperDataAccess.CACS_Inv_Tech_Category_Assign( grouperDataHolding.GrouperYear,
							intervCodes[i],"","","");
                   
						if (dvCalculatCacs5.Count > 0) 
						{

							temp_string = dvCalculatCacs5[0]["cacs_inv_tech_category_code"].ToString();
                      
							//CY check is the category already exists in array
							for (int j=0; j<j1; j++) 
							{

								//CY category exists
								if (CACS_INV_TECH_CATEGORY_CODE[j] == temp_string) 
								{
									inv_tech_category_count[j]++;
									break;
								}
								//CY new category
								else if (j1 == j+1) 
								{
									CACS_INV_TECH_CATEGORY_CODE[j1-1] = temp_string;
									inv_tech_category_count[j]=1;
									j1++;
									break;
								}
							}
						}
					}
				}//End of outer loop


				if (j1 > 0) CACS_INV_TECH_TOTAL_CNT = j1-1;

			}//End of if logic type
		}//End of routine

		/// <summary>
		/// Picks the lowest numeric anaesthetic code among non-blank anaesthetic entries and keeps
		/// the entry that gave it as the technique code. It runs only when there are anaesthetic
		/// entries, the logic type is above 2 and the CACS code is not "Z999"; otherwise both codes
		/// stay "8". temp_cd starts at 9, so only codes below 9 can win: codes 3 and 1 give "1".
		/// Ties keep the first entry.
		/// </summary>
		private void UC42()  // CALCULATE_CACS_ANAESTHETIC
		{
			DataView dvCalculatCacs7;
			int temp_cd = 9;
			string temp_tech = "8";

			CACS_ANAESTHETIC_RETURN_CODE = "00";
			CACS_ANAESTHETIC_CODE = "8";
			CACS_ANAESTHETIC_TECH_CODE = "8";

			if ( number_of_anaesthetic > 0 &&
               Int32.Parse(LOGIC_TYPE_CODE) > 2 &&
               CACS_CODE != "Z999"
				)
			{
				for (int i=0; i<intervAnest.Length; i++) 
				{
					if (intervAnest[i].Trim() != "") 
					{
						dvCalculatCacs7 = grouperDataAccess.CACS_Aanaesthetic_Assign( grouperDataHolding.GrouperYear,intervAnest[i]);
						if (dvCalculatCacs7.Count > 0) 
						{
							CACS_ANAESTHETIC_CODE = dvCalculatCacs7[0]["cacs_anaesthetic_code"].ToString();
							if (Int32.Parse(CACS_ANAESTHETIC_CODE) < temp_cd) 
							{
								temp_cd = Int32.Parse(CACS_ANAESTHETIC_CODE);
								temp_tech = intervAnest[i];
							}
						}
						else 
						{
							// Any entry without a table row ends the step with code "8" and return
							// code 87, discarding any lower code already found; the technique code
							// stays "8".
							CACS_ANAESTHETIC_RETURN_CODE = "87";
							CACS_ANAESTHETIC_CODE = "8";
							return;
						}//End of if Count

					}//End of if anaesthetic
				}//End of For loop

				CACS_ANAESTHETIC_CODE = temp_cd.ToString();
				CACS_ANAESTHETIC_TECH_CODE = temp_tech.ToString();

			}
		}//End of routine

		/// <summary>
		/// National weight: the base row for the CACS code, age category and anaesthetic code, plus
		/// UC49's per-category factors and UC37's interaction factors, rounded to four places. A
		/// total not above the base is replaced by the base. Base 0.5000 with factors +0.1200 and
		/// -0.0500 gives 0.5700, while factors summing to -0.0200 give 0.5000. A miss sets CACS_RIW
		/// to 0 and return code 88, leaving CACS_Base_RIW unchanged.
		/// </summary>
		private void UC36()  // CALCULATE_CACS_RIW
		{
			DataView dvCalculatCacs1;

			CACS_RIW_RETURN_CODE = "00";
			CACS_RIW = 0;

			dvCalculatCacs1 = grouperDataAccess.CACS_Base_RIW( grouperDataHolding.GrouperYear,
				CACS_CODE,
				CACS_AGE_CATEGORY_CODE,
				CACS_ANAESTHETIC_CODE);

			if (dvCalculatCacs1.Count > 0) 
			{

				CACS_Base_RIW = Decimal.Parse(dvCalculatCacs1[0]["cacs_base_riw"].ToString());

				//Update CACS_RIW with the newest CACS_BASE_RIW 2005-03-24
				CACS_RIW = CACS_Base_RIW;


				if (CACS_INV_TECH_TOTAL_CNT >0) 
				{
                
					UC49();

					UC37();  // CALCULATE_CACS_RIW_INTERACTION

					//Rare case, plus factor will get a smaller result
					if (CACS_RIW>CACS_Base_RIW)
					{
						CACS_RIW =grouperDataAccess.ROUND(CACS_RIW,4); //Round total RIW
					}
					else
					{
						CACS_RIW =grouperDataAccess.ROUND(CACS_Base_RIW,4); //Round total RIW
					}
				}
				else 
				{
					CACS_RIW =grouperDataAccess.ROUND(CACS_Base_RIW,4); //Round total RIW
				}  
			}
			else 
			{
				CACS_RIW_RETURN_CODE = "88";
				CACS_RIW = 0;
			}
		}

		/// <summary>
		/// Interactions need at least two categories, and only block 1 is read.
		/// </summary>
		private void UC37()  // CALCULATE_CACS_RIW_INTERACTION
		{
			if (CACS_INV_TECH_TOTAL_CNT > 1) 
			{
				BLOCK_NUM = 1;

				UC40();  //SELECT_CACS_INTERACTION_BLOCK
				UC38();  //CALCULATE_CACS_RIW_INTERACTION1 X-axis:CACS_Inv_Tech_Code  Y-aixs:CACS_Inv_Tech_Code
			}
		}

		/// <summary>
		/// For each unordered pair of filled slots, with the numerically smaller code first, adds
		/// the interaction factor found for the CACS code. Three categories give the pairs (0,1),
		/// (0,2) and (1,2). Category codes must parse as integers. Each factor found sets return
		/// code 85.
		/// </summary>
		private void UC38()  // CALCULATE_CACS_RIW_INTERACTION-X
		{
			string temp_cd1;
			string temp_cd2;

			if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" &&
				Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") 
			{
				for (int i=0; i<CACS_INV_TECH_TOTAL_CNT; i++) 
				{
					for (int j=i+1; j<CACS_INV_TECH_TOTAL_CNT; j++) 
					{
						temp_cd1 = CACS_INV_TECH_CATEGORY_CODE[i];
						temp_cd2 = CACS_INV_TECH_CATEGORY_CODE[j];

						if (Int32.Parse(temp_cd1) >  Int32.Parse(temp_cd2))
						{                     
							temp_cd1 = CACS_INV_TECH_CATEGORY_CODE[j];
							temp_cd2 = CACS_INV_TECH_CATEGORY_CODE[i];
						}

						DataView dvAmbuCacs1 = grouperDataAccess.CACS_Interaction_RIW( grouperDataHolding.GrouperYear,
							BLOCK_NUM.ToString(),
							CACS_CODE,
							temp_cd1,
							temp_cd2,
							"ZZ");

						if (dvAmbuCacs1.Count > 0) 
						{
							CACS_RIW += Decimal.Parse(dvAmbuCacs1[0]["cacs_interaction_riw_factor"].ToString());
							CACS_RIW_RETURN_CODE = "85";
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the block's variables; blank second and third variables become "ZZ". A miss sets
		/// return code 86 and CACS_RIW to 0, with both variables "ZZ", so UC38 adds nothing. Since
		/// 0 is not above a positive base, UC36 then falls back to the base weight, dropping UC49's
		/// factors.
		/// </summary>
		private void UC40()  // SELECT_CACS_INTERACTION_BLOCK
		{
			DataView dvCalculatCacs20 = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear,BLOCK_NUM.ToString());


			if (dvCalculatCacs20.Count > 0) 
			{
				Variable1 = dvCalculatCacs20[0]["variable1"].ToString();
				Variable2 = dvCalculatCacs20[0]["variable2"].ToString();
				Variable3 = dvCalculatCacs20[0]["variable3"].ToString();


				if (Variable2 == null || Variable2 =="") Variable2 = "ZZ";
				if (Variable3 == null || Variable3 =="") Variable3 = "ZZ";
			}
			else 
			{
				CACS_RIW_RETURN_CODE = "86";
				CACS_RIW = 0;
				Variable1 = "ZZ";
				Variable2 = "ZZ";
			}

		}//End of routsine

		/// <summary>
		/// Adds one factor per filled category slot, looked up by CACS code, category and count.
		/// Counts above 2 are capped at 2, so a count of 5 is looked up as "2". Categories with no
		/// row add nothing. The slots are still unsorted here, which does not change the sum.
		/// </summary>
		private void UC49()  // CALCULATE_CACS_INV_TECH_RIW      
		{
            
			for (int i=0; i<CACS_INV_TECH_TOTAL_CNT; i++) 
			{
				int cnt = inv_tech_category_count[i];

				if (cnt > 2) 
				{
					cnt = 2;
				}

				DataView dvAmbuCacs = grouperDataAccess.CACS_Inv_Tech_RIW_2012( grouperDataHolding.GrouperYear,
					CACS_CODE,
					CACS_INV_TECH_CATEGORY_CODE[i],
					cnt.ToString());
              
				if (dvAmbuCacs.Count > 0) 
				{
					decimal tmp = Decimal.Parse(dvAmbuCacs[0]["cacs_inv_tech_riw_factor"].ToString());
					CACS_RIW +=  tmp;

				}
			}
		}



		/// <summary>
		/// Provincial counterpart of UC36, using the HBAM tables with the same base fallback and
		/// rounding; a missing base row gives 0 and return code 84. It reads the national CACS
		/// code, age category, anaesthetic code and technology categories, so it must run after
		/// those steps.
		/// </summary>
		private void UC36_HBAM() // CALCULATE_HBAM_CACS_RIW
		{			
			PROV_CACS_RIW_RETURN_CODE="00";
			PROV_CACS_RIW = 0;

			DataView dvProvCACSRIW = grouperDataAccess.HBAM_CACS_Base_RIW( grouperDataHolding.GrouperYear,
				CACS_CODE,
				CACS_AGE_CATEGORY_CODE,
				CACS_ANAESTHETIC_CODE);

			if (dvProvCACSRIW.Count > 0) 
			{
				decimal PROV_CACS_BASE_RIW = Decimal.Parse(dvProvCACSRIW[0]["PROV_CACS_BASE_RIW"].ToString());
				PROV_CACS_RIW = PROV_CACS_BASE_RIW;
                
				if (CACS_INV_TECH_TOTAL_CNT >0) 
				{
                
					UC49_HBAM();						/* HBAM_STR */

					UC37_HBAM();						/* CALCULATE_HBAM_CACS_RIW_INTERACTION */

					if (PROV_CACS_RIW >PROV_CACS_BASE_RIW)
					{
						PROV_CACS_RIW =grouperDataAccess.ROUND(PROV_CACS_RIW,4); //Round total RIW
					}
					else
					{
						PROV_CACS_RIW =grouperDataAccess.ROUND(PROV_CACS_BASE_RIW,4); //Round total RIW
					}
				}
				else 
				{
					PROV_CACS_RIW =grouperDataAccess.ROUND(PROV_CACS_BASE_RIW,4); //Round total RIW
				}  


			}
			else 
			{
				PROV_CACS_RIW_RETURN_CODE = "84";
				PROV_CACS_RIW = 0;
			}
		}


		private void UC37_HBAM()  // CALCULATE_HBAM_CACS_RIW_INTERACTION
		{
			if (CACS_INV_TECH_TOTAL_CNT > 1) 
			{
				BLOCK_NUM = 1;

				// This relies on Variable1 and Variable2 loaded by UC40 during UC36. If UC36 did
				// not run UC40, the block is loaded here, keeping the national weight and code.
				if (Variable1 == null)
				{
					// Variable1 is null here only when UC36 found no national base row, the one
					// case in which UC37, and so UC40, never ran.
					decimal hold_riw = CACS_RIW;
					string hold_return_code = CACS_RIW_RETURN_CODE;
					UC40();
					CACS_RIW = hold_riw;
					CACS_RIW_RETURN_CODE = hold_return_code;
				}
				UC38_HBAM();
			}
		}


		/// <summary>
		/// Same pairing as UC38, but over the HBAM interaction table, adding
		/// prov_cacs_interaction_factor with return code 83. It reads the same block variables as
		/// the national step.
		/// </summary>
		private void UC38_HBAM()  // CALCULATE_HBAM_CACS_RIW_INTERACTION-X
		{
			string temp_cd1;
			string temp_cd2;

			if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" &&
				Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") 
			{
				for (int i=0; i<CACS_INV_TECH_TOTAL_CNT; i++) 
				{
					for (int j=i+1; j<CACS_INV_TECH_TOTAL_CNT; j++) 
					{
						temp_cd1 = CACS_INV_TECH_CATEGORY_CODE[i];
						temp_cd2 = CACS_INV_TECH_CATEGORY_CODE[j];

						if (Int32.Parse(temp_cd1) >  Int32.Parse(temp_cd2))
						{
							temp_cd1 = CACS_INV_TECH_CATEGORY_CODE[j];
							temp_cd2 = CACS_INV_TECH_CATEGORY_CODE[i];
						}

						DataView dvAmbuCacs1 = grouperDataAccess.HBAM_CACS_Interaction_RIW( grouperDataHolding.GrouperYear,
							BLOCK_NUM.ToString(),CACS_CODE,	temp_cd1,temp_cd2,"ZZ");

						if (dvAmbuCacs1.Count > 0) 
						{
							PROV_CACS_RIW +=  Decimal.Parse(dvAmbuCacs1[0]["prov_cacs_interaction_factor"].ToString());
							PROV_CACS_RIW_RETURN_CODE = "83";

						}
					}
				}
			}
		}




		/// <summary>
		/// Same per-category lookup and cap of 2 as UC49, against the HBAM table, adding each
		/// factor to PROV_CACS_RIW.
		/// </summary>
		private void UC49_HBAM()  // HBAM_STR     
		{
			int cnt;
			for (int i=0; i<CACS_INV_TECH_TOTAL_CNT; i++) 
			{
				  cnt = inv_tech_category_count[i];

				if (cnt >2) {
					cnt = 2;
				}

				DataView dvHBAM = grouperDataAccess.HBAM_CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear,
					CACS_CODE,
					CACS_INV_TECH_CATEGORY_CODE[i],
					cnt.ToString());


				if (dvHBAM.Count > 0) 
				{
					decimal prov_inv_riw_factor =Decimal.Parse(dvHBAM[0]["prov_cacs_inv_tech_riw_factor"].ToString());
					this.PROV_CACS_RIW +=  prov_inv_riw_factor;
				}
			}
		}

		



	}
}
