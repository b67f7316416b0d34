using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Assigns the ambulatory cell, its weight and description, and the major category from the
	/// first diagnosis and up to ten interventions. All results are written to the holder from
	/// IdentifyMajorInvestigativeTech.
	/// </summary>
	internal class CalculatorCACS2010
	{
		private MainDataAccess grouperDataAccess = null;
		private GlobalDataHolding grouperDataHolding = null;

		//output variables
		private string acwValue, cacsCell, cacsDescription, mac;

		//local variables
		private string
			diagCodes1 = "",
			cDiagGender, cCACSSplit1, intervCodes1 = "",
			intervExtent1 = "",
			intervStatus1 = "",
			intervLocation1 = "",
			intervAnest1 = "",
			intervOOH1 = "";

		//new CACS temp holder variables
		private string
			CACS_INTERVENTION_CODE,
			CACS_LOCATION_ATTRIBUTE_CODE,
			CACS_STATUS_ATTRIBUTE_CODE,
			CACS_EXTENT_ATTRIBUTE_CODE,
			CACS_ANAESTHETIC_TECHNIQUE_CODE;

		//New CACS holder variable
		private string
			LOW_INTERVENTION_CODE,
			LOW_LOCATION,
			LOW_ANAESTHETIC_FLAG,
			LOW_ANAESTHETIC_TECHNIQUE,
			LOW_INTERVENTION_SPLIT_CODE,
			LOW_GENDER_VALIDATION_CODE;

		private string 
			CURRENT_GENDER_VALIDATION_CODE,
			CURRENT_INTERVENTION_CODE,
			CURRENT_INTERVENTION_SPLIT_CODE,
			CURRENT_LOCATION,
			CURRENT_ANAESTHETIC_FLAG;

		private string 
			MAJOR_INVESTIGATIVE_TECHNOLOGY_INTERVENTION,
			CURRENT_INTERVENTION_SPLIT_RANK,
			CURRENT_ANAESTHETIC_RANK,
			LOW_INTERVENTION_SPLIT_RANK,
			LOW_ANAESTHETIC_RANK,
			MIT_CODE,
			MIN_RANK,
			RANK;

		#region "Constructor..."

		// constructor
		public CalculatorCACS2010(MainDataAccess da1, GlobalDataHolding dh1)
		{
			this.grouperDataHolding = dh1;
			this.grouperDataAccess = da1;

			InitilizeCalculation();
		}

		#endregion

		#region "Control..."

		private void InitilizeCalculation()
		{
			// Only slot 0 of each array is copied into a local. The loops further down read the
			// arrays directly, by index.
			if (grouperDataHolding.GetDiagnosisCodes[0] != null)
				diagCodes1 = grouperDataHolding.GetDiagnosisCodes[0];
			if (grouperDataHolding.GetinterventionCodes[0] != null)
				intervCodes1 = grouperDataHolding.GetinterventionCodes[0];
			if (grouperDataHolding.GetIntervExtCodes[0] != null)
				intervExtent1 = grouperDataHolding.GetIntervExtCodes[0];
			if (grouperDataHolding.GetIntervLocCodes[0] != null)
				intervLocation1 = grouperDataHolding.GetIntervLocCodes[0];
			if (grouperDataHolding.GetIntervStatusCodes[0] != null)
				intervStatus1 = grouperDataHolding.GetIntervStatusCodes[0];
			if (grouperDataHolding.GetIntervAnestCodes[0] != null)
				intervAnest1 = grouperDataHolding.GetIntervAnestCodes[0];
			if (grouperDataHolding.GetIntervOOHCodes[0] != null)
				intervOOH1 = grouperDataHolding.GetIntervOOHCodes[0];


			// set default values
			CURRENT_INTERVENTION_SPLIT_RANK = "999";
			CURRENT_ANAESTHETIC_RANK = "99";
			LOW_INTERVENTION_SPLIT_RANK = "999";
			LOW_ANAESTHETIC_RANK = "99";

			AssignMAC();
		}

		private void AssignMAC()
		{
			// With no diagnosis, or a diagnosis missing from the table, the cell is "9990" and the
			// category "99", and the intervention and rehab steps are skipped.
			if (diagCodes1 == "")
			{
				cacsCell = "9990";
				mac = "99";
				IdentifyMajorInvestigativeTech();
			}
			else
			{
				DataView tmp_dv = null;
				tmp_dv = (DataView)grouperDataAccess.CACS_AssignMAC2009(grouperDataHolding.GrouperYear, diagCodes1);
				if (tmp_dv.Count != 0)
				{
					// get these for computations later -
					cCACSSplit1 = tmp_dv[0]["CACS_SPLIT1_CODE"].ToString();
					// this is our return value MAC
					mac = tmp_dv[0]["MAC_CODE"].ToString();
					cDiagGender = tmp_dv[0]["DIANOSIS_GENDER_VALIDATION_CODE"].ToString();
					// These run in order. The first call fills the lowest-rank holders, and the
					// second call reads them.
					AssignInterventionCells4_5_1();
					AssignInterventionCells();
				}
				else
				{
					cacsCell = "9990";
					mac = "99";
					IdentifyMajorInvestigativeTech();
				}
			}
		}

		/// <summary>
		/// CACS_4_5_1 - Called by AssignMAC after diagnosis / CACS key lookup
		/// </summary>
		private void AssignInterventionCells4_5_1()
		{
			// if there is a intervention key string:
			if (grouperDataHolding.GetinterventionCodes[0] != "" 
				&& grouperDataHolding.GetinterventionCodes[0] != null)
			{
				// The anaesthetic pass must run first, because the intervention exclusion check
				// uses the best technique it finds.
				Anaesthetic_Loop4_5_2();
				Intervention_Loop4_5_3();
			}
			else
			{
				// no interventions so set main problem cell - 
				cacsCell = "3000";
			}
		}

		private void Anaesthetic_Loop4_5_2()
		{
			// looping over each block in the anesthetic string
			for (int i = 0; i < 5; i++)
			{
				if ( (grouperDataHolding.GetIntervAnestCodes[i] != null) 
						&& (grouperDataHolding.GetIntervAnestCodes[i].Length > 0) )
				{
					DataView tmp_dv;
					tmp_dv = (DataView)grouperDataAccess.CACS_AnaestheticRank(grouperDataHolding.GrouperYear, grouperDataHolding.GetIntervAnestCodes[i]);
					if (tmp_dv.Count != 0)
					{
						//set current rank hold anaesthetic method 
						CURRENT_ANAESTHETIC_RANK = tmp_dv[0]["ANAESTHETIC_RANK"].ToString();

						//is current anaesthetic higher in ranking (lower number) than the previous
						if (Convert.ToInt16(CURRENT_ANAESTHETIC_RANK)
								< Convert.ToInt16(LOW_ANAESTHETIC_RANK)) 
						{
							// yes, keep it as the lowest
							LOW_ANAESTHETIC_RANK = CURRENT_ANAESTHETIC_RANK;
							LOW_ANAESTHETIC_TECHNIQUE = grouperDataHolding.GetIntervAnestCodes[i];
						}
					}
				}
			}
		}

		private void Intervention_Loop4_5_3()
		{
			DataView tmp_dv;
			// step 4_5_3_1
			for (int i = 0; i < 10; i++)
			{
				// Check to see that intervention code is not empty
				if (grouperDataHolding.GetinterventionCodes[i] != "" 
					&& grouperDataHolding.GetinterventionCodes[i] != null 
					// check to see if 'out of hospital' is false and status attribute isn't 'A'
					&& grouperDataHolding.GetIntervOOHCodes[i] != "Y" && grouperDataHolding.GetIntervStatusCodes[i] != "A")
				{
					//Anaesthetic Exclusion Check - step 4_5_3_1_1
					tmp_dv = (DataView)grouperDataAccess.CACS_Anaesthetic_Exclution(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i], LOW_ANAESTHETIC_TECHNIQUE);
					if (tmp_dv.Count > 0)
					{
						// excluded with this anaesthetic technique: skip this intervention
					}
					else
					{
						// First tries a match on code plus location. If that fails, it falls back
						// to a code-only match with an empty location.
						tmp_dv = (DataView)grouperDataAccess.CACS_IntervAss4_5_3_2(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i], grouperDataHolding.GetIntervLocCodes[i]);
						if (tmp_dv.Count != 0)
						{
							CURRENT_ANAESTHETIC_FLAG = tmp_dv[0]["AnaesFlag"].ToString();
							CURRENT_INTERVENTION_SPLIT_CODE = tmp_dv[0]["IntervSplit"].ToString();

							CURRENT_GENDER_VALIDATION_CODE = tmp_dv[0]["IntervGender"].ToString();
							CURRENT_INTERVENTION_CODE = tmp_dv[0]["IntervCode"].ToString();			
							CURRENT_LOCATION = tmp_dv[0]["LocAttribute"].ToString();			

							LookUpInterventionSplit();
						}	//4_5_3_2 is end of if
						else
						{
							tmp_dv = (DataView)grouperDataAccess.CACS_IntervAss4_5_3_3(grouperDataHolding.GrouperYear, grouperDataHolding.GetinterventionCodes[i]); 
							if (tmp_dv.Count > 0)
							{
								CURRENT_ANAESTHETIC_FLAG = tmp_dv[0]["AnaesFlag"].ToString();
								CURRENT_INTERVENTION_SPLIT_CODE = tmp_dv[0]["IntervSplit"].ToString();

								CURRENT_GENDER_VALIDATION_CODE = tmp_dv[0]["IntervGender"].ToString();
								CURRENT_INTERVENTION_CODE = tmp_dv[0]["IntervCode"].ToString().Trim();
								CURRENT_LOCATION = "";

								LookUpInterventionSplit();
							}
						}
					}
				}
			}
		}

		private void LookUpInterventionSplit()
		{
			DataView tmp_dv;
			tmp_dv = (DataView)grouperDataAccess.CACS_Interv_Split4_5_3_4(grouperDataHolding.GrouperYear, CURRENT_INTERVENTION_SPLIT_CODE);
			if (tmp_dv.Count != 0)
			{
				CURRENT_INTERVENTION_SPLIT_RANK = tmp_dv[0]["INTERVENTION_RANK"].ToString(); //step 4_5_3_4_1
				// The comparison is strict, so on a tie the intervention seen earlier is kept.
				if ( Convert.ToInt32(CURRENT_INTERVENTION_SPLIT_RANK) 
						< Convert.ToInt32(LOW_INTERVENTION_SPLIT_RANK))		// step 4_5_3_5 //cast as int to avoid '9' < '10'
				{
					LOW_INTERVENTION_SPLIT_RANK = CURRENT_INTERVENTION_SPLIT_RANK;
					LOW_INTERVENTION_SPLIT_CODE = CURRENT_INTERVENTION_SPLIT_CODE;
					LOW_INTERVENTION_CODE = CURRENT_INTERVENTION_CODE;
					LOW_LOCATION =CURRENT_LOCATION;
					LOW_ANAESTHETIC_FLAG = CURRENT_ANAESTHETIC_FLAG;
					LOW_GENDER_VALIDATION_CODE = CURRENT_GENDER_VALIDATION_CODE;
				}
			}
		}

		private void AssignInterventionCells()
		{
			DataView tmp_dv;

			// assign values extracted in above loop
			if (LOW_INTERVENTION_SPLIT_RANK != "999")
			{
				CACS_INTERVENTION_CODE = LOW_INTERVENTION_CODE;
				CACS_LOCATION_ATTRIBUTE_CODE = LOW_LOCATION;
				CACS_ANAESTHETIC_TECHNIQUE_CODE = LOW_ANAESTHETIC_TECHNIQUE;
				CACS_STATUS_ATTRIBUTE_CODE = "";
				CACS_EXTENT_ATTRIBUTE_CODE = "";
			}
			
			if (LOW_INTERVENTION_SPLIT_RANK == "999")
			{
				LOW_INTERVENTION_SPLIT_CODE = "3000";
				LOW_ANAESTHETIC_FLAG = "8";
			}

			if (LOW_ANAESTHETIC_FLAG == "Y")
			{
				//If Rank of anaesthesics = 99 then Go to step 4_5_6_1
				if (LOW_ANAESTHETIC_RANK == "99")
				{
					cacsCell = "9990";
					CACS_INTERVENTION_CODE = "";
					CACS_LOCATION_ATTRIBUTE_CODE = "";
					CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
				}
			}

			//Part 4.5.6.2
			if (LOW_ANAESTHETIC_FLAG == "Y")
			{
				if (LOW_ANAESTHETIC_RANK != "99")
				{
					// The lookup may replace the flag itself. If the flag it returns is "8", the
					// cell is then overwritten from the returned split at step 4_5_7.
					tmp_dv = (DataView)grouperDataAccess.CACS_Interv_Split4_5_6_2(grouperDataHolding.GrouperYear, LOW_INTERVENTION_SPLIT_CODE, LOW_ANAESTHETIC_FLAG, LOW_ANAESTHETIC_TECHNIQUE);
					if (tmp_dv.Count != 0)
					{
						cacsCell = tmp_dv[0]["CACSCode"].ToString();
						LOW_INTERVENTION_SPLIT_CODE = tmp_dv[0]["IntervSplit"].ToString();
						LOW_ANAESTHETIC_FLAG = tmp_dv[0]["AnaesFlag"].ToString();
						LOW_ANAESTHETIC_TECHNIQUE = tmp_dv[0]["AnaesTech"].ToString();
					}
					else
					{
						cacsCell = "9990";
						CACS_INTERVENTION_CODE = "";
						CACS_LOCATION_ATTRIBUTE_CODE = "";
						CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
					}
				}
			}

			//4_5_7
			if (LOW_ANAESTHETIC_FLAG == "8")
			{
				// 4_5_7_1
				cacsCell = LOW_INTERVENTION_SPLIT_CODE;
			}

			//4_5_8 GENDER VALIDATION
			if 
				((LOW_GENDER_VALIDATION_CODE != "B") 
					&& (grouperDataHolding.Gender != "O") 
					&& (LOW_GENDER_VALIDATION_CODE != grouperDataHolding.Gender) 
					&& (LOW_GENDER_VALIDATION_CODE != null))
			{
					cacsCell = "9990";
					CACS_INTERVENTION_CODE = "";
					CACS_LOCATION_ATTRIBUTE_CODE = "";
					CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
			}

			//small_step4_6_new
			//Test if newborn-transferred-returned (discharge = "02")
			if (grouperDataHolding.DischargeDisp == "02") 
			{
				cacsCell = "7010";
			}
			//Test if newborn (discharge = "11")
			else if (grouperDataHolding.DischargeDisp == "11") 
			{
				cacsCell = "7000";
			}
				//Contact is an Emergency Department (mode of visit = "3")
			else if (grouperDataHolding.ModeOfVisit == "3") 
			{
				cacsCell = "7020";
			}
			//CACS = 7030: Outside hospital 
			else if (grouperDataHolding.AmbulatoryCareType == "80")
			{
				cacsCell = "7030";
			}

			//If CACS = newborn-transferred-returned or CACS = newborn or CACS = Emergency Department
			if ((cacsCell == "7000") || (cacsCell == "7100") || (cacsCell == "7020") || (cacsCell == "7030"))
			{
				CACS_INTERVENTION_CODE = "";
				CACS_LOCATION_ATTRIBUTE_CODE = "";
				CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
				IdentifyMajorInvestigativeTech();
			}

			// Always called. AssignRehab only does work while the cell is still "3000", and
			// otherwise passes straight on.
			AssignRehab();

		}//endif small_step4_5_4_new

		private void AssignRehab()
		{
			string 
				intervCat = null,
				rehabDiagSplit = "";

			//If Main problem is NOT a rehabilitation diagnosis: Step 13
			//if CACSCODE is NOT 3000, then do AssignMentalHealth()
			if (this.cacsCell != "3000")
			{
				AssignMentalHealth();
			}
			//If OutOfHospital = Yes OR HospitalisationStatus = A: Step 13
			else if (intervOOH1 == "Y" || intervStatus1 == "A")
			{
				AssignMentalHealth();
			}
			//If Intervention Category = BLANK: Step 13
			else
			{
				// vanilla step "1Rehab_InterventionSplits_and_intervention_category"
				DataView tmp_dv;
				// The lookup is tried three times, each less specific than the last: the actual
				// status and program, then status "98", then both set to "98". The first match
				// wins.
				tmp_dv = (DataView)grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1, grouperDataHolding.ProgramCode);
				// vanilla step "3Rehab_InterventionSplits_and_intervention_category"
				if (tmp_dv.Count != 0)
				{
					intervCat = tmp_dv[0]["IntervCat"].ToString();
					CACS_STATUS_ATTRIBUTE_CODE = tmp_dv[0]["StatusAttribute"].ToString();	
					// Once a category is found the status is cleared, so AssignMentalHealth, if
					// reached later, does not see "A".
					intervStatus1 = ""; //blank;>
				}
				else
				{
					// vanilla step "5Rehab_InterventionSplits_and_intervention_category"
					tmp_dv = (DataView)grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", grouperDataHolding.ProgramCode);
					// vanilla step "7Rehab_InterventionSplits_and_intervention_category"
					if (tmp_dv.Count != 0)
					{
						intervCat = tmp_dv[0]["IntervCat"].ToString();
						CACS_STATUS_ATTRIBUTE_CODE = "";
						intervStatus1 = ""; //blank;>
					}
					else
					{
						// vanilla step "9Rehab_InterventionSplits_and_intervention_category"
						tmp_dv = (DataView)grouperDataAccess.CACS_RehabInterv(grouperDataHolding.GrouperYear, intervCodes1, "98", "98");
						// vanilla step "11Rehab_InterventionSplits_and_intervention_category"
						if (tmp_dv.Count != 0)
						{
							intervCat = tmp_dv[0]["IntervCat"].ToString();
							CACS_STATUS_ATTRIBUTE_CODE = "";
							intervStatus1 = ""; //blank;>
						}
					}
				}

				//If Interv.Cols (K-P) has an Intervention: Step 12
				//taken care of by blank status and extent variables.
				if (intervCat != null)
				{
					CACS_INTERVENTION_CODE = intervCodes1;
					CACS_LOCATION_ATTRIBUTE_CODE = "";
					CACS_EXTENT_ATTRIBUTE_CODE = "";
					CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
				}


				//If Intervention Category is still BLANK: Step 13
				if (intervCat == null)
				{
					AssignMentalHealth();
				}

					//If KL1 is blank: Step 13
				else
				{
					tmp_dv = (DataView)grouperDataAccess.CACS_RehabDiagSplitAss(grouperDataHolding.GrouperYear, diagCodes1);
					if (tmp_dv.Count != 0) 
						rehabDiagSplit = tmp_dv[0]["RehabDiagSplit"].ToString();
					// If no rehab diagnosis split is found, the key is an empty string. When the
					// pair lookup misses, that split value itself becomes the cell.
					tmp_dv = (DataView)grouperDataAccess.CACS_RehabIntervCatAss(grouperDataHolding.GrouperYear, rehabDiagSplit, intervCat);
					if (tmp_dv.Count != 0)
						cacsCell = tmp_dv[0]["CACSCode"].ToString();
					else
						cacsCell = rehabDiagSplit;

					IdentifyMajorInvestigativeTech();
				}
			}//end Rehab testing
		}//end AssignRehab

		/// <summary>
		/// Assign the mental health cell when the main problem cell is still unassigned (3000).
		/// </summary>
		private void AssignMentalHealth()
		{
			string mentalHealth = null;
			//If CACS = Main Problem Intervention OR OutOfHosp = Y OR STATUS = A: Step 14
			if ((this.cacsCell != "3000") || (this.intervOOH1 == "Y") || (this.intervStatus1 == "A"))
			{
				AssignCACSonMainProblem();
			}
			else
			{
			
				//Does an intervention exist by evaluating subprocess CMG_4_5_11A1?
				DataView tmp_dv;
				// step 4_5_11_A1_CACS_MH_INTRVNTN
				tmp_dv = (DataView)grouperDataAccess.CACS_MHIntervAss(grouperDataHolding.GrouperYear, intervCodes1, grouperDataHolding.ProgramCode);
				if (tmp_dv.Count != 0)
				{
					mentalHealth = tmp_dv[0]["MHIntervSplit"].ToString();
					// clear out extent, status, and status/extent attributes
					intervExtent1 = "";
					intervStatus1 = "";
					CACS_STATUS_ATTRIBUTE_CODE = "";
					CACS_EXTENT_ATTRIBUTE_CODE = "";
				}
				
				//If not, then does a corresponding match exist for intervention and its extent?
				//step 4_5_11A2_CACS_MH_EXTENT
				if (mentalHealth == null)
				{
					tmp_dv = (DataView)grouperDataAccess.CACS_MHIntervAssE(grouperDataHolding.GrouperYear, intervCodes1, intervExtent1);
					if (tmp_dv.Count != 0)
					{
						mentalHealth = tmp_dv[0]["MHIntervSplit"].ToString();
						// clear out extent, status, and status/extent attributes
						intervExtent1 = "";
						intervStatus1 = "";
						CACS_STATUS_ATTRIBUTE_CODE = "";
						CACS_EXTENT_ATTRIBUTE_CODE = "";
					}
				}

				//if not, then does a corresponding match exist for intervention and its status?
				//step 4_5_11A3_CACS_MH_STATUS
				if (mentalHealth == null)
				{
					tmp_dv = (DataView)grouperDataAccess.CACS_MHIntervAssS(grouperDataHolding.GrouperYear, intervCodes1, intervStatus1);
					if (tmp_dv.Count != 0)
						mentalHealth = tmp_dv[0]["MHIntervSplit"].ToString();
				}
				//if not, then does a corresponding match exist for intervention and not taking into account either extent or status (98)?
				//step 4_5_11A4_CACS_MH_98
				if (mentalHealth == null)
				{
					tmp_dv = (DataView)grouperDataAccess.CACS_MHIntervAss98(grouperDataHolding.GrouperYear, intervCodes1);
					if (tmp_dv.Count != 0)
					{
						mentalHealth = tmp_dv[0]["MHIntervSplit"].ToString();
						CACS_STATUS_ATTRIBUTE_CODE = "";
						CACS_EXTENT_ATTRIBUTE_CODE = "";
					}
				}

				//Setting global variables if the intervention set is found within the previous four steps. 
				if (mentalHealth != null)
				{
					CACS_INTERVENTION_CODE = intervCodes1;
					CACS_LOCATION_ATTRIBUTE_CODE = "";
					CACS_ANAESTHETIC_TECHNIQUE_CODE = "";
				}

				//if a intervention set is not found within closure anaylsis, go main cacs even if its null
				if (mentalHealth == null)
				{
					AssignCACSonMainProblem();
				}
				else
				{
					// if it is found,...
					DataView dv_CACS;
					// first step, CACDiagTypeAss_Step4_5_11B1_CAC_Interv Rehab_DiagSplit_attribution:
					dv_CACS = (DataView)grouperDataAccess.CACS_MHDiagTypeAss(grouperDataHolding.GrouperYear, diagCodes1, mentalHealth);
					// 4_5_11B2
					if (dv_CACS.Count != 0)
						cacsCell = dv_CACS[0]["CACSCode"].ToString();
					else
						cacsCell = mentalHealth;
					// A mental health cell always sets the major category to "19", replacing the
					// one found from the diagnosis.
					mac = "19";
					IdentifyMajorInvestigativeTech();
				}
			}		
		}

		private void AssignCACSonMainProblem()
		{
			string temp511 = "";
			
			//If Main Problem Intervention: Step 6
			if (this.cacsCell != "3000")
			{
				IdentifyMajorInvestigativeTech();
			}
			//If DiagGender is Male or Female and DiagnosisGender <> Patient's Gender
			//set the CACS cell to 9990
			else if ((cDiagGender == "M" || cDiagGender == "F") && (cDiagGender != grouperDataHolding.Gender))
			{
				cacsCell = "9990";
				IdentifyMajorInvestigativeTech();
			}
			//Step 6 
			else
			{
				DataView tmp_dv;
				tmp_dv = (DataView)grouperDataAccess.CACS_MinorInvestTech(grouperDataHolding.GrouperYear);	//v0106: Step 6_3_a1 formerly 6_2_a1
				if (tmp_dv.Count != 0)		//v0106: Step 6_3_a1: formerly Step 6_2_a1
				{
					tmp_dv = (DataView)grouperDataAccess.CACS_MinorInvestTechSplit(grouperDataHolding.GrouperYear, cCACSSplit1);	//v0106: Step 6_3_a2. formerly 6_2_a2
					if (tmp_dv.Count != 0)
						temp511 = tmp_dv[0]["CACSSplit2"].ToString();
					else
						temp511 = cCACSSplit1;
				}
				else	//v0106: Step 6_3_b formerly 6_2_b.  "else" goto part B - set output = CACS_SPLIT1.
				{
					temp511 = cCACSSplit1;		//v0106: Step 6_3_b formerly 6_2_b
				}

				//CACS_AgeSplit gives CACSCode, given input: CACSSplit2(temp511), and passed in age.
				DataView tmpDV = (DataView)grouperDataAccess.CACS_AgeSplit(grouperDataHolding.GrouperYear, temp511, AgeInYears());
				if (tmpDV.Count != 0)
					cacsCell = tmpDV[0]["CACSCode"].ToString();
				else
					cacsCell = temp511;

				IdentifyMajorInvestigativeTech();
			}
		}

		/// <summary>
		/// Converts the age to whole years. For example, 30 M gives 2, 11 M gives 0, any D gives 0,
		/// and any other code returns its units unchanged.
		/// </summary>
		private int AgeInYears()
		{
			if ((grouperDataHolding.AgeCode == "M") && (grouperDataHolding.AgeUnits >= 12))
			{
				//integer division drops any partial quotient
				return grouperDataHolding.AgeUnits / 12;
			}
			else if (grouperDataHolding.AgeCode == "Y")
			{
				return grouperDataHolding.AgeUnits;
			}
			else if (grouperDataHolding.AgeCode == "D")
			{
				return 0;
			}
			else if ((grouperDataHolding.AgeCode == "M") && (grouperDataHolding.AgeUnits < 12))
			{
				return 0;
			}
			else
			{
				return grouperDataHolding.AgeUnits;
			}

			//If GrouperAgeCode = M and GrouperAgeNumber >= 12 then Calculate AgeInYears = GrouperAgeNumber/12.  Drop any partial quotients.
			//If GrouperAgeCode = Y, AgeInYears = GrouperAgeNumber.
			//If GrouperAgeCode = D, AgeInYears = 0.
			//If GrouperAgeCode = M and GrouperAgeNumber < 12, AgeInYears = 0.
			//Otherwise AgeInYears = GrouperAgeNumber (it must be an E).
		}


		/// <summary>
		/// identify if the case has a invesitgative technology intervention
		/// </summary>
		private void IdentifyMajorInvestigativeTech()
		{
			string investTech;
			DataView tmpDV;
			// Only the first row of the year's major-investigative-technology table is used. No
			// rows means level "0".
			tmpDV = (DataView)grouperDataAccess.CACS_MajorInvestTech2010(grouperDataHolding.GrouperYear);

			if (tmpDV.Count > 0)
			{
				investTech = tmpDV[0]["MajorInvTech"].ToString();
				MAJOR_INVESTIGATIVE_TECHNOLOGY_INTERVENTION = tmpDV[0]["IntervCode"].ToString();
			}
			else
			{
				investTech = "0";
				MAJOR_INVESTIGATIVE_TECHNOLOGY_INTERVENTION = "";
			}

			//If Investigative Technology occured (Major Invest. <> 0)
			if ((cacsCell != null) && ("7000|7010|7020".Contains(cacsCell)) && (investTech != "0"))
			{
				cacsCell = "9990";
			}
			//If cacsCell is 7030 (outside hospital)
			//and Major investigative technology occured (major Invest. = 1, 2 or 3)
			if (cacsCell == "7030")
			{
				if (investTech == "0")
					cacsCell = "7034";
				else if (investTech == "1")
					cacsCell = "7033";
				else if (investTech == "2")
					cacsCell = "7032";
				else if (investTech == "3")
					cacsCell = "7031";
			}

			//Now set the cacs_intervention_code variable
			if (cacsCell != null && "7031|7032|7033".Contains(cacsCell))
			{
				CACS_INTERVENTION_CODE = MAJOR_INVESTIGATIVE_TECHNOLOGY_INTERVENTION;
				// Once the technology level is folded into the cell, the weight lookup uses level
				// "0".
				investTech = "0";
			}



			//2010 method of weight
			tmpDV = (DataView)grouperDataAccess.CACS_WeightAss(grouperDataHolding.GrouperYear, cacsCell, investTech);
			if (tmpDV.Count != 0)
			{
				acwValue = tmpDV[0]["CACSRIW"].ToString();
				cacsDescription = tmpDV[0]["CACSDescription"].ToString();
			}
			// Only "9990" gets a default weight of "0.0000". Any other cell with no weight row
			// passes through as null.
			if (cacsCell == "9990" && acwValue == null) acwValue = "0.0000" ;

			// This is the only place results are written to the holder. Because every path ends
			// here, the last call made decides the outputs.
			grouperDataHolding.ACWValue = acwValue;
			grouperDataHolding.CACSValue = cacsCell;
			grouperDataHolding.CACSDescription = cacsDescription;
			grouperDataHolding.MACValue = mac;
		}

		#endregion
	}
}
