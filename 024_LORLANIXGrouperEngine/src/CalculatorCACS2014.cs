/*
 * Assigns an ambulatory case to a CACS cell, computes its national and provincial weights, and
 * writes the results back to the shared data holder. The constructor first screens out some
 * institution records. For all others, CIHI_UC28 copies the diagnosis and intervention arrays out
 * of the holder, blanks their nulls and runs the steps in a fixed order: partition and branch
 * choice with split evaluation and cell lookup, then age category, MIT categories and anaesthetic
 * level, then the national and provincial weights. The steps pass results to each other only
 * through the private working-storage fields, so each step reads what earlier ones left.
 * SaveCACSValues then formats and stores the results.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{

	/// <summary>
	/// Each instance does one full grouping run inside its constructor and has no public methods,
	/// so callers get results only through the data holder passed in.
	/// </summary>
	internal class CalculatorCACS2014
	{

		//private variables used by both the constructors

		private LORLANIX.GrouperEngine.DataAccess.MainDataAccess grouperDataAccess;
		private LORLANIX.GrouperEngine.Interface.GlobalDataHolding grouperDataHolding;

		// Used to hold the diagnosis and intervention codes from the Client Form
		private string[] diagCodes;
		/// <summary>
		/// intervCodes and the five arrays after it are parallel: index i of each describes the
		/// same intervention, and loops read them all at intervCodes positions.
		/// </summary>
		private string[] intervCodes;
		private string[] intervExtent;
		private string[] intervStatus;
		private string[] intervLocation;
		private string[] intervAnest;
		private string[] intervOOH;

		//Working Storage

		private String low_rank;
		/// <summary>
		/// The low_ fields hold the best intervention candidate found during a scan. A rank of
		/// "999" means no candidate yet, and a numerically lower rank wins.
		/// </summary>
		private String low_branch;
		private String low_intervention;
		private String low_status;
		private String low_extent;
		private String low_location;
		/// <summary>
		/// Defaults to "Z999" in CIHI_UC9, and later steps test for that value to skip MIT and
		/// anaesthetic work.
		/// </summary>
		private String CACS_CODE;
		private String LOGIC_TYPE_CODE;
		/// <summary>
		/// CACS_LOGIC_TYPE_CODE and CACS_BRANCH_CODE record the logic type and branch only when
		/// CIHI_UC18 finds a matching cell.
		/// </summary>
		private String CACS_LOGIC_TYPE_CODE="";
		private String CACS_PARTITION_CODE;
		private String CACS_RETURN_CODE;
		private String MAC_CODE;
		private String BRANCH_CODE;
		private String CACS_BRANCH_CODE="";
		private String BRANCH_RANK;
		private int number_of_intervention;
		private int number_of_anaesthetic;
		/// <summary>
		/// These are the split values passed to the cell lookup. Each starts as "000" and becomes
		/// its split code only when the record satisfies that split.
		/// </summary>
		private String split1,split2,split3,split4;
		private int NUMBER_OF_SPLITS;
		/// <summary>
		/// The split codes configured for the current branch, loaded by CIHI_UC27. NUMBER_OF_SPLITS
		/// tells how many of them apply.
		/// </summary>
		private String CACS_SPLIT1_CODE="",CACS_SPLIT2_CODE="",CACS_SPLIT3_CODE="",CACS_SPLIT4_CODE="";
		private String CACS_INTERV_CODE;
		private String CACS_STATUS_ATTRIBUTE_CODE;
		private String CACS_LOCATION_ATTRIBUTE_CODE;
		private String CACS_EXTENT_ATTRIBUTE_CODE;
		private String CLASSIFICATION_CODE;
		private String CACS_AGE_CATEGORY_RETURN_CODE;
		private String CACS_AGE_CATEGORY_CODE;
		private String CACS_INV_TECH_TECH_RETURN_CODE;
		private int CACS_INV_TECH_TOTAL_CNT;
		/// <summary>
		/// Distinct MIT category codes and their occurrence counts, kept index-aligned.
		/// CACS_INV_TECH_TOTAL_CNT holds how many leading entries are in use.
		/// </summary>
		private String[] CACS_INV_TECH_CATEGORY_CODE;
		private int[] inv_tech_category_count;

		private String CACS_ANAESTHETIC_RETURN_CODE;
		private String CACS_ANAESTHETIC_CODE;
		private String CACS_ANAESTHETIC_TECH_CODE;
		private String CACS_RIW_RETURN_CODE;
		/// <summary>
		/// The national weight, built up from CACS_Base_RIW plus MIT and interaction factors.
		/// </summary>
		private decimal CACS_RIW;
		private decimal CACS_Base_RIW=0;
		/// <summary>
		/// Selects the interaction block and is set only to 1 here. Variable1 to Variable3 hold
		/// that block's variables as CIHI_UC40 loaded them.
		/// </summary>
		private int BLOCK_NUM;
		private String Variable1,Variable2,Variable3;

		private string grouper_age_code;
		private int grouper_age_num;

		/// <summary>
		/// The PROV_ fields mirror the national weight fields for the provincial calculation in the
		/// HBAM region.
		/// </summary>
		private string PROV_CACS_RIW_RETURN_CODE;
		private decimal PROV_CACS_RIW=0;

		/// <summary>
		/// The holder and data access object must be assigned before the screening check, since it
		/// and every later step read through them.
		/// </summary>
		public CalculatorCACS2014(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
		{
			//The data holder class is set to the global one passes in

			this.grouperDataHolding = dh1;

			//Data access handler is set to the one passed in

			this.grouperDataAccess = da1;

			// When CIHI_IE1 returns true, no grouping runs and SaveCACSValues is skipped, so the
			// holder keeps whatever CACS values it already had.
			if (!CIHI_IE1())
			{
				CIHI_UC28();

				//save the value to where they are stored in
				//the data holding class from the client form

				SaveCACSValues();
			}
		}
	

		/// <summary>
		/// Returns true for records that are not grouped: institution type "5" with no level code
		/// or a level below 3. For example, level "2" returns true and "3" returns false, and a
		/// non-numeric level makes int.Parse throw.
		/// </summary>
		private bool CIHI_IE1()
		{
			bool rslt;

			rslt=false;

			if(grouperDataHolding.InstType=="5")
			{			
				if(grouperDataHolding.LevelCode==null)
				{
					rslt=true;
				}
				else
				{
					if(int.Parse(grouperDataHolding.LevelCode)<3)
					{
						rslt=true;
					}
				}
			}

			return rslt;
		}
		

		/// <summary>
		/// The null-to-blank pass must come first, because later loops call Trim and ToUpper on
		/// every element. The five attribute arrays are read at intervention positions, so each
		/// must be at least as long as intervCodes.
		/// </summary>
		private void CIHI_UC28()
		{

			//load all the diagnosis codes and interventions codes from the Client Form

			this.diagCodes = this.grouperDataHolding.GetDiagnosisCodes;
			this.intervCodes = this.grouperDataHolding.GetinterventionCodes;
			this.intervExtent = this.grouperDataHolding.GetIntervExtCodes;
			this.intervLocation = this.grouperDataHolding.GetIntervLocCodes;
			this.intervStatus = this.grouperDataHolding.GetIntervStatusCodes;
			this.intervAnest = this.grouperDataHolding.GetIntervAnestCodes;
			this.intervOOH = this.grouperDataHolding.GetIntervOOHCodes;
			// Replace all null values with blanks
			
                        
			for (int i = 0; i < this.diagCodes.Length; i++)
			{
				if (this.diagCodes[i] == null) 
					this.diagCodes[i] = "";
			}
			for (int i = 0; i < this.intervCodes.Length; i++)
			{
				if (this.intervCodes[i] == null)
					this.intervCodes[i] = "";
				if (this.intervExtent[i] == null)
					this.intervExtent[i] = "";
				if (this.intervLocation[i] == null)
					this.intervLocation[i] = "";
				if (this.intervStatus[i] == null)
					this.intervStatus[i] = "";
				if (this.intervAnest[i] == null)
					this.intervAnest[i] = "";
				if (this.intervOOH[i] == null)
					this.intervOOH[i] = "";
			}
			this.CACS_INV_TECH_CATEGORY_CODE = new string[(int)this.intervCodes.Length];
			this.inv_tech_category_count = new int[(int)this.intervCodes.Length];
			
			// CIHI_UC10 sets LOGIC_TYPE_CODE and CACS_CODE, which CIHI_UC30 and CIHI_UC42 test,
			// and the age, MIT and anaesthetic results key both weight lookups, so these calls
			// cannot be reordered freely.
			CIHI_UC10();
			CIHI_UC29();
			CIHI_UC30();
			CIHI_UC42();
			CIHI_UC36();
			CIHI_UC36_HBAM();

		}
		
		

//saves calculated CACS values to the data holding class

		private void SaveCACSValues()
		{
			// ACWValue is blank when no CACS code is set. Otherwise a negative weight becomes 0
			// and the value is written with four decimals, left-padded with zeros to nine
			// characters, so 0.8123 becomes "0000.8123" and 12.5 becomes "0012.5000".
			if(String.IsNullOrEmpty(CACS_CODE))
			{
				this.grouperDataHolding.ACWValue="";			
			}
			else
			{
				if(this.CACS_RIW<0)
				{
					this.CACS_RIW=0;
				}

				this.grouperDataHolding.ACWValue=this.CACS_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
			}

			
					
			this.grouperDataHolding.CACSValue=CACS_CODE;
			this.grouperDataHolding.CACSDescription=GetCACSDescription();
			this.grouperDataHolding.MACValue=this.MAC_CODE;
			this.grouperDataHolding.CACSAgeCategory=this.CACS_AGE_CATEGORY_CODE;
			this.grouperDataHolding.CACSAnaesthetic=this.CACS_ANAESTHETIC_CODE;
			
			grouperDataHolding.CACSPartitionCode=this.CACS_PARTITION_CODE;
			grouperDataHolding.CACSMIT_Total_Count=this.CACS_INV_TECH_TOTAL_CNT.ToString();

			// Reads CACS_INTERV_CODE, which only the intervention-partition paths set.
			DoInterventionToCode();

			grouperDataHolding.InterventionAttributeStatus=CACS_STATUS_ATTRIBUTE_CODE;
			grouperDataHolding.InterventionAttributeLocation=CACS_LOCATION_ATTRIBUTE_CODE;
			grouperDataHolding.InterventionAttributeExtent=CACS_EXTENT_ATTRIBUTE_CODE;
			
			grouperDataHolding.CACSIntervAttributeStatus=CACS_STATUS_ATTRIBUTE_CODE;
			grouperDataHolding.CACSIntervAttributeLocation=CACS_LOCATION_ATTRIBUTE_CODE;
			grouperDataHolding.CACSIntervAttributeExtent=CACS_EXTENT_ATTRIBUTE_CODE;

			// The sort runs after both weights are computed, so it reorders only the stored
			// arrays. The weight lookups above used the order in which categories were first
			// found.
			Sort_CACS_INV_TECH_CATEGORY();

			this.grouperDataHolding.CACSMIT_Category=CACS_INV_TECH_CATEGORY_CODE;
			this.grouperDataHolding.CACSMIT_Category_Count=inv_tech_category_count;
			this.grouperDataHolding.CACSBaseRIW=CACS_Base_RIW.ToString();

			// Gets the same clamp and nine-character format as ACWValue, but is written even when
			// no CACS code is set.
			if(this.PROV_CACS_RIW<0)
			{
				this.PROV_CACS_RIW=0;
			}

			this.grouperDataHolding.PROV_CACS_RIW=this.PROV_CACS_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
		
		}
		

		/// <summary>
		/// Orders category codes ascending by string comparison and swaps each count along with its
		/// code so the two stay aligned. Null or blank codes are skipped as starting points, and a
		/// blank later entry ends the inner scan. The scan covers the first ten slots, and an
		/// exception ends the sort and is discarded, leaving the arrays as they were at that
		/// moment.
		/// </summary>
		private void Sort_CACS_INV_TECH_CATEGORY()
		{
			string temp_INV_TECH_CATEGORY_CODE;
			int temp_category_count;

			try
			{
				int i,j;

				//  BubbleSort code to sort the the array categories in ascending order

				for (i = 0; i < 10; i++)
				{
					if (String.IsNullOrEmpty(this.CACS_INV_TECH_CATEGORY_CODE[i]))
					{
						continue;
					}
					else if (this.CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0)
					{
						//Blank entry, nothing to sort from here
						continue;
					}
					for (j = i+1; j < 10; j++)
					{
						if (String.IsNullOrEmpty(this.CACS_INV_TECH_CATEGORY_CODE[i]))
						{
							break;
						}
						else if (this.CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0) 
						{
							//Blank reached. No more categories below current one
							break;
						}
						if (this.CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(this.CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
						{
							temp_INV_TECH_CATEGORY_CODE = this.CACS_INV_TECH_CATEGORY_CODE[i];
							temp_category_count = this.inv_tech_category_count[i];
							this.CACS_INV_TECH_CATEGORY_CODE[i] = this.CACS_INV_TECH_CATEGORY_CODE[j];
							this.inv_tech_category_count[i] = this.inv_tech_category_count[j];
							this.CACS_INV_TECH_CATEGORY_CODE[j] = temp_INV_TECH_CATEGORY_CODE;
							this.inv_tech_category_count[j] = temp_category_count;
						}
					}
				}
			}
			catch
			{
				temp_category_count=0;
			}
		}
		

		/// <summary>
		/// For a chosen intervention, when Is30 is not set, the code is looked up with
		/// FindIntervention10 and the first row's Code column is stored, or "0" when no row
		/// matches. When Is30 is set, "0" is stored instead. The CIHI code itself goes to
		/// CACSInterventionUsed_CIHI, which is blank when no intervention was chosen.
		/// </summary>
		private void DoInterventionToCode()
		{
			if(!String.IsNullOrEmpty(this.CACS_INTERV_CODE))
			{
				if(!grouperDataHolding.Is30)
				{
					DataView grp_intv=grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);

					if(grp_intv.Count>0)
					{
						grouperDataHolding.CACSInterventionUsed=grp_intv[0]["Code"].ToString();
					}
					else
					{
						grouperDataHolding.CACSInterventionUsed="0";
					}
				}
				else
				{
					grouperDataHolding.CACSInterventionUsed="0";
				}

				grouperDataHolding.CACSInterventionUsed_CIHI=CACS_INTERV_CODE;

			}
			else
			{
				grouperDataHolding.CACSInterventionUsed="0";
				grouperDataHolding.CACSInterventionUsed_CIHI="";
			}
		}
		

		/// <summary>
		/// Returns the long description of the current cell for the grouper year from the first
		/// matching row, or an empty string when none matches.
		/// </summary>
		private string GetCACSDescription()
		{
			

			string cacs_desc="";

			DataView grp_cacsdes=grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear,this.CACS_CODE);

			if(grp_cacsdes.Count>0)
			{
				cacs_desc=grp_cacsdes[0]["cacs_long_e_desc"].ToString();
			}

			return cacs_desc;
		}
		
		

		/// <summary>
		/// Logic types below 3, set by CIHI_UC11, skip partition selection and split evaluation and
		/// go straight to CIHI_UC18 with the default partition "D".
		/// </summary>
		private void CIHI_UC10()
		{
			//Read Program Area provided
			string wk_Ambulatory_Care_Type="";
			if(!String.IsNullOrEmpty(this.grouperDataHolding.AmbulatoryCareType))
			{
				wk_Ambulatory_Care_Type=grouperDataHolding.AmbulatoryCareType;
			}

			CIHI_UC9();
			CIHI_UC11();

			// After CIHI_UC11 the logic type is 0, 1 or the default "7", so only "7" enters this
			// branch.
			if (int.Parse(LOGIC_TYPE_CODE) >= 3)
			{
				// ED visits take the emergency path in CIHI_UC43, which uses logic type 4.
				if (grouperDataHolding.EDVisitIndicator == "1")
				{
					CIHI_UC43();
				}
				else if (int.Parse(LOGIC_TYPE_CODE) != 4)
				{
					// CIHI_UC15 sets logic type 5 and looks for the lowest-ranked intervention. If
					// low_rank stays "999", no intervention matched.
					if (number_of_intervention > 0)
					{
						CIHI_UC15();
					}
					if (low_rank == "999" || number_of_intervention == 0)
					{


						/* If we had no interventions at all to assign a branch, and
						 * if the record was a division workload record,
						 * the branch is assigned by division workload interventions
						 */
						if(wk_Ambulatory_Care_Type=="80")
						{

							CIHI_UC44();
						}

					
						// CIHI_UC44 leaves logic type 3 only when it assigned an intervention
						// branch, and then no program or diagnosis fallback runs. If it found
						// nothing, it restores type 7, so the fallback below still applies.
						if (int.Parse(LOGIC_TYPE_CODE) != 3)
						{
                            // IndexOf must be above 0 because the list starts with a pipe, so a
                            // real match is never at index 0. For example, "PT" is found at 10 and
                            // goes to CIHI_UC41, while other programs go to the diagnosis lookup
                            // in CIHI_UC14.
                            if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf
                                (grouperDataHolding.ProgramCode.ToUpper()) > 0)
                            {
                                CIHI_UC41();
							}
							else
							{
								CIHI_UC14();
							}
						}
					}
					else
					{
						// An intervention won: the record moves to partition "I" with the winning
						// intervention, branch and rank, plus any location the match required.
						CACS_PARTITION_CODE = "I";
						CACS_INTERV_CODE = low_intervention;
						BRANCH_CODE = low_branch;
						BRANCH_RANK = low_rank;
                        CACS_LOCATION_ATTRIBUTE_CODE = low_location;                        
					}
				}

				// Splits are evaluated before the cell lookup in CIHI_UC18 because the split
				// values form part of that lookup key.
				CIHI_UC21();
			}
	
			CIHI_UC18();

		}
		

		/// <summary>
		/// Resets the working fields: no candidate (rank 999), cell "Z999", logic type 7, partition
		/// "D", all splits "000". It also counts the non-blank intervention and anaesthetic
		/// entries. It must run before CIHI_UC11, which overrides some of these defaults.
		/// </summary>
		private void CIHI_UC9()
		{
			int i;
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
			CACS_BRANCH_CODE = "999";

			int icount=0;
			for(i=0;i<this.intervCodes.Length;i++)
			{
				if(!String.IsNullOrEmpty(this.intervCodes[i]))
				{
					if(this.intervCodes[i].Trim() != "")
						icount++;
				}
			}
			this.number_of_intervention = icount;

			icount = 0;
			for(i=0;i<this.intervAnest.Length;i++)
			{
				if(!String.IsNullOrEmpty(this.intervAnest[i]))
				{
					if(this.intervAnest[i].Trim() != "")
						icount++;
				}			
			}
			this.number_of_anaesthetic=icount;

			split1 = "000";
			split2 = "000";
			split3 = "000";
			split4 = "000";

			// The age code and units are copied here so CIHI_UC29 can use them later.
			grouper_age_code=this.grouperDataHolding.AgeCode;
			grouper_age_num=this.grouperDataHolding.AgeUnits;

			CACS_INTERV_CODE = "";
			CACS_STATUS_ATTRIBUTE_CODE = "";
			CACS_LOCATION_ATTRIBUTE_CODE = "";
			CACS_EXTENT_ATTRIBUTE_CODE = "";
			CLASSIFICATION_CODE = "0";
		}
		
		

		/// <summary>
		/// Rules are checked in priority order. Discharge "02" or "03" gives type 0 and branch 002,
		/// discharge "11" gives type 0 and branch 001, and visit mode "3" gives type 1 and branch
		/// 001. The flag makes the first matching rule win, and records matching none keep logic
		/// type 7.
		/// </summary>
		private void CIHI_UC11()
		{
			
			bool blnTransferToHospitalAdmisttedChild;

			try
			{
				blnTransferToHospitalAdmisttedChild=false;

				if(!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
				{
					if(grouperDataHolding.DischargeDisp=="02" || grouperDataHolding.DischargeDisp=="03")
					{
						LOGIC_TYPE_CODE = "0";
						BRANCH_CODE = "002";
						blnTransferToHospitalAdmisttedChild=true;
					}
				}
			
				if(!blnTransferToHospitalAdmisttedChild)
				{
					if(!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
					{
						if(grouperDataHolding.DischargeDisp=="11")
						{
							LOGIC_TYPE_CODE = "0";
							BRANCH_CODE = "001";
							blnTransferToHospitalAdmisttedChild=true;
						}
					}
				}

				if(!blnTransferToHospitalAdmisttedChild)
				{	
					if(!String.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
					{
						if(grouperDataHolding.ModeOfVisit=="3")
						{
							LOGIC_TYPE_CODE = "1";
							BRANCH_CODE = "001";
							blnTransferToHospitalAdmisttedChild=true;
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
		/// Assigns the emergency branch from the first diagnosis code, trying a gender-independent
		/// row first and then one for the record's gender. If neither matches, the branch becomes
		/// 999 with return code 56 in partition "D" or 57 otherwise. diagCodes needs at least one
		/// element.
		/// </summary>
		private void CIHI_UC12()
		{
			DataView grp;

			//Look for diag match without gender

			grp = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

			if (grp.Count == 0)
			{
				//Try with gender match

				grp = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);

				if (grp.Count == 0)
				{
					if (CACS_PARTITION_CODE == "D")
						CACS_RETURN_CODE = "56";
					else
						CACS_RETURN_CODE = "57";

					BRANCH_CODE = "999";
				}
				else
				{
					BRANCH_CODE = grp[0]["branch_code"].ToString();
				}
			}
			else
			{
				BRANCH_CODE = grp[0]["branch_code"].ToString();
			}
		}
		

		/// <summary>
		/// Finds the lowest-ranked qualifying intervention in the emergency table, skipping blanks,
		/// status "A" and out-of-hospital "Y". A later entry replaces the candidate only with a
		/// strictly lower rank, so ranks 20, 10, 10 keep the second intervention.
		/// </summary>
		private void CIHI_UC13()
		{
			DataView grp;
			for (int i = 0; i < intervCodes.Length; i++)
			{
				//Forget if it's blank
				if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
					continue;

				grp = grouperDataAccess.CACS_ED_Interv_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, intervCodes[i], "", "", "");

				if (grp.Count >0)
				{
					BRANCH_RANK = grp[0]["branch_rank"].ToString();

					if (int.Parse(BRANCH_RANK) <int.Parse(low_rank) )
					{
						low_rank = BRANCH_RANK;
						low_branch = grp[0]["branch_code"].ToString();
						low_intervention = intervCodes[i];
						low_status = "";
						low_location = "";
						low_extent = "";
					}
				}
			}
		}
		

		/// <summary>
		/// A diagnosis match without gender is tried first, then one with gender. No match gives
		/// return code 55 and branch 999. The partition is then forced to "D" whatever path led
		/// here.
		/// </summary>
		private void CIHI_UC14()
		{
			LOGIC_TYPE_CODE = "7";


			DataView grp;
			//Look for diag match without gender
			grp = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

			if (grp.Count == 0)
			{
				//Try with gender match
				grp = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
			}

			if (grp.Count == 0)
			{				
				CACS_RETURN_CODE = "55";
				BRANCH_CODE = "999";
			}
			else
			{
				BRANCH_CODE = grp[0]["branch_code"].ToString();
			}
			
			CACS_PARTITION_CODE = "D";
		}
		

		/// <summary>
		/// Works like CIHI_UC13 but against the ambulatory table with logic type 5. When an
		/// intervention has no plain match, a second lookup includes its location, and a hit there
		/// keeps that location so it can become the location attribute.
		/// </summary>
		private void CIHI_UC15()
		{
			string wk_location="";

			LOGIC_TYPE_CODE = "5";

			DataView grp;
			for (int i = 0; i < intervCodes.Length; i++)
			{
				//Forget if it's blank or OOH
				if(intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
					continue;

				grp = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
				if (grp.Count > 0)
				{
					BRANCH_CODE = grp[0]["branch_code"].ToString();
					BRANCH_RANK = grp[0]["branch_rank"].ToString();
					wk_location="";
				}
				else
				{	 
					//Do another one for location
					grp = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, intervCodes[i], "", intervLocation[i], "");

					if (grp.Count > 0)
					{
						BRANCH_CODE = grp[0]["branch_code"].ToString();
						BRANCH_RANK = grp[0]["branch_rank"].ToString();
						//Remember location
						wk_location=intervLocation[i];
					}
				}
				// If no lookup has set BRANCH_RANK yet, it is null, so int.Parse throws and the
				// empty catch skips the comparison for this intervention.
				try
				{
					if(int.Parse(BRANCH_RANK)< int.Parse(low_rank))
					{
						low_rank = BRANCH_RANK;
						low_branch = BRANCH_CODE;
						low_intervention = intervCodes[i];
						low_status = "";
						low_location = wk_location;
						low_extent = "";
					}
				}
				catch
				{
				}		
			}
		}
		

		/// <summary>
		/// The lookup key is grouper year, logic type, partition, branch and the four split values.
		/// With no match, return code 59 is set and the MAC and CACS codes keep the values earlier
		/// steps left.
		/// </summary>
		private void CIHI_UC18()
		{
			DataView grp;
			grp = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE,split1, split2, split3, split4);
			if (grp.Count >0)
			{
				MAC_CODE = grp[0]["mac_code"].ToString();
				CACS_CODE = grp[0]["cacs_code"].ToString();
				CACS_LOGIC_TYPE_CODE=LOGIC_TYPE_CODE;
				CACS_BRANCH_CODE=BRANCH_CODE;
			}
			else
			{
				CACS_RETURN_CODE = "59";
			}
		}
		

		/// <summary>
		/// Each split code is looked up to find its type: "I" splits are tested against the
		/// interventions and "V" splits against the discharge disposition. An unknown split code
		/// sets return code 61 and stops the loop, so later splits stay "000", as do splits of any
		/// other type.
		/// </summary>
		private void CIHI_UC21()
		{
			CIHI_UC27();

			if(NUMBER_OF_SPLITS > 0)
			{
				for (int i = 0; i < NUMBER_OF_SPLITS; i++)
				{
					string SPLIT_CODE;

					DataView grp;
					string cacs_split_type_code;

					// The loop index picks which of the four split slots this pass fills, and
					// indexes past 3 map to an empty code.
					switch(i)
					{
						case 0:
							SPLIT_CODE= CACS_SPLIT1_CODE;
							break;
						case 1:
							SPLIT_CODE= CACS_SPLIT2_CODE;
							break;
						case 2:
							SPLIT_CODE= CACS_SPLIT3_CODE;
							break;
						case 3:
							SPLIT_CODE= CACS_SPLIT4_CODE;
							break;
						default:
							SPLIT_CODE="";
							break;
					}

					grp = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear,SPLIT_CODE);

					if(grp.Count>0)
					{
						cacs_split_type_code = grp[0]["cacs_split_type_code"].ToString();

						if(cacs_split_type_code == "I")
						{
							CIHI_UC26(SPLIT_CODE, cacs_split_type_code, i);
						}
						else if(cacs_split_type_code == "V") 
						{
							CIHI_UC52(SPLIT_CODE, cacs_split_type_code, i);
						}
					}
					else
					{
						CACS_RETURN_CODE = "61";
						break;
					}
				}
			}
		}
		

		/// <summary>
		/// Sets the split slot when any qualifying intervention (not blank, not status "A", not
		/// out-of-hospital) appears in that split's table. Otherwise the slot keeps "000", and
		/// repeat matches just write the same value again.
		/// </summary>
		private void CIHI_UC26(string SplitCode, string SplitType, int SplitNumber )
		{
			

				if(SplitType == "I")
				{
					DataView grp;

					for(int j=0;j< intervCodes.Length;j++)
					{
						if(intervCodes[j].Trim()=="" || intervStatus[j].ToUpper()=="A" || intervOOH[j].ToUpper()=="Y")
						{
                            continue;
						}

						grp = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[j], "","","");

						if (grp.Count > 0)
						{
							switch(SplitNumber)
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
		

		/// <summary>
		/// Sets the split slot when the record's discharge disposition is listed under the split
		/// code.
		/// </summary>
		private void CIHI_UC52(string SplitCode, string SplitType, int SplitNumber )
		{

			if (SplitType == "V")
			{
				DataView grp;

					grp = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear, SplitCode,grouperDataHolding.DischargeDisp);

				if (grp.Count > 0)
				{
					switch(SplitNumber)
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
		

		/// <summary>
		/// With no row, the split count becomes 0 and the defaults are restored with return code
		/// 60. CIHI_UC18 can still overwrite the CACS and MAC codes afterwards.
		/// </summary>
		private void CIHI_UC27()
		{
			DataView grp;

			grp = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);

			if(grp.Count>0)
			{
				NUMBER_OF_SPLITS = int.Parse(grp[0]["number_of_splits"].ToString());
				CACS_SPLIT1_CODE = grp[0]["cacs_split1_code"].ToString();
				CACS_SPLIT2_CODE = grp[0]["cacs_split2_code"].ToString();
				CACS_SPLIT3_CODE = grp[0]["cacs_split3_code"].ToString();
				CACS_SPLIT4_CODE = grp[0]["cacs_split4_code"].ToString();
			}
			else
			{
				CACS_RETURN_CODE = "60"; 
				MAC_CODE = "ZZ";
				CACS_CODE = "Z999";
				NUMBER_OF_SPLITS = 0;
			}
		}
		

		/// <summary>
		/// Assigns a branch from the program code under logic type 6. No match gives return code 62
		/// and branch 999.
		/// </summary>
		private void CIHI_UC41()
		{
			LOGIC_TYPE_CODE = "6";
			
			DataView grp;

			grp = grouperDataAccess.CACS_Reahb_Program_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, grouperDataHolding.ProgramCode);

			if(grp.Count>0)
			{
				BRANCH_CODE = grp[0]["branch_code"].ToString();
			}
			else
			{
				CACS_RETURN_CODE = "62";
				BRANCH_CODE = "999";
			}
		}
		

		/// <summary>
		/// Discharge dispositions "06", "07" and "08" go to partition "A" without looking at
		/// interventions. Otherwise a matched emergency intervention sets partition "I", and
		/// anything else gets "D". Partitions "A" and "D" then get a diagnosis branch from
		/// CIHI_UC12.
		/// </summary>
		private void CIHI_UC43()
		{
			LOGIC_TYPE_CODE = "4";


			if(grouperDataHolding.DischargeDisp == "06" || grouperDataHolding.DischargeDisp == "07" || grouperDataHolding.DischargeDisp == "08")
			{
				CACS_PARTITION_CODE = "A";
			}
			else
			{
				if(number_of_intervention > 0)
				{
					CIHI_UC13();

					// A rank below 999 means CIHI_UC13 matched at least one intervention.
					if(int.Parse(low_rank) < 999)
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

			if((CACS_PARTITION_CODE == "D") || (CACS_PARTITION_CODE == "A"))
				CIHI_UC12();
		}
	
		

		/// <summary>
		/// Finds the lowest-ranked qualifying intervention in the ambulatory table under logic type
		/// 3, keeping the earliest on ties. Unlike CIHI_UC15, it trims status and out-of-hospital
		/// values before comparing and never retries with location. No hit restores partition "D"
		/// and logic type 7 with return code 58.
		/// </summary>
		private void CIHI_UC44()
		{
			int iHoldBranchRank=999;
			string strHoldBranchCode="";
			string strHoldInterventionCode="";

			LOGIC_TYPE_CODE = "3";

			for(int i = 0; i<intervCodes.Length;i++)
			{
				if(intervCodes[i].Trim() == "") 
				{
					continue;
				}

				if((intervStatus[i].Trim().ToUpper() == "A") == true ||(intervOOH[i].Trim().ToUpper() == "Y") == true) 
				{
					continue;
				}
				
				DataView grp;

				grp = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, intervCodes[i], "", "", "");

				if (grp.Count == 0) 
				{
					continue;
				}

				BRANCH_CODE = grp[0]["branch_code"].ToString();
				BRANCH_RANK = grp[0]["branch_rank"].ToString();

				if(int.Parse(BRANCH_RANK)<iHoldBranchRank)
				{
					iHoldBranchRank=int.Parse(BRANCH_RANK);
					strHoldBranchCode=BRANCH_CODE;
					strHoldInterventionCode=intervCodes[i];
				}
			}

			if(iHoldBranchRank<999)
			{
				CACS_PARTITION_CODE = "I";
				CACS_INTERV_CODE = strHoldInterventionCode;
				BRANCH_CODE = strHoldBranchCode;
				BRANCH_RANK = iHoldBranchRank.ToString();
			}
			else
			{
				CACS_PARTITION_CODE = "D";
				LOGIC_TYPE_CODE = "7";
				CACS_RETURN_CODE = "58";
			}
		

		}

		//Calculate Age Category
		private void CIHI_UC29()
		{
			CACS_AGE_CATEGORY_RETURN_CODE = "00";
			DataView grp;

			// Age code "U" skips the lookup and uses category "R" with return code 34.
			if (grouper_age_code == "U")
			{
				CACS_AGE_CATEGORY_RETURN_CODE = "34";
				CACS_AGE_CATEGORY_CODE = "R";
			}
			else
			{           
				 

				// Days count as 0 years. Months count as 1 year from 12 months up and 0 below, so
				// 14 months gives "1" and 11 gives "0". Any other code uses the units as years.
				// The result is also written to the holder.
				if (grouper_age_code == "D")      //In days
				{
					this.grouperDataHolding.AgeInYears = "0";
				}
				else if (grouper_age_code == "M")   //In months
				{
					if (grouper_age_num > 11)
					{
						this.grouperDataHolding.AgeInYears = "1";
					}
					else
					{
						this.grouperDataHolding.AgeInYears = "0";
					}
				}
				else
				{
					this.grouperDataHolding.AgeInYears = grouper_age_num.ToString();
				}

				// If no category row matches that age, the category is "R" and the return code is
				// 33.
				grp = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear,"Y",this.grouperDataHolding.AgeInYears);

				if (grp.Count>0)
				{
					CACS_AGE_CATEGORY_CODE = grp[0]["cacs_age_category_code"].ToString();
				}
				else
				{ 
					CACS_AGE_CATEGORY_CODE = "R";
					CACS_AGE_CATEGORY_RETURN_CODE="33";
				}
			}
		}
		

		//Calculate MIT category and total
		private void CIHI_UC30()
		{
			string category_code;
			int i, j, cat_counter;

			CACS_INV_TECH_CATEGORY_CODE = new string[(int)this.intervCodes.Length];
			this.inv_tech_category_count = new int[(int)this.intervCodes.Length];

			CACS_INV_TECH_TECH_RETURN_CODE="00";
			CACS_INV_TECH_TOTAL_CNT=0;

			// Records with logic type 0 to 2, no interventions or no cell get no MIT categories.
			// The newly allocated arrays stay null-filled and the total stays 0.
			if(int.Parse(LOGIC_TYPE_CODE)<=2 || number_of_intervention==0 || CACS_CODE=="Z999")
			{
				return;
			}
	
			else
			{
				DataView grp;
				cat_counter = 1;

				for(j=0;j<intervCodes.Length;j++)
				{
					inv_tech_category_count[j]=0;
					CACS_INV_TECH_CATEGORY_CODE[j]="";
				}

				// Unlike the branch scans, status "A" interventions are counted here, and only
				// blanks and out-of-hospital entries are skipped.
				for (i = 0; i < intervCodes.Length; i++)
				{
					//Skip blanks and OOH
					if(intervCodes[i].Trim() == "" || intervOOH[i].ToUpper()=="Y")
					{
						continue;
					}

					grp = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear,intervCodes[i].ToString(), "", "", "");//no modifier date
		
					if (grp.Count > 0)
					{
						category_code = grp[0]["cacs_inv_tech_category_code"].ToString();

						// cat_counter is one more than the number of distinct categories. The
						// inner loop compares the code against each stored one and, on reaching
						// the last used slot without a match, appends it with count 1. For
						// example, categories 05, 03, 05 give codes [05, 03], counts [2, 1] and
						// cat_counter 3.
						for (j = 0; j < cat_counter; j++)
						{
							if (CACS_INV_TECH_CATEGORY_CODE[j] == category_code)
							{
								inv_tech_category_count[j] = inv_tech_category_count[j] + 1;
								break;
							}
							else if (cat_counter == j + 1)
							{
								CACS_INV_TECH_CATEGORY_CODE[cat_counter-1] = category_code;
								inv_tech_category_count[j] = 1;
								cat_counter = cat_counter + 1;
								break;
							}
						}
					}
				}

				// The total is the number of distinct categories, which is 2 in that example.
				if(cat_counter>0)
					CACS_INV_TECH_TOTAL_CNT=cat_counter-1;
			}

		}
		

		//Calculate anaesthetic
		private void CIHI_UC42()
		{
			int anest_type;
			String anest_code;
			DataView grp;
			// anest_type starts at 9, so only a mapped code below 9 is kept, and each later entry
			// replaces it only with a lower code. For example, entries mapping to 5 and 3 give
			// code 3 plus the tech code of the entry that mapped to 3.
			anest_type = 9;
			anest_code = "8";

			CACS_ANAESTHETIC_RETURN_CODE="00";
			CACS_ANAESTHETIC_CODE="8";
			CACS_ANAESTHETIC_TECH_CODE="8";

			// Runs only with anaesthetic entries, a logic type above 2 and a real cell. Otherwise
			// both codes stay "8". One unmapped entry sets return code 87, resets the code to "8"
			// and ends the scan with the tech code still "8".
			if (number_of_anaesthetic > 0 && int.Parse(LOGIC_TYPE_CODE) > 2 && CACS_CODE !="Z999")
			{
				for (int i = 0; i < intervAnest.Length; i++)
				{
					if (intervAnest[i].Trim() != "")
					{

						grp = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear,intervAnest[i]);

						if (grp.Count > 0)
						{
							this.CACS_ANAESTHETIC_CODE = grp[0]["cacs_anaesthetic_code"].ToString();
							
							if(int.Parse(CACS_ANAESTHETIC_CODE) < anest_type)
							{
								anest_type = int.Parse(CACS_ANAESTHETIC_CODE);
								anest_code = intervAnest[i].ToString();
							}
						}
						else
						{
							this.CACS_ANAESTHETIC_RETURN_CODE = "87";
							this.CACS_ANAESTHETIC_CODE = "8";
							return;
						}
					}
				}
				this.CACS_ANAESTHETIC_CODE=anest_type.ToString();
				this.CACS_ANAESTHETIC_TECH_CODE=anest_code.ToString();
			}
		}
		

		/// <summary>
		/// The base row is keyed on cell, age category and anaesthetic code. MIT factors come from
		/// CIHI_UC49 and interaction factors from CIHI_UC37, and the result is never kept below the
		/// base. For example, base 0.4000 with factors 0.1500 and 0.0500 gives 0.6000. No base row
		/// gives 0 with return code 88.
		/// </summary>
		private void CIHI_UC36()
		{

			//Lookup Base RIW

			CACS_RIW_RETURN_CODE="00";		
			CACS_RIW=0;

			DataView grp;

			grp = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear,CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);

			if(grp.Count==0)
			{
				CACS_RIW_RETURN_CODE="88"; 
				CACS_RIW=0;
			}
			else
			{
				CACS_Base_RIW  = decimal.Parse(grp[0]["cacs_base_riw"].ToString());

				CACS_RIW = CACS_Base_RIW;
				
				if (CACS_INV_TECH_TOTAL_CNT > 0)
				{
					CIHI_UC49();

					CIHI_UC37();
					
					if (CACS_RIW > CACS_Base_RIW)
					{
						//check if min value
						CACS_RIW = grouperDataAccess.ROUND(CACS_RIW, 4);
					}
					else
					{
						//minimum value is base_riw value
						CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
					}
				}
				else
				{
					//if cacs_inv_tech_total_count == 0 then minimum value
					CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
				};
			
			}
		}
		

		/// <summary>
		/// Interactions apply only with at least two categories, and the block variables must be
		/// loaded by CIHI_UC40 before CIHI_UC38 reads them.
		/// </summary>
		private void CIHI_UC37()
		{
			if (CACS_INV_TECH_TOTAL_CNT > 1)
			{
				BLOCK_NUM = 1;
				CIHI_UC40();
				CIHI_UC38();
			}
		}
		
		

		/// <summary>
		/// When both block variables name the MIT category, an interaction factor is added for each
		/// unordered pair of used categories, so three categories give three lookups. The lower
		/// numeric code is passed first, so 07 and 03 are looked up as 03, 07, and all codes must
		/// parse as integers. Any factor found sets return code 85.
		/// </summary>
		private void CIHI_UC38()
		{
			if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
			{
				

				for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i ++)
				{
					for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
					{
						string x = this.CACS_INV_TECH_CATEGORY_CODE[i];
						string y = this.CACS_INV_TECH_CATEGORY_CODE[j];
					
						if(int.Parse(x) > int.Parse(y))
						{
							x = this.CACS_INV_TECH_CATEGORY_CODE[j];
							y = this.CACS_INV_TECH_CATEGORY_CODE[i];
						}

						DataView grp;

						grp = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), this.CACS_CODE, x ,y ,"ZZ");

						if (grp.Count > 0)
						{
							CACS_RIW += decimal.Parse(grp[0]["cacs_interaction_riw_factor"].ToString());
							CACS_RIW_RETURN_CODE = "85";
						}
					}
				}
			}
		}
		

		/// <summary>
		/// Loads the variables of interaction block BLOCK_NUM and defaults a blank second or third
		/// variable to "ZZ".
		/// </summary>
		private void CIHI_UC40()
		{
			DataView grp;

			grp = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());

			if (grp.Count > 0)
			{
				Variable1 = grp[0]["variable1"].ToString();
				Variable2 = grp[0]["variable2"].ToString();
				Variable3 = grp[0]["variable3"].ToString();

				if (String.IsNullOrEmpty(Variable2))
				{
					Variable2 = "ZZ";
				}

				if (String.IsNullOrEmpty(Variable3))
				{
                    Variable3 = "ZZ";
				}
			}
			else
			{
				// When the interaction block is missing, the running total is reset to 0. The
				// later comparison with CACS_Base_RIW then puts it back to the base weight, and
				// Variable1 and Variable2 are set to "ZZ" so that no interaction factor is added.
				CACS_RIW_RETURN_CODE="86";
				CACS_RIW = 0;
				Variable1 = "ZZ";
				Variable2 = "ZZ";
			}

		}

		/// <summary>
		/// Adds one factor per category, keyed on cell, category and the category's count capped at
		/// 2, so counts of 2, 3 or 5 all use the "2" row. A category without a row adds nothing.
		/// </summary>
		private void CIHI_UC49()
		{
			DataView grp;
			decimal cacs_inv_tech_riw_factor;
			int counter;
		
			for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT;i++)
			{
				counter = this.inv_tech_category_count[i];

				if (counter > 2)
				{
					counter = 2;
				}

				grp = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear,CACS_CODE, this.CACS_INV_TECH_CATEGORY_CODE[i], counter.ToString());
				if (grp.Count>0)
				{
					cacs_inv_tech_riw_factor = decimal.Parse(grp[0]["cacs_inv_tech_riw_factor"].ToString());
					CACS_RIW = CACS_RIW + cacs_inv_tech_riw_factor;
				}
			}
		}

		#region //CACS_06 by HBAM

		/// <summary>
		/// Uses the HBAM tables with the same base keys, additions and floor at the provincial base
		/// as CIHI_UC36. No base row gives 0 with return code 84. It reads the cell, age,
		/// anaesthetic and MIT results of the national steps, so it must run after them.
		/// </summary>
		private void CIHI_UC36_HBAM()
		{

			//Lookup Base RIW

			PROV_CACS_RIW_RETURN_CODE="00";		
			PROV_CACS_RIW=0;

			DataView grp;

			grp = grouperDataAccess.HBAM_CACS_Base_RIW(grouperDataHolding.GrouperYear,CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);

			if(grp.Count==0)
			{
				PROV_CACS_RIW_RETURN_CODE="84"; 
				PROV_CACS_RIW=0;
			}
			else
			{
				decimal dcPROV_BASE_RIW  = decimal.Parse(grp[0]["PROV_CACS_BASE_RIW"].ToString());

				PROV_CACS_RIW = dcPROV_BASE_RIW;
				
				if (CACS_INV_TECH_TOTAL_CNT > 0)
				{
					CIHI_UC49_HBAM();

					CIHI_UC37_HBAM();
					
					if (PROV_CACS_RIW > dcPROV_BASE_RIW)
					{
						//check if min value
						PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_RIW, 4);
					}
					else
					{
						//minimum value is base_riw value
						PROV_CACS_RIW = grouperDataAccess.ROUND(dcPROV_BASE_RIW, 4);
					}
				}
				else
				{
					//if cacs_inv_tech_total_count == 0 then minimum value
					PROV_CACS_RIW = grouperDataAccess.ROUND(dcPROV_BASE_RIW, 4);
				}
			
			}
		}
		
		private void CIHI_UC37_HBAM()
		{
			if (CACS_INV_TECH_TOTAL_CNT > 1)
			{
				// The provincial pass reuses the block variables loaded by the national pass for
				// the same block number, and loads the block itself only when that pass did not.
				BLOCK_NUM = 1;

				if (Variable1 == null)
				{
					// CIHI_UC40 sets CACS_RIW to 0 and its return code to 86 when the block is
					// missing, so the national results are saved and restored around the call.
					decimal hold_riw = CACS_RIW;
					string hold_return_code = CACS_RIW_RETURN_CODE;
					CIHI_UC40();
					CACS_RIW = hold_riw;
					CACS_RIW_RETURN_CODE = hold_return_code;
				}
				CIHI_UC38_HBAM();
			}
		}
		
		private void CIHI_UC38_HBAM()
		{
			// This reads Variable1 and Variable2 as CIHI_UC40 left them, either during the national
			// calculation or when CIHI_UC37_HBAM loaded the block because that pass did not.
			if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
			{
				

				for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i ++)
				{
					for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
					{
						string x = this.CACS_INV_TECH_CATEGORY_CODE[i];
						string y = this.CACS_INV_TECH_CATEGORY_CODE[j];
					
						if(int.Parse(x) > int.Parse(y))
						{
							x = this.CACS_INV_TECH_CATEGORY_CODE[j];
							y = this.CACS_INV_TECH_CATEGORY_CODE[i];
						}

						DataView grp;

						// Same pair walk as CIHI_UC38 but against the provincial interaction
						// table, and a factor found sets provincial return code 83.
						grp = grouperDataAccess.HBAM_CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), this.CACS_CODE, x ,y ,"ZZ");

						if (grp.Count > 0)
						{
							PROV_CACS_RIW += decimal.Parse(grp[0]["prov_cacs_interaction_factor"].ToString());
							PROV_CACS_RIW_RETURN_CODE = "83";
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Same capped-count walk as CIHI_UC49, adding the provincial factors to PROV_CACS_RIW
		/// instead.
		/// </summary>
		private void CIHI_UC49_HBAM()
		{
			DataView grp;
			decimal cacs_inv_tech_riw_factor;
			int counter;
		
			for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT;i++)
			{
				counter = this.inv_tech_category_count[i];

				if (counter > 2)
				{
					counter = 2;
				}

				grp = grouperDataAccess.HBAM_CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear,CACS_CODE, this.CACS_INV_TECH_CATEGORY_CODE[i], counter.ToString());

				if (grp.Count>0)
				{
					cacs_inv_tech_riw_factor = decimal.Parse(grp[0]["prov_cacs_inv_tech_riw_factor"].ToString());
					PROV_CACS_RIW = PROV_CACS_RIW + cacs_inv_tech_riw_factor;
				}
			}

		}

		#endregion
	}
}
