/*
 * Derives flagged-intervention category flags, a capped count code and a return code for one
 * grouping case from the intervention data in GlobalDataHolding. The constructor runs the whole
 * calculation. InitilizeCalculation copies the parallel intervention arrays and the CMG value,
 * FIC001 starts a chain of FIC steps that passes each intervention through table lookups in
 * MainDataAccess, and FinalizeRoutine writes the results back to the holder. The steps share state
 * through fields: the current intervention's codes, the latest category code, sixteen 0/1 flags,
 * and three exit flags that stop the current iteration, the loop or the whole rule.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Calculates the flagged intervention categories, flags and count.
	/// </summary>
	internal class CalculatorFlaggedInterv2009
	{

		#region Data Attributes
		private MainDataAccess cmgDataAccess;
		private GlobalDataHolding cmgDataHolding;
		/// <summary>
		/// Category codes accepted for this case, in the order found; indexCategoryCode holds the
		/// next free slot, so at most 20 accepted interventions fit.
		/// </summary>
		private readonly string[] intervCategoryCode = new string[20];
		private int indexCategoryCode = 0;
		/// <summary>
		/// Stop flags checked by FIC004: exitIteration drops the current intervention, exitLoop
		/// ends the loop, and exitExceptionRule ends the whole rule so that FIC023A is never
		/// reached.
		/// </summary>
		private bool exitIteration = false;
		private bool exitLoop = false;
		private bool exitExceptionRule = false;
		private int interventionCount = 0;
		/// <summary>
		/// Each category flag is 0 or 1 and is set by one of FIC009 to FIC022B, so their sum in
		/// FIC023 counts the distinct categories found.
		/// </summary>
		private int BIOPSY_FLAG = 0;
		private int ENDOSCOPY_FLAG = 0;
		private int FLAGGED_INTERV_TOTAL_COUNT = 0;
		private int CARDIOVERSION_FLAG = 0;
		private int CELL_SAVER_FLAG = 0;
		private int CHEMOTHERAPY_FLAG = 0;
		private int DIALYSIS_FLAG = 0;
		private int FEEDING_TUBE_INTERVETION_FLAG = 0;
		private int HEART_RESUSCITATION_FLAG = 0;
		private int MECH_VENTILATION_GE_96_FLAG = 0;
		private int MECH_VENTILATION_LT_96_FLAG = 0;
		private int PARACENTESIS_FLAG = 0;
		private int PARENTERAL_NUTRITION_FLAG = 0;
		private int PLEUROCENTESIS_FLAG = 0;
		private int RADIOTHERAPY_FLAG = 0;
		private int TRACHEOSTOMY_FLAG = 0;
		private int VASCULAR_ACCESS_DEVICE_FLAG = 0;
		private string classCode;
		private string intervCode;
		private string intervStat;
		private string intervLoc;
		private string intervExt;
		private string cmgCode;
		private string grouperYear;
		/// <summary>
		/// Parallel arrays: index i of the codes, extents, locations and statuses all describe the
		/// same intervention.
		/// </summary>
		private string [] intervCodes;
		private string [] intervExtents;
		private string [] intervLocations;
		private string[] intervStatus;
		/// <summary>
		/// The count code is "0" to "6", or "8" when the rule exits early; the return code is "00",
		/// "35" for an excluded category or "36" for an unknown one.
		/// </summary>
		private string FLAGGED_INTERV_COUNT_CODE;
		private string FLAGGED_INTERV_RETURN_CODE;
		/// <summary>
		/// TEMP holds the category from the latest table match; it becomes
		/// FLAGGED_INTERV_CATEGORY_CODE only after it passes the exclusion check in FIC008.
		/// </summary>
		private string TEMP_FLAGGED_INTERV_CATEGORY_CODE;
		private string FLAGGED_INTERV_CATEGORY_CODE;
			
		#endregion
		#region Constructor
		public CalculatorFlaggedInterv2009(MainDataAccess da1 , GlobalDataHolding dh1)
		{
			cmgDataHolding = dh1;
			cmgDataAccess = da1;
			// Order matters: the inputs must be loaded before FIC001 reads them. FinalizeRoutine
			// runs on every path, early exits included, and publishes whatever the steps have set.
			InitilizeCalculation();
			FIC001();
			FinalizeRoutine();
		}
		#endregion

		#region PreCalulation Methods, Error Checks etc

		private void InitilizeCalculation()
		{    
			intervCodes = cmgDataHolding.GetinterventionCodes;
			intervExtents = cmgDataHolding.GetIntervExtCodes;
			intervLocations = cmgDataHolding.GetIntervLocCodes;
			intervStatus = cmgDataHolding.GetIntervStatusCodes;
			interventionCount =  NumberOfInterventions(intervCodes);
			cmgCode = cmgDataHolding.CMGValue;
			grouperYear = cmgDataHolding.GrouperYear;
			// Class code "0" is the class key passed to the lookups in FIC005, FIC006 and FIC007.
			classCode = "0";
		}

		private void TestCalculation()
		{
			string strQuery = ("CMG, GrouperYear, FlaggedIntervCountCode, ClassCode");
			string strUID = cmgDataHolding.UID;
			// Takes the CMG, grouper year and class code from the first test-data row for the
			// current UID, along with the intervention arrays; when no row is found, every field
			// is left unchanged.
			DataView dv = cmgDataAccess.Test_Data(strUID,strQuery); 
			if (dv.Count>0)
			{
				intervCodes = cmgDataHolding.GetinterventionCodes;
				intervExtents = cmgDataHolding.GetIntervExtCodes;
				intervLocations = cmgDataHolding.GetIntervLocCodes;
				intervStatus = cmgDataHolding.GetIntervStatusCodes;
				interventionCount =  NumberOfInterventions(intervCodes);
				cmgCode = dv[0]["CMG"].ToString();
				grouperYear = dv[0]["GrouperYear"].ToString();
				classCode = dv[0]["ClassCode"].ToString();
			}
		}

		/// <summary>
		/// Calculates N.E.W - Number of Elements with data.
		/// </summary>
		/// <param name="intervCodes">array of codes to be calculated</param>
		/// <returns>number of elements with values.</returns>
		private int NumberOfInterventions(string[] intervCodes)
		{
			int intTemp = 0;
			// GetUpperBound(0) is the last index, so every slot is checked, and null and empty
			// both count as no data; for example ["1AB", "", null, "2CD"] gives 2.
			for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
			{
				if (!String.IsNullOrEmpty(intervCodes[i]))
				{
					++intTemp;
				}
			}
			return intTemp;
		}


		#endregion


		#region post calculation
		/// <summary>
		/// This methods places the desired calculation values to the required variables in the global holder.
		/// </summary>
		private void FinalizeRoutine()
		{
			//Remove Duplicate Category Code
			RemoveDuplicateCode();

			//STEP 2.1.4 IMPLEMENT THE INTERVENTION CATEGORY CODES IN A HOLDER ARRAY 
			cmgDataHolding.FlaggedIntervCountCode = FLAGGED_INTERV_COUNT_CODE;
			cmgDataHolding.FlaggedIntervReturn = FLAGGED_INTERV_RETURN_CODE;
			cmgDataHolding.FlaggedInterventionCategoryCode = intervCategoryCode;
			// Flags are published as the strings "0" or "1".
			cmgDataHolding.FI_CARDIOVERSION_FLAG = CARDIOVERSION_FLAG.ToString();
			cmgDataHolding.FI_CELL_SAVER_FLAG = CELL_SAVER_FLAG.ToString();
			cmgDataHolding.FI_CHEMOTHERAPY_FLAG = CHEMOTHERAPY_FLAG.ToString();
			cmgDataHolding.FI_DIALYSIS_FLAG = DIALYSIS_FLAG.ToString();
			cmgDataHolding.FI_FEEDING_TUBE_FLAG = FEEDING_TUBE_INTERVETION_FLAG.ToString();
			cmgDataHolding.FI_HEART_RESUSCITATION_FLAG = HEART_RESUSCITATION_FLAG.ToString();
			cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG = MECH_VENTILATION_GE_96_FLAG.ToString();
			cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG = MECH_VENTILATION_LT_96_FLAG.ToString();
			cmgDataHolding.FI_PARACENTESIS_FLAG = PARACENTESIS_FLAG.ToString();
			cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG = PARENTERAL_NUTRITION_FLAG.ToString();
			cmgDataHolding.FI_PLEUROCENTESIS_FLAG = PLEUROCENTESIS_FLAG.ToString();
			cmgDataHolding.FI_RADIOTHERAPY_FLAG = RADIOTHERAPY_FLAG.ToString();
			cmgDataHolding.FI_TRACHEOSTOMY_FLAG = TRACHEOSTOMY_FLAG.ToString();
			cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG = VASCULAR_ACCESS_DEVICE_FLAG.ToString();
			cmgDataHolding.FI_BIOPSY_FLAG = BIOPSY_FLAG.ToString();
			cmgDataHolding.FI_ENDOSCOPY_FLAG = ENDOSCOPY_FLAG.ToString();
			// Writes the first 20 intervention codes back at positions 1 to 20, including the
			// blanks FIC003 left in place of status "A" codes, so intervCodes needs at least 20
			// entries.
			for (int i=1;i<21;i++)
			{
				cmgDataHolding.SetInvterventionCode(intervCodes[i-1],i);
			}
		}

		private void RemoveDuplicateCode()
		{
			// For each filled slot, a later equal entry is blanked and everything after it shifts
			// left one place. For example ["A", "C", "A", "D"] becomes ["A", "C", "D", ""].
			for(int i=0;i<20;i++)
			{
				if(!String.IsNullOrEmpty(intervCategoryCode[i])){
					for(int j=(i+1);j<20;j++)
					{
						if(!String.IsNullOrEmpty(intervCategoryCode[i])){
							if(intervCategoryCode[i]==intervCategoryCode[j])
							{
								intervCategoryCode[j] = "";
								for(int k=(j+1);k<20;k++){
									intervCategoryCode[k-1] = intervCategoryCode[k];
									intervCategoryCode[k] = "";
								}
								// Step back so that the entry just shifted into slot j is compared
								// as well.
								j--;
							}
						}
					}
				}
			}
		}

		private void CalculationError(string CalcError)
		{
			cmgDataHolding.CalculationError = CalcError;
		}


		#endregion



		#region Incremental Methods for Calculator:

		/// <summary>
		/// FIC000, FIC300 and FIC600 only set stop flags; the calling step still returns normally,
		/// and FIC004 checks the flags before each later step.
		/// </summary>
		private void FIC000()
		{
			exitExceptionRule = true;
		}

		private void FIC300()
		{
			exitIteration = true;
		}

		private void FIC600()
		{
			exitLoop = true;
		}


		private void FIC001()
		{

			// Convert.ToInt16 throws on an empty or non-numeric CMG. A CMG above 989 gets count
			// code 8, and no intervention is examined.
			if (System.Convert.ToInt16(cmgCode) > 989)
			{
				FLAGGED_INTERV_COUNT_CODE = "8";
				FLAGGED_INTERV_TOTAL_COUNT = 0;
				FLAGGED_INTERV_RETURN_CODE = "00";
				FIC000();
			}
			else
			{
				FLAGGED_INTERV_RETURN_CODE="00";
				FIC002();
			}
 
		}


		private void FIC002()
		{
			// When this condition holds, the chain goes on to FIC003; otherwise the count code is
			// 0 and the rule ends with every flag still 0.
			if (((!string.IsNullOrEmpty(intervCodes[0])) || (intervCodes[0] != "ZZZZZZZZZZ"))
					|| (interventionCount > 0))   
			{
				FIC003();
			}
			else
			{
				FLAGGED_INTERV_COUNT_CODE = "0";
				FLAGGED_INTERV_TOTAL_COUNT = 0;
				FIC000();
			}

		}

		private void FIC003()
		{
			// Interventions with status "A" are blanked in place, so FIC004 skips them and
			// FinalizeRoutine writes them back as blanks; intervStatus must be at least as long as
			// intervCodes.
			for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
			{
				if (intervStatus[i] == "A") 
				{
					intervCodes[i] = "";
				}
			}
			FIC004();
		}

		private void FIC004()
		{
			// Each slot passes through the steps in order, and any step can set exitIteration to
			// drop it. The loop stops once exitLoop or exitExceptionRule is set.
			for (int i = 0; (i <= (intervCodes.GetUpperBound((0))) && (!exitLoop) && (!exitExceptionRule)); i++)
			{
				exitIteration = false;
				intervCode = intervCodes[i];
				intervExt = intervExtents[i];
				intervLoc = intervLocations[i];
				intervStat = intervStatus[i];
				if (string.IsNullOrEmpty(intervCode) || intervCode == "ZZZZZZZZZZ")
				{
					FIC300();
				}

				//Step 3.1.2a. CCI CODED ='Y' Skip the next cycle
				if(cmgDataHolding.GetCCI_Coded_Flag[i] == "Y")
				{
					FIC300();
				}


				//calls FIC005 to see if Intervention Code with CCI FLAG  is in the INTERVENTION CODE TABLE
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					 FIC005();	
				}

				//calls FIC006 to check for match on INTERVENTION CODE w/ EXTENT , LOCATION and STATUS CODES EQUAL BLANK.
				if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					// A row keyed on the code alone takes precedence. Only when there is none does
					// FIC007 try the code together with its actual status, location and extent.
					if(FIC006() == false)
					{
						FIC007();
					}

				}

				//Calls FIC008 to check category code against exclusions
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					// Reached only with a category that FIC006 or FIC007 has just placed in
					// TEMP_FLAGGED_INTERV_CATEGORY_CODE.
					FIC008();
				}

				//Cardioversion
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					// FIC009 to FIC022B compare the accepted category with "A" to "P" in turn. The
					// first match sets its flag and skips the rest, so a category outside A to P
					// falls through to FIC022B.
					FIC009();
				}

				//Cell Saver
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC010();
				}

				//Chemotherapy
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC011();
				}

				//Dialysis
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC012();
				}

				//Establishment Of An Artificial Opening - Feeding Tube Intervention
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC013();
				}

				//Heart Resuscitation
				if((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC014();
				}

				//Mechanical Ventilation - 96 Hours And Over
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC015();
				}

				//Mechanical Ventilation - Less Than 96 Hours & Minutes
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC016();
				}

				//Paracentesis w/o imaging 
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC017();
				}

				//Parenteral Nutrition
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC018();
				}

				//Pleurocentesis w/o imaging
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC019();
				}

				//Radiotherapy
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC020();
				}

				//Tracheotomy
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC021();
				}

				//Vascular Access Device (VAD)
                if ((!exitIteration) && (!exitLoop) && (!exitExceptionRule))
				{
					FIC022();
				}
			}//END FOR
			// After an early exit the totals are skipped, and the count code set by that exit
			// remains.
			if(!exitExceptionRule)
			{
				FIC600();
				FIC023A();
			}
		}

		private void FIC005()
		{
			DataView dv = new DataView();
			// An intervention code with no row in the CCI code flag table is dropped before any
			// category lookup.
			dv = cmgDataAccess.SearchFlaggedIntervAssignCCICodeFlag(grouperYear, classCode, intervCode);
			if (dv.Count == 0)
			{
				FIC300();
			}

		}

		private bool FIC006()
		{
			DataView dv = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode,"","","");
			if (dv.Count > 0)
			{
				TEMP_FLAGGED_INTERV_CATEGORY_CODE = dv[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
				return true;
			}
			else
			{
				return false;
			}

		}

		private void FIC007()
		{
			DataView dv = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode , intervStat, intervLoc, intervExt);
			if (dv.Count > 0)
			{
				TEMP_FLAGGED_INTERV_CATEGORY_CODE = dv[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
			}
			else
			{
				FIC300();
			}

		}

		private void FIC008()
		{
			// Exclusions are keyed on the CMG and the category. An excluded intervention sets
			// return code 35 and is not recorded, and FLAGGED_INTERV_CATEGORY_CODE keeps its
			// previous value.
			DataView dv = cmgDataAccess.SearchFlaggedIntervExclusion(grouperYear, cmgCode, TEMP_FLAGGED_INTERV_CATEGORY_CODE);
			if (dv.Count > 0)
			{
				FLAGGED_INTERV_RETURN_CODE = "35";
				FIC300();
			}
			else
			{
				FLAGGED_INTERV_CATEGORY_CODE = TEMP_FLAGGED_INTERV_CATEGORY_CODE;
				// The post-increment stores each code at the next free slot; for example, the
				// third accepted category goes to index 2.
				intervCategoryCode[indexCategoryCode++] = FLAGGED_INTERV_CATEGORY_CODE;
			}

		}

		private void FIC009()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "A")
			{
				CARDIOVERSION_FLAG = 1;
				FIC300();
			}
		}
		private void FIC010()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "B")
			{
				CELL_SAVER_FLAG = 1;
				FIC300();
			}

		}
		private void FIC011()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "C")
			{
				CHEMOTHERAPY_FLAG = 1;
				FIC300();
			}
		}

		private void FIC012()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "D")
			{
				DIALYSIS_FLAG = 1;
				FIC300();
			}
		}

		private void FIC013()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "E")
			{
				FEEDING_TUBE_INTERVETION_FLAG = 1;
				FIC300();
			}
		}

		private void FIC014()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "F")
			{
				HEART_RESUSCITATION_FLAG = 1;
				FIC300();
			}

		}

		private void FIC015()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "G")
			{
				MECH_VENTILATION_GE_96_FLAG = 1;
				FIC300();
			}
		}

		private void FIC016()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "H")
			{
				MECH_VENTILATION_LT_96_FLAG = 1;
				FIC300();
			}
		}

		private void FIC017()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "I")
			{
				PARACENTESIS_FLAG = 1;
				FIC300();
			}
		}

		private void FIC018()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "J")
			{
				PARENTERAL_NUTRITION_FLAG = 1;
				FIC300();
			}
	}

		private void FIC019()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "K")
			{
				PLEUROCENTESIS_FLAG = 1;
				FIC300();
			}
		}

		private void FIC020()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "L")
			{
				RADIOTHERAPY_FLAG = 1;
				FIC300();
			}

		}

		private void FIC021()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "M")
			{
				TRACHEOSTOMY_FLAG = 1;
				FIC300();
			}

		}
		private void FIC022()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "N")
			{
				VASCULAR_ACCESS_DEVICE_FLAG = 1;
				FIC300();
			}
			else
			{
				FIC022A();
			}

		}

		private void FIC022A()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "O")
			{
				BIOPSY_FLAG=1;
				FIC300();
			}
			else
			{
				FIC022B();
			}
		}

		private void FIC022B()
		{
			if (FLAGGED_INTERV_CATEGORY_CODE == "P")
			{
				ENDOSCOPY_FLAG=1;
				FIC300();
			}
			else
			{
				// Any category other than A to P ends the whole rule: count code 8, return code
				// 36, and no totals are computed.
				FLAGGED_INTERV_COUNT_CODE = "8";
				FLAGGED_INTERV_TOTAL_COUNT = 0;
				FLAGGED_INTERV_RETURN_CODE = "36";
				FIC600();
				FIC000();
			}
		}

		private void FIC023()
		{
			// Each flag is 0 or 1, so the sum runs from 0 to 16; for example, cardioversion,
			// chemotherapy and mechanical ventilation of 96 hours or over give 3.
			FLAGGED_INTERV_TOTAL_COUNT = CARDIOVERSION_FLAG + CELL_SAVER_FLAG + CHEMOTHERAPY_FLAG + DIALYSIS_FLAG + FEEDING_TUBE_INTERVETION_FLAG + HEART_RESUSCITATION_FLAG + MECH_VENTILATION_GE_96_FLAG + MECH_VENTILATION_LT_96_FLAG + PARACENTESIS_FLAG + PARENTERAL_NUTRITION_FLAG + PLEUROCENTESIS_FLAG + RADIOTHERAPY_FLAG + TRACHEOSTOMY_FLAG + VASCULAR_ACCESS_DEVICE_FLAG +BIOPSY_FLAG + ENDOSCOPY_FLAG;
 			FIC024();
		}
		private void FIC023A()
		{            
			//Step 8.13.2.2.1 (Serial Number ‘6') If Mechanical Ventilation 96 hours or over equals: 
			//Mechanical Ventilation <96 hours while performing any other Intervention Category,
			//Return code of ‘07' "Mechanical Ventilation 96 hours or over and Mechanical Ventilation 
			//Under 96 Hours cannot be reported together" to the calling program.
			//Thus when both MECH_VENTILATION_GE_96_FLAG and MECH_VENTILATION_LT_96_FLAG are equal to one.
			if( MECH_VENTILATION_GE_96_FLAG == 1 && MECH_VENTILATION_LT_96_FLAG == 1)
			{
				//Step 8.13.2.2.2 : If Mechanical Ventilation 96 hours or over is present this condition 
				//below will set to IO the Mechanical Ventilation <96 hours to zero.
				MECH_VENTILATION_LT_96_FLAG = 0;

				// Every "H" entry is nulled here, then the gaps are closed so that later
				// categories move forward.
				int intCount = 0;
				while (intCount < intervCategoryCode.Length)
				{
					if (intervCategoryCode[intCount] == null) { }
					else if (intervCategoryCode[intCount] == "H")
					{
						intervCategoryCode[intCount] = null;
					}
					intCount += 1;
				}

				intCount = 0;
				// to bridge holes	

				for( ; intCount < intervCategoryCode.Length - 1; intCount ++)
				{
					// For a null slot, later entries are shifted left one place, repeating until a
					// non-null value arrives or the inner loop ends; for example ["G", null, "C"]
					// becomes ["G", "C", null].
					if (intervCategoryCode[intCount] == null) 
					{
						for(int xyz = intCount; xyz < intervCategoryCode.Length - 1; xyz++)
						{	
							int bridge = intCount;
							for ( ; bridge < intervCategoryCode.Length - 2; bridge++)
							{
								intervCategoryCode[bridge] = intervCategoryCode[bridge + 1];
							}
							intervCategoryCode[bridge] = null;
							if (intervCategoryCode[intCount] != null)
								break;
						}
					}
				}

				// The total is taken after the under-96-hours flag has been cleared, so only the
				// 96-hours-or-over category counts toward it.
				FIC023();
			}
			else
			{
				FIC023();
			}
		}

		private void FIC024()
		{      
			// A total of zero gives count code 0, and the rule ends there.
			if (FLAGGED_INTERV_TOTAL_COUNT == 0)
			{
                FLAGGED_INTERV_COUNT_CODE = "0";
				FIC000();
			}
			else
			{
				FIC025();
			}
		}

		private void FIC025()
		{
			// The count code is capped at 6: a total of 9 gives "6", and a total of 4 gives "4".
			if (FLAGGED_INTERV_TOTAL_COUNT > 6)
			{
				FLAGGED_INTERV_COUNT_CODE = "6";
			}
			else
			{
				FLAGGED_INTERV_COUNT_CODE = FLAGGED_INTERV_TOTAL_COUNT.ToString();		
			}
			FIC000();
		}
		#endregion
	}
}
